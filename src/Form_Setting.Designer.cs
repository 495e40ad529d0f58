namespace FATaskWebDAVprog
{
	partial class Form_Setting
	{
		/// <summary>
		/// 必要なデザイナー変数です。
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

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lb_Msg = new System.Windows.Forms.Label();
			this.lb_ssid = new System.Windows.Forms.Label();
			this.tb_ssid = new System.Windows.Forms.TextBox();
			this.tb_pass = new System.Windows.Forms.TextBox();
			this.lb_pass = new System.Windows.Forms.Label();
			this.bt_OK = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lb_Msg
			// 
			this.lb_Msg.Location = new System.Drawing.Point(12, 9);
			this.lb_Msg.Name = "lb_Msg";
			this.lb_Msg.Size = new System.Drawing.Size(374, 48);
			this.lb_Msg.TabIndex = 0;
			this.lb_Msg.Text = "label1";
			// 
			// lb_ssid
			// 
			this.lb_ssid.AutoSize = true;
			this.lb_ssid.Location = new System.Drawing.Point(41, 63);
			this.lb_ssid.Name = "lb_ssid";
			this.lb_ssid.Size = new System.Drawing.Size(35, 12);
			this.lb_ssid.TabIndex = 1;
			this.lb_ssid.Text = "label1";
			// 
			// tb_ssid
			// 
			this.tb_ssid.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_ssid.Location = new System.Drawing.Point(172, 60);
			this.tb_ssid.MaxLength = 32;
			this.tb_ssid.Name = "tb_ssid";
			this.tb_ssid.Size = new System.Drawing.Size(214, 19);
			this.tb_ssid.TabIndex = 2;
			// 
			// tb_pass
			// 
			this.tb_pass.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_pass.Location = new System.Drawing.Point(172, 85);
			this.tb_pass.MaxLength = 64;
			this.tb_pass.Name = "tb_pass";
			this.tb_pass.Size = new System.Drawing.Size(214, 19);
			this.tb_pass.TabIndex = 4;
			// 
			// lb_pass
			// 
			this.lb_pass.AutoSize = true;
			this.lb_pass.Location = new System.Drawing.Point(41, 88);
			this.lb_pass.Name = "lb_pass";
			this.lb_pass.Size = new System.Drawing.Size(35, 12);
			this.lb_pass.TabIndex = 3;
			this.lb_pass.Text = "label2";
			// 
			// bt_OK
			// 
			this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bt_OK.Location = new System.Drawing.Point(311, 121);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(75, 23);
			this.bt_OK.TabIndex = 5;
			this.bt_OK.Text = "button1";
			this.bt_OK.UseVisualStyleBackColor = true;
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Cancel.Location = new System.Drawing.Point(12, 121);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
			this.bt_Cancel.TabIndex = 6;
			this.bt_Cancel.Text = "button2";
			this.bt_Cancel.UseVisualStyleBackColor = true;
			// 
			// Form_Setting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(398, 156);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.bt_OK);
			this.Controls.Add(this.tb_pass);
			this.Controls.Add(this.lb_pass);
			this.Controls.Add(this.tb_ssid);
			this.Controls.Add(this.lb_ssid);
			this.Controls.Add(this.lb_Msg);
			this.Name = "Form_Setting";
			this.Text = "Form_Setting";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lb_Msg;
		private System.Windows.Forms.Label lb_ssid;
		private System.Windows.Forms.TextBox tb_ssid;
		private System.Windows.Forms.TextBox tb_pass;
		private System.Windows.Forms.Label lb_pass;
		private System.Windows.Forms.Button bt_OK;
		private System.Windows.Forms.Button bt_Cancel;
	}
}
