/*
 * Instrument panel showing a measured value and a set value, two alarm lamps and a small output
 * bar, plus the instrument's address and name. Readings arrive through SetPvSv, which moves onto
 * the UI thread and caps the output at a caller-given maximum before moving the bar. Address,
 * channel and name come from the constructor and are shown only when the control loads. SET raises
 * MeterEditEvent with the address and channel.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace VelmeZo
{
    public class Meter : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// false selects led0 and true selects led01, because Convert.ToInt32 turns the alarm flag
        /// into 0 or 1.
        /// </summary>
        Bitmap[] leftLed = { Properties.Resources.led0, Properties.Resources.led01 };
        private System.Windows.Forms.Label labelPv;
        private System.Windows.Forms.Label labelSv;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lalm1;
        private System.Windows.Forms.Label lalm2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label Lmatername;
        private System.Windows.Forms.Label luname;



        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPv = new System.Windows.Forms.Label();
            this.labelSv = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lalm1 = new System.Windows.Forms.Label();
            this.lalm2 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Lmatername = new System.Windows.Forms.Label();
            this.luname = new System.Windows.Forms.Label();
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
            // labelSv
            // 
            this.labelSv.BackColor = System.Drawing.Color.Transparent;
            this.labelSv.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSv.ForeColor = System.Drawing.Color.GreenYellow;
            this.labelSv.Location = new System.Drawing.Point(104, 82);
            this.labelSv.Name = "labelSv";
            this.labelSv.Size = new System.Drawing.Size(97, 25);
            this.labelSv.TabIndex = 0;
            this.labelSv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.lalm1.Location = new System.Drawing.Point(126, 130);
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
            this.lalm2.Location = new System.Drawing.Point(163, 130);
            this.lalm2.Name = "lalm2";
            this.lalm2.Size = new System.Drawing.Size(42, 30);
            this.lalm2.TabIndex = 3;
            this.lalm2.Text = "ALM2";
            this.lalm2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.progressBar1.ForeColor = System.Drawing.Color.LimeGreen;
            this.progressBar1.Location = new System.Drawing.Point(36, 138);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(87, 12);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 4;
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
            // Meter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::VelmeZo.Properties.Resources.AIBUS;
            this.Controls.Add(this.luname);
            this.Controls.Add(this.Lmatername);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lalm2);
            this.Controls.Add(this.lalm1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelSv);
            this.Controls.Add(this.labelPv);
            this.Name = "Meter";
            this.Size = new System.Drawing.Size(220, 220);
            this.Load += new System.EventHandler(this.Meter_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Set once by the constructor; read by Meter_Load for the labels and by button1_Click for
        /// the event arguments.
        /// </summary>
        private int m_Addr;
        private int m_Channel;
        private string m_Uname;
        public event EventHandler<Meter_EventArgs> MeterEditEvent;
        /// <summary>
        /// 设置测量值及报警输出
        /// </summary>
        /// <param name="pv"></param>
        /// <param name="sv"></param>
        /// <param name="alm1"></param>
        /// <param name="alm2"></param>
        public void SetPvSv(string pv, string sv, bool alm1, bool alm2,int pout,int maxnum)
        {

            try
            {
                // Runs on the control's UI thread, so callers may be on another thread; every
                // exception is swallowed and the display keeps its previous values.
                this.Invoke(new Action(() =>
                {
                    labelPv.Text = pv;
                    labelSv.Text = sv;
                    lalm1.Image = leftLed[Convert.ToInt32(alm1)];
                    lalm2.Image = leftLed[Convert.ToInt32(alm2)];
                    // Caps only from above, e.g. pout 150 with maxnum 100 shows 100; the bar still
                    // rejects a value below its minimum or above a Maximum (gropMax) smaller than
                    // maxnum.
                    pout = pout > maxnum ? maxnum : pout;
                    progressBar1.Value = pout;
                }));

            }
            catch { }
        }

        public Meter(int addr, int channel,int gropMax,string uname)
        {
            InitializeComponent();
            m_Addr = addr;
            m_Channel = channel;
            //设置进度条的最大值
            progressBar1.Maximum = gropMax;
            m_Uname = uname;
        }

        /// <summary>
        /// 启动设置参数的界面。
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (MeterEditEvent != null)
            {
                // The arguments name the instrument; sender is the SET button.
                MeterEditEvent(sender, new Meter_EventArgs(){m_Addr=m_Addr,m_Channel=m_Channel});
            }
        }

        private void Meter_Load(object sender, EventArgs e)
        {

            labelPv.Font = new System.Drawing.Font("SPORTSLCD",21.0f, System.Drawing.FontStyle.Regular);
            labelSv.Font = new System.Drawing.Font("SPORTSLCD", 18.0f, System.Drawing.FontStyle.Regular);
            Lmatername.Text = string.Format("Address:{0}@{1}",m_Addr,m_Channel);
            luname.Text = string.Format("Name:[{0}]",m_Uname);
        }


    }
}
