/*
 * Shows one reading and eight alarm lamps on a 220 by 220 panel, and reports presses of its SET
 * button with the panel's address and channel. Hosts call SetPvSv, which routes the update through
 * Invoke onto the UI thread. The constructor only stores address, channel and name; the Load
 * handler writes them into their labels and swaps the reading's font.
 */
using System;

namespace VelmeZo
{
	public class Meter3 : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Backing delegate for Meter3EditEvent; the explicit add and remove accessors combine into
		/// it, and button1_Click reads it to raise the event.
		/// </summary>
		private EventHandler<Meter_EventArgs> meter3EditHandler;
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		private System.Windows.Forms.Label labelPv;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label lalm1;
		private System.Windows.Forms.Label lalm2;
		private System.Windows.Forms.Label Lmatername;
		private System.Windows.Forms.Label luname;

		private System.Windows.Forms.Label lalm3;
		private System.Windows.Forms.Label lalm4;

		private System.Windows.Forms.Label lalm5;
		private System.Windows.Forms.Label lalm6;
		private System.Windows.Forms.Label lalm7;
		private System.Windows.Forms.Label lalm8;
		/// <summary>
		/// SV
		/// </summary>
		/// <param name="pv"></param>
		/// <param name="alm1"></param>
		/// <param name="alm2"></param>
		/// <param name="alm3"></param>
		/// <param name="alm4"></param>
		/// <param name="alm5"></param>
		/// <param name="alm6"></param>
		/// <param name="alm7"></param>
		/// <param name="alm8"></param>
		public void SetPvSv(string pv, bool alm1, bool alm2, bool alm3, bool alm4, bool alm5, bool alm6, bool alm7, bool alm8)
		{
			try
			{
				// Invoke is synchronous, so SetPvSv returns only after all nine controls are
				// updated; when called on the UI thread, the action runs directly.
				Action action = () =>
					{
						labelPv.Text = pv;
						// Convert.ToInt32 maps false to 0 and true to 1, so each flag picks the
						// off or on bitmap from leftLed.
						lalm1.Image = leftLed[Convert.ToInt32(alm1)];
						lalm2.Image = leftLed[Convert.ToInt32(alm2)];
						lalm3.Image = leftLed[Convert.ToInt32(alm3)];
						lalm4.Image = leftLed[Convert.ToInt32(alm4)];
						lalm5.Image = leftLed[Convert.ToInt32(alm5)];
						lalm6.Image = leftLed[Convert.ToInt32(alm6)];
						lalm7.Image = leftLed[Convert.ToInt32(alm7)];
						lalm8.Image = leftLed[Convert.ToInt32(alm8)];
					};
				// Any exception is swallowed and that update is lost, including the one Invoke
				// throws before the control's handle exists.
				this.Invoke(action);
			}
			catch
			{
				
			}
		}

		private System.Drawing.Bitmap[] leftLed = new System.Drawing.Bitmap[] { Properties.Resources.led0, Properties.Resources.led01 };

		private int m_Addr;
		private int m_Channel;
		private string m_Uname;
		public event EventHandler<Meter_EventArgs> Meter3EditEvent
		{
			add { meter3EditHandler += value; }
			remove { meter3EditHandler -= value; }
		}
		public Meter3(int addr, int channel, int gropMax, string uname)
		{
			InitializeComponent();

			m_Addr = addr;
			m_Channel = channel;
			m_Uname = uname;
		}

