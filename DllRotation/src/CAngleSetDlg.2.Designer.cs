using System.Windows.Forms;
using DllPicture;
using DllShare;

#nullable disable

namespace DllRotation
{
	partial class CAngleSetDlg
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
			this.TB_Angle = new System.Windows.Forms.TextBox();
			this.B_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// TB_Angle
			// 
			this.TB_Angle.Location = new System.Drawing.Point(14, 15);
			this.TB_Angle.Margin = new System.Windows.Forms.Padding(4);
			this.TB_Angle.Name = "TB_Angle";
			this.TB_Angle.Size = new System.Drawing.Size(116, 23);
			this.TB_Angle.TabIndex = 0;
			// 
			// B_OK
			// 
			this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.B_OK.Location = new System.Drawing.Point(138, 12);
			this.B_OK.Margin = new System.Windows.Forms.Padding(4);
			this.B_OK.Name = "B_OK";
			this.B_OK.Size = new System.Drawing.Size(88, 29);
			this.B_OK.TabIndex = 1;
			this.B_OK.Text = "確定";
			this.B_OK.UseVisualStyleBackColor = true;
			this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
			// 
			// CAngleSetDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(232, 52);
			this.ControlBox = false;
			this.Controls.Add(this.B_OK);
			this.Controls.Add(this.TB_Angle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "CAngleSetDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "回転角度指定";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private TextBox TB_Angle;
		private Button B_OK;
	}
}
