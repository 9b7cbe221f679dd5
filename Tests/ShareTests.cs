/*
 * Checks the DllShare helpers and the dialogs and checks built on them: value conversion and
 * file-name rules, and how a settings file falls back to its backup. It also covers the version
 * check answered by a local HTTP listener, and the help menu items whose opened addresses end up
 * in a log file. ModalAnswer answers each modal dialog with the given result and keeps the dialogs
 * it saw.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DllRotation;
using DllShare;
using Xunit;

namespace MapRotation.Tests
{
	/// <summary>The DllShare rules that the settings, the dialogs and the version check rest on.</summary>
	public class ShareTests
	{
		[Fact]
		public void FunctionRules()
		{
			Assert.Equal(12.5f, CFunction.ObjectToFloat("12.5"));
			// Text that does not parse gives 0 instead of an exception.
			Assert.Equal(0f, CFunction.ObjectToFloat("abc"));
			Assert.Equal("", CFunction.ObjectToString(null));
			// The suffix goes in before the extension, so "a.jpg" with "_R" gives "a_R.jpg".
			Assert.Equal("a_R.jpg", CFunction.AddFineName("a.jpg", "_R"));
			Assert.True(CFile.CheckJPGFile("x.JPEG"));
			Assert.False(CFile.CheckJPGFile("x.png"));
		}

		[Fact]
		public void LoadFileSetFallsBackToTheBackup()
		{
			string dir = Path.Combine(Path.GetTempPath(), "loadset");
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, "a.xml"), backup = Path.Combine(dir, "a.xbak");
			File.Delete(path); File.Delete(backup);
			bool retry = false;
			// With neither the file nor its backup present, the load fails.
			Assert.False(CFile.LoadFileSet(ref retry, path, backup));
			File.WriteAllText(path, "new");
			CFile.FileBackup(path, backup);
			// The main file is overwritten after the backup was taken, so the assert below shows
			// that the load with retry set to true copied the backed-up "new" back over it.
			File.WriteAllText(path, "broken");
			retry = true;
			Assert.True(CFile.LoadFileSet(ref retry, path, backup));
			Assert.Equal("new", File.ReadAllText(path));
		}

		[Fact]
		public void UnreadableSettingsAreReadFromTheBackup()
		{
			string data = Path.Combine(CApp.GetUserAppDataPath(), "DATA");
			Directory.CreateDirectory(data);
			// The non-default colour is saved and copied as the backup, then the main file is
			// corrupted and the colour reset, so only a read from the backup can bring 0x00ff00
			// back.
			CRotateDIB.BackColor = 0x00ff00;
			DllRotation.CBackup.SaveFile();
			File.Copy(Path.Combine(data, "RotationSetupData.xml"), Path.Combine(data, "RotationSetupData.xbak"), true);
			File.WriteAllText(Path.Combine(data, "RotationSetupData.xml"), "<broken");
			CRotateDIB.BackColor = 0xffffff;
			using (var owner = new Form())
			using (var answer = new ModalAnswer(DialogResult.Yes))
			{
				owner.Show();
				DllRotation.CBackup.LoadFile();
				// Loading the broken file raises exactly one dialog, answered Yes here.
				Assert.Single(answer.Seen);
			}
			Assert.Equal(0x00ff00, CRotateDIB.BackColor);
			// BackColor is static, so it is reset for the tests that follow.
			CRotateDIB.BackColor = 0xffffff;
		}

		/// <summary>
		/// A background thread answers a single request with the given text, and the check's single
		/// message text is returned.
		/// </summary>
		static string CheckWith(string newest)
		{
			using (var listener = new HttpListener())
			{
				listener.Prefixes.Add("http://127.0.0.1:18931/version/");
				listener.Start();
				new Thread(() =>
				{
					var c = listener.GetContext();
					byte[] b = System.Text.Encoding.ASCII.GetBytes(newest);
					c.Response.OutputStream.Write(b, 0, b.Length);
					c.Response.Close();
				}).Start();
				using (var owner = new Form())
				using (var answer = new ModalAnswer(DialogResult.OK))
				{
					owner.Show();
					CVersionCheckDlg.Check(Cバージョン情報.GetShareData());
					return ModalAnswer.MessageText(answer.Seen.Single());
				}
			}
		}

		[Fact]
		public void VersionCheckTellsWhetherANewerVersionExists()
		{
			Assert.Contains("2.3.0", CheckWith("2.3.0"));
			// The report address below carries version 2.2.4, so a reply of 2.2.4 gets the fixed
			// message while 2.3.0 is named in it.
			Assert.Equal("最新バージョンです。", CheckWith("2.2.4"));
		}

		[Fact]
		public void HelpMenuOpensTheManualSupportAndReportPages()
		{
			// Each of the three menu clicks is expected to add one address line to this log.
			string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/opened.log");
			File.Delete(log);
			using (var form = new CMainForm())
			{
				form.InitOpenFile = null;
				form.Show();
				((MenuItem)StartTests.Field(form, "MI_取扱説明書")).PerformClick();
				((MenuItem)StartTests.Field(form, "MI_サポートページ")).PerformClick();
				((MenuItem)StartTests.Field(form, "MI_不具合報告")).PerformClick();
				form.Close();
			}
			// Polls for up to 50 × 100 ms, that is five seconds, because the lines can arrive
			// after the clicks return.
			for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 3); i++) Thread.Sleep(100);
			// Lines are ordered by length because their arrival order is not fixed; the manual
			// address is one character shorter than the support one.
			Assert.Equal(new[] { "http://127.0.0.1:18931/manual/", "http://127.0.0.1:18931/support/",
				"http://127.0.0.1:18931/report/?name=%E5%9B%9E%E8%BB%A2%E5%B0%82%E7%A7%91&version=2.2.4" },
				File.ReadAllLines(log).OrderBy(l => l.Length));
		}
	}
}
