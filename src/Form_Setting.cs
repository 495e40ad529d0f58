/*
 * Dialog that collects one SSID and password; its constructor localizes every caption, and after
 * OK the caller reads both boxes.
 */
using System.Windows.Forms;

namespace FATaskWebDAVprog
{
	public partial class Form_Setting : Form
	{
		/// <summary>
		/// Copies the box texts unchanged and always returns 0.
		/// </summary>
		public int GetSSIDPASS(ref string st_ssid, ref string st_pass)
		{
			st_ssid = this.tb_ssid.Text ;
			st_pass = this.tb_pass.Text ;
			return (0);
		}

		public Form_Setting()
		{
			InitializeComponent();
			this.Text = StringManager.GetMessage("ID_WDSOFT_SETTITLE");
			this.lb_Msg.Text = StringManager.GetMessage("ID_WDSOFT_SETMSG");
			this.lb_ssid.Text = StringManager.GetMessage("ID_WDSOFT_SSID");
			this.lb_pass.Text = StringManager.GetMessage("ID_WDSOFT_PASS");
			this.bt_OK.Text = StringManager.GetMessage("ID_WDSOFT_OK");
			this.bt_Cancel.Text = StringManager.GetMessage("ID_WDSOFT_CANCEL");
		}
	}
}
