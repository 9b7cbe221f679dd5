/*
 * A small fixed dialog for editing a rotation angle. The constructor shows the given angle as text
 * in the text box. Clicking the button parses that text into the Angle field, and because the
 * button carries DialogResult.OK, the dialog then closes with OK. Callers should read Angle only
 * after ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapRotation
{
	public class CAngleSetDlg : Form
	{
		/// <summary>
		/// Set only in B_OK_Click, so it keeps its default of 0 until the button is clicked.
		/// </summary>
		internal float Angle;

		public CAngleSetDlg(float Angle)
		{
			InitializeComponent();

			// The parameter hides the field of the same name, so only the text box is filled here
			// and the Angle field is left untouched.
			TB_Angle.Text = Angle.ToString();
		}

		private void B_OK_Click(object sender, EventArgs e)
		{
			Angle = DllShare.CFunction.ObjectToFloat(TB_Angle.Text);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.TB_Angle = new System.Windows.Forms.TextBox();
			this.B_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// TB_Angle
			// 
			this.TB_Angle.Location = new System.Drawing.Point(14, 12);
			this.TB_Angle.Name = "TB_Angle";
			this.TB_Angle.Size = new System.Drawing.Size(116, 19);
			this.TB_Angle.TabIndex = 0;
			// 
			// B_OK
			// 
			this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.B_OK.Location = new System.Drawing.Point(138, 10);
			this.B_OK.Name = "B_OK";
			this.B_OK.Size = new System.Drawing.Size(87, 23);
			this.B_OK.TabIndex = 1;
			this.B_OK.Text = "確定";
			this.B_OK.UseVisualStyleBackColor = true;
			this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
			// 
			// CAngleSetDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(232, 42);
			this.ControlBox = false;
			this.Controls.Add(this.B_OK);
			this.Controls.Add(this.TB_Angle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CAngleSetDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "回転角度指定";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox TB_Angle;
		private System.Windows.Forms.Button B_OK;
	}
}
