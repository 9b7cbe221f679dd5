using System.Windows.Forms;
using DllPicture;
using DllShare;

#nullable disable

namespace DllRotation
{
	partial class CBackColorSetDlg
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CBackColorSetDlg));
            this.B_背景色選択 = new System.Windows.Forms.Button();
            this.CB_原画補填 = new System.Windows.Forms.CheckBox();
            this.B_背景色編集 = new System.Windows.Forms.Button();
            this.PB_背景色 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PB_背景色)).BeginInit();
            this.SuspendLayout();
            // 
            // B_背景色選択
            // 
            this.B_背景色選択.Image = ((System.Drawing.Image)(resources.GetObject("B_背景色選択.Image")));
            this.B_背景色選択.Location = new System.Drawing.Point(48, 18);
            this.B_背景色選択.Name = "B_背景色選択";
            this.B_背景色選択.Size = new System.Drawing.Size(24, 24);
            this.B_背景色選択.TabIndex = 8;
            this.B_背景色選択.UseVisualStyleBackColor = true;
            this.B_背景色選択.Click += new System.EventHandler(this.B_背景色選択_Click);
            // 
            // CB_原画補填
            // 
            this.CB_原画補填.AutoSize = true;
            this.CB_原画補填.Location = new System.Drawing.Point(12, 61);
            this.CB_原画補填.Name = "CB_原画補填";
            this.CB_原画補填.Size = new System.Drawing.Size(101, 16);
            this.CB_原画補填.TabIndex = 10;
            this.CB_原画補填.Text = "原画で補填する";
            this.CB_原画補填.UseVisualStyleBackColor = true;
            this.CB_原画補填.CheckedChanged += new System.EventHandler(this.CB_原画補填_CheckedChanged);
            // 
            // B_背景色編集
            // 
            this.B_背景色編集.Location = new System.Drawing.Point(78, 19);
            this.B_背景色編集.Name = "B_背景色編集";
            this.B_背景色編集.Size = new System.Drawing.Size(38, 23);
            this.B_背景色編集.TabIndex = 11;
            this.B_背景色編集.Text = "編集";
            this.B_背景色編集.UseVisualStyleBackColor = true;
            this.B_背景色編集.Click += new System.EventHandler(this.B_背景色編集_Click);
            // 
            // PB_背景色
            // 
            this.PB_背景色.BackColor = System.Drawing.SystemColors.Control;
            this.PB_背景色.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PB_背景色.Location = new System.Drawing.Point(12, 12);
            this.PB_背景色.Name = "PB_背景色";
            this.PB_背景色.Size = new System.Drawing.Size(30, 30);
            this.PB_背景色.TabIndex = 2;
            this.PB_背景色.TabStop = false;
            // 
            // CBackColorSetDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(131, 85);
            this.Controls.Add(this.B_背景色編集);
            this.Controls.Add(this.CB_原画補填);
            this.Controls.Add(this.B_背景色選択);
            this.Controls.Add(this.PB_背景色);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CBackColorSetDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "背景色設定";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CBackColorSetDlg_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PB_背景色)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button B_背景色選択;
		private System.Windows.Forms.CheckBox CB_原画補填;
		private System.Windows.Forms.Button B_背景色編集;
		private System.Windows.Forms.PictureBox PB_背景色;
	}
}
