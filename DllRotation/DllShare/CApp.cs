/*
 * Where the program keeps its data, and how it was started.
 */
using System;
using System.IO;

namespace DllShare
{
	public class CApp
	{
		/// <summary>
		/// The user's data folder for the program.
		/// </summary>
		public static string GetUserAppDataPath()
		{
			return Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), "MapRotation" );
		}

		/// <summary>
		/// The first command-line argument, or null.
		/// </summary>
		public static string GetCommandLineFirst()
		{
			string[] args = Environment.GetCommandLineArgs();
			return ( args.Length > 1 ) ? args[1] : null;
		}
	}
}
