/*
 * Lets the user pick a print size from a list and, on OK, turns it into a width-to-height ratio,
 * inverting it when the portrait box is ticked.
 */
using System;
using System.Windows.Forms;

using DllShare;

namespace DllRotation
{
	public partial class CAspectRatioSet : Form
    {
		internal float AspectRatio;

		public CAspectRatioSet()
		{
			InitializeComponent();
		}

		private void B_OK_Click( object sender, EventArgs e )
		{
			switch( CFunction.ObjectToString( CB_縦横比.SelectedItem ) )
			{
				case "フリー": AspectRatio = 0;     break;
				case "DSC":    AspectRatio = 1.34f; break;
				case "L版":    AspectRatio = 1.43f; break;
				case "はがき": AspectRatio = 1.48f; break;
				case "KGサイズ": AspectRatio = 1.49f; break;
				case "2L":     AspectRatio = 1.40f; break;
				case "キャビネ": AspectRatio = 1.38f; break;
				case "六つ切り": AspectRatio = 1.25f; break;
				case "A4":     AspectRatio = 1.41f; break;
				case "四つ切り": AspectRatio = 1.20f; break;
				case "半切":   AspectRatio = 1.21f; break; 
			}

			// Free stays 0 and is never inverted; for example A4 gives 1.41, and with the box
			// ticked it becomes 1/1.41 ≈ 0.709.
			if( AspectRatio != 0 && CB_縦.Checked == true )
				AspectRatio = 1/AspectRatio;
		}
	}
}
