/*
 * The version dialog that a program derives from, and the web pages of the Help menu.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DllShare
{
	/// <summary>
	/// Lays out its controls in code at fixed positions. Labels stay empty until InitSet fills them
	/// from a CShareData.
	/// </summary>
	public class CVersionDlg : Form
	{
		/// <summary>
		/// Protected, so a derived dialog can set its own picture; Zoom scales it into the 48×48
		/// box.
		/// </summary>
		protected PictureBox PB_Icon = new PictureBox { Location = new Point( 12, 12 ), Size = new Size( 48, 48 ), SizeMode = PictureBoxSizeMode.Zoom };
		Label L_Name = new Label { Location = new Point( 72, 12 ), AutoSize = true };
		Label L_Version = new Label { Location = new Point( 72, 34 ), AutoSize = true };
		Label L_Date = new Label { Location = new Point( 72, 56 ), AutoSize = true };
		Label L_Copyright = new Label { Location = new Point( 72, 78 ), AutoSize = true };
		/// <summary>
		/// Its DialogResult closes a modal dialog with OK. Set as AcceptButton below, Enter does
		/// the same.
		/// </summary>
		Button B_OK = new Button { Text = "OK", Location = new Point( 270, 92 ), DialogResult = DialogResult.OK };

		public CVersionDlg()
		{
			Controls.AddRange( new Control[] { PB_Icon, L_Name, L_Version, L_Date, L_Copyright, B_OK } );
			AcceptButton = B_OK;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			Text = "バージョン情報";
		}

		public void InitSet( CShareData ShareData )
		{
			L_Name.Text = ShareData.Name;
			L_Version.Text = "Version " + ShareData.Version;
			L_Date.Text = ShareData.Date;
			// Only the year from CShareData is shown.
			L_Copyright.Text = "Copyright (C) " + ShareData.CopyrightYear;
		}

		// Pages open through the desktop's opener: Mono's Process.Start of an address finds
		// xdg-open but never runs it.
		public static void ViewManual()
		{
			Process.Start( "xdg-open", ConfigurationManager.AppSettings["ManualAddress"] );
		}

		public static void ErrorReportReq( CShareData ShareData )
		{
			// The name is escaped because it is free text placed in the query string; the version
			// is appended as it is.
			Process.Start( "xdg-open", ConfigurationManager.AppSettings["ErrorReportAddress"] + "?name=" + Uri.EscapeDataString( ShareData.Name ) + "&version=" + ShareData.Version );
		}
	}
}
