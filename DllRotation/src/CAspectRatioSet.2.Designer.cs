using System.Windows.Forms;
using DllPicture;

#nullable disable

namespace DllRotation
{
	partial class CAspectRatioSet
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
			this.CB_縦 = new System.Windows.Forms.CheckBox();
			this.CB_縦横比 = new System.Windows.Forms.ComboBox();
			this.B_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// CB_縦
			// 
			this.CB_縦.AutoSize = true;
			this.CB_縦.Location = new System.Drawing.Point(24, 61);
			this.CB_縦.Margin = new System.Windows.Forms.Padding(4);
			this.CB_縦.Name = "CB_縦";
			this.CB_縦.Size = new System.Drawing.Size(38, 19);
			this.CB_縦.TabIndex = 0;
			this.CB_縦.Text = "縦";
			this.CB_縦.UseVisualStyleBackColor = true;
			// 
			// CB_縦横比
			// 
			this.CB_縦横比.FormattingEnabled = true;
			this.CB_縦横比.Items.AddRange(new object[] {
            "フリー",
            "DSC",
            "L版",
            "はがき",
            "KGサイズ",
            "2L",
            "キャビネ",
            "六つ切り",
            "A4",
            "四つ切り",
            "半切"});
			this.CB_縦横比.Location = new System.Drawing.Point(14, 15);
			this.CB_縦横比.Margin = new System.Windows.Forms.Padding(4);
			this.CB_縦横比.Name = "CB_縦横比";
			this.CB_縦横比.Size = new System.Drawing.Size(149, 23);
			this.CB_縦横比.TabIndex = 1;
			this.CB_縦横比.Text = "フリー";
			// 
			// B_OK
			// 
			this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.B_OK.Location = new System.Drawing.Point(188, 15);
			this.B_OK.Margin = new System.Windows.Forms.Padding(4);
			this.B_OK.Name = "B_OK";
			this.B_OK.Size = new System.Drawing.Size(88, 29);
			this.B_OK.TabIndex = 2;
			this.B_OK.Text = "設定";
			this.B_OK.UseVisualStyleBackColor = true;
			this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
			// 
			// CAspectRatioSet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(287, 96);
			this.ControlBox = false;
			this.Controls.Add(this.B_OK);
			this.Controls.Add(this.CB_縦横比);
			this.Controls.Add(this.CB_縦);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "CAspectRatioSet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "サイズ（縦横比）指定";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private CheckBox CB_縦;
		private ComboBox CB_縦横比;
		private Button B_OK;
	}
}
