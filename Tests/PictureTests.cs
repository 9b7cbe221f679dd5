/*
 * Tests of the picture jobs (open, rotate, view size, trim, background colour, save) run through
 * CRotation as the program uses it, and of the rules under them: rotation bounds, the frame edge
 * hit test and the Win32 colour layout of the DIB.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DllPicture;
using DllRotation;
using Xunit;

namespace MapRotation.Tests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test gets its own temporary folder, form
	/// and CRotation.
	/// </summary>
	public class PictureTests : IDisposable
	{
		/// <summary>
		/// The Guid in the folder name keeps parallel or repeated runs apart. Dispose deletes the
		/// folder with everything saved into it.
		/// </summary>
		readonly string Dir = Path.Combine( Path.GetTempPath(), "PictureTests_" + Guid.NewGuid().ToString( "N" ) );
		readonly Form Form = new Form { ClientSize = new Size( 830, 560 ) };
		readonly CRotation Rot = new CRotation();

		public PictureTests()
		{
			// The form is shown and its messages pumped so the control's Load runs before any test
			// uses it.
			Directory.CreateDirectory( Dir );
			Form.Controls.Add( Rot );
			Form.Show();
			Application.DoEvents();
			// Load has read the saved settings: start every test from the defaults.
			CRotateDIB.ViewSizeMax = 0;
			CRotateDIB.BackColor = 0xffffff;
			CRotateDIB.UseOriginalPicture = false;
		}

		public void Dispose()
		{
			Form.Dispose();
			// These settings are static and outlive the instance, so they are reset again for the
			// tests that follow.
			CRotateDIB.ViewSizeMax = 0;
			CRotateDIB.BackColor = 0xffffff;
			Directory.Delete( Dir, true );
		}

		/// <summary>
		/// Reaches members by name whatever their access. If a member is renamed, GetField returns
		/// null and the call throws NullReferenceException.
		/// </summary>
		static T Field<T>( object o, string name )
		{
			return (T)o.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).GetValue( o );
		}

		static object Call( object o, string name, params object[] args )
		{
			return o.GetType().GetMethod( name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).Invoke( o, args );
		}

		/// <summary>
		/// Read anew on every use, so after OpenFile it gives the newly loaded object.
		/// </summary>
		CRotateDIB DIB => Field<CRotateDIB>( Rot, "DIBData" );
		CPictureObject Frame => Field<CPictureObject>( Rot, "FreeSizeBoundary" );

		/// <summary>A w×h picture in one colour with a 20×20 block of another at 10,10.</summary>
		string Picture( string name, int w, int h, ImageFormat format )
		{
			// The block covers pixels 10..29 on both axes, so a point 20 pixels in from the
			// picture's corner lies inside it.
			string path = Path.Combine( Dir, name );
			using( Bitmap bmp = new Bitmap( w, h ) )
			{
				using( Graphics g = Graphics.FromImage( bmp ) )
				{
					g.Clear( Color.FromArgb( 200, 50, 50 ) );
					g.FillRectangle( new SolidBrush( Color.FromArgb( 10, 160, 90 ) ), 10, 10, 20, 20 );
				}
				bmp.Save( path, format );
			}
			return path;
		}

		void Tool( string button )
		{
			// Calls the toolbar handler directly with the named button, as a click on it would.
			Call( Rot, "TB_ToolBar_ButtonClick", Rot, new ToolBarButtonClickEventArgs( Field<ToolBarButton>( Rot, button ) ) );
		}

		/// <summary>Opens the trim dialog and answers it with the named size.</summary>
		void Trim( string size )
		{
			// The answerer must be running before the tool opens its modal dialog, because that
			// call does not return until the dialog closes.
			using( new ModalAnswer( f =>
			{
				Field<ComboBox>( f, "CB_縦横比" ).SelectedItem = size;
				Field<Button>( f, "B_OK" ).PerformClick();
				return DialogResult.OK;
			} ) )
			{
				Tool( "TBB_FreeSize" );
			}
		}

		/// <summary>A wheel turn over the picture with Ctrl held (Mono keeps the key state in its X11 keyboard).</summary>
		void CtrlWheel( int delta )
		{
			// 0x11 is the Win32 virtual-key code of Ctrl, and the high bit 0x80 marks it as
			// pressed. The finally block releases it so later wheel turns are not taken as Ctrl.
			object keyboard = typeof( Control ).Assembly.GetType( "System.Windows.Forms.XplatUIX11" )
				.GetField( "Keyboard", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public ).GetValue( null );
			byte[] keys = Field<byte[]>( keyboard, "key_state_table" );
			keys[0x11] = 0x80;
			try
			{
				// With Ctrl held, CPicture never zooms the picture itself, so only the owner's
				// wheel handling acts. The sender is the control itself, so the position is used
				// unconverted.
				Rot.PB_Picture.PB_MainPicture_MouseWheel( Rot.PB_Picture, new MouseEventArgs( MouseButtons.None, 0, 10, 10, delta ) );
			}
			finally
			{
				keys[0x11] = 0;
			}
		}

		/// <summary>
		/// The size of the output rectangle, MinX..MaxX-1 by MinY..MaxY-1.
		/// </summary>
		Size ViewSize => new Size( DIB.MaxX - DIB.MinX, DIB.MaxY - DIB.MinY );

		[Fact]
		public void OpenGoodImage_UnreadableShowsMessageAndChangesNothing()
		{
			Rot.OpenFile( Picture( "a.png", 40, 30, ImageFormat.Png ) );
			CRotateDIB opened = DIB;
			Assert.NotNull( opened );
			Assert.Equal( new Size( 40, 30 ), ViewSize );
			Assert.True( Field<Button>( Rot, "B_P10" ).Enabled );

			// The file is text under a JPEG extension, so it cannot be decoded as an image.
			string bad = Path.Combine( Dir, "bad.jpg" );
			File.WriteAllText( bad, "not an image" );
			string text = null;
			using( new ModalAnswer( f => { text = ModalAnswer.MessageText( f ); return DialogResult.OK; } ) )
			{
				Rot.OpenFile( bad );
			}
			Assert.Equal( "ファイルを開けません。", text );
			// The earlier picture's object is still the one held.
			Assert.Same( opened, DIB );
		}

		[Fact]
		public void StepRotatesTheOutput()
		{
			Rot.OpenFile( Picture( "a.png", 40, 30, ImageFormat.Png ) );
			// A copy is taken because the array may be changed in place.
			uint[,] before = (uint[,])DIB.DIB.Clone();
			Field<Button>( Rot, "B_P10" ).PerformClick();
			Assert.Equal( "10 度回転", Field<Label>( Rot, "L_度数" ).Text );
			Assert.NotEqual( before.Cast<uint>(), DIB.DIB.Cast<uint>() );
		}

		[Fact]
		public void FixSizeKeepsOriginal_MaxSizeFitsRotated()
		{
			Rot.OpenFile( Picture( "a.png", 40, 30, ImageFormat.Png ) );
			// Two 10° steps make 20°.
			Field<Button>( Rot, "B_P10" ).PerformClick();
			Field<Button>( Rot, "B_P10" ).PerformClick();
			Tool( "TBB_FixSize" );
			Assert.Equal( new Size( 40, 30 ), ViewSize );
			Tool( "TBB_MaxSize" );
			// 20°: 40·cos + 30·sin ≈ 47.8 wide, 40·sin + 30·cos ≈ 41.9 high.
			Assert.InRange( ViewSize.Width, 46, 49 );
			Assert.InRange( ViewSize.Height, 40, 43 );
		}

		[Fact]
		public void FrameKeepsChosenRatio()
		{
			Rot.OpenFile( Picture( "a.png", 80, 40, ImageFormat.Png ) );
			Trim( "A4" );
			Assert.NotNull( Frame );
			float w = Frame.Point2.X - Frame.Point1.X;
			float h = Frame.Point2.Y - Frame.Point1.Y;
			// 80×40 has ratio 2. With the height kept at 40, the A4 width is about 56.4.
			Assert.Equal( 1.41f, w / h, 2 );
			// 80×40 is wider than A4, so the height is kept and the width cut.
			Assert.Equal( 40, h, 1 );

			// Ctrl+wheel grows the frame; turned down on a frame smaller than two steps, it stays as it is.
			CtrlWheel( 120 );
			// One notch of 120 widens the frame by 240.
			Assert.Equal( w + 240, Frame.Point2.X - Frame.Point1.X, 1 );
			CtrlWheel( -120 );
			// The first notch down undoes the growth. The second would shrink the frame below its
			// size, so it changes nothing.
			CtrlWheel( -120 );
			Assert.Equal( w, Frame.Point2.X - Frame.Point1.X, 1 );
			Assert.Equal( h, Frame.Point2.Y - Frame.Point1.Y, 1 );

			// Another image starts with no frame.
			Rot.OpenFile( Picture( "b.png", 40, 30, ImageFormat.Png ) );
			Assert.Null( Frame );
		}

		[Fact]
		public void PickedBackColourFillsCorners()
		{
			Rot.OpenFile( Picture( "a.png", 80, 40, ImageFormat.Png ) );
			Call( Rot, "B_背景色_Click", Rot, EventArgs.Empty );
			CBackColorSetDlg dlg = Rot.BackColorSetDlg;
			Call( dlg, "B_背景色選択_Click", dlg, EventArgs.Empty );

			// A click on the block (bitmap point inside it) takes its colour.
			PointF block = new PointF( DIB.MinX + 20, DIB.MinY + 20 );
			// Turns the bitmap point into control pixels. The int cast moves it by less than a
			// pixel, well inside the 20-pixel block.
			PointF view = (PointF)Call( Rot.PB_Picture, "ToViewPoint", block );
			MouseEventArgs e = new MouseEventArgs( MouseButtons.Left, 1, (int)view.X, (int)view.Y, 0 );
			Call( Rot.PB_Picture, "OnMouseDown", e );
			// Down and up at the same point with no drag, so CPicture also reports a click.
			Call( Rot.PB_Picture, "OnMouseUp", e );
			Assert.Equal( ColorTranslator.ToWin32( Color.FromArgb( 10, 160, 90 ) ), CRotateDIB.BackColor );

			Field<Button>( Rot, "B_P10" ).PerformClick();
			// DIB entries are Win32 colours, the same layout as BackColor. The canvas corners lie
			// outside the rotated image.
			Assert.Equal( (uint)CRotateDIB.BackColor, DIB.DIB[DIB.MinX, DIB.MinY] );
			Assert.Equal( (uint)CRotateDIB.BackColor, DIB.DIB[DIB.MaxX - 1, DIB.MaxY - 1] );
		}

		[Fact]
		public void SaveWritesFrameSizeAndKeepsExif()
		{
			// A JPEG with an APP1 EXIF segment put in by hand after SOI.
			byte[] jpeg = File.ReadAllBytes( Picture( "plain.jpg", 120, 80, ImageFormat.Jpeg ) );
			byte[] payload = new byte[] { (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'M', (byte)'M', 0, 42, 0, 0, 0, 8, 0, 0, 0, 0, 0, 0 }
				.Concat( System.Text.Encoding.ASCII.GetBytes( "PictureTestsMark" ) ).ToArray();
			// A JPEG segment length is big-endian and counts its own two bytes, hence
			// payload.Length + 2.
			byte[] app1 = new byte[] { 0xff, 0xe1, (byte)( ( payload.Length + 2 ) >> 8 ), (byte)( payload.Length + 2 ) }.Concat( payload ).ToArray();
			string path = Path.Combine( Dir, "photo.jpg" );
			File.WriteAllBytes( path, jpeg.Take( 2 ).Concat( app1 ).Concat( jpeg.Skip( 2 ) ).ToArray() );

			Rot.OpenFile( path );
			Field<Button>( Rot, "B_P10" ).PerformClick();
			Trim( "A4" );
			Rot.FileSave();

			// The copy is written beside the original, with _R added before the extension.
			string saved = Path.Combine( Dir, "photo_R.jpg" );
			Assert.True( File.Exists( saved ) );
			using( Image img = Image.FromFile( saved ) )
			{
				Assert.Equal( new Size( (int)Frame.Point2.X - (int)Frame.Point1.X, (int)Frame.Point2.Y - (int)Frame.Point1.Y ), img.Size );
			}
			// The bytes right after SOI must be the hand-made segment, marker and length included.
			Assert.Equal( app1, File.ReadAllBytes( saved ).Skip( 2 ).Take( app1.Length ).ToArray() );

			// A copy that cannot be written is told, and the change is kept for the next save.
			Field<Button>( Rot, "B_P10" ).PerformClick();
			File.Delete( saved );
			// A folder now stands where the copy goes, so writing the file fails.
			Directory.CreateDirectory( saved );
			string text = null;
			using( new ModalAnswer( f => { text = ModalAnswer.MessageText( f ); return DialogResult.OK; } ) )
			{
				Rot.FileSave();
			}
			Assert.Equal( "ファイルを保存できません。", text );
			Assert.True( Field<bool>( Rot, "FileDataChange" ) );
		}

		[Theory]
		[InlineData( 0, 30, 40 )]
		[InlineData( 90, 40, 30 )]
		[InlineData( 45, 49, 49 )]
		public void RotationBoundsFitTheRotatedImageCentredOnTheCanvas( float angle, int w, int h )
		{
			// 30×40 has a diagonal of exactly 50, and the canvas is 51 wide.
			CRotateDIB dib = new CRotateDIB();
			dib.SetRotateDIBData( new MemoryStream( File.ReadAllBytes( Picture( "a.png", 30, 40, ImageFormat.Png ) ) ) );
			Assert.Equal( 51, dib.GetDIBWidth() );
			dib.Rotate( angle );
			// At 45°, (30 + 40) × 0.7071 ≈ 49.5 on each side. At 90° the sides swap, and at 0°
			// they stay 30 by 40.
			Assert.InRange( dib.MaxX - dib.MinX, w - 1, w + 1 );
			Assert.InRange( dib.MaxY - dib.MinY, h - 1, h + 1 );
			// The rectangle is centred with integer halves. At 0°, (51 − 30) / 2 = 10 and (51 −
			// 40) / 2 = 5.
			Assert.Equal( ( 51 - ( dib.MaxX - dib.MinX ) ) / 2, dib.MinX );
			Assert.Equal( ( 51 - ( dib.MaxY - dib.MinY ) ) / 2, dib.MinY );

			// With ViewSizeMax set to 1, the bounds keep the original 30×40 at any angle.
			CRotateDIB.ViewSizeMax = 1;
			dib.Rotate( angle );
			Assert.Equal( new Size( 30, 40 ), new Size( dib.MaxX - dib.MinX, dib.MaxY - dib.MinY ) );
		}

		[Fact]
		public void EdgeHitTestUsesScreenDistance()
		{
			Rot.OpenFile( Picture( "a.png", 30, 40, ImageFormat.Png ) );
			CPicture pb = Rot.PB_Picture;
			CPictureObject frame = new CPictureObject { Point1 = new PointF( 10, 10 ), Point2 = new PointF( 30, 20 ) };
			// The grab distance is 4 control pixels divided by the scale. The Point1.X edge is
			// tested first, then Point2.X, then the two Y edges.
			Assert.Equal( 1, pb.GetMousePosition( new PointF( 10.2f, 15 ), frame ) );
			Assert.Equal( 2, pb.GetMousePosition( new PointF( 29.8f, 15 ), frame ) );
			Assert.Equal( 3, pb.GetMousePosition( new PointF( 20, 10.2f ), frame ) );
			Assert.Equal( 4, pb.GetMousePosition( new PointF( 20, 19.8f ), frame ) );
			Assert.Equal( 0, pb.GetMousePosition( new PointF( 20, 15 ), frame ) );
			// This point is on the X = 10 line, but Y = 40 lies outside 10..20 even with the
			// margin added.
			Assert.Equal( 0, pb.GetMousePosition( new PointF( 10, 40 ), frame ) );
			// Two bitmap pixels from the edge is beyond the margin at the fitted scale.
			Assert.Equal( 0, pb.GetMousePosition( new PointF( 12, 15 ), frame ) );

			// Zoomed out, the same few screen pixels cover more of the bitmap.
			pb.PictureZoom( new PointF( 0, 0 ), new Point( 0, 0 ), 0.1f );
			Assert.Equal( 1, pb.GetMousePosition( new PointF( 12, 15 ), frame ) );
		}

		[Fact]
		public void DIBHoldsWin32Colours()
		{
			Color c = Color.FromArgb( 10, 20, 30 );
			MemoryStream png = new MemoryStream();
			using( Bitmap bmp = new Bitmap( 3, 2 ) )
			{
				bmp.SetPixel( 1, 0, c );
				bmp.Save( png, ImageFormat.Png );
			}
			png.Position = 0;
			CDIBData dib = new CDIBData();
			dib.SetDIBData( png );

			// R = 10 = 0x0A, G = 20 = 0x14, B = 30 = 0x1E, packed as 0x00BBGGRR.
			Assert.Equal( 0x001E140Au, dib.DIB[1, 0] );
			// GetColor truncates 1.5, 0.5 to pixel 1, 0.
			Assert.Equal( c.ToArgb(), dib.GetColor( new PointF( 1.5f, 0.5f ) ).ToArgb() );
			dib.DIB[2, 1] = (uint)ColorTranslator.ToWin32( Color.Blue );
			// The arguments are MaxX 3, MinX 1, MaxY 2, MinY 0: columns 1..2 and rows 0..1. Back
			// pixel 0,0 is DIB 1,0, and 1,1 is DIB 2,1.
			using( Bitmap back = new Bitmap( dib.GetBitMapData( 3, 1, 2, 0 ) ) )
			{
				Assert.Equal( new Size( 2, 2 ), back.Size );
				Assert.Equal( c.ToArgb(), back.GetPixel( 0, 0 ).ToArgb() );
				Assert.Equal( Color.Blue.ToArgb(), back.GetPixel( 1, 1 ).ToArgb() );
			}
		}
	}
}
