/*
 * Shows a starting angle in a text box and, when OK is clicked, parses the text back into Angle
 * for the caller to read after the dialog closes.
 */
using System;
using System.Windows.Forms;
using DllShare;

#nullable disable

namespace DllRotation
{
	public partial class CAngleSetDlg : Form
	{
		internal float Angle;

		public CAngleSetDlg(float Angle)
		{
			InitializeComponent();
			TB_Angle.Text=Angle.ToString();
		}
		//---------------------------------------------------------------------
		private void B_OK_Click(object sender, System.EventArgs e)
		{
			Angle	=CFunction.ObjectToFloat(this.TB_Angle.Text);
		}
	}
}
