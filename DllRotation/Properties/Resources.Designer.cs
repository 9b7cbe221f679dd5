//------------------------------------------------------------------------------
// 厳密に型指定された、ローカライズされた文字列などを検索するためのリソース クラスです。
//------------------------------------------------------------------------------

namespace DllRotation.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DllRotation.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static byte[] CursorZoomIn {
            get {
                return ((byte[])(ResourceManager.GetObject("CursorZoomIn")));
            }
        }

        internal static byte[] CursorGetColor {
            get {
                return ((byte[])(ResourceManager.GetObject("CursorGetColor")));
            }
        }

        internal static byte[] CursorTate {
            get {
                return ((byte[])(ResourceManager.GetObject("CursorTate")));
            }
        }

        internal static byte[] CursorYoko {
            get {
                return ((byte[])(ResourceManager.GetObject("CursorYoko")));
            }
        }
    }
}
