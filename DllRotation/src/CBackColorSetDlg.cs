/*
 * Tool window for the rotation background colour and the fill-with-original option. Each change is
 * written straight into CRotateDIB's static settings, and the owning CRotation is then told
 * through BackColorChangeSet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DllShare;

namespace DllRotation
{
	public partial class CBackColorSetDlg : Form
	{
		CRotation Rotation;
		bool Init = false;

		public CBackColorSetDlg( CRotation _Rotation )
		{
			InitializeComponent();

			Rotation = _Rotation;

			PB_背景色.BackColor = ColorTranslator.FromWin32( CRotateDIB.BackColor );

			CB_原画補填.Checked = CRotateDIB.UseOriginalPicture;

			// Init is still false when the checkbox is loaded above, so that assignment does not
			// write back or trigger a redraw.
			Init = true;

		}
		internal void BackColorSet( Color BackColor )
		{
			PB_背景色.BackColor = BackColor;

			CRotateDIB.BackColor = ColorTranslator.ToWin32( BackColor );

			Rotation.BackColorChangeSet();
		}

		private void CBackColorSetDlg_FormClosed( object sender, FormClosedEventArgs e )
		{
			// Clearing the owner's reference lets it see the window is gone; colour-pick mouse
			// mode is dropped if still active.
			Rotation.BackColorSetDlg = null;

			if( Rotation.GetMouseMode() == TagMouseModes.MM_BACK_COLOR )
				Rotation.MouseModeSet( TagMouseModes.MM_TOOLBAR_SELECT );
		}

		private void CB_原画補填_CheckedChanged( object sender, EventArgs e )
		{
			if( Init == true )
			{
				CRotateDIB.UseOriginalPicture = CB_原画補填.Checked;

				Rotation.BackColorChangeSet();
			}
		}
	}
}
