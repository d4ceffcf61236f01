/*
 * Instrument panel with a measured value, four alarm lamps, an output bar with a percentage label,
 * and the instrument's address and name. The owner builds it with address, channel, bar maximum
 * and name, then sends readings through SetPvSv from any thread, which moves the update onto the
 * control's UI thread. Address and name reach their labels only when the control loads. Pressing
 * SET raises Meter2EditEvent with the address and channel, so a handler knows which instrument to
 * configure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace VelmeZo
{
    public class Meter2 : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Lamp images indexed by alarm state: false converts to 0 and picks led0, true converts to
        /// 1 and picks led01.
        /// </summary>
        Bitmap[] leftLed = { Properties.Resources.led0, Properties.Resources.led01 };
        private System.Windows.Forms.Label labelPv;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lalm1;
        private System.Windows.Forms.Label lalm2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label Lmatername;
        private System.Windows.Forms.Label luname;

        private Label lalm3;
        private Label lalm4;

        private Label label1;
        public event EventHandler<Meter_EventArgs> Meter2EditEvent;

        private int m_Addr;
        private int m_Channel;
        private string m_Uname;

        /// <summary>
        /// 设置测量值及报警输出
        /// </summary>
        /// <param name="pv"></param>
        /// <param name="alm1"></param>
        /// <param name="alm2"></param>
        public void SetPvSv(string pv, bool alm1, bool alm2, bool alm3, bool alm4, int pout)
        {

            try
            {
                // Invoke runs the updates on the thread that owns the control, so SetPvSv may be
                // called from a polling thread; any exception, whether from Invoke or from the
                // bar, is discarded and the earlier display stays.
                this.Invoke(new Action(() =>
                {
                    labelPv.Text = pv;
                    lalm1.Image = leftLed[Convert.ToInt32(alm1)];
                    lalm2.Image = leftLed[Convert.ToInt32(alm2)];
                    lalm3.Image = leftLed[Convert.ToInt32(alm3)];
                    lalm4.Image = leftLed[Convert.ToInt32(alm4)];
                    // Shows pout as given, e.g. 40 becomes "40%", whatever the bar's maximum.
                    label1.Text = string.Format("{0}%", pout);
                    // ProgressBar rejects values outside Minimum..Maximum and pout is not capped
                    // here, so callers keep it within 0..gropMax.
                    progressBar1.Value = pout;
                }));

            }
            catch { }
        }

        public Meter2(int addr,int channel,int gropMax,string uname)
        {
            // Must run first because it creates progressBar1, whose Maximum is set below.
            InitializeComponent();
            m_Addr = addr;
            m_Channel = channel;
            //设置进度条的最大值
            progressBar1.Maximum = gropMax;
            m_Uname = uname;
        }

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
            this.button1 = new System.Windows.Forms.Button();
            this.lalm1 = new System.Windows.Forms.Label();
            this.lalm2 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Lmatername = new System.Windows.Forms.Label();
            this.luname = new System.Windows.Forms.Label();
            this.lalm3 = new System.Windows.Forms.Label();
            this.lalm4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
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
            this.lalm1.Location = new System.Drawing.Point(21, 130);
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
            this.lalm2.Location = new System.Drawing.Point(66, 130);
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
            this.progressBar1.Location = new System.Drawing.Point(16, 74);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(185, 26);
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
            // lalm3
            // 
            this.lalm3.BackColor = System.Drawing.Color.Transparent;
            this.lalm3.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lalm3.ForeColor = System.Drawing.Color.Gray;
            this.lalm3.Image = global::VelmeZo.Properties.Resources.led0;
            this.lalm3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lalm3.Location = new System.Drawing.Point(111, 130);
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
            this.lalm4.Location = new System.Drawing.Point(156, 130);
            this.lalm4.Name = "lalm4";
            this.lalm4.Size = new System.Drawing.Size(42, 30);
            this.lalm4.TabIndex = 3;
            this.lalm4.Text = "ALM4";
            this.lalm4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(85, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 16);
            this.label1.TabIndex = 7;
            // 
            // Meter2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::VelmeZo.Properties.Resources.guanzhu;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.luname);
            this.Controls.Add(this.Lmatername);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lalm4);
            this.Controls.Add(this.lalm3);
            this.Controls.Add(this.lalm2);
            this.Controls.Add(this.lalm1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelPv);
            this.Name = "Meter2";
            this.Size = new System.Drawing.Size(220, 220);
            this.Load += new System.EventHandler(this.Meter2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



        /// <summary>
        /// 启动设置参数的界面。
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (Meter2EditEvent != null)
            {
                // sender is the SET button, not the meter; the arguments identify the instrument.
                // With no subscribers the click does nothing.
                Meter2EditEvent(sender, new Meter_EventArgs(){m_Addr=m_Addr,m_Channel=m_Channel});
            }
        }

        private void Meter2_Load(object sender, EventArgs e)
        {

            labelPv.Font = new System.Drawing.Font("SPORTSLCD",21.0f, System.Drawing.FontStyle.Regular);
            Lmatername.Text = string.Format("Address:{0}@{1}",m_Addr,m_Channel);
            luname.Text = string.Format("Name:[{0}]",m_Uname);
        }

       

    }
}
