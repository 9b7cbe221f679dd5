/*
 * The metadata of a JPEG file: its APP1 segments (EXIF, and XMP when present), kept as they are in
 * the file, marker and length included, so that CPictureFile.FileSave can write them into the copy.
 */
using System;
using System.IO;

namespace DllExifData
{
	public class CFileData
	{
		/// <summary>
		/// The APP1 segments one after the other, or null when the file has none.
		/// </summary>
		internal byte[] APP1Data;

		public void GetFileData( string FileName )
		{
			APP1Data = null;
			byte[] b;
			try
			{
				b = File.ReadAllBytes( FileName );
			}
			catch( Exception )
			{
				return;
			}
			if( b.Length < 4 || b[0] != 0xff || b[1] != 0xd8 ) return;

			MemoryStream app1 = new MemoryStream();
			// Walks the segments after SOI up to the start of the image data (SOS) or EOI.
			int pos = 2;
			while( pos + 1 < b.Length && b[pos] == 0xff )
			{
				while( pos < b.Length && b[pos] == 0xff ) pos++;	// fill bytes
				if( pos >= b.Length ) break;
				byte marker = b[pos++];
				if( marker == 0xda || marker == 0xd9 ) break;
				if( marker == 0x01 || ( marker >= 0xd0 && marker <= 0xd7 ) ) continue;	// no length
				if( pos + 1 >= b.Length ) break;
				int end = pos + ( ( b[pos] << 8 ) | b[pos + 1] );
				if( end > b.Length ) break;
				if( marker == 0xe1 )
				{
					app1.WriteByte( 0xff );
					app1.WriteByte( 0xe1 );
					app1.Write( b, pos, end - pos );
				}
				pos = end;
			}
			if( app1.Length > 0 ) APP1Data = app1.ToArray();
		}
	}
}
