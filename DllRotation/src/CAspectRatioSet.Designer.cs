// Ignore Spelling: 縦 半切 キャビネ

using System;
using System.Windows.Forms;

using DllShare;

namespace DllRotation
{
	partial class CAspectRatioSet
    {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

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
			this.CB_縦.Location = new System.Drawing.Point( 21, 49 );
			this.CB_縦.Name = "CB_縦";
			this.CB_縦.Size = new System.Drawing.Size( 36, 16 );
			this.CB_縦.TabIndex = 0;
			this.CB_縦.Text = "縦";
			this.CB_縦.UseVisualStyleBackColor = true;
			// 
			// CB_縦横比
			// 
			this.CB_縦横比.FormattingEnabled = true;
			this.CB_縦横比.Items.AddRange( new object[] {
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
				"半切"} );
			this.CB_縦横比.Location = new System.Drawing.Point( 12, 12 );
			this.CB_縦横比.Name = "CB_縦横比";
			this.CB_縦横比.Size = new System.Drawing.Size( 128, 20 );
			this.CB_縦横比.TabIndex = 1;
			this.CB_縦横比.Text = "フリー";
			// 
			// B_OK
			// 
			this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.B_OK.Location = new System.Drawing.Point( 161, 12 );
			this.B_OK.Name = "B_OK";
			this.B_OK.Size = new System.Drawing.Size( 75, 23 );
			this.B_OK.TabIndex = 2;
			this.B_OK.Text = "設定";
			this.B_OK.UseVisualStyleBackColor = true;
			this.B_OK.Click += new System.EventHandler( this.B_OK_Click );
			// 
			// CAspectRatioSet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 246, 77 );
			this.ControlBox = false;
			this.Controls.Add( this.B_OK );
			this.Controls.Add( this.CB_縦横比 );
			this.Controls.Add( this.CB_縦 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CAspectRatioSet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "サイズ（縦横比）指定";
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private System.Windows.Forms.CheckBox CB_縦;
		private System.Windows.Forms.ComboBox CB_縦横比;
		private System.Windows.Forms.Button B_OK;
    }
}
