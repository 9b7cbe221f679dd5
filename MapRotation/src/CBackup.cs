using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace MapRotation
{
	/// <summary>
	/// データのバックアップ
	/// </summary>
	public class CBackup
	{
		//ビューサイズ上限の指定
		//	0:640x480
		//	1:800x600
		//	2:768x1024(Surface)
		public int ViewSizeMax = 0;
		//オリジナル画像の使用
		public bool UseOriginalPicture = false;
		//背景色
		public int BackColor = 16777215;

		#region Static処理

		/// <summary>
		/// 前回の状態を読み出し
		/// </summary>
		internal static void LoadFile()
		{
			CBackup Backup = new CBackup();
			bool Check = false;
			bool Retry = false;
			string DataPath = DllShare.CApp.GetUserAppDataPath() + @"\DATA\SetupData.xml";
			string BackupPath = DllShare.CApp.GetUserAppDataPath() + @"\DATA\SetupData.xbak";

			// Repeats only after a failed read that left Retry true, and only while
			// LoadFileSet returns true. A successful read always stops the loop.
			while (DllShare.CFile.LoadFileSet(ref Retry, DataPath, BackupPath) == true)
			{
				XmlSerializer Xs = new XmlSerializer(typeof(CBackup));
				XmlReaderSettings Settings = new XmlReaderSettings();
				// Lets the reader accept characters XML would reject, instead of throwing.
				Settings.CheckCharacters = false; // 文字列チェックO

				using (StreamReader sr = new StreamReader(DataPath))
				{
					using (XmlReader xr = XmlReader.Create(sr, Settings))
					{
						try
						{
							Backup = (CBackup)Xs.Deserialize(xr); // 読み込み
							Check = true;
						}
						catch
						{
							DllShare.CFile.LoadErrorAction(ref Retry, "SetupDataファイル");

						}
					}
				}
				if (Check == true)
				{
					break;
				}
				if (Retry == false)
				{
					break;
				}
			}

			// If no read succeeded, Backup still holds the field defaults (0, false, 16777215).
			DllRotation.CRotateDIB.ViewSizeMax = Backup.ViewSizeMax;
			DllRotation.CRotateDIB.UseOriginalPicture = Backup.UseOriginalPicture;
			DllRotation.CRotateDIB.BackColor = Backup.BackColor;
			// A stored value of 2 is loaded as 1, so 2 never reaches CRotateDIB from this file.
			if(DllRotation.CRotateDIB.ViewSizeMax == 2)
			{
				DllRotation.CRotateDIB.ViewSizeMax = 1;
			}

			// After a failed load the defaults are written, so a settings file exists for the next
			// start.
			if (Check == false)
			{
				SaveFile();
			}
		}

		/// <summary>
		/// 今回の状態の保存
		/// </summary>
		internal static void SaveFile()
		{
			CBackup Backup = new CBackup();

			Backup.ViewSizeMax = DllRotation.CRotateDIB.ViewSizeMax;
			Backup.UseOriginalPicture = DllRotation.CRotateDIB.UseOriginalPicture;
			Backup.BackColor = DllRotation.CRotateDIB.BackColor;

			// Any failure here is ignored: the settings are not saved and nothing is reported.
			try
			{
				string DataFolder = DllShare.CApp.GetUserAppDataPath() + @"\DATA";
				// Creates the folder on first save. It does nothing if the folder already exists.
				Directory.CreateDirectory(DataFolder);
				string DataPath = DataFolder + @"\SetupData.xml";
				string BackupPath = DataFolder + @"\SetupData.xbak";

				//ファイルのバックアップ
				DllShare.CFile.FileBackup(DataPath, BackupPath);

				//保存処理
				XmlSerializer Xs = new XmlSerializer(typeof(CBackup));
				// StreamWriter replaces the whole file, which is why FileBackup is called first.
				using (StreamWriter sw = new StreamWriter(DataPath))
				{
					Xs.Serialize(sw, Backup);
					sw.Flush();
				}

			}
			catch
			{ }

		}
		#endregion
	}
}
