/*
 * Tests that the main window opens an image passed as InitOpenFile and shows it. Also checks that
 * settings changed in a run are written when the exit menu item is clicked and read back by the
 * next CMainForm. Field reads private fields by reflection, and WriteImage makes the test picture.
 */
using System.Drawing;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DllRotation;
using Xunit;

namespace MapRotation.Tests
{
	/// <summary>The start of the main window and the settings kept from one run to the next.</summary>
	public class StartTests
	{
		/// <summary>
		/// GetField returns null for an unknown name, so a misspelt field fails with
		/// NullReferenceException.
		/// </summary>
		internal static object Field(object o, string name) =>
			o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

		/// <summary>
		/// Writes a width × height PNG filled with one colour into the temp folder, replacing any
		/// earlier file, and returns its path.
		/// </summary>
		internal static string WriteImage(string name, int width, int height)
		{
			string path = Path.Combine(Path.GetTempPath(), name);
			using (var bmp = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.SteelBlue);
				bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
			}
			return path;
		}

		[Fact]
		public void StartArgumentImageIsOpenAfterLoad()
		{
			string image = WriteImage("start.png", 60, 40);
			using (var form = new CMainForm())
			{
				form.InitOpenFile = image;
				form.Show();
				// Lets queued window messages run before the asserts look at the loaded picture.
				Application.DoEvents();

				Assert.Equal("回転専科", form.Text);
				var rotation = (CRotation)Field(form, "RotationView");
				Assert.Contains(rotation.PB_Picture, rotation.Controls.Cast<Control>());
				Assert.True((bool)Field(rotation, "FileOpen"));
				// The picture is 60 pixels wide, so MaxX − MinX must be 60.
				Assert.Equal(60, ((CRotateDIB)Field(rotation, "DIBData")).MaxX - ((CRotateDIB)Field(rotation, "DIBData")).MinX);
				form.Close();
			}
		}

		[Fact]
		public void SettingsWrittenAtCloseAreReadAtNextStart()
		{
			using (var form = new CMainForm())
			{
				form.InitOpenFile = null;
				form.Show();
				// These non-default values are expected to be saved when the exit menu item closes
				// the form.
				CRotateDIB.ViewSizeMax = 1;
				CRotateDIB.BackColor = 0x123456;
				CRotateDIB.UseOriginalPicture = true;
				form.MI_アプリケーションの終了.PerformClick();
				Assert.False(form.Visible);
			}
			// Defaults are restored before the second start, so the asserts pass only if the saved
			// values are read back.
			CRotateDIB.ViewSizeMax = 0;
			CRotateDIB.BackColor = 0xffffff;
			CRotateDIB.UseOriginalPicture = false;

			using (var form = new CMainForm())
			{
				form.InitOpenFile = null;
				form.Show();
				Assert.Equal(1, CRotateDIB.ViewSizeMax);
				Assert.Equal(0x123456, CRotateDIB.BackColor);
				Assert.True(CRotateDIB.UseOriginalPicture);
				form.Close();
			}
			// The values are static and would otherwise carry into other tests.
			CRotateDIB.ViewSizeMax = 0;
			CRotateDIB.BackColor = 0xffffff;
			CRotateDIB.UseOriginalPicture = false;
		}
	}
}
