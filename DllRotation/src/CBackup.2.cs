/*
 * Settings record serialized to XML, mirroring the static settings on CRotateDIB. LoadFile reads
 * RotationSetupData.xml under the user data folder and copies its values into CRotateDIB. If
 * reading did not succeed, it writes a fresh file. SaveFile copies CRotateDIB's current values
 * into a new record, hands the existing file to CFile.FileBackup and serializes the record over
 * it.
 */
namespace DllRotation
{
	public class CBackup
	{
		public int      ViewSizeMax;
		public bool UseOriginalPicture;
		public int      BackColor =0xffffff;	// 背景色

		//-----------------------------------------------
		internal static void LoadFile()
		{
			CBackup Backup=new CBackup();
			bool Sw=false;
			bool Deserialize=false;
			string FileName=DllShare.CApp.GetUserAppDataPath()+@"\DATA\RotationSetupData.xml";
			string FileNameBak=DllShare.CApp.GetUserAppDataPath()+@"\DATA\RotationSetupData.xbak";
			// The loop repeats only while deserialization failed and LoadErrorAction left
			// Deserialize true. A false result from LoadFileSet exits at once, and the defaults
			// stay in Backup.
			do{
				if(!DllShare.CFile.LoadFileSet(ref Deserialize,FileName,FileNameBak)) break;
				System.Xml.Serialization.XmlSerializer Serializer=new System.Xml.Serialization.XmlSerializer(typeof(CBackup));
				System.Xml.XmlReaderSettings set=new System.Xml.XmlReaderSettings();
				// Lets the reader accept characters that are not valid XML instead of throwing on
				// them.
				set.CheckCharacters=false;
				using(System.IO.StreamReader sr=new System.IO.StreamReader(FileName)) {
					using(System.Xml.XmlReader XR=System.Xml.XmlReader.Create(sr,set)) {
						try{
							Backup=(CBackup)Serializer.Deserialize(XR);
							Sw=true;
						}
						catch{
							DllShare.CFile.LoadErrorAction(ref Deserialize,"SetupDataファイル");
						}
					}
				}
			}while(!Sw && Deserialize!=false);
			CRotateDIB.ViewSizeMax		=Backup.ViewSizeMax;
			CRotateDIB.UseOriginalPicture		=Backup.UseOriginalPicture;
			CRotateDIB.BackColor		=Backup.BackColor;
			// A stored VSZ_ORG is replaced by VSZ_MAX, so original-size mode is never restored
			// from the file.
			if(CRotateDIB.ViewSizeMax==(int)TagViewSizeMax.VSZ_ORG) CRotateDIB.ViewSizeMax=(int)TagViewSizeMax.VSZ_MAX;
			// When nothing was read, Backup still holds a new record's defaults. Those values, as
			// now set on CRotateDIB, are written so the next start finds a file.
			if(!Sw) SaveFile();
		}
		//-----------------------------------------------
		internal static void SaveFile()
		{
			CBackup Backup=new CBackup();
			Backup.ViewSizeMax      = CRotateDIB.ViewSizeMax;
			Backup.UseOriginalPicture       = CRotateDIB.UseOriginalPicture;
			Backup.BackColor        = CRotateDIB.BackColor;
			try{
				string DataPath=DllShare.CApp.GetUserAppDataPath()+@"\DATA";
				System.IO.Directory.CreateDirectory(DataPath);
				string FileName		=DataPath+@"\RotationSetupData.xml";
				string FileNameBak	=DataPath+@"\RotationSetupData.xbak";
				DllShare.CFile.FileBackup(FileName,FileNameBak);
				System.Xml.Serialization.XmlSerializer Serializer=new System.Xml.Serialization.XmlSerializer(typeof(CBackup));
				using(System.IO.StreamWriter sw=new System.IO.StreamWriter(FileName)) {
					Serializer.Serialize(sw,Backup);
					sw.Flush();
				}
			}catch{
			}
		}
	}
}
