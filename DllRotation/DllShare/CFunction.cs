/*
 * Conversions of values typed or chosen in the dialogs, and file name helpers.
 */
using System;
using System.IO;

namespace DllShare
{
	public class CFunction
	{
		/// <summary>
		/// The value as a number, or 0 when it is none.
		/// </summary>
		public static float ObjectToFloat( object Value )
		{
			float f;
			if( Value != null && float.TryParse( Value.ToString(), out f ) ) return f;
			return 0;
		}

		/// <summary>
		/// The value as a string, or "" for null.
		/// </summary>
		public static string ObjectToString( object Value )
		{
			return ( Value == null ) ? "" : Value.ToString();
		}

		/// <summary>
		/// Adds a text to the name before its extension: "a.jpg" with "_R" gives "a_R.jpg".
		/// </summary>
		public static string AddFineName( string Name, string Add )
		{
			return Path.GetFileNameWithoutExtension( Name ) + Add + Path.GetExtension( Name );
		}
	}
}
