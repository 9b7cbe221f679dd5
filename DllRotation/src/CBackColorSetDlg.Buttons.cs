/*
 * Button handlers for the background-color dialog. The pick button toggles the shared mouse mode
 * between back-color picking and toolbar selection, and ReviewButtonReq highlights that button to
 * match the current mode. The edit button first drops back to toolbar selection, then opens a
 * color picker seeded with the swatch's current color.
 */
using System;
using System.Windows.Forms;
using DllShare;

namespace DllRotation
{
	public partial class CBackColorSetDlg : Form
	{
		//---------------------------------------------------------------------
		private void B_背景色選択_Click(object sender, System.EventArgs e)
		{
			if(Rotation.GetMouseMode()==TagMouseModes.MM_BACK_COLOR) {
				Rotation.MouseModeSet(TagMouseModes.MM_TOOLBAR_SELECT);
			}else{
				Rotation.MouseModeSet(TagMouseModes.MM_BACK_COLOR);
			}
		}
		//-------------------------------------------------------------
		internal void ReviewButtonReq()
		{
			if(Rotation.GetMouseMode()==TagMouseModes.MM_BACK_COLOR) {
				this.B_背景色選択.BackColor=System.Drawing.SystemColors.MenuHighlight;
			}else{
				this.B_背景色選択.BackColor =System.Drawing.SystemColors.Control;
			}
		}
		private void B_背景色編集_Click(object sender, System.EventArgs e)
		{
			Rotation.MouseModeSet(TagMouseModes.MM_TOOLBAR_SELECT);
			using ColorDialog Dlg = new ColorDialog
			{
				CustomColors = new int[] { System.Drawing.ColorTranslator.ToWin32(this.PB_背景色.BackColor) },
				Color = this.PB_背景色.BackColor
			};
			// Cancel leaves the color as it was. OK passes the picked color to BackColorSet.
			if (Dlg.ShowDialog() == DialogResult.OK) {
				BackColorSet(Dlg.Color);
			}
		}
	}
}