		private void InitializeComponent()
		{
			this.labelPv = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.lalm1 = new System.Windows.Forms.Label();
			this.lalm2 = new System.Windows.Forms.Label();
			this.Lmatername = new System.Windows.Forms.Label();
			this.luname = new System.Windows.Forms.Label();
			this.lalm3 = new System.Windows.Forms.Label();
			this.lalm4 = new System.Windows.Forms.Label();
			this.lalm5 = new System.Windows.Forms.Label();
			this.lalm6 = new System.Windows.Forms.Label();
			this.lalm7 = new System.Windows.Forms.Label();
			this.lalm8 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelPv
			// 
			this.labelPv.BackColor = System.Drawing.Color.Transparent;
			this.labelPv.Font = new System.Drawing.Font("Times New Roman", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(50)))), ((int)(((byte)(7)))));
			this.labelPv.Location = new System.Drawing.Point(55, 24);
			this.labelPv.Name = "labelPv";
			this.labelPv.Size = new System.Drawing.Size(145, 40);
			this.labelPv.TabIndex = 0;
			this.labelPv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Transparent;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Font = new System.Drawing.Font("Arial Black", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button1.Location = new System.Drawing.Point(16, 166);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(52, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "SET";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// lalm1
			// 
			this.lalm1.BackColor = System.Drawing.Color.Transparent;
			this.lalm1.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lalm1.ForeColor = System.Drawing.Color.Gray;
			this.lalm1.Image = global::VelmeZo.Properties.Resources.led0;
			this.lalm1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lalm1.Location = new System.Drawing.Point(22, 100);
			this.lalm1.Name = "lalm1";
			this.lalm1.Size = new System.Drawing.Size(42, 30);
			this.lalm1.TabIndex = 2;
			this.lalm1.Text = "ALM1";
			this.lalm1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lalm2
			// 
			this.lalm2.BackColor = System.Drawing.Color.Transparent;
			this.lalm2.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lalm2.ForeColor = System.Drawing.Color.Gray;
			this.lalm2.Image = global::VelmeZo.Properties.Resources.led0;
			this.lalm2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lalm2.Location = new System.Drawing.Point(67, 100);
			this.lalm2.Name = "lalm2";
			this.lalm2.Size = new System.Drawing.Size(42, 30);
			this.lalm2.TabIndex = 3;
			this.lalm2.Text = "ALM2";
			this.lalm2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// Lmatername
			// 
			this.Lmatername.BackColor = System.Drawing.Color.Transparent;
			this.Lmatername.ForeColor = System.Drawing.Color.Silver;
			this.Lmatername.Location = new System.Drawing.Point(85, 172);
			this.Lmatername.Name = "Lmatername";
			this.Lmatername.Size = new System.Drawing.Size(116, 14);
			this.Lmatername.TabIndex = 5;
			this.Lmatername.Text = "仪表地址：";
			// 
			// luname
			// 
			this.luname.BackColor = System.Drawing.Color.Transparent;
			this.luname.ForeColor = System.Drawing.Color.White;
			this.luname.Location = new System.Drawing.Point(14, 198);
			this.luname.Name = "luname";
			this.luname.Size = new System.Drawing.Size(191, 14);
			this.luname.TabIndex = 6;
			this.luname.Text = "别名：";
			// 
			// lalm3
			// 
			this.lalm3.BackColor = System.Drawing.Color.Transparent;
			this.lalm3.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lalm3.ForeColor = System.Drawing.Color.Gray;
			this.lalm3.Image = global::VelmeZo.Properties.Resources.led0;
			this.lalm3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lalm3.Location = new System.Drawing.Point(112, 100);
			this.lalm3.Name = "lalm3";
			this.lalm3.Size = new System.Drawing.Size(42, 30);
			this.lalm3.TabIndex = 2;
			this.lalm3.Text = "ALM3";
			this.lalm3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lalm4
			// 
			this.lalm4.BackColor = System.Drawing.Color.Transparent;
			this.lalm4.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lalm4.ForeColor = System.Drawing.Color.Gray;
			this.lalm4.Image = global::VelmeZo.Properties.Resources.led0;
			this.lalm4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lalm4.Location = new System.Drawing.Point(157, 100);
			this.lalm4.Name = "lalm4";
			this.lalm4.Size = new System.Drawing.Size(42, 30);
			this.lalm4.TabIndex = 3;
			this.lalm4.Text = "ALM4";
			this.lalm4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lalm5
			// 
			this.lalm5.BackColor = System.Drawing.Color.Transparent;
			this.lalm5.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.lalm5.ForeColor = System.Drawing.Color.Gray;
			this.lalm5.Image = global::VelmeZo.Properties.Resources.led0;
			this.lalm5.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lalm5.Location = new System.Drawing.Point(21, 130);
			this.lalm5.Name = "lalm5";
			this.lalm5.Size = new System.Drawing.Size(42, 30);
			this.lalm5.TabIndex = 2;
			this.lalm5.Text = "ALM5";
			this.lalm5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lalm6
			// 
			this.lalm6.BackColor = System.Drawing.Color.Transparent;
			this.lalm6.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lalm6.ForeColor = System.Drawing.Color.Gray;
			this.lalm6.Image = global::VelmeZo.Properties.Resources.led0;
			this.lalm6.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lalm6.Location = new System.Drawing.Point(66, 130);
			this.lalm6.Name = "lalm6";
			this.lalm6.Size = new System.Drawing.Size(42, 30);
			this.lalm6.TabIndex = 3;
			this.lalm6.Text = "ALM6";
			this.lalm6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lalm7
			// 
			this.lalm7.BackColor = System.Drawing.Color.Transparent;
			this.lalm7.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lalm7.ForeColor = System.Drawing.Color.Gray;
			this.lalm7.Image = global::VelmeZo.Properties.Resources.led0;
			this.lalm7.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lalm7.Location = new System.Drawing.Point(111, 130);
			this.lalm7.Name = "lalm7";
			this.lalm7.Size = new System.Drawing.Size(42, 30);
			this.lalm7.TabIndex = 2;
			this.lalm7.Text = "ALM7";
			this.lalm7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lalm8
			// 
			this.lalm8.BackColor = System.Drawing.Color.Transparent;
			this.lalm8.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lalm8.ForeColor = System.Drawing.Color.Gray;
			this.lalm8.Image = global::VelmeZo.Properties.Resources.led0;
			this.lalm8.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lalm8.Location = new System.Drawing.Point(156, 130);
			this.lalm8.Name = "lalm8";
			this.lalm8.Size = new System.Drawing.Size(42, 30);
			this.lalm8.TabIndex = 3;
			this.lalm8.Text = "ALM8";
			this.lalm8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// Meter3
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = global::VelmeZo.Properties.Resources.baojing;
			this.Controls.Add(this.luname);
			this.Controls.Add(this.Lmatername);
			this.Controls.Add(this.lalm8);
			this.Controls.Add(this.lalm4);
			this.Controls.Add(this.lalm7);
			this.Controls.Add(this.lalm6);
			this.Controls.Add(this.lalm3);
			this.Controls.Add(this.lalm5);
			this.Controls.Add(this.lalm2);
			this.Controls.Add(this.lalm1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.labelPv);
			this.Name = "Meter3";
			this.Size = new System.Drawing.Size(220, 220);
			this.Load += new System.EventHandler(this.Meter3_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The button1_ click.
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The e.
		/// </param>
		private void button1_Click(object sender, EventArgs e)
		{
			// The null check skips raising the event when nobody has subscribed; the sender passed
			// on is the button, not the panel.
			if (meter3EditHandler != null)
				meter3EditHandler(sender, new Meter_EventArgs() { m_Addr = m_Addr, m_Channel = m_Channel });
		}
		private void Meter3_Load(object sender, EventArgs e)
		{
			labelPv.Font = new System.Drawing.Font("SPORTSLCD", 21F, System.Drawing.FontStyle.Regular);
			Lmatername.Text = string.Format("Address:{0}@{1}", m_Addr, m_Channel);
			luname.Text = string.Format("Name[{0}]", m_Uname);
		}
		#endregion
	}
}
