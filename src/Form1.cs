/*
 * Runs as a notification-area icon with a menu to connect to a FlashAir card, disconnect it, enter
 * card credentials, or exit. Connecting needs a desktop shortcut named flashair.lnk and the
 * SSID/password list from the card manager. It scans wireless networks until a stored SSID
 * appears, joins it, polls the card until it answers, then opens the shortcut. While connecting, a
 * one-second timer created in Form1_Load cycles four icon frames, and once started every exit path
 * of the connect handler stops it and sets a final icon. The settings menu checks one
 * SSID/password pair and stores it through the same card manager.
 */
using System;
using System.Drawing;
using System.Net.NetworkInformation ;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using System.Reflection ;
using System.IO;

namespace FATaskWebDAVprog
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Network helper created in the constructor and used to refresh adapter info, scan, join
		/// the card's network, query the card and disconnect.
		/// </summary>
		public FANetworkClass fanet;

		/// <summary>
		/// Set only after the card has answered a connect attempt, so it stays null until the first
		/// successful connect.
		/// </summary>
		private string	st_cnct_ssid;
		private string	st_cnct_pass;
		private string	st_lang ;

		/// <summary>
		/// Animation frames loaded in Form1_Load; after each ChangeAnimatedTasktrayIcon call the
		/// index lies in 0..3.
		/// </summary>
		private Icon[] tasktrayIcons;
		private int currentTasktrayIconIndex;
		/// <summary>
		/// Created in Form1_Load, so the connect handler, which enables it, relies on Load having
		/// run first.
		/// </summary>
		System.Timers.Timer myTimer;
		/// <summary>
		/// Shared card-information store, read by the connect handler and written by the settings
		/// handler.
		/// </summary>
		FA_CardManeClass m_CardInfoMgr = FA_CardManeClass.getInstance();

		//------------
		// コンストラクタ
		//------------
		public Form1()
		{
			InitializeComponent();
			// The culture name is kept in st_lang so that every message box can add right-to-left
			// options for ar-SA, matching the menu set here.
			System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
			st_lang = ci.Name;
			if (ci.Name == "ar-SA")
			{
				contextMenuStrip1.RightToLeft = RightToLeft.Yes;
			}
			else
			{
				contextMenuStrip1.RightToLeft = RightToLeft.No;
			}
			// With no taskbar button and a minimized window, only the tray icon is visible.
			this.ShowInTaskbar = false;

			this.WindowState = FormWindowState.Minimized;

			fanet = new FANetworkClass();
			// Replaces the designer's fixed menu captions with localized strings.
			this.ToolStripMenuItem_WebDAV.Text = StringManager.GetMessage("ID_WDSOFT_MENU1");
			this.ToolStripMenuItem_NetCut.Text = StringManager.GetMessage("ID_WDSOFT_MENU2");
			this.ToolStripMenuItem_Setting.Text = StringManager.GetMessage("ID_WDSOFT_MENU3");
			this.ToolStripMenuItem_Finish.Text = StringManager.GetMessage("ID_WDSOFT_MENU4");
		}


		//------------------
		// FlashAir接続 クリック時
		//------------------
		private void ToolStripMenuItem_WebDAV_Click(object sender, EventArgs e)
		{
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			try
			{
				//--- WebDAVのショットカットファイルのパスを作成 ---
				string st_path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) ;
				// For example, a desktop folder C:\Users\x\Desktop gives
				// C:\Users\x\Desktop\flashair.lnk.
				string st_wdlnk = st_path + "\\flashair.lnk";

				string st_ermsg = "";
				string st_title = "";
				// --- 指定のショートカットファイルが無い ---
				if (System.IO.File.Exists(st_wdlnk) == false)
				{
					st_ermsg = StringManager.GetMessage("ID_WDSOFT_ERRMSG1");
					st_title = StringManager.GetMessage("ID_WDSOFT_CAUTION");
					if (st_lang == "ar-SA")
					{
						MessageBox.Show(st_ermsg, st_title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
											MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
					}
					else
					{
						MessageBox.Show(st_ermsg, st_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					return;
				}

				//--- PCにセットされているFlashAirカードのSSIDとパス情報を読み込む ---
				NetInfo[] cardInfo = new NetInfo[64];
				// A negative count is treated as failure. A count of zero passes this check, but
				// the matching loop below then never runs, so the attempt ends with ERRMSG3 after
				// all 30 rounds.
				int cnt = m_CardInfoMgr.GetNetInfo(ref cardInfo);
				if (cnt < 0)
				{
					st_ermsg = StringManager.GetMessage("ID_WDSOFT_ERRMSG2");
					st_title = StringManager.GetMessage("ID_WDSOFT_CAUTION");
					if (st_lang == "ar-SA")
					{
						MessageBox.Show(st_ermsg, st_title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
											MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
					}
					else
					{
						MessageBox.Show(st_ermsg, st_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					return;
				}

				// ネットカードの再接続
				fanet.get_nic_info();
				fanet.wlan_scan_5sec_start();
				string ssid = "";
				string pass = "";
				int fa_flg = 0;
				// The direct call shows the first frame at once instead of waiting for the first
				// one-second tick.
				this.myTimer.Enabled = true;
				this.ChangeAnimatedTasktrayIcon();

				// 最大30回リトライを続ける
				for (int i = 0; i < 30; ++i)
				{
					// Each round pauses three times for one second around the refresh and scan,
					// plus five seconds when nothing matched, so a miss costs about 8 seconds and
					// 30 misses about four minutes.
					Thread.Sleep(1000);
					fanet.get_nic_info();
					Thread.Sleep(1000);
					fanet.wlan_scan_5sec_start();
					Thread.Sleep(1000);

					// PCの中に保管されているFlashAirのSSID情報をアクセスポイントリストとひとつずつ、マッチングしていく
					// FlashAirアクセスポイントがみつかった段階で、登録を抜ける。
					for (int pt = (cnt-1); pt >= 0; --pt)
					{
						// Entries are tried from the last to the first and the first hit wins, so
						// when several stored SSIDs are visible the highest index is chosen.
						bool b_ret = fanet.search_flashair2(cardInfo[pt].ni_ssid);
						if (b_ret == true)
						{
							fa_flg = 1;
							ssid = cardInfo[pt].ni_ssid;
							pass = cardInfo[pt].ni_pass;
							break;
						}
					}
					if (fa_flg == 1)
					{
						break;
					}

					Thread.Sleep(5000);
				}

				if (fa_flg == 0)
				{
					st_ermsg = StringManager.GetMessage("ID_WDSOFT_ERRMSG3");
					st_title = StringManager.GetMessage("ID_WDSOFT_CAUTION");
					if (st_lang == "ar-SA")
					{
						MessageBox.Show(st_ermsg, st_title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
											MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
					}
					else
					{
						MessageBox.Show(st_ermsg, st_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					// Stops the animation and restores the idle icon before leaving.
					this.myTimer.Enabled = false;
					notifyIcon1.Icon = new Icon(myAssembly.GetManifestResourceStream("FATaskWebDAVprog.FA_Normal.ico"));
					return;
				}

				bool retflg = fanet.direct_connect(ssid, pass);

				//--- FlashAirカードに対して、搭載ファームウェアのバージョン取得コマンドを実行し、取得に成功した場合は成功 ---
				//--- それ以外は失敗 ---
				int rettask = 0;
				// Success needs both an available network and a card reply with a status below
				// 400. Each failed try waits one second before the next, 60 tries in all.
				for (int ii = 0; ii < 60; ii++)
				{
					// If the network never becomes available, this loop waits 60 times one second,
					// about a minute, before ERRMSG4. A reply of 200 counts as success; 404 does
					// not.
					bool ret_netstate = System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
					if (ret_netstate == true)
					{
						System.Net.HttpStatusCode st_res = fanet.checkConnectFA();
						if ((int)st_res < 400)
						{
							rettask = 1;
							break;
						}
					}
					Thread.Sleep(1000);
				}

				if (rettask == 1)
				{
					// The credentials are kept only after the card has answered; the disconnect
					// handler uses the SSID.
					this.st_cnct_ssid = ssid;
					this.st_cnct_pass = pass;
					// --- エクスプローラを起動してFlashAirに接続する ---
					IWshRuntimeLibrary.IWshShell_Class wsh = new IWshRuntimeLibrary.IWshShell_Class();
					IWshRuntimeLibrary.IWshShortcut_Class shortcut = (IWshRuntimeLibrary.IWshShortcut_Class)wsh.CreateShortcut(st_wdlnk);
					string targetpath = shortcut.TargetPath;
					string fullname = shortcut.FullName;
					string windowstyle = shortcut.WindowStyle.ToString();
					string args = shortcut.Arguments;
					// Waits three seconds, then opens the shortcut file itself through the shell.
					System.Threading.Thread.Sleep(3000);
					System.Diagnostics.Process.Start(st_wdlnk);
					this.myTimer.Enabled = false;
					// The connecting icon remains as the connected marker until the disconnect
					// handler restores the idle icon.
					notifyIcon1.Icon = new Icon(myAssembly.GetManifestResourceStream("FATaskWebDAVprog.FA_Connecting.ico"));
				}
				else
				{
					st_ermsg = StringManager.GetMessage("ID_WDSOFT_ERRMSG4");
					st_title = StringManager.GetMessage("ID_WDSOFT_CAUTION");
					if (st_lang == "ar-SA")
					{
						MessageBox.Show(st_ermsg, st_title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
											MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
					}
					else
					{
						MessageBox.Show(st_ermsg, st_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					this.myTimer.Enabled = false;
					notifyIcon1.Icon = new Icon(myAssembly.GetManifestResourceStream("FATaskWebDAVprog.FA_Normal.ico"));
				}

			}
			catch(Exception)
			{
				// Any exception from the steps above ends here with a generic error, the animation
				// stopped and the idle icon restored.
				string st_title = StringManager.GetMessage("ID_WDSOFT_ERROR");
				string st_message = StringManager.GetMessage("ID_WDSOFT_ERRMSG5");
				if (st_lang == "ar-SA")
				{
					MessageBox.Show(st_message, st_title, MessageBoxButtons.OK, MessageBoxIcon.Warning,
										MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
				}
				else
				{
					MessageBox.Show(st_message, st_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				this.myTimer.Enabled = false;
				notifyIcon1.Icon = new Icon(myAssembly.GetManifestResourceStream("FATaskWebDAVprog.FA_Normal.ico"));
			}
		}

		//------------------
		// 終了 クリック時
		//------------------
		private void ToolStripMenuItem_Finish_Click(object sender, EventArgs e)
		{
			// Hiding the icon first removes it from the notification area before the application
			// exits.
			this.notifyIcon1.Visible = false;
			Application.Exit();
		}

		//------------------
		// フォームロード
		//------------------
		private void Form1_Load(object sender, EventArgs e)
		{
			this.Hide();
			Assembly myAssembly = Assembly.GetExecutingAssembly();

			notifyIcon1.Icon = new Icon(myAssembly.GetManifestResourceStream("FATaskWebDAVprog.FA_Normal.ico"));		// 任意のアイコン
			notifyIcon1.Visible = true;
			timer1.Enabled = false;
			timer1.Interval = 1000;

			this.currentTasktrayIconIndex = 0;
			// The order of this array is the order the frames are shown while connecting.
			tasktrayIcons = new Icon[]{
		        new Icon(myAssembly.GetManifestResourceStream("FATaskWebDAVprog.FA_Connect1.ico")),
		        new Icon(myAssembly.GetManifestResourceStream("FATaskWebDAVprog.FA_Connect2.ico")),
		        new Icon(myAssembly.GetManifestResourceStream("FATaskWebDAVprog.FA_Connect3.ico")),
		        new Icon(myAssembly.GetManifestResourceStream("FATaskWebDAVprog.FA_Connect4.ico"))
		        };

			myTimer = new System.Timers.Timer();
			myTimer.Enabled = false;
			// AutoReset makes Elapsed fire every second until Enabled is cleared.
			myTimer.AutoReset = true;
			myTimer.Interval = 1000;	// 1秒単位
			myTimer.Elapsed += new ElapsedEventHandler(OnTimerEvent);

		}

		//------------------
		// FlashAir切断 クリック時
		//------------------
		private void ToolStripMenuItem_NetCut_Click(object sender, EventArgs e)
		{
			// Uses the SSID of the last successful connect, which is null if none has happened
			// yet, then restores the idle icon.
			fanet.disconnect(this.st_cnct_ssid);
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			this.timer1.Enabled = false;
			notifyIcon1.Icon = new Icon(myAssembly.GetManifestResourceStream("FATaskWebDAVprog.FA_Normal.ico"));
		}

		//------------------
		// 設定 クリック時
		//------------------
		private void ToolStripMenuItem_Setting_Click(object sender, EventArgs e)
		{
			Form_Setting form_setting = new Form_Setting() ;
			// --- 設定フォームダイアログ表示 ---
			DialogResult result = form_setting.ShowDialog() ;
			if (result == DialogResult.OK)
			{
				// A fixed 32-character value passed as the first argument to SetCardInfo.
				string st_settingpoint = "00000000000000000000000000000000";
				string st_ssid = "";
				string st_pass = "";
				form_setting.GetSSIDPASS(ref st_ssid, ref st_pass);
				// Input that fails a check is dropped with no message. An empty SSID is dropped; a
				// password of "abc" (length 3) is dropped; an empty password is accepted.
				if (st_ssid == String.Empty)
				{
					return;
				}
				if (st_pass.Length > 0)
				{
					if (st_pass.Length < 8)
					{
						return;
					}
				}
				m_CardInfoMgr.SetCardInfo(st_settingpoint,st_ssid,st_pass);
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			this.ChangeAnimatedTasktrayIcon() ;
		}

		private void OnTimerEvent(object source, ElapsedEventArgs e)
		{
			this.ChangeAnimatedTasktrayIcon();
		}

		/// <summary>
		/// Shows the current frame, then advances. After frame 3 the index becomes 4, which is at
		/// least Length 4, so it wraps to 0.
		/// </summary>
		private void ChangeAnimatedTasktrayIcon()
		{
			this.notifyIcon1.Icon = this.tasktrayIcons[this.currentTasktrayIconIndex];
			++this.currentTasktrayIconIndex;
			if (this.currentTasktrayIconIndex >= this.tasktrayIcons.Length)
			{
				this.currentTasktrayIconIndex = 0;
			}
		}
		private void sleeptest()
		{
			// Enabling timer1 animates the icon through timer1_Tick once a second.
			timer1.Enabled = true;
		}
	}
}
