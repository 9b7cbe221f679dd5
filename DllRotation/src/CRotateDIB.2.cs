/*
 * Rotates a bitmap about its center onto a square canvas large enough for any angle.
 * SetRotateDIBData keeps the loaded pixels as the source, sizes the canvas and renders angle 0.
 * Rotate then refills the canvas for a given angle, with the visible rectangle chosen by
 * ViewSizeMax, and GetBitMapData exports that rectangle. The three static settings are shared by
 * every instance, and CBackup loads and saves them.
 */
namespace DllRotation
{
	public class CRotateDIB: DllPicture.CDIBData
	{
		public static int      ViewSizeMax      =0;			// 原画サイズの表示
		public static bool     UseOriginalPicture       =false;	// true:原画で補填する
		public static int      BackColor        =0xffffff;	// 背景色

		private uint[,] InitDIB;					//作業用
		private int     InitDIBWidth;					//作業用    
		private int     InitDIBHeight;					//作業用    
		internal int    MinX                     =0;			//表示部分の最小、最大
		internal int    MinY                     =0;
		internal int    MaxX                     =0;
		internal int    MaxY                     =0;
		private int     XShift;
		private int     YShift;

		internal System.IO.MemoryStream GetBitMapData()
		{
			// Bounds are passed max before min for each axis.
			return GetBitMapData(MaxX,MinX,MaxY,MinY);
		}
		//---------------------------------------------------------------------
		internal void SetRotateDIBData(System.IO.MemoryStream SPicture)
		{
			SetDIBData(SPicture);
			InitDIB         =DIB;
			InitDIBWidth    =DIBWidth;
			InitDIBHeight   =DIBHeight;
			// The side is the source diagonal plus one, so every rotated corner fits. For example,
			// 300×400 gives sqrt(250000)+1=501. The shifts center the source on that canvas, here
			// (501-300)/2=100 and (501-400)/2=50.
			DIBWidth        =DIBHeight      =(int)System.Math.Sqrt(InitDIBWidth*InitDIBWidth+InitDIBHeight*InitDIBHeight)+1;
			XShift          =(DIBWidth-InitDIBWidth)/2;
			YShift          =(DIBHeight-InitDIBHeight)/2;
			DIB	        =new uint[DIBWidth,DIBHeight];
			Rotate(0);
		}
		//---------------------------------------------------------------------
		internal void Rotate(float Angle)
		{
			System.Windows.Forms.Cursor SaveCursor=System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
			float Radian    =Angle*(float)System.Math.PI/180;
			float ImageW    =(float)InitDIBWidth;
			float ImageH    =(float)InitDIBHeight;
			float HalfX	=ImageW/2;
			float HalfY	=ImageH/2;
			float CosVal    =(float)System.Math.Cos(Radian);
			float SinVal    =(float)System.Math.Sin(Radian);
			float InvCos    =(float)System.Math.Cos(-Radian);
			float InvSin    =(float)System.Math.Sin(-Radian);
			int   NewX,NewY,X,Y;

			// VSZ_MAX shows a window the size of the source, centered on the canvas, so rotated
			// corners falling outside it are cut off.
			if(ViewSizeMax==(int)TagViewSizeMax.VSZ_MAX) {
				MinX    =XShift;
				MinY    =YShift;
				MaxX    =MinX+InitDIBWidth;
				MaxY    =MinY+InitDIBHeight;
			}else if(ViewSizeMax==(int)TagViewSizeMax.VSZ_MIN){
				// VSZ_MIN takes the bounding box of the four rotated corners and recenters a box
				// of that width and height on the canvas. The +ImageW/+ImageH offsets cancel out
				// in MaxX-MinX and MaxY-MinY.
				System.Drawing.Point [] Pt=new System.Drawing.Point[4];
				Pt[0]	.X=(int)(-HalfX*CosVal+HalfY*SinVal+ImageW);
				Pt[0].Y =(int)(-HalfX*SinVal-HalfY*CosVal+ImageH);
				Pt[1]	.X=(int)(+HalfX*CosVal+HalfY*SinVal+ImageW);
				Pt[1].Y =(int)(+HalfX*SinVal-HalfY*CosVal+ImageH);
				Pt[2]	.X=(int)(-HalfX*CosVal-HalfY*SinVal+ImageW);
				Pt[2].Y =(int)(-HalfX*SinVal+HalfY*CosVal+ImageH);
				Pt[3]	.X=(int)(+HalfX*CosVal-HalfY*SinVal+ImageW);
				Pt[3].Y =(int)(+HalfX*SinVal+HalfY*CosVal+ImageH);
				MinX    =System.Math.Min(System.Math.Min(Pt[0].X,Pt[1].X),System.Math.Min(Pt[2].X,Pt[3].X));
				MinY    =System.Math.Min(System.Math.Min(Pt[0].Y,Pt[1].Y),System.Math.Min(Pt[2].Y,Pt[3].Y));
				MaxX    =System.Math.Max(System.Math.Max(Pt[0].X,Pt[1].X),System.Math.Max(Pt[2].X,Pt[3].X));
				MaxY    =System.Math.Max(System.Math.Max(Pt[0].Y,Pt[1].Y),System.Math.Max(Pt[2].Y,Pt[3].Y));
				int W1  =MaxX-MinX;
				int H1  =MaxY-MinY;
				MinX	=(DIBWidth-W1)/2;
				MinY	=(DIBHeight-H1)/2;
				MaxX    =MinX+W1;
				MaxY    =MinY+H1;
			}
			for(int Y0=0;Y0<DIBHeight;Y0++) {
				for(int X0=0;X0<DIBWidth;X0++) {
					if(X0>=MinX && Y0>=MinY && X0<MaxX && Y0<MaxY) {
						X       =X0-XShift;
						Y       =Y0-YShift;
						float PX=X-HalfX;
						float PY=Y-HalfY;
						// Inverse mapping: each canvas pixel is rotated by -Angle around the
						// source center to find the source pixel it takes. This leaves no gaps in
						// the output.
						NewX    =(int)((PX*InvCos-PY*InvSin)+HalfX);
						NewY    =(int)((PX*InvSin+PY*InvCos)+HalfY);
						if(NewX>=0 && NewY>=0 && NewX<InitDIBWidth && NewY<InitDIBHeight) {
							DIB[X0,Y0]	=InitDIB[NewX,NewY];
						}else if(UseOriginalPicture && X>=0 && X<InitDIBWidth && Y>=0 && Y<InitDIBHeight) {
							DIB[X0,Y0]	=InitDIB[X,Y];
						}else{
							DIB[X0,Y0]	=(uint)BackColor;
						}
					}else{
						// Outside the visible rectangle the canvas is filled with 0xffffff,
						// whatever BackColor is.
						DIB[X0,Y0]	=0xffffff;
					}
				}
			}
			System.Windows.Forms.Cursor.Current=SaveCursor;
		}
	}
}
