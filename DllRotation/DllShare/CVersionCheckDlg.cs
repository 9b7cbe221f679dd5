/*
 * The version checks: the newest version is read from the version server (setting
 * VersionCheckAddress) and compared with the program's. The menu check always tells the result;
 * the start-up check speaks only when a newer version exists.
 */
using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;

namespace DllShare
{
	public class CVersionCheckDlg
	{
		/// <summary>
		/// The newest version, or null when the server can't be reached.
		/// </summary>
		internal static Version GetNewVersion()
		{
			try
			{
				using( WebClient client = new WebClient() )
				{
					return new Version( client.DownloadString( ConfigurationManager.AppSettings["VersionCheckAddress"] ).Trim() );
				}
			}
			catch( Exception )
			{
				return null;
			}
		}

		internal static bool IsNewer( Version NewVersion, CShareData ShareData )
		{
			return NewVersion != null && NewVersion > new Version( ShareData.Version );
		}

		public static void Check( CShareData ShareData )
		{
			Version NewVersion = GetNewVersion();
			if( NewVersion == null )
				MessageBox.Show( "バージョン情報を取得できません。", ShareData.Name );
			else if( IsNewer( NewVersion, ShareData ) )
				MessageBox.Show( "新しいバージョン " + NewVersion + " があります。", ShareData.Name );
			else
				MessageBox.Show( "最新バージョンです。", ShareData.Name );
		}
	}

	public class CAutoVersionCheck
	{
		public static void Check( CShareData ShareData )
		{
			Version NewVersion = CVersionCheckDlg.GetNewVersion();
			if( CVersionCheckDlg.IsNewer( NewVersion, ShareData ) )
				MessageBox.Show( "新しいバージョン " + NewVersion + " があります。", ShareData.Name );
		}
	}
}
