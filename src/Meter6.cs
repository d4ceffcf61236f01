/*
 * Shows a measured and a set value and lets the user type an output number, capped at 100, into a
 * text box. Each of its two picture buttons raises an event. SetPvSv refreshes the labels on every
 * call but rewrites the text box only once per cycle of the spantime counter. A key press pushes
 * that counter far back, so a value being typed is not overwritten.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelmeZo
{
	public class Meter6 : UserControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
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
		private Label labelPv;
		private Label labelSv;
		private PicButton button1;
		private Label Lmatername;
		private Label luname;
		private PicButton picButton1;
		/// <summary>
		/// Call counter shared by SetPvSv and textBox1_KeyPress; it steps through 0, 1, 2, 3 and
		/// back to 0.
		/// </summary>
		private int spantime = 0;

		/// <summary>
		/// SV
		/// </summary>
		/// <param name="pv"></param>
		/// <param name="sv"></param>
		public void SetPvSv(string pv, string sv)
		{
			// Starting from 0, the text box is refreshed on calls 1, 5, 9 and so on. After a key
			// press sets -100, it takes 101 calls to climb back to 1, about 50 seconds with the
			// example's 500 ms timer.
			spantime = spantime > 2 ? 0 : spantime + 1;

			try
			{
				Action action = () =>
				{
					labelPv.Text = pv;
					labelSv.Text = sv;
					if (spantime == 1)
					{
						textBox1.Text = sv.ToString();
					}
				};
				this.Invoke(action);
			}
			catch
			{

			}
		}

		private int m_Addr;
		private int m_Channel;
		private string m_Uname;
		private TextBox textBox1;
		private EventHandler<Meter_EventArgs> meter6EditHandler;
		private EventHandler<HDMeter_EventArgs> hdHandHandler;
		public event EventHandler<Meter_EventArgs> Meter6EditEvent
		{
			add { meter6EditHandler += value; }
			remove { meter6EditHandler -= value; }
		}
		public event EventHandler<HDMeter_EventArgs> Hd_HandEvent
		{
			add { hdHandHandler += value; }
			remove { hdHandHandler -= value; }
		}

		public Meter6(int addr, int channel, string uname)
		{
			InitializeComponent();

			this.m_Addr = addr;
			this.m_Channel = channel;
			this.m_Uname = uname;
		}
		private void InitializeComponent()
		{
			this.labelPv = new System.Windows.Forms.Label();
			this.labelSv = new System.Windows.Forms.Label();
			this.Lmatername = new System.Windows.Forms.Label();
			this.luname = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.picButton1 = new VelmeZo.PicButton();
			this.button1 = new VelmeZo.PicButton();
			this.SuspendLayout();
			// 
			// labelPv
			// 
			this.labelPv.BackColor = System.Drawing.Color.Transparent;
			this.labelPv.Font = new System.Drawing.Font("Times New Roman", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelPv.Location = new System.Drawing.Point(365, 45);
			this.labelPv.Name = "labelPv";
			this.labelPv.Size = new System.Drawing.Size(183, 72);
			this.labelPv.TabIndex = 0;
			this.labelPv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelSv
			// 
			this.labelSv.BackColor = System.Drawing.Color.Transparent;
			this.labelSv.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(236)))), ((int)(((byte)(189)))));
			this.labelSv.Location = new System.Drawing.Point(81, 45);
			this.labelSv.Name = "labelSv";
			this.labelSv.Size = new System.Drawing.Size(187, 72);
			this.labelSv.TabIndex = 0;
			this.labelSv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Lmatername
			// 
			this.Lmatername.AutoSize = true;
			this.Lmatername.BackColor = System.Drawing.Color.Transparent;
			this.Lmatername.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Lmatername.ForeColor = System.Drawing.Color.Black;
			this.Lmatername.Location = new System.Drawing.Point(20, 259);
			this.Lmatername.Name = "Lmatername";
			this.Lmatername.Size = new System.Drawing.Size(109, 20);
			this.Lmatername.TabIndex = 5;
			this.Lmatername.Text = "仪表地址：";
			// 
			// luname
			// 
			this.luname.BackColor = System.Drawing.Color.Transparent;
			this.luname.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.luname.ForeColor = System.Drawing.Color.Black;
			this.luname.Location = new System.Drawing.Point(172, 4);
			this.luname.Name = "luname";
			this.luname.Size = new System.Drawing.Size(387, 19);
			this.luname.TabIndex = 6;
			this.luname.Text = "别名：";
			this.luname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(73)))), ((int)(((byte)(76)))));
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.textBox1.ForeColor = System.Drawing.Color.White;
			this.textBox1.Location = new System.Drawing.Point(77, 172);
			this.textBox1.MaxLength = 3;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(191, 55);
			this.textBox1.TabIndex = 7;
			this.textBox1.Text = "0";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// 
			// picButton1
			// 
			this.picButton1.BackColor = System.Drawing.Color.Black;
			this.picButton1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picButton1.Down_Img = global::VelmeZo.Properties.Resources.hd_app1;
			this.picButton1.Hover_Img = global::VelmeZo.Properties.Resources.hd_app2;
			this.picButton1.Image = global::VelmeZo.Properties.Resources.hd_app1;
			this.picButton1.Location = new System.Drawing.Point(305, 175);
			this.picButton1.Name = "picButton1";
			this.picButton1.Size = new System.Drawing.Size(84, 53);
			this.picButton1.TabIndex = 3;
			this.picButton1.TabStop = false;
			this.picButton1.UseVisualStyleBackColor = false;
			this.picButton1.Click += new System.EventHandler(this.picButton1_Click);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Black;
			this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button1.Down_Img = global::VelmeZo.Properties.Resources.hd_set1;
			this.button1.Hover_Img = global::VelmeZo.Properties.Resources.hd_set2;
			this.button1.Image = global::VelmeZo.Properties.Resources.hd_set1;
			this.button1.Location = new System.Drawing.Point(419, 175);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(84, 53);
			this.button1.TabIndex = 3;
			this.button1.TabStop = false;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Meter6
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = global::VelmeZo.Properties.Resources.KCM_8hd;
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.luname);
			this.Controls.Add(this.Lmatername);
			this.Controls.Add(this.picButton1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.labelSv);
			this.Controls.Add(this.labelPv);
			this.Name = "Meter6";
			this.Size = new System.Drawing.Size(584, 283);
			this.Load += new System.EventHandler(this.Meter6_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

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
			if (meter6EditHandler != null)
				meter6EditHandler(sender, new Meter_EventArgs() { m_Addr = m_Addr, m_Channel = m_Channel });
		}

		private void Meter6_Load(object sender, EventArgs e)
		{
			labelPv.Font = new System.Drawing.Font("SPORTSLCD", 48F, System.Drawing.FontStyle.Regular);
			labelSv.Font = new System.Drawing.Font("SPORTSLCD", 48F, System.Drawing.FontStyle.Regular);
			textBox1.Font = new System.Drawing.Font("SPORTSLCD", 48F, System.Drawing.FontStyle.Regular);
			Lmatername.Text = string.Format("Address:{0}", m_Addr);
			luname.Text = string.Format("Name:[{0}]", m_Uname);
		}

		private void picButton1_Click(object sender, EventArgs e)
		{
			int outputvalue;
			// If the box text does not parse, or nobody has subscribed, the click raises nothing.
			if (hdHandHandler != null && int.TryParse(textBox1.Text, out outputvalue))
				hdHandHandler(sender, new HDMeter_EventArgs() { m_Addr = m_Addr, m_Channel = m_Channel, outputvalue = outputvalue });
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			string pattern = "^+?[1-9][0-9]*$";//定义正则表达式
			string str = textBox1.Text;//被检测的字符串
			Regex regex = new Regex(pattern);
			// A rejected edit is replaced by the set value shown in labelSv, and that assignment
			// raises TextChanged again.
			if (!regex.IsMatch(str))
			{
				textBox1.Text = labelSv.Text;
				return;
			}
			// Typing 150 passes the pattern but fails this test, so the box becomes 100, and the
			// re-raised TextChanged then accepts it.
			if (Int32.Parse(textBox1.Text) > 100)
			{
				textBox1.Text = "100";
			}
			
		}
		#endregion
	

		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			spantime = -100;
			
		}
	}
}
