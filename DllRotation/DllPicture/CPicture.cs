/*
 * The picture viewer. It shows the whole DIB canvas of a CDIBData, fitted to the control at first,
 * and can be zoomed and moved. The picture is shown at ViewOrigin (where bitmap point 0,0 falls in
 * the control) and ViewScale (control pixels per bitmap pixel). Mouse events go to the IPicture
 * owner in bitmap coordinates; a mouse up without a drag is also reported as a click. With picture
 * move mode on, a left drag that the owner does not take moves the picture. The frames in
 * PictureObjects are drawn over the picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DllPicture
{
	public class CPicture : PictureBox
	{
		IPicture Picture;
		CDIBData DIBData;
		/// <summary>
		/// The whole canvas, rebuilt from the DIB whenever the owner passes it again.
		/// </summary>
		Bitmap ViewBitmap;
		float ViewScale = 1;
		PointF ViewOrigin;
		bool PictureMoveMode = false;
		List<CPictureObject> PictureObjects = new List<CPictureObject>();

		Point MouseDownPoint;
		Point MouseLastPoint;
		/// <summary>
		/// Set once the pressed mouse has moved further than DragDistance, so the mouse up is no click.
		/// </summary>
		bool MouseDragged;
		const int DragDistance = 3;
		/// <summary>
		/// How near (in control pixels) the mouse must be to a frame edge to grab it.
		/// </summary>
		const float EdgeDistance = 4;

		public CPicture()
		{
			DoubleBuffered = true;
		}

		/// <summary>
		/// Shows a new picture fitted to the control.
		/// </summary>
		public void InitSetStreem( IPicture _Picture, CDIBData _DIBData )
		{
			SetStreem( _Picture, _DIBData );
			FitView();
			Picture.Picture_PictureChange();
		}

		/// <summary>
		/// Redraws the picture after its DIB changed, keeping the view.
		/// </summary>
		public void SetStreem( IPicture _Picture, CDIBData _DIBData )
		{
			Picture = _Picture;
			DIBData = _DIBData;
			if( ViewBitmap != null ) ViewBitmap.Dispose();
			ViewBitmap = DIBData.ToBitmap( 0, 0, DIBData.DIBWidth, DIBData.DIBHeight );
			Invalidate();
		}

		public void SetPictureMoveMode( bool Mode )
		{
			PictureMoveMode = Mode;
		}

		/// <summary>
		/// Fits the picture to the control again after a resize.
		/// </summary>
		public void ChangeView()
		{
			FitView();
		}

		void FitView()
		{
			if( ViewBitmap == null ) return;
			Size client = ClientSize;
			ViewScale = Math.Min( (float)client.Width / ViewBitmap.Width, (float)client.Height / ViewBitmap.Height );
			if( ViewScale <= 0 ) ViewScale = 1;
			ViewOrigin = new PointF( ( client.Width - ViewBitmap.Width * ViewScale ) / 2, ( client.Height - ViewBitmap.Height * ViewScale ) / 2 );
			Invalidate();
		}

		public void ClearPictureObjects()
		{
			PictureObjects.Clear();
			Invalidate();
		}

		public void AddPictureObject( CPictureObject PictureObject )
		{
			PictureObjects.Add( PictureObject );
			Invalidate();
		}

		/// <summary>
		/// Multiplies the scale by Scale and moves the picture so that BitMapPoint lies under the
		/// control point Src.
		/// </summary>
		public void PictureZoom( PointF BitMapPoint, Point Src, float Scale )
		{
			float NewScale = ViewScale * Scale;
			if( NewScale > 64 || NewScale < 0.005f ) return;
			ViewScale = NewScale;
			ViewOrigin = new PointF( Src.X - BitMapPoint.X * ViewScale, Src.Y - BitMapPoint.Y * ViewScale );
			Invalidate();
			if( Picture != null ) Picture.Picture_ScaleChange( BitMapPoint );
		}

		/// <summary>
		/// Which edge of the frame the bitmap point is on: 1 the Point1.X edge, 2 the Point2.X edge,
		/// 3 the Point1.Y edge, 4 the Point2.Y edge, 0 none.
		/// </summary>
		public int GetMousePosition( PointF BitMapPoint, CPictureObject PictureObject )
		{
			float d = EdgeDistance / ViewScale;
			PointF p1 = PictureObject.Point1;
			PointF p2 = PictureObject.Point2;
			bool InY = BitMapPoint.Y >= Math.Min( p1.Y, p2.Y ) - d && BitMapPoint.Y <= Math.Max( p1.Y, p2.Y ) + d;
			bool InX = BitMapPoint.X >= Math.Min( p1.X, p2.X ) - d && BitMapPoint.X <= Math.Max( p1.X, p2.X ) + d;
			if( InY && Math.Abs( BitMapPoint.X - p1.X ) <= d ) return 1;
			if( InY && Math.Abs( BitMapPoint.X - p2.X ) <= d ) return 2;
			if( InX && Math.Abs( BitMapPoint.Y - p1.Y ) <= d ) return 3;
			if( InX && Math.Abs( BitMapPoint.Y - p2.Y ) <= d ) return 4;
			return 0;
		}

		PointF ToBitMapPoint( Point p )
		{
			return new PointF( ( p.X - ViewOrigin.X ) / ViewScale, ( p.Y - ViewOrigin.Y ) / ViewScale );
		}

		PointF ToViewPoint( PointF p )
		{
			return new PointF( p.X * ViewScale + ViewOrigin.X, p.Y * ViewScale + ViewOrigin.Y );
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			if( ViewBitmap == null ) return;
			e.Graphics.DrawImage( ViewBitmap, ViewOrigin.X, ViewOrigin.Y, ViewBitmap.Width * ViewScale, ViewBitmap.Height * ViewScale );
			foreach( CPictureObject o in PictureObjects )
			{
				if( o.Type == OBJECT_TYPE.OBJECT_MEASURE )
				{
					PointF p1 = ToViewPoint( o.Point1 );
					PointF p2 = ToViewPoint( o.Point2 );
					using( Pen pen = new Pen( ColorTranslator.FromWin32( o.LabelLineColor ), 2 ) )
					{
						e.Graphics.DrawRectangle( pen, Math.Min( p1.X, p2.X ), Math.Min( p1.Y, p2.Y ), Math.Abs( p2.X - p1.X ), Math.Abs( p2.Y - p1.Y ) );
					}
				}
			}
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );
			MouseDownPoint = MouseLastPoint = e.Location;
			MouseDragged = false;
			if( Picture != null ) Picture.Picture_MouseDown( e, ToBitMapPoint( e.Location ) );
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			if( e.Button != MouseButtons.None && ( Math.Abs( e.X - MouseDownPoint.X ) > DragDistance || Math.Abs( e.Y - MouseDownPoint.Y ) > DragDistance ) )
				MouseDragged = true;
			if( Picture != null )
			{
				if( Picture.Picture_MouseMove( e, ToBitMapPoint( e.Location ) ) )
				{
					Invalidate();
				}
				else if( PictureMoveMode && e.Button == MouseButtons.Left )
				{
					ViewOrigin = new PointF( ViewOrigin.X + e.X - MouseLastPoint.X, ViewOrigin.Y + e.Y - MouseLastPoint.Y );
					Invalidate();
				}
			}
			MouseLastPoint = e.Location;
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );
			if( Picture == null ) return;
			PointF BitMapPoint = ToBitMapPoint( e.Location );
			Picture.Picture_MouseUp( e, BitMapPoint, e.Button );
			if( !MouseDragged ) Picture.Picture_MouseClick( BitMapPoint, e.Location, e.Button );
		}

		/// <summary>
		/// The wheel, forwarded by the main window (its position is then taken into this control).
		/// The owner gets it first; when the owner does not take it, the wheel without Ctrl zooms
		/// about the mouse.
		/// </summary>
		public void PB_MainPicture_MouseWheel( object sender, MouseEventArgs e )
		{
			if( Picture == null ) return;
			Point p = e.Location;
			Control from = sender as Control;
			if( from != null && from != this ) p = PointToClient( from.PointToScreen( p ) );
			PointF BitMapPoint = ToBitMapPoint( p );
			MouseEventArgs ev = new MouseEventArgs( e.Button, e.Clicks, p.X, p.Y, e.Delta );
			if( Picture.Picture_MouseWheel( ev, BitMapPoint ) )
			{
				Invalidate();
			}
			else if( ( ModifierKeys & Keys.Control ) != Keys.Control && e.Delta != 0 )
			{
				PictureZoom( BitMapPoint, p, e.Delta > 0 ? 1.25f : 0.8f );
			}
		}
	}
}
