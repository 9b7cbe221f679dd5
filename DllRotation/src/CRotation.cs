/*
 * A user control for rotating and cropping one image. OpenFile builds a CRotateDIB from the image
 * and gives it to the PB_Picture viewer. Every later angle change goes through ReView, which
 * rotates the DIB again, updates the angle label and passes the DIB back to the viewer. The viewer
 * calls back through the IPicture members with bitmap coordinates; these drive zooming, colour
 * picking, and moving or resizing the crop frame FreeSizeBoundary. FileSave copies the frame
 * corners into the DIB's Min/Max bounds before writing, and FileDataChange records unsaved edits
 * for CheckFormClosing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DllPicture;
using DllShare;

namespace DllRotation
{
    public partial class CRotation : UserControl, IPicture
    {
        /// <summary>
        /// Current mouse mode. Only select mode turns on picture panning in the viewer, both at
        /// load and in MouseModeSet.
        /// </summary>
        private TagMouseModes m_eMouseMode = TagMouseModes.MM_TOOLBAR_SELECT;
        /// <summary>
        /// The mode that was active before the last change made by MouseModeSet.
        /// </summary>
        private TagMouseModes m_eOldMouseMode = TagMouseModes.MM_TOOLBAR_SELECT;
        /// <summary>
        /// The rotated image. It is null until a file opens, so handlers check it before use.
        /// </summary>
        private CRotateDIB DIBData;
        /// <summary>
        /// Set true only after OpenFile succeeds. ButtonView uses it to enable the rotation
        /// controls.
        /// </summary>
        private bool FileOpen = false;
        /// <summary>
        /// Rotation in degrees, added up from the step buttons or set by the angle dialog. OpenFile
        /// and the Home button reset it to 0.
        /// </summary>
        private float Angle;
        /// <summary>
        /// Created on the first click of the background colour button and then kept. While it is
        /// non-null, further clicks do not open another dialog.
        /// </summary>
        internal CBackColorSetDlg BackColorSetDlg;
        private string OpenFileName;
        /// <summary>
        /// Metadata read from a JPEG source, or null for any other format. FileSave passes it on
        /// when writing the copy.
        /// </summary>
        private DllExifData.CFileData FileData;
        /// <summary>
        /// Set by rotation and by creating a crop frame. Cleared by open, Home and save.
        /// CheckFormClosing prompts only while it is true.
        /// </summary>
        bool FileDataChange = false;
        /// <summary>
        /// Crop frame in bitmap coordinates, with Point1 as the top-left and Point2 as the
        /// bottom-right. It is null unless the free-size mode was confirmed.
        /// </summary>
        CPictureObject FreeSizeBoundary;
        /// <summary>
        /// Last mouse position used for right-button dragging of the whole frame.
        /// </summary>
        System.Drawing.PointF FreeSizeBoundaryMousePoint;
        /// <summary>
        /// Edge grabbed at mouse down: 1 moves Point1.X, 2 moves Point2.X, 3 moves Point1.Y, 4
        /// moves Point2.Y, and 0 means none.
        /// </summary>
        int FreeSizeBoundaryMoveMode = 0;
        /// <summary>
        /// Width divided by height for the crop frame. A value of 0 means the frame is
        /// unconstrained.
        /// </summary>
        float AspectRatio = 0;
        /// <summary>
        /// Cursors from the embedded resources, loaded once and reused on every mouse move.
        /// </summary>
        static readonly Cursor ZoomInCursor = new Cursor(new System.IO.MemoryStream(DllRotation.Properties.Resources.CursorZoomIn));
        static readonly Cursor GetColorCursor = new Cursor(new System.IO.MemoryStream(DllRotation.Properties.Resources.CursorGetColor));
        static readonly Cursor TateCursor = new Cursor(new System.IO.MemoryStream(DllRotation.Properties.Resources.CursorTate));
        static readonly Cursor YokoCursor = new Cursor(new System.IO.MemoryStream(DllRotation.Properties.Resources.CursorYoko));

        public CRotation()
        {
            InitializeComponent();
            // The viewer must accept drops, or the DragEnter and DragDrop handlers never receive
            // files.
            PB_Picture.AllowDrop = true;
        }

        private void CRotation_Load(object sender, EventArgs e)
        {
            // Matches the viewer's panning to the starting mouse mode. CBackup.LoadFile here pairs
            // with CBackup.SaveFile in CheckFormClosing.
            PB_Picture.SetPictureMoveMode(m_eMouseMode == TagMouseModes.MM_TOOLBAR_SELECT);
            CBackup.LoadFile();
            ButtonView(0);

        }
        /// <summary>
        /// Enables the rotation controls only when a file is open, then updates the size-mode
        /// toggles. A negative n leaves the toggles as they are.
        /// </summary>
        private void ButtonView(int n)
        {
            TB_ToolBar.Enabled = FileOpen;
            B_M10.Enabled = FileOpen;
            B_M1.Enabled = FileOpen;
            B_M01.Enabled = FileOpen;
            L_度数.Enabled = FileOpen;
            B_P01.Enabled = FileOpen;
            B_P1.Enabled = FileOpen;
            B_P10.Enabled = FileOpen;
            B_任意度数.Enabled = FileOpen;
            B_背景色.Enabled = FileOpen;
            TSBSet(n);
        }
        private void TSBSet(int n)
        {
            // Before an image is loaded, and for a negative n, the toolbar toggles are left
            // untouched.
            if (DIBData != null)
            {
                if (n >= 0)
                {
                    TBB_MaxSize.Pushed = (n == 0);
                    TBB_FixSize.Pushed = (n == 1);
                    TBB_FreeSize.Pushed = (n == 2);
                    TBB_FreeSize.Pushed = (n == 3);
                }
            }
        }

        /// <summary>
        /// Grows the control and the viewer by the same delta so the viewer keeps its margins, then
        /// asks the viewer to lay out again.
        /// </summary>
        public void ResizeReq(Size Delta)
        {
            Size += Delta;
            PB_Picture.Size += Delta;
            PB_Picture.ChangeView();
        }

        private void PB_Picture_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] data = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string s in data)
                {
                    // A single missing path leaves the effect unset, so the whole drop is refused.
                    if (!System.IO.File.Exists(s)) return;
                }
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void PB_Picture_DragDrop(object sender, DragEventArgs e)
        {
            string[] name = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped file is opened.
            if (name.Length != 0)
            {
                OpenFile(name[0]);
            }
        }


        public void OpenFile(string _OpenFileName)
        {
            OpenFileName = _OpenFileName;
            // The error message is shown and the method returns before the DIB or the flags
            // change.
            using (System.IO.MemoryStream stream = DllPicture.CImage.GetImageStream(OpenFileName))
            {
                if (stream == null)
                {
                    MessageBox.Show("ファイルを開けません。");
                    return;
                }
                // Only a file that CheckJPGFile accepts has its metadata read. Otherwise the old
                // metadata is dropped so it cannot be written onto another image.
                if (DllShare.CFile.CheckJPGFile(OpenFileName))
                {
                    FileData = new DllExifData.CFileData();
                    FileData.GetFileData(OpenFileName);
                }
                else
                {
                    FileData = null;
                }
                // The DIB is built inside the using block, because the stream is disposed once the
                // block ends.
                DIBData = new CRotateDIB();
                DIBData.SetRotateDIBData(stream);
            }
            Angle = 0;
            SetRotateText(Angle);
            // The crop frame belongs to the previous image.
            FreeSizeBoundary = null;
            PB_Picture.ClearPictureObjects();
            // Rotates once at angle 0 before InitSetStreem hands the DIB to the viewer, the same
            // order ReView uses with SetStreem.
            DIBData.Rotate(Angle);
            PB_Picture.InitSetStreem(this, DIBData);
            FileOpen = true;
            FileDataChange = false;

            ButtonView(0);
        }

        /// <summary>
        /// Saves the backup settings, then offers to save only when there is a rotation or a crop
        /// frame and the change flag is set. Example: +1 then -1 leaves Angle 0 with no frame, so
        /// no prompt appears. Returns true only when the user chose to save.
        /// </summary>
        public bool CheckFormClosing()
        {
            CBackup.SaveFile();

            if ( (Angle != 0 ||FreeSizeBoundary != null )&& FileDataChange)
            {
                if (MessageBox.Show("画像を保存しますか?", "保存確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    FileSave();
                    return true;
                }
            }
            return false;
        }

        public void FileSave()
        {
            // The frame corners are truncated to int and become the DIB's output bounds, so the
            // crop applies to the saved bitmap.
            if (FreeSizeBoundary != null)
            {
                DIBData.MinX = (int)FreeSizeBoundary.Point1.X;
                DIBData.MinY = (int)FreeSizeBoundary.Point1.Y;
                DIBData.MaxX = (int)FreeSizeBoundary.Point2.X;
                DIBData.MaxY = (int)FreeSizeBoundary.Point2.Y;
            }

            // The new name is built from the file name alone with "_R" added by AddFineName.
            // CPictureFile.FileSave also gets the original path and the metadata.
            string FileName = CFunction.AddFineName(System.IO.Path.GetFileName(OpenFileName), "_R");

            // The change flag is cleared only when the copy was written; a failure is told.
            using (System.IO.MemoryStream SaveStream = DIBData.GetBitMapData())
            using (Image SaveImage = Image.FromStream(SaveStream))
            {
                if (DllPicture.CPictureFile.FileSave(OpenFileName, FileName, FileData, SaveImage))
                {
                    FileDataChange = false;
                }
                else
                {
                    MessageBox.Show("ファイルを保存できません。");
                }
            }
            // Passing -1 keeps the size-mode toggles as they are while the buttons are refreshed.
            ButtonView(-1);
        }

        private void TB_ToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons are dispatched by their designer Name, so renaming a button breaks its
            // branch.
            string s = e.Button.Name;
            if (s == "TBB_MapHome")
            {
                // Home resets the rotation and reinitialises the viewer through InitSetStreem. The
                // crop frame, if any, is kept. Afterwards the mouse returns to select mode.
                if (DIBData != null)
                {
                    SetRotateText(0);
                    Angle = 0;
                    FileDataChange = false;
                    DIBData.Rotate(Angle);
                    PB_Picture.InitSetStreem(this, DIBData);
                }
                MouseModeSet(TagMouseModes.MM_TOOLBAR_SELECT);
            }
            else if (s == "TBB_MapZoomIn")
                MouseModeSet(TagMouseModes.MM_TOOLBAR_ZOOMIN);
            else if (s == "TBB_Select")
                MouseModeSet(TagMouseModes.MM_TOOLBAR_SELECT);
            else if (s == "TBB_MaxSize")
            {
                if (DIBData != null)
                {
                    // Leaving crop mode discards the frame and its drawing. ViewSizeMax is static,
                    // so the setting is shared by every CRotateDIB.
                    FreeSizeBoundary = null;
                    PB_Picture.ClearPictureObjects();
                    CRotateDIB.ViewSizeMax = 0;
                    TSBSet(0);
                    ReView();
                }
            }
            else if (s == "TBB_FixSize")
            {
                if (DIBData != null)
                {
                    FreeSizeBoundary = null;
                    PB_Picture.ClearPictureObjects();
                    CRotateDIB.ViewSizeMax = 1;
                    TSBSet(1);
                    ReView();
                }
            }
            else if (s == "TBB_FreeSize")
            {
                if (DIBData != null)
                {
                    CAspectRatioSet AspectRatioSetDlg = new CAspectRatioSet();
                    if (AspectRatioSetDlg.ShowDialog() == DialogResult.OK)
                    {
                        AspectRatio = AspectRatioSetDlg.AspectRatio;
                        // ReView runs first so DIBData's Min/Max bounds reflect the current
                        // rotation. The new frame starts at those bounds and is then trimmed to
                        // the ratio. Cancelling the dialog changes nothing.
                        CRotateDIB.ViewSizeMax = 0;
                        TSBSet(3);
                        ReView();
                        FreeSizeBoundary = new CPictureObject();
                        FreeSizeBoundary.Type = OBJECT_TYPE.OBJECT_MEASURE;
                        FreeSizeBoundary.Point1 = new Point(DIBData.MinX, DIBData.MinY);
                        FreeSizeBoundary.Point2 = new Point(DIBData.MaxX, DIBData.MaxY);
                        FreeSizeBoundary.LabelLineColor = ColorTranslator.ToWin32(Color.Red);
                        AspectRatioSet();
                        PB_Picture.ClearPictureObjects();
                        PB_Picture.AddPictureObject(FreeSizeBoundary);
                        PB_Picture.Refresh();
                        FileDataChange = true;
                    }
                }

            }
        }

        /// <summary>
        /// Keeps the width and moves the bottom edge to match the ratio. Example: width 400 with
        /// ratio 1.6 gives height 250.
        /// </summary>
        private void AspectRatioSetXFix()
        {
            if (AspectRatio != 0)
            {
                float X = FreeSizeBoundary.Point2.X - FreeSizeBoundary.Point1.X;
                float Y = X / AspectRatio;
                FreeSizeBoundary.Point2 = new PointF(FreeSizeBoundary.Point2.X, FreeSizeBoundary.Point1.Y + Y);
            }
        }
        /// <summary>
        /// Keeps the height and moves the right edge to match the ratio. Example: height 300 with
        /// ratio 1.5 gives width 450.
        /// </summary>
        private void AspectRatioSetYFix()
        {
            if (AspectRatio != 0)
            {
                float Y = FreeSizeBoundary.Point2.Y - FreeSizeBoundary.Point1.Y;
                float X = Y * AspectRatio;
                FreeSizeBoundary.Point2 = new PointF(FreeSizeBoundary.Point1.X + X, FreeSizeBoundary.Point2.Y);
            }
        }
        /// <summary>
        /// Shrinks the frame to the ratio, never grows it. Example: 800×400 (2.0) with ratio 1.5
        /// keeps the height and narrows the width to 600. 400×400 with ratio 1.5 keeps the width
        /// and cuts the height to about 266.7.
        /// </summary>
        private void AspectRatioSet()
        {
            if (AspectRatio != 0)
            {
                float X = FreeSizeBoundary.Point2.X - FreeSizeBoundary.Point1.X;
                float Y = FreeSizeBoundary.Point2.Y - FreeSizeBoundary.Point1.Y;
                if ((X / Y) > AspectRatio)
                {
                    AspectRatioSetYFix();
                }
                else
                {
                    AspectRatioSetXFix();
                }
            }

        }

        /// <summary>
        /// The dialog is shown modeless and receives this control, so picking colours from the
        /// image can continue while it is open.
        /// </summary>
        private void B_背景色_Click(object sender, EventArgs e)
        {
            if (BackColorSetDlg == null)
            {
                BackColorSetDlg = new CBackColorSetDlg(this);
                BackColorSetDlg.Show();
            }
        }
        /// <summary>
        /// Rebuilds the rotated image through ReView. It does nothing before a file is opened.
        /// </summary>
        internal void BackColorChangeSet()
        {
            if (DIBData != null)
            {
                ReView();
            }
        }


        private void B_任意度数_Click(object sender, EventArgs e)
        {
            if (DIBData != null)
            {
                // The dialog starts at the current angle, and on OK its value replaces Angle
                // rather than being added to it.
                CAngleSetDlg dlg = new CAngleSetDlg(Angle);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Angle = dlg.Angle;
                    FileDataChange = true;
                    ReView();
                }

            }
        }

        /// <summary>
        /// The six step buttons add -10, -1, -0.1, +0.1, +1 or +10 degrees through IncDegree.
        /// </summary>
        private void B_M10_Click(object sender, EventArgs e)
        {
            IncDegree(-10);
        }

        private void B_M1_Click(object sender, EventArgs e)
        {
            IncDegree(-1);
        }

        private void B_M01_Click(object sender, EventArgs e)
        {
            IncDegree(-.1F);
        }

        private void B_P01_Click(object sender, EventArgs e)
        {
            IncDegree( .1F);
        }

        private void B_P1_Click(object sender, EventArgs e)
        {
            IncDegree( 1);
        }

        private void B_P10_Click(object sender, EventArgs e)
        {
            IncDegree( 10);
        }

        /// <summary>
        /// Adds to the angle without wrapping, so 36 presses of +10 give 360, not 0. Angle is a
        /// float, so 0.1 steps carry binary rounding into the label text.
        /// </summary>
        private void IncDegree(float Inc)
        {
            if (DIBData != null)
            {
                Angle += Inc;
                FileDataChange = true;
                ReView();
            }
        }

        private void SetRotateText(float Rotete)
        {
            // The label shows the float's default ToString followed by a degree suffix.
            L_度数.Text = Rotete.ToString() + " 度回転" ;
        }


        internal void ReView()
        {
            // Rotates first, then updates the label, then refreshes the viewer with SetStreem.
            // Callers must ensure DIBData is non-null.
            DIBData.Rotate(Angle);
            SetRotateText(Angle);
            PB_Picture.SetStreem(this, DIBData);
        }

        internal void MouseModeSet(TagMouseModes MouseMode)
        {
            // Does nothing when the mode is unchanged. Otherwise it saves the old mode, sets
            // panning, and updates the cursor.
            if (m_eMouseMode != MouseMode)
            {
                m_eOldMouseMode = m_eMouseMode;
                m_eMouseMode = MouseMode;
                PB_Picture.SetPictureMoveMode(m_eMouseMode == TagMouseModes.MM_TOOLBAR_SELECT);
                CursorSetByMouseMode();
                if (BackColorSetDlg != null)
                {
                    BackColorSetDlg.ReviewButtonReq();
                }
            }
        }
        internal void CursorSetByMouseMode()
        {
            // Zoom and colour-pick cursors come from embedded resources, loaded once. Other modes
            // leave the cursor as it is.
            switch (m_eMouseMode)
            {
                case TagMouseModes.MM_TOOLBAR_ZOOMIN:
                    this.Cursor = ZoomInCursor;
                    break;
                case TagMouseModes.MM_TOOLBAR_SELECT:
                    this.Cursor = Cursors.Default;
                    break;
                case TagMouseModes.MM_BACK_COLOR:
                    this.Cursor = GetColorCursor;
                    break;
            }
        }
        internal TagMouseModes GetMouseMode()
        {
            return m_eMouseMode;
        }

        void IPicture.Picture_PictureChange()
        {
        }

        /// <summary>
        /// Left click zooms in ×2 in zoom mode, or sends the pixel colour under the cursor to the
        /// colour dialog when that dialog exists. Right click zooms out ×0.5. In select mode,
        /// clicks do nothing here.
        /// </summary>
        void IPicture.Picture_MouseClick(PointF BitMapPoint, Point Src, MouseButtons button)
        {
            switch (button)
            {
                case System.Windows.Forms.MouseButtons.Left:
                    switch (m_eMouseMode)
                    {
                        case TagMouseModes.MM_TOOLBAR_ZOOMIN:
                            PB_Picture.PictureZoom(BitMapPoint, Src, 2);
                            break;
                        case TagMouseModes.MM_BACK_COLOR:
                            if (BackColorSetDlg != null)
                            {
                                BackColorSetDlg.BackColorSet(DIBData.GetColor(BitMapPoint));
                            }
                            break;
                    }
                    break;
                case System.Windows.Forms.MouseButtons.Right:
                    switch (m_eMouseMode)
                    {
                        case TagMouseModes.MM_TOOLBAR_ZOOMIN:
                            PB_Picture.PictureZoom(BitMapPoint, Src, 0.5F);
                            break;
                    }
                    break;
            }
        }

        void IPicture.Picture_MouseDown(MouseEventArgs e , PointF BitMapPoint)
        {
            // Reset first so that, with no frame, a stale edge from an earlier press cannot drive
            // a drag.
            FreeSizeBoundaryMoveMode = 0;
            if (FreeSizeBoundary != null)
            {
                FreeSizeBoundaryMousePoint = BitMapPoint;
                FreeSizeBoundaryMoveMode = PB_Picture.GetMousePosition(BitMapPoint, FreeSizeBoundary);
            }
        }
        /// <summary>
        /// Returns true only when the frame was changed. Hovering sets edge cursors, left-dragging
        /// moves the grabbed edge, and right-dragging moves the whole frame.
        /// </summary>
        bool IPicture.Picture_MouseMove(MouseEventArgs e, PointF BitMapPoint)
        {
            if (FreeSizeBoundary != null)
            {
                if (e.Button == MouseButtons.None)  //シンプル移動
                {
                    // Hovering over an edge returns early with a resize cursor. Any other spot
                    // restores the cursor for the current mode.
                    int Mode = PB_Picture.GetMousePosition(BitMapPoint, FreeSizeBoundary);
                    switch (Mode)
                    {
                        case 1:
                        case 2:
                            Cursor = TateCursor;
                            return false;
                        case 3:
                        case 4:
                            Cursor = YokoCursor;
                            return false;
                        default:
                            CursorSetByMouseMode();
                            break;
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    switch (FreeSizeBoundaryMoveMode)
                    {
                        case 1:
                            // The left edge stays at least 1 pixel left of the right edge and not
                            // below 0. Example: with Point2.X at 500, a mouse at 520 gives 499.
                            if (BitMapPoint.X >= FreeSizeBoundary.Point2.X)
                            {
                                BitMapPoint.X = (int)FreeSizeBoundary.Point2.X - 1;
                            }
                            else if (BitMapPoint.X < 0)
                            {
                                BitMapPoint.X = 0;
                            }
                            FreeSizeBoundary.Point1 = new PointF(BitMapPoint.X, FreeSizeBoundary.Point1.Y);
                            // After a horizontal edge moves, the height is recalculated from the
                            // new width by moving the bottom edge.
                            AspectRatioSetXFix();
                            return true;
                        case 2:
                            // The right edge stays at least 1 pixel past the left edge and no
                            // further than the DIB width.
                            if (BitMapPoint.X <= FreeSizeBoundary.Point1.X)
                            {
                                BitMapPoint.X = (int)FreeSizeBoundary.Point1.X + 1;
                            }
                            else if (BitMapPoint.X > DIBData.GetDIBWidth())
                            {
                                BitMapPoint.X = DIBData.GetDIBWidth();
                            }
                            FreeSizeBoundary.Point2 = new PointF(BitMapPoint.X, FreeSizeBoundary.Point2.Y);
                            AspectRatioSetXFix();
                            return true;
                        case 3:
                            // The top edge stays above the bottom edge and not below 0. The width
                            // then follows from the ratio by moving the right edge.
                            if (BitMapPoint.Y >= FreeSizeBoundary.Point2.Y)
                            {
                                BitMapPoint.Y = (int)FreeSizeBoundary.Point2.Y - 1;
                            }
                            else if (BitMapPoint.Y < 0)
                            {
                                BitMapPoint.Y = 0;
                            }
                            FreeSizeBoundary.Point1 = new PointF(FreeSizeBoundary.Point1.X, BitMapPoint.Y);
                            AspectRatioSetYFix();
                            return true;
                        case 4:
                            // The bottom edge stays below the top edge and no lower than the DIB
                            // height.
                            if (BitMapPoint.Y <= FreeSizeBoundary.Point1.Y)
                            {
                                BitMapPoint.Y = (int)FreeSizeBoundary.Point1.Y + 1;
                            }
                            else if (BitMapPoint.Y > DIBData.GetDIBHeight())
                            {
                                BitMapPoint.Y = DIBData.GetDIBHeight();
                            }
                            FreeSizeBoundary.Point2 = new PointF(FreeSizeBoundary.Point2.X, BitMapPoint.Y);
                            AspectRatioSetYFix();
                            return true;
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // Moves the frame by the offset since the last recorded point, then stores the
                    // current point so each move adds only the new movement. No clamping is done
                    // here.
                    float Move_X = BitMapPoint.X - FreeSizeBoundaryMousePoint.X;
                    float Move_Y = BitMapPoint.Y - FreeSizeBoundaryMousePoint.Y;
                    FreeSizeBoundary.Point1 = new PointF(FreeSizeBoundary.Point1.X + Move_X, FreeSizeBoundary.Point1.Y + Move_Y);
                    FreeSizeBoundary.Point2 = new PointF(FreeSizeBoundary.Point2.X + Move_X, FreeSizeBoundary.Point2.Y + Move_Y);
                    FreeSizeBoundaryMousePoint = BitMapPoint;
                    return true;
                }
            }

            return false;
        }

        void IPicture.Picture_MouseUp(MouseEventArgs e, PointF BitMapPoint, MouseButtons button)
        {
            // Clears the grabbed edge so later moves without a button press are not treated as a
            // drag.
            FreeSizeBoundaryMoveMode = 0;

        }

        void IPicture.Picture_ScaleChange(PointF BitMapPoint)
        {
        }
        /// <summary>
        /// Ctrl plus wheel resizes the frame around its centre while keeping its shape. Each side
        /// of the longer dimension moves by Delta, and the shorter one is scaled to match. Example:
        /// 400×200 with Delta 120 gives 640×320. Without Ctrl, with no frame, or when a turn down
        /// would leave no frame, it returns false.
        /// </summary>
        bool IPicture.Picture_MouseWheel(MouseEventArgs e , PointF bitMapPoint )
        {
            if (FreeSizeBoundary != null)
            {
                if ((Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)   //サイズ変更
                {
                    float X = Math.Abs(FreeSizeBoundary.Point2.X - FreeSizeBoundary.Point1.X);
                    float Y = Math.Abs(FreeSizeBoundary.Point2.Y - FreeSizeBoundary.Point1.Y);
                    float H_Delta;
                    float V_Delta;

                    if(X >= Y)
                    {
                        H_Delta = e.Delta;
                        V_Delta = e.Delta * Y / X;
                    }
                    else
                    {
                        H_Delta = e.Delta * X / Y;
                        V_Delta = e.Delta;
                    }
                    // A turn down that would bring the edges together or past each other is ignored.
                    if (X + H_Delta * 2 < 1 || Y + V_Delta * 2 < 1)
                    {
                        return false;
                    }
                    FreeSizeBoundary.Point1 = new PointF(FreeSizeBoundary.Point1.X - H_Delta, FreeSizeBoundary.Point1.Y - V_Delta);
                    FreeSizeBoundary.Point2 = new PointF(FreeSizeBoundary.Point2.X + H_Delta, FreeSizeBoundary.Point2.Y + V_Delta);
                    return true;
                }

            }
            return false;
        }

    }
}
