/*
 * A version-information dialog built on CVersionDlg, adding only its own icon resources and client
 * size. The constructor runs the designer setup and then passes the given shared data to InitSet.
 * The static GetShareData is where this application's CShareData is created with fixed constructor
 * arguments. CMainForm calls it in Load and passes the result back to this dialog and to the
 * version-check and report helpers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DllShare;

namespace MapRotation
{
	/// <summary>
	/// バージョン情報
	/// </summary>
	public class Cバージョン情報 : CVersionDlg
	{
		#region 初期化

		/// <summary>
		/// Designer setup comes first, then the shared data is handed to the base dialog through
		/// InitSet.
		/// </summary>
		public Cバージョン情報(CShareData _ShareData)
		{
			InitializeComponent();

			//共有データの設定
			InitSet(_ShareData);
		}

		/// <summary>
		/// アプリケーションの共有データを取得
		/// </summary>
		internal static CShareData GetShareData()
		{
			// The values are fixed here, so changing any of the application's identifying data
			// means editing this call.
			return new CShareData("回転専科", "2.2.4", "2019/05/14",
				2012, "MR6943221", "SR301740", 30, 600, 500);
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cバージョン情報));
			((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).BeginInit();
			this.SuspendLayout();
			// 
			// PB_Icon
			// 
			this.PB_Icon.Image = ((System.Drawing.Image)(resources.GetObject("PB_Icon.Image")));
			// 
			// Cバージョン情報
			// 
			this.ClientSize = new System.Drawing.Size(358, 127);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Cバージョン情報";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
