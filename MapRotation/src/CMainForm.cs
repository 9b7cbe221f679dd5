/*
 * The main window hosts a single CRotation view and passes its menu and window events to that
 * view. Load builds the shared application data, fits the view to the client area, records the
 * size and runs the version check. Only then does it set Init and open any file named on the
 * command line. After Init is set, each Resize sends the view the change in client size since the
 * previous one. Closing the window hands the check to the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DllShare;
using DllRotation;
using System.Diagnostics;

namespace MapRotation
{
	/// <summary>
	/// マイフォーム
	/// </summary>
	public class CMainForm : Form
	{
		/// <summary>
		/// アプリケーション情報
		/// </summary>
		internal CShareData ShareData;
		/// <summary>
		/// 初期ファイル名
		/// </summary>
		internal string InitOpenFile;

		/// <summary>
		/// 初期化済
		/// </summary>
		private bool Init;
		/// <summary>
		/// 前回状態の保持
		/// </summary>
		private Size OldClientSize;

		#region 初期化 －－－－

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CMainForm()
		{
			// While this is false, CMainForm_Resize ignores size changes, because OldClientSize
			// has not yet been recorded in Load.
			Init = false;

			InitializeComponent();

			// Opened at the end of CMainForm_Load, and only if it is not null or empty.
			InitOpenFile = DllShare.CApp.GetCommandLineFirst();

			// Mouse-wheel events raised on the form are also sent to the view's picture handler,
			// so the wheel reaches the picture.
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(RotationView.PB_Picture.PB_MainPicture_MouseWheel);

		}

		/// <summary>
		/// ロード時
		/// </summary>
		private void CMainForm_Load(object sender, EventArgs e)
		{
			// A new instance is built on each call; this form keeps the one made here for the
			// dialogs and the version checks.
			ShareData = Cバージョン情報.GetShareData();

			ShareData.OpenCheck();

			// Mono scales the control's parts by the font but not the control itself, which then
			// clips the picture. It is fitted to the window with the designer's margins.
			RotationView.Size = ClientSize - new Size(4, 4);

			// The baseline for Resize deltas. It is taken after the view has been fitted, so the
			// first delta is measured from this size.
			OldClientSize = ClientSize;


			//バージョンアップチェック
			CAutoVersionCheck.Check(ShareData);


			// Set only after the view is fitted and the baseline recorded; from here on, resizes
			// are passed to the view.
			Init = true;

			if(string.IsNullOrEmpty(InitOpenFile) == false)
			{
				RotationView.OpenFile(InitOpenFile);
			}
		}

		#endregion

		#region メニュークリック

		/// <summary>
		/// ファイルを開く
		/// </summary>
		private void MI_ファイルを開く_Click(object sender, EventArgs e)
		{
			// The filter has two entries: the listed image extensions, and all files.
			OpenFileDialog Dlg = new OpenFileDialog();

			//フィルタ
			Dlg.Filter = "Image Files(*.BMP;*.JPG;*.JPEG;*.GIF;*.TIF)" + 
				@"|*.BMP;*.JPG;*.JPEG;*.GIF;*.TIF" +
				@"|All files (*.*)" + @"|*.*";

			if (Dlg.ShowDialog() == DialogResult.OK)
			{
				RotationView.OpenFile(Dlg.FileName);
			}

		}

		/// <summary>
		/// ファイルに保存
		/// </summary>
		private void MI_ファイルに保存_Click(object sender, EventArgs e)
		{
			RotationView.FileSave();
		}

		private void MI_アプリケーションの終了_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// バージョン情報
		/// </summary>
		private void MI_バージョン情報_Click(object sender, EventArgs e)
		{
			// using disposes the dialog once its modal loop ends.
			using (Cバージョン情報 Dlg = new Cバージョン情報(ShareData))
			{
				Dlg.ShowDialog();
			}
		}

		/// <summary>
		/// 取扱説明書
		/// </summary>
		private void MI_取扱説明書_Click(object sender, EventArgs e)
		{
			CVersionDlg.ViewManual();
		}

		/// <summary>
		/// サポートページ
		/// </summary>
		private void MI_サポートページ_Click(object sender, EventArgs e)
		{
			// The support address is opened through the xdg-open desktop launcher, not through the
			// shell of the operating system.
			System.Diagnostics.Process.Start("xdg-open", CShareData.SupportWebAddress);
		}

		/// <summary>
		/// バージョンアップチェック
		/// </summary>
		private void MI_バージョンアップチェック_Click(object sender, EventArgs e)
		{
			CVersionCheckDlg.Check(ShareData);
		}

		/// <summary>
		/// 不具合報告
		/// </summary>
		private void MI_不具合報告_Click(object sender, EventArgs e)
		{
			CVersionDlg.ErrorReportReq(ShareData);
		}

		#endregion

		#region サイズ変更処理

		/// <summary>
		/// サイズ変更
		/// </summary>
		private void CMainForm_Resize(object sender, EventArgs e)
		{
			if (Init == true)
			{
				// For example, growing from 824x538 to 900x600 gives a delta of (76, 62). Updating
				// OldClientSize afterwards keeps each delta relative to the previous event.
				Size DeltaSize = ClientSize - OldClientSize;

				RotationView.ResizeReq(DeltaSize);

				OldClientSize = ClientSize;
			}
		}

		/// <summary>
		/// フォームを閉じるか確認
		/// </summary>
		private void CMainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The event arguments are not used here, so this handler never cancels the close
			// itself.
			RotationView.CheckFormClosing();
		}
		#endregion
		#region Windows フォーム デザイナで生成されたコード － － － －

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
			this.components = new System.ComponentModel.Container();
			this.MM_Menu = new System.Windows.Forms.MainMenu(this.components);
			this.MI_ファイル = new System.Windows.Forms.MenuItem();
			this.MI_ファイルを開く = new System.Windows.Forms.MenuItem();
			this.MI_ファイルに保存 = new System.Windows.Forms.MenuItem();
			this.MI_アプリケーションの終了 = new System.Windows.Forms.MenuItem();
			this.MI_ヘルプ = new System.Windows.Forms.MenuItem();
			this.MI_バージョン情報 = new System.Windows.Forms.MenuItem();
			this.MI_取扱説明書 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.MI_サポートページ = new System.Windows.Forms.MenuItem();
			this.MI_バージョンアップチェック = new System.Windows.Forms.MenuItem();
			this.MI_不具合報告 = new System.Windows.Forms.MenuItem();
			this.RotationView = new DllRotation.CRotation();
			this.SuspendLayout();
			// 
			// MM_Menu
			// 
			this.MM_Menu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.MI_ファイル,
			this.MI_ヘルプ});
			// 
			// MI_ファイル
			// 
			this.MI_ファイル.Index = 0;
			this.MI_ファイル.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.MI_ファイルを開く,
			this.MI_ファイルに保存,
			this.MI_アプリケーションの終了});
			this.MI_ファイル.Text = "ファイル(&F)";
			// 
			// MI_ファイルを開く
			// 
			this.MI_ファイルを開く.Index = 0;
			this.MI_ファイルを開く.Text = "ファイルを開く";
			this.MI_ファイルを開く.Click += new System.EventHandler(this.MI_ファイルを開く_Click);
			// 
			// MI_ファイルに保存
			// 
			this.MI_ファイルに保存.Index = 1;
			this.MI_ファイルに保存.Text = "ファイルに保存";
			this.MI_ファイルに保存.Click += new System.EventHandler(this.MI_ファイルに保存_Click);
			// 
			// MI_アプリケーションの終了
			// 
			this.MI_アプリケーションの終了.Index = 2;
			this.MI_アプリケーションの終了.Text = "アプリケーションの終了";
			this.MI_アプリケーションの終了.Click += new System.EventHandler(this.MI_アプリケーションの終了_Click);
			// 
			// MI_ヘルプ
			// 
			this.MI_ヘルプ.Index = 1;
			this.MI_ヘルプ.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.MI_バージョン情報,
			this.MI_取扱説明書,
			this.menuItem1,
			this.MI_サポートページ,
			this.MI_バージョンアップチェック,
			this.MI_不具合報告});
			this.MI_ヘルプ.Text = "ヘルプ(&H)";
			// 
			// MI_バージョン情報
			// 
			this.MI_バージョン情報.Index = 0;
			this.MI_バージョン情報.Text = "バージョン情報";
			this.MI_バージョン情報.Click += new System.EventHandler(this.MI_バージョン情報_Click);
			// 
			// MI_取扱説明書
			// 
			this.MI_取扱説明書.Index = 1;
			this.MI_取扱説明書.Text = "取扱説明書";
			this.MI_取扱説明書.Click += new System.EventHandler(this.MI_取扱説明書_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// MI_サポートページ
			// 
			this.MI_サポートページ.Index = 3;
			this.MI_サポートページ.Text = "サポートページ";
			this.MI_サポートページ.Click += new System.EventHandler(this.MI_サポートページ_Click);
			// 
			// MI_バージョンアップチェック
			// 
			this.MI_バージョンアップチェック.Index = 4;
			this.MI_バージョンアップチェック.Text = "バージョンアップチェック";
			this.MI_バージョンアップチェック.Click += new System.EventHandler(this.MI_バージョンアップチェック_Click);
			// 
			// MI_不具合報告
			// 
			this.MI_不具合報告.Index = 5;
			this.MI_不具合報告.Text = "不具合報告";
			this.MI_不具合報告.Click += new System.EventHandler(this.MI_不具合報告_Click);
			// 
			// RotationView
			// 
			this.RotationView.Location = new System.Drawing.Point(1, 1);
			this.RotationView.MinimumSize = new System.Drawing.Size(467, 200);
			this.RotationView.Name = "RotationView";
			this.RotationView.Size = new System.Drawing.Size(820, 534);
			this.RotationView.TabIndex = 0;
			// 
			// CMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(824, 538);
			this.Controls.Add(this.RotationView);
			this.Menu = this.MM_Menu;
			this.MinimumSize = new System.Drawing.Size(616, 300);
			this.Name = "CMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "回転専科";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CMainForm_FormClosing);
			this.Load += new System.EventHandler(this.CMainForm_Load);
			this.Resize += new System.EventHandler(this.CMainForm_Resize);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// The designer places it at (1,1) with size 820x534 in an 824x538 client area, a 4-pixel
		/// total margin; Load reapplies that margin with Size(4, 4).
		/// </summary>
		private DllRotation.CRotation RotationView;
		private System.Windows.Forms.MainMenu MM_Menu;
		private System.Windows.Forms.MenuItem MI_ファイル;
		private System.Windows.Forms.MenuItem MI_ファイルを開く;
		private System.Windows.Forms.MenuItem MI_ファイルに保存;
		public System.Windows.Forms.MenuItem MI_アプリケーションの終了;
		public System.Windows.Forms.MenuItem MI_ヘルプ;
		private System.Windows.Forms.MenuItem MI_バージョン情報;
		private System.Windows.Forms.MenuItem MI_取扱説明書;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem MI_サポートページ;
		private System.Windows.Forms.MenuItem MI_不具合報告;
		private System.Windows.Forms.MenuItem MI_バージョンアップチェック;
	}
}
