/*
 * What the CPicture viewer reports back to its owner. Every point is in bitmap (canvas) coordinates;
 * MouseClick also gets the point in the viewer, for zooming about it. MouseMove and MouseWheel return
 * true when the owner changed what is drawn, so the viewer repaints.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DllPicture
{
	public interface IPicture
	{
		void Picture_PictureChange();
		void Picture_MouseClick( PointF BitMapPoint, Point Src, MouseButtons button );
		void Picture_MouseDown( MouseEventArgs e, PointF BitMapPoint );
		bool Picture_MouseMove( MouseEventArgs e, PointF BitMapPoint );
		void Picture_MouseUp( MouseEventArgs e, PointF BitMapPoint, MouseButtons button );
		void Picture_ScaleChange( PointF BitMapPoint );
		bool Picture_MouseWheel( MouseEventArgs e, PointF BitMapPoint );
	}
}
