/*
 * What the program tells about itself in its dialogs and checks. The web addresses are settings
 * of the program's App.config.
 */
using System.Configuration;
using System.IO;

namespace DllShare
{
	public class CShareData
	{
		public static string SupportWebAddress { get { return ConfigurationManager.AppSettings["SupportWebAddress"]; } }

		internal string Name;
		internal string Version;
		internal string Date;
		internal int CopyrightYear;

		public CShareData( string _Name, string _Version, string _Date, int _CopyrightYear, string Code1, string Code2, int Value1, int Value2, int Value3 )
		{
			Name = _Name;
			Version = _Version;
			Date = _Date;
			CopyrightYear = _CopyrightYear;
		}

		/// <summary>
		/// The start-up check: the user data folder must exist.
		/// </summary>
		public void OpenCheck()
		{
			Directory.CreateDirectory( CApp.GetUserAppDataPath() );
		}
	}
}
