/*
 * Loads an image, rotates it by a stored angle through CRotateDIB, shows it in the CPicture view
 * and saves a rotated copy under a new name. Angle, DIBData and FreeSizeBoundary are the shared
 * state: the buttons and dialogs change them, and ReView applies the whole angle again and hands
 * the result to the view. Through IPicture the view calls back on clicks, moves and wheel turns,
 * which zoom, pick a background colour, or drag and resize a crop frame that keeps a chosen aspect
 * ratio. OpenFile has to run first, since ButtonView enables the controls only after a file is
 * open. FileDataChange records unsaved edits, and CheckFormClosing asks about them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DllPicture;
using DllExifData;
using DllShare;
using DllRotation.Properties;

namespace DllRotation {
    public partial class CRotation : UserControl, IPicture {
        public CRotation() 
{
            InitializeComponent();
            // Without AllowDrop the view never raises DragEnter or DragDrop, so dropping a file
            // would do nothing.
            PB_Picture.AllowDrop = true;                //ドラッグ＆ドロップを有効にする
        }

        /// <summary>更新用
        /// 
        /// </summary>
        private CRotateDIB DIBData;
        /// <summary>
        /// The rotation in degrees, summed by IncDegree or set by the angle dialog; ReView always
        /// passes the whole value to Rotate, never just the last step.
        /// </summary>
        private float Angle;
        /// <summary>
        /// Made by the first background-colour click and kept after that; while it is non-null,
        /// mouse mode changes and colour picks are passed on to it.
        /// </summary>
        internal CBackColorSetDlg BackColorSetDlg;
        /// <summary>
        /// Set true by OpenFile and never set back to false here, so once a file is open the
        /// controls stay enabled.
        /// </summary>
        private bool FileOpen = false;
        private string OpenFileName;
        /// <summary>
        /// Set by rotation and crop edits; cleared by opening a file, by a successful save and by
        /// the home button.
        /// </summary>
        private bool FileDataChange = false;
        /// <summary>
        /// Filled only for JPEG files and null otherwise; it is handed to CPictureFile.FileSave
        /// with the image.
        /// </summary>
        private CFileData FileData;
        /// <summary>
        /// The crop frame in bitmap coordinates. Null means there is no frame; when it is set,
        /// FileSave copies its corners into DIBData before saving.
        /// </summary>
        private CPictureObject FreeSizeBoundary = null;
        /// <summary>
        /// The edge grabbed at mouse down, as given by GetMousePosition: 1 and 2 move Point1.X and
        /// Point2.X, 3 and 4 move Point1.Y and Point2.Y, and 0 means none. It is reset on every
        /// down and up.
        /// </summary>
        private int FreeSizeBoundaryMoveMode = 0;
        /// <summary>
        /// The last point seen in a right-button drag, so each move shifts the frame only by the
        /// distance since the previous event.
        /// </summary>
        private PointF FreeSizeBoundaryMousePoint;
        /// <summary>
        /// The width-to-height ratio from the dialog; 0 turns off all ratio keeping.
        /// </summary>
        private float AspectRatio;
        // Cursors from the embedded resources, loaded once and reused on every mouse move.
        private static readonly Cursor ZoomInCursor = new Cursor(new MemoryStream(Resources.CursorZoomIn));
        private static readonly Cursor GetColorCursor = new Cursor(new MemoryStream(Resources.CursorGetColor));
        /// <summary>
        /// Tate and Yoko are shown while the pointer hovers over frame edges 1–2 and 3–4; MoveWaku
        /// is shown while the frame is dragged with the right button.
        /// </summary>
        private static readonly Cursor TateCursor = new Cursor(new MemoryStream(Resources.CursorTate));
        private static readonly Cursor YokoCursor = new Cursor(new MemoryStream(Resources.CursorYoko));
        private static readonly Cursor MoveWakuCursor = new Cursor(new MemoryStream(Resources.CursorMoveWaku));

        /// <summary>マウスモード
        /// 
        /// </summary>
        private TagMouseModes m_eMouseMode = TagMouseModes.MM_TOOLBAR_SELECT;

        /// <summary>
        /// ロード時に
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CRotation_Load(object sender, EventArgs e) 
{
            // Only select mode lets the view pan the picture by dragging; every other mode turns
            // that off.
            PB_Picture.SetPictureMoveMode(m_eMouseMode == TagMouseModes.MM_TOOLBAR_SELECT);
            //
            CBackup.LoadFile();
            //
            ButtonView(0);
        }

        /// <summary>ボタンの制御
        /// 
        /// </summary>
        private void ButtonView(int n) 
{
            MS_Menu.Enabled = FileOpen;
            B_M10.Enabled = FileOpen;
            B_M1.Enabled = FileOpen;
            B_M01.Enabled = FileOpen;
            L_度数.Enabled = FileOpen;
            B_P01.Enabled = FileOpen;
            B_P1.Enabled = FileOpen;
            B_P10.Enabled = FileOpen;
            B_任意度数.Enabled = FileOpen;
            B_背景色.Enabled = FileOpen;
            //
            TSBSet(n);
        }

        /// <summary>
        /// Sets the size-mode check marks: 0 for max size, 1 for fixed size, 3 from the free-size
        /// path. It changes nothing before an image is loaded or when n is negative, as with the -1
        /// passed after saving.
        /// </summary>
        private void TSBSet(int n) 
{
            if (DIBData != null && n >= 0) {
                TSMI_MaxSize.Checked = n == 0;
                TSMI_FixSize.Checked = n == 1;
                TSMI_FreeSize.Checked = n == 2;
                TSMI_FreeSize.Checked = n == 3;
            }
        }

        /// <summary>
        /// 親のサイズを変更
        /// </summary>
        /// <param name="Delta"></param>
        public void ResizeReq(Size Delta) 
{
            // The control and the picture grow by the same delta, so the picture keeps its
            // margins; ChangeView then redraws at the new size.
            Size += Delta;
            PB_Picture.Size += Delta;
            PB_Picture.ChangeView();
        }

        #region"ピクチャーボックス関係"

        /// <summary>ドラッグイベント（ドラッグの形跡が入った場合に呼ばれる
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_Picture_DragEnter(object sender, DragEventArgs e) 
{
            // The Copy effect is set only when every dropped path is an existing file; one missing
            // path returns early and leaves the effect at none, so the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                foreach (string f in (string[])(e.Data.GetData(DataFormats.FileDrop))) {
                    if (!File.Exists(f)) {
                        return;
                    }
                }
                e.Effect = DragDropEffects.Copy;                //ドラッグアンドドロップの結果として、ドラッグ元のデータがドロップ先にコピーされることを表します
            }
        }
        /// <summary>ドラッグアンドドロップ時（ドラッグで入った時
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PB_Picture_DragDrop(object sender, DragEventArgs e) 
{
            string[] strArray = (string[])e.Data.GetData(DataFormats.FileDrop);
            // When several files are dropped, only the first is opened.
            if (strArray.Length != 0) {
                OpenFile(strArray[0]);
            }
        }
        #endregion

        /// <summary>ファイルを開く
        /// 
        /// </summary>
        public void OpenFile(string _OpenFileName) 
{
            OpenFileName = _OpenFileName;
            // The stream is disposed when the using block ends, so SetRotateDIBData has to read
            // the image before that.
            using (MemoryStream ImageStream = CImage.GetImageStream(OpenFileName)) {
                if (ImageStream == null) {
                    MessageBox.Show("ファイルを開けません。");
                    return;
                }
                // File data is kept only for JPEG files, so a save can write it back with the
                // rotated image.
                if (CFile.CheckJPGFile(OpenFileName)) {
                    FileData = new CFileData();
                    FileData.GetFileData(OpenFileName);
                } else {
                    FileData = null;
                }
                DIBData = new CRotateDIB();
                DIBData.SetRotateDIBData(ImageStream);
            }

            // A new file always starts unrotated, with no crop frame and its change flag cleared.
            Angle = 0;
            FreeSizeBoundary = null;
            // The view's drawn objects are cleared to match FreeSizeBoundary being null.
            PB_Picture.ClearPictureObjects();
            SetRotateText(Angle);
            DIBData.Rotate(Angle);

            // InitSetStreem is used here and by the home button, where the image is set up again;
            // ReView uses SetStreem for later redraws.
            PB_Picture.InitSetStreem(this, DIBData);
            FileOpen = true;
            FileDataChange = false;
            // With FileOpen now true, this enables every control and, since DIBData is set, marks
            // max size.
            ButtonView(0);
        }

        /// <summary>終了時のチェック
        /// 
        /// </summary>
        /// <returns></returns>
        public bool CheckFormClosing() 
{
            // The backup is saved on every call, whatever the user answers.
            CBackup.SaveFile();
            // Asks only when the image is rotated or framed and there are unsaved edits. It
            // returns true only when the user chooses to save, even if the save then reports a
            // failure.
            if (Angle != 0 || FreeSizeBoundary != null) {                   //角度が変わった時
                if (FileDataChange && MessageBox.Show("画像を保存しますか?", "保存確認", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    FileSave();
                    return true;
                }
            }
            return false;
        }

        /// <summary>ファイルを保存する
        /// 
        /// </summary>
        public void FileSave() 
{
            if (!string.IsNullOrEmpty(OpenFileName)) {          //ファイルのオープン済み判定
                if (FreeSizeBoundary != null) {
                    // The frame corners are cut to int and written to DIBData's bounds before the
                    // bitmap is fetched.
                    DIBData.MinX = (int)FreeSizeBoundary.Point1.X;
                    DIBData.MinY = (int)FreeSizeBoundary.Point1.Y;
                    DIBData.MaxX = (int)FreeSizeBoundary.Point2.X;
                    DIBData.MaxY = (int)FreeSizeBoundary.Point2.Y;
                }
                // The new name is the opened file's name with "_R" added by CFunction.AddFineName;
                // FileSave gets both the original path and this name.
                string strFileName = CFunction.AddFineName(Path.GetFileName(OpenFileName), "_R");
                // The change flag is cleared only when the copy was written; a failure is told.
                using (MemoryStream SaveStream = DIBData.GetBitMapData())
                using (Image SaveImage = Image.FromStream(SaveStream)) {
                    if (CPictureFile.FileSave(OpenFileName, strFileName, FileData, SaveImage)) {
                        FileDataChange = false;
                    } else {
                        MessageBox.Show("ファイルを保存できません。");
                    }
                }
                // -1 refreshes the enabled state but leaves the size check marks as they are.
                ButtonView(-1);
            } else {
                MessageBox.Show("画像データがありません。");
            }
        }

        #region"右クリック用のメニュー"

        private void TSMI_MapHome_Click(object sender, EventArgs e) 
{
            // Returns the image to 0 degrees and marks it unchanged, then sets it up in the view
            // again.
            if (DIBData != null) {
                SetRotateText(0);
                Angle = 0;
                FileDataChange = false;
                DIBData.Rotate(Angle);
                PB_Picture.InitSetStreem(this, DIBData);
            }

            // Select mode is restored even when no image is loaded.
            MouseModeSet(TagMouseModes.MM_TOOLBAR_SELECT);
        }

        private void TSMI_MapZoomIn_Click(object sender, EventArgs e) 
{
            MouseModeSet(TagMouseModes.MM_TOOLBAR_ZOOMIN);
        }

        private void TSMI_Select_Click(object sender, EventArgs e) 
{
            MouseModeSet(TagMouseModes.MM_TOOLBAR_SELECT);
        }

        private void TSMI_MaxSize_Click(object sender, EventArgs e) 
{
            if (DIBData != null) {
                FreeSizeBoundary = null;
                PB_Picture.ClearPictureObjects();
                // ViewSizeMax is static, so the mode is shared by every CRotateDIB; it is 0 for
                // max and free size and 1 for fixed size.
                CRotateDIB.ViewSizeMax = 0;
                TSBSet(0);
                ReView();
            }
        }

        private void TSMI_FixSize_Click(object sender, EventArgs e) 
{
            if (DIBData != null) {
                FreeSizeBoundary = null;
                PB_Picture.ClearPictureObjects();
                CRotateDIB.ViewSizeMax = 1;
                TSBSet(1);
                ReView();
            }
        }

        private void TSMI_FreeSize_Click(object sender, EventArgs e) 
{
            if (DIBData != null) {
                using (CAspectRatioSet AspectRatioDlg = new CAspectRatioSet()) {
                    if (AspectRatioDlg.ShowDialog() == DialogResult.OK) {
                        AspectRatio = AspectRatioDlg.AspectRatio;
                        // ReView runs before the frame is built, so the frame starts from the
                        // bounds DIBData holds after rotating in this size mode.
                        CRotateDIB.ViewSizeMax = 0;
                        TSBSet(3);
                        ReView();
                        FreeSizeBoundary = new CPictureObject {
                            Type = OBJECT_TYPE.Square,
                            Point1 = new Point(DIBData.MinX, DIBData.MinY),
                            Point2 = new Point(DIBData.MaxX, DIBData.MaxY),
                            LabelLineColor = ColorTranslator.ToWin32(Color.Red)
                        };
                        // Shrinks one side so that the frame, which starts at the full bounds,
                        // fits the chosen ratio.
                        AspectRatioSet();           //アスペクト比
                        PB_Picture.ClearPictureObjects();
                        PB_Picture.AddPictureObject(FreeSizeBoundary);
                        PB_Picture.Refresh();
                        // Adding a frame counts as an unsaved change even when the angle is 0.
                        FileDataChange = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Keeps the width and moves the bottom edge: height = width / ratio. For example, a width
        /// of 300 at ratio 1.5 gives a height of 200.
        /// </summary>
        private void AspectRatioSetXFix() 
{
            if (AspectRatio != 0) {
                float Height = (FreeSizeBoundary.Point2.X - FreeSizeBoundary.Point1.X) / AspectRatio;
                FreeSizeBoundary.Point2 = new PointF(FreeSizeBoundary.Point2.X, FreeSizeBoundary.Point1.Y + Height);
            }
        }
        /// <summary>
        /// Keeps the height and moves the right edge: width = height × ratio. For example, a height
        /// of 200 at ratio 2 gives a width of 400.
        /// </summary>
        private void AspectRatioSetYFix() 
{
            if (AspectRatio != 0) {
                float Width = (FreeSizeBoundary.Point2.Y - FreeSizeBoundary.Point1.Y) * AspectRatio;
                FreeSizeBoundary.Point2 = new PointF(FreeSizeBoundary.Point1.X + Width, FreeSizeBoundary.Point2.Y);
            }
        }
        /// <summary>
        /// Compares the frame's shape with the ratio and shrinks only the side that is too long. A
        /// 400×200 frame at ratio 1.5 has a shape of 2, which is above 1.5, so it becomes 300×200.
        /// A 300×300 frame has a shape of 1, so it becomes 300×200.
        /// </summary>
        private void AspectRatioSet() 
{
            if (AspectRatio != 0) {
                float Width = FreeSizeBoundary.Point2.X - FreeSizeBoundary.Point1.X;
                float Height = FreeSizeBoundary.Point2.Y - FreeSizeBoundary.Point1.Y;
                if (Width / Height > AspectRatio) {
                    AspectRatioSetYFix();
                } else {
                    AspectRatioSetXFix();
                }
            }
        }

        private void B_背景色_Click(object sender, EventArgs e) 
{
            // A second click while the dialog exists opens no other dialog.
            if (BackColorSetDlg == null) {
                BackColorSetDlg = new CBackColorSetDlg(this);
                BackColorSetDlg.Show();
            }
        }
        internal void BackColorChangeSet() 
{
            // Redraws with the current angle so a new background colour shows; it does nothing
            // before a file is open.
            if (DIBData != null) {
                ReView();
            }
        }

        private void B_任意度数_Click(object sender, EventArgs e) 
{
            if (DIBData != null) {
                // The dialog starts at the current angle; Cancel leaves the angle and the change
                // flag as they were.
                using (CAngleSetDlg AngleSetDlg = new CAngleSetDlg(Angle)) {
                    if (AngleSetDlg.ShowDialog() == DialogResult.OK) {
                        Angle = AngleSetDlg.Angle;
                        FileDataChange = true;
                        ReView();
                    }
                }
            }
        }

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
            IncDegree(-0.1f);
        }

        private void B_P01_Click(object sender, EventArgs e) 
{
            IncDegree(0.1f);
        }

        private void B_P1_Click(object sender, EventArgs e) 
{
            IncDegree(1);
        }

        private void B_P10_Click(object sender, EventArgs e) 
{
            IncDegree(10);
        }

        /// <summary>
        /// The angle is never wrapped: 350 plus 10 gives 360, not 0. Repeated 0.1 float steps can
        /// gather rounding, and the label shows whatever ToString gives.
        /// </summary>
        private void IncDegree(float Inc) 
{
            if (DIBData != null) {
                Angle += Inc;
                FileDataChange = true;
                ReView();
            }
        }

        private void SetRotateText(float Rotete)
{
            L_度数.Text = Rotete.ToString() + " 度回転";
        }
        /// <summary>
        /// Callers check that DIBData is non-null before calling this.
        /// </summary>
        internal void ReView()
{
            DIBData.Rotate(Angle);
            SetRotateText(Angle);
            PB_Picture.SetStreem(this, DIBData);
        }

        /// <summary>マウスモードの設定
        /// 
        /// </summary>
        /// <param name="MouseMode"></param>
        internal void MouseModeSet(TagMouseModes MouseMode)
{
            // Choosing the current mode again does nothing. A new mode updates panning, the cursor
            // and the open colour dialog, in that order.
            if (m_eMouseMode != MouseMode) {
                m_eMouseMode = MouseMode;
                PB_Picture.SetPictureMoveMode(m_eMouseMode == TagMouseModes.MM_TOOLBAR_SELECT);
                CursorSetByMouseMode();
                if (BackColorSetDlg != null) {
                    BackColorSetDlg.ReviewButtonReq();
                }
            }
        }
        internal void CursorSetByMouseMode()
{
            // Modes with no case here leave the cursor unchanged.
            switch (m_eMouseMode) {
                case TagMouseModes.MM_TOOLBAR_SELECT:
                    SetCursor(Cursors.Default);
                    break;
                case TagMouseModes.MM_TOOLBAR_ZOOMIN:
                    SetCursor(ZoomInCursor);
                    break;
                case TagMouseModes.MM_BACK_COLOR:
                    SetCursor(GetColorCursor);
                    break;
            }
        }

        private void SetCursor(Cursor _Cursor)
{
            // Both the control and the view get the cursor, so it stays the same over the picture.
            Cursor = _Cursor;
            PB_Picture.SetCursol(Cursor);
        }

        internal TagMouseModes GetMouseMode() 
{
            return m_eMouseMode;
        }

        #region "CPictureのメソッド"
        //意味のないメソッド
        void IPicture.Picture_PictureChange() 
{
        }

        /// <summary>
        /// In zoom mode a left click zooms in by 2 and a right click zooms out by 0.5 about the
        /// clicked point. In background-colour mode a left click sends that pixel's colour to the
        /// dialog if it is open.
        /// </summary>
        void IPicture.Picture_MouseClick(PointF BitMapPoint, Point Src, MouseButtons button) 
{

            switch (button) {
                case MouseButtons.Left:
                    switch (m_eMouseMode) {
                        case TagMouseModes.MM_TOOLBAR_ZOOMIN:
                            PB_Picture.PictureZoom(BitMapPoint, Src, 2);
                            break;
                        case TagMouseModes.MM_BACK_COLOR:
                            if (BackColorSetDlg != null) {
                                BackColorSetDlg.BackColorSet(DIBData.GetColor(BitMapPoint));
                            }
                            break;
                    }
                    break;
                case MouseButtons.Right:
                    if (m_eMouseMode == TagMouseModes.MM_TOOLBAR_ZOOMIN) {
                        PB_Picture.PictureZoom(BitMapPoint, Src, 0.5f);
                    }
                    break;
            }
        }

        void IPicture.Picture_MouseDown(MouseEventArgs e, PointF BitMapPoint) 
{
            // The mode is cleared first, so a press with no frame, or one away from its edges,
            // drags nothing.
            FreeSizeBoundaryMoveMode = 0;
            if (FreeSizeBoundary != null) {
                FreeSizeBoundaryMousePoint = BitMapPoint;
                FreeSizeBoundaryMoveMode = PB_Picture.GetMousePosition(BitMapPoint, FreeSizeBoundary);
                if (e.Button == MouseButtons.Right) {
                    Cursor = MoveWakuCursor;
                }
            }
        }

        /// <summary>
        /// Returns true only when the frame was changed. With no button held it only sets edge
        /// cursors. A left drag moves the grabbed edge and applies the ratio again from that side,
        /// and a right drag moves the whole frame.
        /// </summary>
        bool IPicture.Picture_MouseMove(MouseEventArgs e, PointF BitMapPoint) 
{
            if (FreeSizeBoundary != null) {
                if (e.Button == MouseButtons.None) {
                    int MoveMode = PB_Picture.GetMousePosition(BitMapPoint, FreeSizeBoundary);
                    switch (MoveMode) {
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
                } else {
                    if (e.Button == MouseButtons.Left) {
                        switch (FreeSizeBoundaryMoveMode) {
                            case 1:
                                // A left edge stays at least 1 pixel left of the right edge and
                                // never below 0. For example, with Point2.X at 500, a pointer at
                                // 520 gives 499.
                                if (BitMapPoint.X >= FreeSizeBoundary.Point2.X) {
                                    BitMapPoint.X = (int)FreeSizeBoundary.Point2.X - 1;
                                } else if (BitMapPoint.X < 0) {
                                    BitMapPoint.X = 0;
                                }
                                FreeSizeBoundary.Point1 = new PointF(BitMapPoint.X, FreeSizeBoundary.Point1.Y);
                                AspectRatioSetXFix();
                                return true;
                            case 2:
                                if (BitMapPoint.X <= FreeSizeBoundary.Point1.X) {
                                    BitMapPoint.X = (int)FreeSizeBoundary.Point1.X + 1;
                                } else if (BitMapPoint.X > DIBData.GetDIBWidth()) {
                                    BitMapPoint.X = DIBData.GetDIBWidth();
                                }
                                FreeSizeBoundary.Point2 = new PointF(BitMapPoint.X, FreeSizeBoundary.Point2.Y);
                                AspectRatioSetXFix();
                                return true;
                            case 3:
                                // The top edge stays 1 pixel above the bottom edge and is never
                                // below 0.
                                if (BitMapPoint.Y >= FreeSizeBoundary.Point2.Y) {
                                    BitMapPoint.Y = (int)FreeSizeBoundary.Point2.Y - 1;
                                } else if (BitMapPoint.Y < 0) {
                                    BitMapPoint.Y = 0;
                                }
                                FreeSizeBoundary.Point1 = new PointF(FreeSizeBoundary.Point1.X, BitMapPoint.Y);
                                AspectRatioSetYFix();
                                return true;
                            case 4:
                                if (BitMapPoint.Y <= FreeSizeBoundary.Point1.Y) {
                                    BitMapPoint.Y = (int)FreeSizeBoundary.Point1.Y + 1;
                                } else if (BitMapPoint.Y > DIBData.GetDIBHeight()) {
                                    BitMapPoint.Y = DIBData.GetDIBHeight();
                                }
                                FreeSizeBoundary.Point2 = new PointF(FreeSizeBoundary.Point2.X, BitMapPoint.Y);
                                AspectRatioSetYFix();
                                return true;
                        }
                    } else {
                        if (e.Button == MouseButtons.Right) {
                            // Moving by the offset from the last point, and then saving this
                            // point, keeps each step relative. The moved frame is not held inside
                            // the image.
                            float Xoffset = BitMapPoint.X - FreeSizeBoundaryMousePoint.X;
                            float Yoffset = BitMapPoint.Y - FreeSizeBoundaryMousePoint.Y;
                            FreeSizeBoundary.Point1 = new PointF(FreeSizeBoundary.Point1.X + Xoffset, FreeSizeBoundary.Point1.Y + Yoffset);
                            FreeSizeBoundary.Point2 = new PointF(FreeSizeBoundary.Point2.X + Xoffset, FreeSizeBoundary.Point2.Y + Yoffset);
                            FreeSizeBoundaryMousePoint = BitMapPoint;
                            Cursor = MoveWakuCursor;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        void IPicture.Picture_MouseUp(MouseEventArgs e, PointF BitMapPoint, MouseButtons button) 
{
            FreeSizeBoundaryMoveMode = 0;
        }
        void IPicture.Picture_ScaleChange(PointF BitMapPoint) 
{
        }

        bool IPicture.Picture_MouseWheel(MouseEventArgs e, PointF bitMapPoint) 
{
            // Ctrl with the wheel resizes the frame about its centre. The longer side moves by
            // Delta at each end and the shorter side by its share. For example, a 400×200 frame
            // with Delta 120 gets 120 and 60 and becomes 640×320, keeping the ratio of 2.
            if (FreeSizeBoundary != null && (ModifierKeys & Keys.Control) == Keys.Control) {
                //差分を求める
                float Xoffset = Math.Abs(FreeSizeBoundary.Point2.X - FreeSizeBoundary.Point1.X);
                float Yoffset = Math.Abs(FreeSizeBoundary.Point2.Y - FreeSizeBoundary.Point1.Y);
                float Xoffset2;
                float Yoffset2;
                if (Xoffset >= Yoffset) {
                    Xoffset2 = e.Delta;
                    Yoffset2 = e.Delta * Yoffset / Xoffset;
                } else {
                    Xoffset2 = e.Delta * Xoffset / Yoffset;
                    Yoffset2 = e.Delta;
                }
                // A turn down that would bring the edges together or past each other is ignored.
                if (Xoffset + Xoffset2 * 2 < 1 || Yoffset + Yoffset2 * 2 < 1) {
                    return false;
                }

                FreeSizeBoundary.Point1 = new PointF(FreeSizeBoundary.Point1.X - Xoffset2, FreeSizeBoundary.Point1.Y - Yoffset2);
                FreeSizeBoundary.Point2 = new PointF(FreeSizeBoundary.Point2.X + Xoffset2, FreeSizeBoundary.Point2.Y + Yoffset2);
                return true;
            }
            return false;
        }

        #endregion
            }
}
