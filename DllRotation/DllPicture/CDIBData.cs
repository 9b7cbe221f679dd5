/*
 * A picture held as a DIB array: DIB[x, y] is the pixel's Win32 colour 0x00BBGGRR, as
 * ColorTranslator.ToWin32 gives it. SetDIBData decodes an image into it, GetBitMapData encodes a
 * rectangle of it back into a PNG stream, GetColor reads one pixel.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace DllPicture
{
	public class CDIBData
	{
		protected internal uint[,] DIB;
		protected internal int DIBWidth;
		protected internal int DIBHeight;

		public void SetDIBData( MemoryStream SPicture )
		{
			using( Image src = Image.FromStream( SPicture ) )
			using( Bitmap bmp = new Bitmap( src.Width, src.Height, PixelFormat.Format32bppArgb ) )
			{
				// Drawn over white so transparent parts come out white.
				using( Graphics g = Graphics.FromImage( bmp ) )
				{
					g.Clear( Color.White );
					g.DrawImage( src, new Rectangle( 0, 0, src.Width, src.Height ) );
				}
				DIBWidth = bmp.Width;
				DIBHeight = bmp.Height;
				DIB = new uint[DIBWidth, DIBHeight];

				// Each 32bpp pixel read as an int is 0xAARRGGBB; SwapRB gives its Win32 colour.
				BitmapData data = bmp.LockBits( new Rectangle( 0, 0, DIBWidth, DIBHeight ), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb );
				int[] line = new int[DIBWidth];
				for( int y = 0; y < DIBHeight; y++ )
				{
					Marshal.Copy( data.Scan0 + y * data.Stride, line, 0, DIBWidth );
					for( int x = 0; x < DIBWidth; x++ )
					{
						DIB[x, y] = SwapRB( (uint)line[x] );
					}
				}
				bmp.UnlockBits( data );
			}
		}

		/// <summary>
		/// The DIB rectangle minX..maxX-1, minY..maxY-1 as a PNG stream at position 0. Parts outside
		/// the DIB are white.
		/// </summary>
		public MemoryStream GetBitMapData( int MaxX, int MinX, int MaxY, int MinY )
		{
			MemoryStream stream = new MemoryStream();
			using( Bitmap bmp = ToBitmap( MinX, MinY, Math.Max( 1, MaxX - MinX ), Math.Max( 1, MaxY - MinY ) ) )
			{
				bmp.Save( stream, ImageFormat.Png );
			}
			stream.Position = 0;
			return stream;
		}

		/// <summary>
		/// Builds a 32bpp bitmap of the given DIB rectangle.
		/// </summary>
		internal Bitmap ToBitmap( int Left, int Top, int Width, int Height )
		{
			Bitmap bmp = new Bitmap( Width, Height, PixelFormat.Format32bppArgb );
			BitmapData data = bmp.LockBits( new Rectangle( 0, 0, Width, Height ), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb );
			int[] line = new int[Width];
			for( int y = 0; y < Height; y++ )
			{
				int sy = Top + y;
				for( int x = 0; x < Width; x++ )
				{
					int sx = Left + x;
					uint c = ( sx >= 0 && sy >= 0 && sx < DIBWidth && sy < DIBHeight ) ? DIB[sx, sy] : 0xffffff;
					line[x] = (int)( 0xff000000 | SwapRB( c ) );
				}
				Marshal.Copy( line, 0, data.Scan0 + y * data.Stride, Width );
			}
			bmp.UnlockBits( data );
			return bmp;
		}

		/// <summary>
		/// 0x??RRGGBB to 0x00BBGGRR and back: R and B change places, alpha is dropped.
		/// </summary>
		static uint SwapRB( uint c )
		{
			return ( ( c & 0xff ) << 16 ) | ( c & 0xff00 ) | ( ( c >> 16 ) & 0xff );
		}

		public int GetDIBWidth()
		{
			return DIBWidth;
		}

		public int GetDIBHeight()
		{
			return DIBHeight;
		}

		/// <summary>
		/// The colour of the pixel at the point, taken from the nearest edge pixel when it lies
		/// outside.
		/// </summary>
		public Color GetColor( PointF Point )
		{
			int x = Math.Min( Math.Max( (int)Point.X, 0 ), DIBWidth - 1 );
			int y = Math.Min( Math.Max( (int)Point.Y, 0 ), DIBHeight - 1 );
			return ColorTranslator.FromWin32( (int)DIB[x, y] );
		}
	}
}
