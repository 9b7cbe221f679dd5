/*
 * Turns the chosen print-size item into a number stored in AspectRatio when OK is clicked, and the
 * caller reads the field afterwards. The 縦 check box can invert that number.
 */
using System;
using System.Windows.Forms;
using DllShare;

#nullable disable

namespace DllRotation
{
	public partial class CAspectRatioSet : Form
	{
		internal float AspectRatio=0;

		public CAspectRatioSet()
		{
			InitializeComponent();
		}
		//---------------------------------------------------------------------
		private void B_OK_Click(object sender, System.EventArgs e)
		{
			// A selection that matches no case leaves AspectRatio unchanged, which is 0 on a fresh
			// dialog, because the switch has no default.
			switch (CFunction.ObjectToString(this.CB_縦横比.SelectedItem)) {
				case "フリー"  : AspectRatio=0;    break;
				case "DSC"     : AspectRatio=1.34f;break;
				case "L版"     : AspectRatio=1.43f;break;
				case "はがき"	: AspectRatio=1.48f;break;
				case "KGサイズ"	: AspectRatio=1.49f;break;
				case "2L"      : AspectRatio=1.40f;break;
				case "キャビネ" : AspectRatio=1.38f;break;
				case "六つ切り"	: AspectRatio=1.25f;break;
				case "A4"      : AspectRatio=1.41f;break;
				case "四つ切り"	: AspectRatio=1.20f;break;
				case "半切"    : AspectRatio=1.21f;break;
			}
			// 縦 turns the value into its reciprocal, e.g. L版 1.43 becomes about 0.699. フリー's 0 is
			// skipped so it is never divided.
			if(AspectRatio!=0 && CB_縦.Checked) {
				AspectRatio=1/AspectRatio;
			}
		}
	}
}
