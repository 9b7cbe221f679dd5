namespace DllRotation
{
	partial class CAngleSetDlg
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
			this.TB_Angle = new System.Windows.Forms.TextBox();
			this.B_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// TB_Angle
			// 
			this.TB_Angle.Location = new System.Drawing.Point( 12, 12 );
			this.TB_Angle.Name = "TB_Angle";
			this.TB_Angle.Size = new System.Drawing.Size( 100, 19 );
			this.TB_Angle.TabIndex = 0;
			// 
			// B_OK
			// 
			this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.B_OK.Location = new System.Drawing.Point( 118, 10 );
			this.B_OK.Name = "B_OK";
			this.B_OK.Size = new System.Drawing.Size( 75, 23 );
			this.B_OK.TabIndex = 1;
			this.B_OK.Text = "確定";
			this.B_OK.UseVisualStyleBackColor = true;
			this.B_OK.Click += new System.EventHandler( this.B_OK_Click );
			// 
			// CAngleSetDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 199, 42 );
			this.ControlBox = false;
			this.Controls.Add( this.B_OK );
			this.Controls.Add( this.TB_Angle );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CAngleSetDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "回転角度指定";
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox TB_Angle;
		private System.Windows.Forms.Button B_OK;
	}
}
