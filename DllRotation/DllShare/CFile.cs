/*
 * File helpers: the JPEG check, and reading a settings file with its backup copy.
 */
using System.IO;
using System.Windows.Forms;

namespace DllShare
{
	public class CFile
	{
		public static bool CheckJPGFile( string FileName )
		{
			string ext = Path.GetExtension( FileName ).ToLowerInvariant();
			return ext == ".jpg" || ext == ".jpeg";
		}

		/// <summary>
		/// True when there is a file to read at Path. When it is missing, or Retry asks for it, the
		/// backup is first copied into its place. False when neither can be had.
		/// </summary>
		public static bool LoadFileSet( ref bool Retry, string Path, string BackupPath )
		{
			if( Retry || !File.Exists( Path ) )
			{
				if( !File.Exists( BackupPath ) ) return false;
				File.Copy( BackupPath, Path, true );
			}
			return true;
		}

		/// <summary>
		/// Tells that the named file could not be read and asks whether to retry from the backup.
		/// </summary>
		public static void LoadErrorAction( ref bool Retry, string Name )
		{
			Retry = MessageBox.Show( Name + "を読み込めません。\nバックアップから読み込みますか?", "読み込みエラー", MessageBoxButtons.YesNo ) == DialogResult.Yes;
		}

		/// <summary>
		/// Copies the current file to the backup before it is overwritten.
		/// </summary>
		public static void FileBackup( string Path, string BackupPath )
		{
			if( File.Exists( Path ) ) File.Copy( Path, BackupPath, true );
		}
	}
}
