/*
 * Reads an image file into memory. The stream is returned only when it decodes as an image.
 */
using System;
using System.Drawing;
using System.IO;

namespace DllPicture
{
	public class CImage
	{
		public static MemoryStream GetImageStream( string FileName )
		{
			MemoryStream stream = null;
			try
			{
				stream = new MemoryStream( File.ReadAllBytes( FileName ) );
				using( Image.FromStream( stream, false, true ) )
				{
				}
				stream.Position = 0;
				return stream;
			}
			catch( Exception )
			{
				if( stream != null ) stream.Dispose();
				return null;
			}
		}
	}
}
