/*
 * A figure the CPicture viewer draws over the picture. OBJECT_MEASURE is a rectangle frame from
 * Point1 to Point2 (bitmap coordinates) in the Win32 colour LabelLineColor.
 */
using System.Drawing;

namespace DllPicture
{
	public enum OBJECT_TYPE
	{
		OBJECT_MEASURE,
	}

	public class CPictureObject
	{
		public OBJECT_TYPE Type;
		public PointF Point1;
		public PointF Point2;
		public int LabelLineColor;
	}
}
