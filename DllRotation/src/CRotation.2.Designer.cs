namespace DllRotation {
    partial class CRotation {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.B_M10 = new System.Windows.Forms.Button();
            this.B_M1 = new System.Windows.Forms.Button();
            this.B_M01 = new System.Windows.Forms.Button();
            this.B_P01 = new System.Windows.Forms.Button();
            this.B_P10 = new System.Windows.Forms.Button();
            this.B_背景色 = new System.Windows.Forms.Button();
            this.B_任意度数 = new System.Windows.Forms.Button();
            this.B_P1 = new System.Windows.Forms.Button();
            this.L_度数 = new System.Windows.Forms.Label();
            this.MS_Menu = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PB_Picture = new DllPicture.CPicture();
            this.TSMI_MapHome = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_MapZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Select = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_MaxSize = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_FixSize = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_FreeSize = new System.Windows.Forms.ToolStripMenuItem();
            this.MS_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Picture)).BeginInit();
            this.SuspendLayout();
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
            // MS_Menu
            // 
            this.MS_Menu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MS_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_MapHome,
            this.TSMI_MapZoomIn,
            this.TSMI_Select,
            this.toolStripMenuItem1,
            this.TSMI_MaxSize,
            this.TSMI_FixSize,
            this.TSMI_FreeSize});
            this.MS_Menu.Location = new System.Drawing.Point(0, 0);
            this.MS_Menu.Name = "MS_Menu";
            this.MS_Menu.Size = new System.Drawing.Size(703, 24);
            this.MS_Menu.TabIndex = 27;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(22, 20);
            this.toolStripMenuItem1.Text = "|";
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
            // TSMI_MapHome
            // 
            this.TSMI_MapHome.Checked = true;
            this.TSMI_MapHome.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_MapHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSMI_MapHome.Image = global::DllRotation.Properties.Resources.Tool_Home;
            this.TSMI_MapHome.Name = "TSMI_MapHome";
            this.TSMI_MapHome.Size = new System.Drawing.Size(28, 20);
            this.TSMI_MapHome.Click += new System.EventHandler(this.TSMI_MapHome_Click);
            // 
            // TSMI_MapZoomIn
            // 
            this.TSMI_MapZoomIn.Image = global::DllRotation.Properties.Resources.Tool_MapZoomIn;
            this.TSMI_MapZoomIn.Name = "TSMI_MapZoomIn";
            this.TSMI_MapZoomIn.Size = new System.Drawing.Size(28, 20);
            this.TSMI_MapZoomIn.Click += new System.EventHandler(this.TSMI_MapZoomIn_Click);
            // 
            // TSMI_Select
            // 
            this.TSMI_Select.Image = global::DllRotation.Properties.Resources.Tool_Select;
            this.TSMI_Select.Name = "TSMI_Select";
            this.TSMI_Select.Size = new System.Drawing.Size(28, 20);
            this.TSMI_Select.Click += new System.EventHandler(this.TSMI_Select_Click);
            // 
            // TSMI_MaxSize
            // 
            this.TSMI_MaxSize.Image = global::DllRotation.Properties.Resources.Tool_MaxSize;
            this.TSMI_MaxSize.Name = "TSMI_MaxSize";
            this.TSMI_MaxSize.Size = new System.Drawing.Size(28, 20);
            this.TSMI_MaxSize.Click += new System.EventHandler(this.TSMI_MaxSize_Click);
            // 
            // TSMI_FixSize
            // 
            this.TSMI_FixSize.Image = global::DllRotation.Properties.Resources.Tool_FixSize;
            this.TSMI_FixSize.Name = "TSMI_FixSize";
            this.TSMI_FixSize.Size = new System.Drawing.Size(28, 20);
            this.TSMI_FixSize.Click += new System.EventHandler(this.TSMI_FixSize_Click);
            // 
            // TSMI_FreeSize
            // 
            this.TSMI_FreeSize.Image = global::DllRotation.Properties.Resources.Tool_FreeSize;
            this.TSMI_FreeSize.Name = "TSMI_FreeSize";
            this.TSMI_FreeSize.Size = new System.Drawing.Size(28, 20);
            this.TSMI_FreeSize.Click += new System.EventHandler(this.TSMI_FreeSize_Click);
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
            this.Controls.Add(this.MS_Menu);
            this.Name = "CRotation";
            this.Size = new System.Drawing.Size(703, 534);
            this.Load += new System.EventHandler(this.CRotation_Load);
            this.MS_Menu.ResumeLayout(false);
            this.MS_Menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Picture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

        #endregion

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
        private System.Windows.Forms.MenuStrip MS_Menu;
        private System.Windows.Forms.ToolStripMenuItem TSMI_MapHome;
        private System.Windows.Forms.ToolStripMenuItem TSMI_MapZoomIn;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Select;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem TSMI_MaxSize;
        private System.Windows.Forms.ToolStripMenuItem TSMI_FixSize;
        private System.Windows.Forms.ToolStripMenuItem TSMI_FreeSize;
    }
}
