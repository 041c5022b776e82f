/*
 * Builds a small white window with the product name, a "バージョン" line and, when the license check in
 * the constructor fails, a "試用版" label. The constructor alone gives the about dialog, whose OK
 * button is both accept and cancel button. ShowSplash restyles the same form as a startup splash:
 * it hides that button, starts the close timer and shows the form modelessly. Clicking the form or
 * any label closes it, while the timer tick stops itself and disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Memon
{
	/// <summary>
	/// 起動時のスプラッシュ、および「Memon について」を表示するフォームクラス
	/// </summary>
	public class SplashForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// スプラッシュを自動的に閉じるまでの時間（ミリ秒）
		/// </summary>
		private const int SPLASH_INTERVAL = 2000;

		private System.Windows.Forms.Label labelProductName;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelLicense;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Timer timerClose;

		// 以下は自動的に生成されたデータメンバです。
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 製品名・バージョン・試用版かどうかを表示する SplashForm を初期化します（「Memon について」）。
		/// </summary>
		/// <param name="config">設定情報。</param>
		/// <param name="mainForm">メインフォーム。</param>
		public SplashForm(Config config, MainForm mainForm)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.Text = Application.ProductName + " について";
			this.labelProductName.Text = Application.ProductName;
			this.labelVersion.Text = "バージョン " + Application.ProductVersion;
			// 試用期間のチェックは MainForm_Shown と同じく Memon と Memon Portable のみ
			if ((Application.ProductName == Constant.MEMON || Application.ProductName == Constant.MEMON_PORTABLE)
				&& !License.CheckLicenseInfo(config))
			{
				this.labelLicense.Text = "試用版";
			}
		}

		/// <summary>
		/// 起動時のスプラッシュを表示します。起動を止めないよう非モーダルで表示し、
		/// 一定時間が過ぎるかクリックされると閉じます。
		/// 設定で「スプラッシュを表示しない」になっている場合は何もしません。
		/// </summary>
		/// <param name="config">設定情報。</param>
		/// <param name="mainForm">メインフォーム。</param>
		public static void ShowSplash(Config config, MainForm mainForm)
		{
			// A missing key reads as null and the splash is shown. Any other value goes through
			// Convert.ToBoolean, so "True" or "false" work in any letter case and a non-boolean
			// string throws FormatException.
			string notShowSplash = config.GetValue(Constant.SETUP_NOTSHOWSPLASH);
			if (notShowSplash != null && Convert.ToBoolean(notShowSplash))
			{
				return;
			}
			SplashForm splashForm = new SplashForm(config, mainForm);
			// These override the designer's FixedDialog and CenterParent, since the splash is
			// shown with no owner and must stay on top with no title or close box.
			splashForm.FormBorderStyle = FormBorderStyle.FixedSingle;
			splashForm.ControlBox = false;
			splashForm.Text = "";
			splashForm.StartPosition = FormStartPosition.CenterScreen;
			splashForm.TopMost = true;
			splashForm.buttonOK.Visible = false;
			// The timer ticks through the message loop once SPLASH_INTERVAL (2000 ms) has passed;
			// Show returns at once, so startup carries on meanwhile.
			splashForm.timerClose.Start();
			splashForm.Show();
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// コードエディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelProductName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelLicense = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.timerClose = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// labelProductName
			// 
			this.labelProductName.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Bold);
			this.labelProductName.Location = new System.Drawing.Point(20, 20);
			this.labelProductName.Name = "labelProductName";
			this.labelProductName.Size = new System.Drawing.Size(300, 44);
			this.labelProductName.TabIndex = 0;
			this.labelProductName.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(24, 72);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(296, 18);
			this.labelVersion.TabIndex = 1;
			this.labelVersion.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// labelLicense
			// 
			this.labelLicense.Location = new System.Drawing.Point(24, 94);
			this.labelLicense.Name = "labelLicense";
			this.labelLicense.Size = new System.Drawing.Size(296, 18);
			this.labelLicense.TabIndex = 2;
			this.labelLicense.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(245, 124);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 24);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			// 
			// timerClose
			// 
			this.timerClose.Interval = SPLASH_INTERVAL;
			this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
			// 
			// SplashForm
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonOK;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(340, 160);
			this.Controls.Add(this.labelProductName);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelLicense);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Click += new System.EventHandler(this.SplashForm_Click);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">
		/// マネージ リソースが破棄される場合 true、破棄されない場合は false です。
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// components holds timerClose, so disposing it here also stops and releases the timer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region イベント

		/// <summary>
		/// クリックされた際に閉じます。
		/// </summary>
		private void SplashForm_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// スプラッシュの表示時間が過ぎた際に閉じます。
		/// 起動直後の試用期間のメッセージ（モーダル）で無効にされていると Close では閉じないため、破棄します。
		/// </summary>
		private void timerClose_Tick(object sender, System.EventArgs e)
		{
			this.timerClose.Stop();
			this.Dispose();
		}
		#endregion
	}
}
