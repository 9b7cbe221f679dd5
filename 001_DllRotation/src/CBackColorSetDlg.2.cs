using System;
using System.Windows.Forms;
using DllShare;

#nullable disable

namespace DllRotation
{
	public partial class CBackColorSetDlg : Form
	{
		readonly private CRotation Rotation;
		/// <summary>
		/// Stays false while the constructor sets the checkbox, so that change neither writes back
		/// nor redraws.
		/// </summary>
		readonly private bool      Init;

		public CBackColorSetDlg(CRotation _Rotation)
		{
			InitializeComponent();
			Rotation=_Rotation;
		
			// BackColor is held as a Win32 colour value, so it is converted both ways with
			// ColorTranslator.
			this.PB_背景色.BackColor=System.Drawing.ColorTranslator.FromWin32(CRotateDIB.BackColor);
			this.CB_原画補填.Checked     =  CRotateDIB.UseOriginalPicture;
			Init	=true;
		}
		//---------------------------------------------------------------------
		private void B_背景色選択_Click(object sender, System.EventArgs e)
		{
			// The button toggles the picking mode on and off.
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
			// Leaves picking mode before the modal colour dialog opens.
			Rotation.MouseModeSet(TagMouseModes.MM_TOOLBAR_SELECT);
			using ColorDialog Dlg = new ColorDialog
			{
				CustomColors = new int[] { System.Drawing.ColorTranslator.ToWin32(this.PB_背景色.BackColor) },
				Color = this.PB_背景色.BackColor
			};
			if (Dlg.ShowDialog() == DialogResult.OK) {
				BackColorSet(Dlg.Color);
			}
		}
		//---------------------------------------------------------------------
		internal void BackColorSet(System.Drawing.Color BackColor)
		{
			this.PB_背景色.BackColor  	=BackColor;
			// The stored value must be updated before BackColorChangeSet, which redraws.
			CRotateDIB.BackColor	=System.Drawing.ColorTranslator.ToWin32(BackColor);
			Rotation.BackColorChangeSet();
		}
		//---------------------------------------------------------------------
		private void CBackColorSetDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Clears the owner's reference so a new dialog can be opened, and ends any picking
			// still active.
			Rotation.BackColorSetDlg=null;
			if(Rotation.GetMouseMode()==TagMouseModes.MM_BACK_COLOR) {
				Rotation.MouseModeSet(TagMouseModes.MM_TOOLBAR_SELECT);
			}
		}
		//---------------------------------------------------------------------
		private void CB_原画補填_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Init) {
				CRotateDIB.UseOriginalPicture=this.CB_原画補填.Checked;
				Rotation.BackColorChangeSet();
			}
		}
	}
}
