/*
 * Shows the given angle as text; clicking OK parses the edited text into Angle, which the caller
 * reads after the dialog closes.
 */
using System;
using System.Windows.Forms;

using DllShare;

namespace DllRotation
{
	public partial class CAngleSetDlg : Form
    {
		internal float Angle;

		public CAngleSetDlg( float Angle )
		{
			InitializeComponent();

			TB_Angle.Text = Angle.ToString();
		}

		private void B_OK_Click( object sender, EventArgs e )
		{
			Angle = CFunction.ObjectToFloat( TB_Angle.Text );
		}
	}
}
