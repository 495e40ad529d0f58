/*
 * Drives Windows' netsh wlan commands to find the wireless interface, list SSIDs in range, add a
 * profile and connect or disconnect, and asks the card at FlashAirURL for an HTTP status.
 * get_nic_info stores the interface name that iface() appends to later commands, and until it runs
 * they carry no interface argument. wlan_scan_5sec_start refills the list that search_flashair2
 * reads, so a scan must come before a search.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security;
using System.Threading.Tasks;

namespace FATaskWebDAVprog
{
	/// <summary>
	/// The PC's Wi-Fi through Windows' netsh wlan command, and the card's answer over HTTP.
	/// </summary>
	public class FANetworkClass
	{
		private string st_nic_name;
		private List<string> m_ssids = new List<string>();

		// Runs netsh and returns what it printed within 5 seconds.
		private string netsh(string st_args)
		{
			ProcessStartInfo psi = new ProcessStartInfo("netsh", st_args);
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.CreateNoWindow = true;
			Process p = Process.Start(psi);
			Task<string> t = p.StandardOutput.ReadToEndAsync();
			// Output that isn't finished within 5000 ms gives an empty string, which callers read
			// as nothing found or as a failed connect.
			return t.Wait(5000) ? t.Result : "";
		}

		// The interface argument, once get_nic_info has found the interface.
		private string iface()
		{
			// The leading space lets callers append the result directly: a name of Wi-Fi gives a
			// space and then interface="Wi-Fi".
			return (st_nic_name == null) ? "" : " interface=\"" + st_nic_name + "\"";
		}

		// The value of a "key : value" line of netsh's output.
		private static string value_of(string line)
		{
			// Cuts at the first colon only, so SSID 1 : A:B gives A:B, and Trim also drops the \r
			// left over from splitting on \n.
			return line.Substring(line.IndexOf(':') + 1).Trim();
		}

		//------------
		// 無線LANインターフェース名を取得
		//------------
		public void get_nic_info()
		{
			foreach (string line in netsh("wlan show interfaces").Split('\n'))
			{
				// netsh indents these lines, hence the Trim, and the first Name line wins.
				if (line.Trim().StartsWith("Name"))
				{
					st_nic_name = value_of(line);
					break;
				}
			}
		}

		//------------
		// 見えているアクセスポイントのSSID一覧を取得
		//------------
		public void wlan_scan_5sec_start()
		{
			m_ssids.Clear();
			foreach (string line in netsh("wlan show networks" + iface()).Split('\n'))
			{
				if (line.StartsWith("SSID "))
				{
					m_ssids.Add(value_of(line));
				}
			}
		}

		public bool search_flashair2(string ssid)
		{
			return m_ssids.Contains(ssid);
		}

		//------------
		// プロファイルを追加して接続。パスワードが空ならオープン
		//------------
		public bool direct_connect(string ssid, string pass)
		{
			// An empty password makes an open profile; any other password gives WPA2-PSK with AES
			// and the passphrase stored unprotected.
			string st_auth = (pass == "") ? "open</authentication><encryption>none" : "WPA2PSK</authentication><encryption>AES";
			string st_key = (pass == "") ? "" : "<sharedKey><keyType>passPhrase</keyType><protected>false</protected><keyMaterial>"
				+ SecurityElement.Escape(pass) + "</keyMaterial></sharedKey>";
			string st_name = SecurityElement.Escape(ssid);
			string st_xml = "<?xml version=\"1.0\"?>\r\n<WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">"
				+ "<name>" + st_name + "</name><SSIDConfig><SSID><name>" + st_name + "</name></SSID></SSIDConfig>"
				+ "<connectionType>ESS</connectionType><connectionMode>manual</connectionMode><MSM><security><authEncryption><authentication>"
				+ st_auth + "</encryption><useOneX>false</useOneX></authEncryption>" + st_key + "</security></MSM></WLANProfile>";
			string st_file = Path.Combine(Path.GetTempPath(), "FATaskWebDAVprog.xml");
			File.WriteAllText(st_file, st_xml);
			netsh("wlan add profile filename=\"" + st_file + "\"" + iface());
			File.Delete(st_file);
			// Only output containing completed successfully counts, so the empty result after a
			// timeout gives false.
			return netsh("wlan connect name=\"" + ssid + "\"" + iface()).Contains("completed successfully");
		}

		//------------
		// カードにファームウェアのバージョン取得コマンドを送り、応答のステータスを返す
		//------------
		public HttpStatusCode checkConnectFA()
		{
			try
			{
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Properties.Settings.Default.FlashAirURL + "command.cgi?op=108");
				req.Timeout = 5000;
				using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
				{
					return res.StatusCode;
				}
			}
			catch (WebException ex)
			{
				// 応答が無い時は 503
				HttpWebResponse res = ex.Response as HttpWebResponse;
				// An HTTP error reply such as 404 keeps its own status, while a refused or
				// timed-out request has no response and gives 503.
				return (res != null) ? res.StatusCode : HttpStatusCode.ServiceUnavailable;
			}
		}

		//------------
		// 切断。ssid が null で無ければ direct_connect が追加したプロファイルも削除
		//------------
		public void disconnect(string ssid)
		{
			netsh("wlan disconnect" + iface());
			if (ssid != null)
			{
				netsh("wlan delete profile name=\"" + ssid + "\"" + iface());
			}
		}
	}
}
