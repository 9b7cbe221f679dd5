/*
 * Rotates a decoded bitmap about its centre into a square canvas whose side is the original
 * diagonal plus one, so every angle fits. SetRotateDIBData must run first: it keeps the unrotated
 * pixels, sizes the canvas and draws angle 0. Rotate recomputes the visible rectangle MinX..MaxX,
 * MinY..MaxY and fills each canvas pixel by inverse mapping. Pixels outside that rectangle are
 * painted white. GetBitMapData then passes only that rectangle on.
 */
using System;
using System.Windows.Forms;
using System.IO;

using DllPicture;

namespace DllRotation
{
	public class CRotateDIB : CDIBData
	{
		public static int ViewSizeMax = 0;     //微調時の領域表示 ビットマップ（原画）

		public static bool UseOriginalPicture = false;     //原画補填
		public static int BackColor = 0xffffff;     //背景色

		uint[,] InitDIB;		//回転前のDIB
		int InitDIBWidth;	//回転前のDIB幅
		int InitDIBHeight;	//回転前のDIB高さ

		internal int MinX;
		internal int MinY;
		internal int MaxX;
		internal int MaxY;
		int XShift;			//表示回転のX軸のずれ幅
		int YShift;			//表示回転のY軸のずれ幅

		internal MemoryStream GetBitMapData()	//MemoryStreamの描画
		{
			return GetBitMapData( MaxX, MinX, MaxY, MinY );
		}
		internal void SetRotateDIBData( MemoryStream SPicture )	//回転画像初期設定
		{
			//初期設定
			SetDIBData( SPicture );

			//準備
			InitDIB = DIB;
			InitDIBWidth = DIBWidth;
			InitDIBHeight = DIBHeight;

			// Example: for a 300x400 image, sqrt(250000) = 500, plus 1 gives a 501x501 canvas.
			// XShift is (501-300)/2 = 100 and YShift is (501-400)/2 = 50, which centres the
			// original.
			DIBWidth = DIBHeight = (int)Math.Sqrt( InitDIBWidth*InitDIBWidth + InitDIBHeight*InitDIBHeight ) + 1; 

			XShift = ( DIBWidth - InitDIBWidth )/2;
			YShift = ( DIBHeight - InitDIBHeight )/2;

			DIB = new uint[DIBWidth, DIBHeight];

			Rotate( 0 );
		}

		internal void Rotate( float Angle )	//画像の回転
		{
			//砂時計開始
			Cursor C = Cursor.Current;	//カーソルをしまっておいて
			Cursor.Current = Cursors.WaitCursor;	//砂時計に

			//角度取得
			float theta = Angle*(float)Math.PI/180.0f;

			float W = InitDIBWidth;			//画像の横
			float H = InitDIBHeight;			//画像の縦

			float W2 = W/2;		//画像中央
			float H2 = H/2;		//画像中央

			//回転アフィン変換
			float cos = (float)Math.Cos( theta );	//事前に変換値を用意しておくと計算が速くなる
			float sin = (float)Math.Sin( theta );	//事前に変換値を用意しておくと計算が速くなる

			// Mapping each destination pixel back by -theta to a source pixel leaves no holes in
			// the result.
			float Rcos = (float)Math.Cos( -theta );	//事前に変換値を用意しておくと計算が速くなる
			float Rsin = (float)Math.Sin( -theta );	//事前に変換値を用意しておくと計算が速くなる

			//ビットマップサイズを四角い画像の縦横に収まるように回転角度から求める
			if( ViewSizeMax == 1 )
			{
				// Mode 1 shows only an original-sized rectangle centred on the canvas, so rotated
				// corners are cropped.
				MinX = XShift;
				MinY = YShift;
				MaxX = MinX + InitDIBWidth;
				MaxY = MinY + InitDIBHeight;
			}
			else if( ViewSizeMax == 0 )
			{
				System.Drawing.Point	pt1 = new System.Drawing.Point();
				System.Drawing.Point	pt2 = new System.Drawing.Point();
				System.Drawing.Point	pt3 = new System.Drawing.Point();
				System.Drawing.Point	pt4 = new System.Drawing.Point();

				// The four rotated corners are offset by (W, H), but only their spread dx, dy is
				// kept below, so that offset cancels out.
				pt1.X = (int)( -1*W2*cos + H2*sin + W );	pt1.Y = (int)( -1*W2*sin - H2*cos + H );
				pt2.X = (int)(    W2*cos + H2*sin + W );	pt2.Y = (int)(    W2*sin - H2*cos + H );
				pt3.X = (int)( -1*W2*cos - H2*sin + W );	pt3.Y = (int)( -1*W2*sin + H2*cos + H );
				pt4.X = (int)(    W2*cos - H2*sin + W );	pt4.Y = (int)(    W2*sin + H2*cos + H );

				MinX = Math.Min( Math.Min(pt1.X,pt2.X), Math.Min(pt3.X,pt4.X) );
				MinY = Math.Min( Math.Min(pt1.Y,pt2.Y), Math.Min(pt3.Y,pt4.Y) );
				MaxX = Math.Max( Math.Max(pt1.X,pt2.X), Math.Max(pt3.X,pt4.X) );
				MaxY = Math.Max( Math.Max(pt1.Y,pt2.Y), Math.Max(pt3.Y,pt4.Y) );

				int dx = MaxX-MinX;
				int dy = MaxY-MinY;

				// The dx by dy box is re-centred on the canvas. For 300x400 at 0°, dx = 300 and dy
				// = 400, so MinX = 100 and MinY = 50, matching XShift and YShift.
				MinX = ( DIBWidth - dx )/2;
				MinY = ( DIBHeight - dy )/2;

				MaxX = MinX + dx;
				MaxY = MinY + dy;
			}

			//画像全体を回転
			for( int i=0; i<DIBHeight; i++ )
			{
				for( int j=0; j<DIBWidth; j++ )
				{
					//回転変換後（左上からのデータ表示）のビットマップサイズと回転後のビットマップサイズが異なるので処理を変える
					if( j >= MinX && i >= MinY && j < MaxX && i < MaxY )
					{
						// Undo the centring shift, then move the origin to the image centre so the
						// rotation turns about it.
						int j2 = j - XShift;
						int i2 = i - YShift;

						float j3 = j2 - W2;
						float i3 = i2 - H2;

                        //回転後の境界をチェック
                        //x座標、y座標ともに元の画像の範囲内ならば色データを代入
                        int x = (int)( j3*Rcos - i3*Rsin + W2 );
                            int y = (int)( j3*Rsin + i3*Rcos + H2 );
                        // A source inside the original supplies the colour. Otherwise the
                        // unrotated pixel at the same spot is used if UseOriginalPicture is on and
                        // that spot lies within the original; failing that, BackColor is used.
                        if( x >= 0 && y >= 0 && x < InitDIBWidth && y < InitDIBHeight )
						{
							DIB[j, i] = InitDIB[x, y];
						}
						else if( UseOriginalPicture == true && j2 >= 0 && j2 < InitDIBWidth && i2 >= 0 && i2 < InitDIBHeight )
						{
							DIB[j, i] = InitDIB[j2, i2];
						}
						else
						{
							//変換結果が範囲外なら背景色を設定
							DIB[j, i] = (uint)BackColor;
						}
					}
					else
					{
						//画像がはみ出している部分は白にしておく
						DIB[j, i] = 0xffffff;
					}
				}
			}	//			for( int i=0 ...

			//砂時計終了
			Cursor.Current = C;				//カーソルを戻して
		}
	}
}
