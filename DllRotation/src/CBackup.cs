/*
 * Stores the three rotation settings as XML in the user's DATA folder and copies them to and from
 * CRotateDIB's statics. LoadFile keeps trying to deserialise while the Retry flag, set by
 * reference through CFile's helpers, stays true and nothing has been read. If nothing is read, the
 * defaults are applied. SaveFile backs up the previous file before overwriting it.
 */
using System.IO;

using System.Xml.Serialization;
using System.Xml;

using DllShare;

namespace DllRotation
{
	public class CBackup
	{
		public int ViewSizeMax = 0;     //微調時の領域表示 ビットマップ（原画）

		public bool UseOriginalPicture = false;   //原画補填
		public int BackColor = 0xffffff;   //背景色

		internal static void LoadFile()
		{
			var Backup = new CBackup();
			bool ExistFile = false;

			bool Retry = false;

			string Path  = CApp.GetUserAppDataPath() + "\\DATA\\RotationSetupData.xml";
			string BPath = CApp.GetUserAppDataPath() + "\\DATA\\RotationSetupData.xbak";
			do
			{
				// A false return leaves Backup at its defaults and ExistFile false, so those
				// defaults are applied and then saved below.
				if( CFile.LoadFileSet( ref Retry, Path, BPath ) == false )  break;

				var serializer = new XmlSerializer( typeof( CBackup ) );

				var set = new XmlReaderSettings {
					CheckCharacters = false,
				};

				using( var sr = new StreamReader( Path ) )
				{
					using( XmlReader reader = XmlReader.Create( sr, set ) )
					{
						try
						{
							Backup = (CBackup)serializer.Deserialize( reader );
							ExistFile = true;
						}
						catch
						{
							CFile.LoadErrorAction( ref Retry, "SetupDataファイル" );
						}
					}	//				using( XmlReader reader = ...
				}	//				using( var sr= ...
			} while( ( ExistFile == true ) ? false : Retry );

			CRotateDIB.ViewSizeMax         = Backup.ViewSizeMax;
			CRotateDIB.UseOriginalPicture  = Backup.UseOriginalPicture;
			CRotateDIB.BackColor           = Backup.BackColor;

			// A stored value of 2 is loaded as 1; other values pass through unchanged.
			if( CRotateDIB.ViewSizeMax == 2 )
				CRotateDIB.ViewSizeMax = 1;

			// When nothing could be read, the values just applied are written out, so later loads
			// find a file.
			if( ExistFile == false )
				SaveFile();
		}
		internal static void SaveFile()
		{
			var Backup = new CBackup();

			Backup.ViewSizeMax         = CRotateDIB.ViewSizeMax;
			Backup.UseOriginalPicture  = CRotateDIB.UseOriginalPicture;
			Backup.BackColor           = CRotateDIB.BackColor;

			//ファイル保存
			try
			{
				string Dir = CApp.GetUserAppDataPath() + "\\DATA";
				// CreateDirectory also succeeds when the folder already exists, so it can run on
				// every save.
				Directory.CreateDirectory( Dir );

				string Path  = Dir + "\\RotationSetupData.xml";
				string BPath = Dir + "\\RotationSetupData.xbak";

				CFile.FileBackup( Path, BPath );

				var serializer = new XmlSerializer( typeof( CBackup ) );

				using( var sw = new StreamWriter( Path ) )
				{
					serializer.Serialize( sw, Backup );
					sw.Flush();
				}	//				using( var sw = ...
			}
			catch
			{
			}

		}

	}

}
