namespace DllRotation
{
    partial class CRotation
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRotation));
            this.TB_ToolBar = new System.Windows.Forms.ToolBar();
            this.TBB_MapHome = new System.Windows.Forms.ToolBarButton();
            this.TBB_MapZoomIn = new System.Windows.Forms.ToolBarButton();
            this.TBB_Select = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.TBB_MaxSize = new System.Windows.Forms.ToolBarButton();
            this.TBB_FixSize = new System.Windows.Forms.ToolBarButton();
            this.TBB_FreeSize = new System.Windows.Forms.ToolBarButton();
            this.IL_ToolBar = new System.Windows.Forms.ImageList(this.components);
            this.B_M10 = new System.Windows.Forms.Button();
            this.B_M1 = new System.Windows.Forms.Button();
            this.B_M01 = new System.Windows.Forms.Button();
            this.B_P01 = new System.Windows.Forms.Button();
            this.B_P10 = new System.Windows.Forms.Button();
            this.B_背景色 = new System.Windows.Forms.Button();
            this.B_任意度数 = new System.Windows.Forms.Button();
            this.B_P1 = new System.Windows.Forms.Button();
            this.L_度数 = new System.Windows.Forms.Label();
            this.PB_Picture = new DllPicture.CPicture();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Picture)).BeginInit();
            this.SuspendLayout();
            // 
            // TB_ToolBar
            // 
            this.TB_ToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.TB_ToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.TBB_MapHome,
            this.TBB_MapZoomIn,
            this.TBB_Select,
            this.toolBarButton1,
            this.TBB_MaxSize,
            this.TBB_FixSize,
            this.TBB_FreeSize});
            this.TB_ToolBar.DropDownArrows = true;
            this.TB_ToolBar.ImageList = this.IL_ToolBar;
            this.TB_ToolBar.Location = new System.Drawing.Point(0, 0);
            this.TB_ToolBar.Name = "TB_ToolBar";
            this.TB_ToolBar.ShowToolTips = true;
            this.TB_ToolBar.Size = new System.Drawing.Size(703, 28);
            this.TB_ToolBar.TabIndex = 1;
            this.TB_ToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.TB_ToolBar_ButtonClick);
            // 
            // TBB_MapHome
            // 
            this.TBB_MapHome.ImageKey = "Tool_Home.ico";
            this.TBB_MapHome.Name = "TBB_MapHome";
            this.TBB_MapHome.ToolTipText = "図形を初期位置に移動する";
            // 
            // TBB_MapZoomIn
            // 
            this.TBB_MapZoomIn.ImageKey = "Tool_MapZoomIn.ico";
            this.TBB_MapZoomIn.Name = "TBB_MapZoomIn";
            this.TBB_MapZoomIn.ToolTipText = "図形の拡大/縮小";
            // 
            // TBB_Select
            // 
            this.TBB_Select.ImageKey = "Tool_Select.ico";
            this.TBB_Select.Name = "TBB_Select";
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // TBB_MaxSize
            // 
            this.TBB_MaxSize.ImageKey = "Tool_MaxSize.ico";
            this.TBB_MaxSize.Name = "TBB_MaxSize";
            this.TBB_MaxSize.ToolTipText = "図形サイズを自動設定する";
            // 
            // TBB_FixSize
            // 
            this.TBB_FixSize.ImageKey = "Tool_FixSize.ico";
            this.TBB_FixSize.Name = "TBB_FixSize";
            this.TBB_FixSize.ToolTipText = "図形サイズを変更しない";
            // 
            // TBB_FreeSize
            // 
            this.TBB_FreeSize.ImageKey = "Tool_FreeSize.ico";
            this.TBB_FreeSize.Name = "TBB_FreeSize";
            this.TBB_FreeSize.ToolTipText = "画像サイズを自由に変更する（トリミング）";
            // 
            // IL_ToolBar
            // 
            this.IL_ToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IL_ToolBar.ImageStream")));
            this.IL_ToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.IL_ToolBar.Images.SetKeyName(0, "Tool_Home.ico");
            this.IL_ToolBar.Images.SetKeyName(1, "Tool_MapZoomIn.ico");
            this.IL_ToolBar.Images.SetKeyName(2, "Tool_Select.ico");
            this.IL_ToolBar.Images.SetKeyName(3, "Tool_MaxSize.ico");
            this.IL_ToolBar.Images.SetKeyName(4, "Tool_FixSize.ico");
            this.IL_ToolBar.Images.SetKeyName(5, "Tool_FreeSize.ico");
            // 
            // B_M10
            // 
            this.B_M10.Location = new System.Drawing.Point(3, 34);
            this.B_M10.Name = "B_M10";
            this.B_M10.Size = new System.Drawing.Size(40, 23);
            this.B_M10.TabIndex = 1;
            this.B_M10.Text = "-10";
            this.B_M10.UseVisualStyleBackColor = true;
            this.B_M10.Click += new System.EventHandler(this.B_M10_Click);
            // 
            // B_M1
            // 
            this.B_M1.Location = new System.Drawing.Point(49, 34);
            this.B_M1.Name = "B_M1";
            this.B_M1.Size = new System.Drawing.Size(40, 23);
            this.B_M1.TabIndex = 2;
            this.B_M1.Text = "-1";
            this.B_M1.UseVisualStyleBackColor = true;
            this.B_M1.Click += new System.EventHandler(this.B_M1_Click);
            // 
            // B_M01
            // 
            this.B_M01.Location = new System.Drawing.Point(95, 34);
            this.B_M01.Name = "B_M01";
            this.B_M01.Size = new System.Drawing.Size(40, 23);
            this.B_M01.TabIndex = 3;
            this.B_M01.Text = "-0.1";
            this.B_M01.UseVisualStyleBackColor = true;
            this.B_M01.Click += new System.EventHandler(this.B_M01_Click);
            // 
            // B_P01
            // 
            this.B_P01.Location = new System.Drawing.Point(227, 34);
            this.B_P01.Name = "B_P01";
            this.B_P01.Size = new System.Drawing.Size(40, 23);
            this.B_P01.TabIndex = 4;
            this.B_P01.Text = "+0.1";
            this.B_P01.UseVisualStyleBackColor = true;
            this.B_P01.Click += new System.EventHandler(this.B_P01_Click);
            // 
            // B_P10
            // 
            this.B_P10.Location = new System.Drawing.Point(319, 34);
            this.B_P10.Name = "B_P10";
            this.B_P10.Size = new System.Drawing.Size(40, 23);
            this.B_P10.TabIndex = 6;
            this.B_P10.Text = "+10";
            this.B_P10.UseVisualStyleBackColor = true;
            this.B_P10.Click += new System.EventHandler(this.B_P10_Click);
            // 
            // B_背景色
            // 
            this.B_背景色.Location = new System.Drawing.Point(457, 34);
            this.B_背景色.Name = "B_背景色";
            this.B_背景色.Size = new System.Drawing.Size(50, 23);
            this.B_背景色.TabIndex = 8;
            this.B_背景色.Text = "背景色";
            this.B_背景色.UseVisualStyleBackColor = true;
            this.B_背景色.Click += new System.EventHandler(this.B_背景色_Click);
            // 
            // B_任意度数
            // 
            this.B_任意度数.Location = new System.Drawing.Point(365, 34);
            this.B_任意度数.Name = "B_任意度数";
            this.B_任意度数.Size = new System.Drawing.Size(70, 23);
            this.B_任意度数.TabIndex = 7;
            this.B_任意度数.Text = "任意度数";
            this.B_任意度数.UseVisualStyleBackColor = true;
            this.B_任意度数.Click += new System.EventHandler(this.B_任意度数_Click);
            // 
            // B_P1
            // 
            this.B_P1.Location = new System.Drawing.Point(273, 34);
            this.B_P1.Name = "B_P1";
            this.B_P1.Size = new System.Drawing.Size(40, 23);
            this.B_P1.TabIndex = 5;
            this.B_P1.Text = "+1";
            this.B_P1.UseVisualStyleBackColor = true;
            this.B_P1.Click += new System.EventHandler(this.B_P1_Click);
            // 
            // L_度数
            // 
            this.L_度数.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.L_度数.Location = new System.Drawing.Point(141, 34);
            this.L_度数.Name = "L_度数";
            this.L_度数.Size = new System.Drawing.Size(80, 23);
            this.L_度数.TabIndex = 1;
            this.L_度数.Text = "0 度回転";
            this.L_度数.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PB_Picture
            // 
            this.PB_Picture.BackColor = System.Drawing.SystemColors.Window;
            this.PB_Picture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PB_Picture.Location = new System.Drawing.Point(3, 63);
            this.PB_Picture.Name = "PB_Picture";
            this.PB_Picture.Size = new System.Drawing.Size(700, 471);
            this.PB_Picture.TabIndex = 26;
            this.PB_Picture.TabStop = false;
            this.PB_Picture.DragDrop += new System.Windows.Forms.DragEventHandler(this.PB_Picture_DragDrop);
            this.PB_Picture.DragEnter += new System.Windows.Forms.DragEventHandler(this.PB_Picture_DragEnter);
            // 
            // CRotation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.L_度数);
            this.Controls.Add(this.PB_Picture);
            this.Controls.Add(this.B_背景色);
            this.Controls.Add(this.B_P10);
            this.Controls.Add(this.B_P1);
            this.Controls.Add(this.B_任意度数);
            this.Controls.Add(this.B_P01);
            this.Controls.Add(this.B_M01);
            this.Controls.Add(this.B_M1);
            this.Controls.Add(this.B_M10);
            this.Controls.Add(this.TB_ToolBar);
            this.Name = "CRotation";
            this.Size = new System.Drawing.Size(703, 534);
            this.Load += new System.EventHandler(this.CRotation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Picture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolBar TB_ToolBar;
        private System.Windows.Forms.ToolBarButton TBB_MapHome;
        private System.Windows.Forms.ToolBarButton TBB_MapZoomIn;
        private System.Windows.Forms.ToolBarButton TBB_Select;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton TBB_MaxSize;
        private System.Windows.Forms.ToolBarButton TBB_FixSize;
        private System.Windows.Forms.ImageList IL_ToolBar;
        private System.Windows.Forms.Button B_M10;
        private System.Windows.Forms.Button B_M1;
        private System.Windows.Forms.Button B_M01;
        private System.Windows.Forms.Button B_P01;
        private System.Windows.Forms.Button B_P10;
        private System.Windows.Forms.Button B_背景色;
        private System.Windows.Forms.Button B_任意度数;
        private System.Windows.Forms.Button B_P1;
        public DllPicture.CPicture PB_Picture;
        private System.Windows.Forms.Label L_度数;
        private System.Windows.Forms.ToolBarButton TBB_FreeSize;
    }
}
