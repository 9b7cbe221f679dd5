/*
 * Writes an edited image beside the original, in the format its extension names. libgdiplus writes
 * no EXIF, so a JPEG gets the original's APP1 segments put back in right after SOI.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using DllExifData;

namespace DllPicture
{
	public class CPictureFile
	{
		public static bool FileSave( string OriginalFileName, string FileName, CFileData FileData, Image SaveImage )
		{
			string path = Path.Combine( Path.GetDirectoryName( OriginalFileName ), FileName );
			ImageFormat format;
			switch( Path.GetExtension( FileName ).ToLowerInvariant() )
			{
				case ".jpg":
				case ".jpeg": format = ImageFormat.Jpeg; break;
				case ".bmp":  format = ImageFormat.Bmp;  break;
				case ".gif":  format = ImageFormat.Gif;  break;
				case ".tif":
				case ".tiff": format = ImageFormat.Tiff; break;
				default:      format = ImageFormat.Png;  break;
			}
			try
			{
				if( format.Equals( ImageFormat.Jpeg ) && FileData != null && FileData.APP1Data != null )
				{
					byte[] jpeg;
					using( MemoryStream stream = new MemoryStream() )
					{
						SaveImage.Save( stream, ImageFormat.Jpeg );
						jpeg = stream.ToArray();
					}
					File.WriteAllBytes( path, InsertAPP1( jpeg, FileData.APP1Data ) );
				}
				else
				{
					SaveImage.Save( path, format );
				}
				return true;
			}
			catch( Exception )
			{
				return false;
			}
		}

		/// <summary>
		/// SOI, then the given APP1 segments, then the encoder's segments without its own APP1.
		/// </summary>
		static byte[] InsertAPP1( byte[] jpeg, byte[] APP1Data )
		{
			MemoryStream o = new MemoryStream();
			o.Write( jpeg, 0, 2 );
			o.Write( APP1Data, 0, APP1Data.Length );
			int pos = 2;
			// The header segments all carry a length; from SOS on the rest is copied as it is.
			while( pos + 3 < jpeg.Length && jpeg[pos] == 0xff && jpeg[pos + 1] != 0xda )
			{
				int len = 2 + ( ( jpeg[pos + 2] << 8 ) | jpeg[pos + 3] );
				if( jpeg[pos + 1] != 0xe1 ) o.Write( jpeg, pos, Math.Min( len, jpeg.Length - pos ) );
				pos += len;
			}
			if( pos < jpeg.Length ) o.Write( jpeg, pos, jpeg.Length - pos );
			return o.ToArray();
		}
	}
}
