/*
 * Shows one instrument's PV and SV, two alarm LEDs and a manual-output indicator over a fixed
 * background, all laid out by InitializeComponent. SetPvSv refreshes these from any thread. Four
 * image buttons each raise their own event carrying the address and channel fixed in the
 * constructor, and Meter5_Load shows the address and name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelmeZo
{
    public class Meter5 : System.Windows.Forms.UserControl
    {
        public event System.EventHandler<Meter_EventArgs> Meter5EditEvent;
        /// <summary>
        /// Th_HandEvent, Th_TempHandEvent and Th_RhHandEvent are raised by picButton1, picButton2
        /// and picButton3. They carry identical arguments, so subscribers tell meters apart by
        /// address and channel.
        /// </summary>
        public event System.EventHandler<Meter_EventArgs> Th_HandEvent;
        public event System.EventHandler<Meter_EventArgs> Th_TempHandEvent;
        public event System.EventHandler<Meter_EventArgs> Th_RhHandEvent;

        //手动状态
        private Bitmap[] leftLed = new Bitmap[] { Properties.Resources.led11, Properties.Resources.led12 };
        /// <summary>
        /// hout starts on hout1, which InitializeComponent sets.
        /// </summary>
        private Bitmap[] OUTLed = new Bitmap[] { Properties.Resources.hout1, Properties.Resources.hout2 };

        /// <summary>
        /// Only pout's sign picks the output image: pout 0 or -5 shows hout1, and pout 1 shows
        /// hout2.
        /// </summary>
        public void SetPvSv(string pv, string sv, bool alm1, bool alm2, int pout, int maxnum)
        {
            try
            {
                // Invoke blocks the caller until the UI thread applies the updates. If it throws
                // because there is no handle yet or the control is disposed, the update is lost.
                this.Invoke((Action)(() =>
                {
                    labelPv.Text = pv;
                    labelSv.Text = sv;
                    lalm1.Image = leftLed[Convert.ToInt32(alm1)];
                    lalm2.Image = leftLed[Convert.ToInt32(alm2)];
                    hout.Image = OUTLed[Convert.ToInt32(pout > 0)];
                }));
            }
            catch
            {
 
            }
           
        }
        private int m_Addr;
        private int m_Channel;
        private string m_Uname;
        /// <summary>
        /// Fields are set after InitializeComponent and before Load, which formats them into the
        /// labels.
        /// </summary>
        public Meter5(int addr, int channel, int gropMax, string uname)
        {
            InitializeComponent();
            m_Addr = addr;
            m_Channel = channel;
            m_Uname = uname;
        }
        
        private void button1_Click(object sender, EventArgs e)
        {
            if (Meter5EditEvent != null)
            {
                Meter5EditEvent(sender, new Meter_EventArgs() { m_Addr = this.m_Addr, m_Channel = this.m_Channel });
            }
        }

        private void Meter5_Load(object sender, EventArgs e)
        {
            // These fonts replace the designer fonts set earlier in InitializeComponent.
            labelPv.Font = new Font("SPORTSLCD", 72);
            labelSv.Font = new Font("SPORTSLCD", 48);
            Lmatername.Text = string.Format("Address:{0}", this.m_Addr);
            luname.Text = string.Format("Name:[{0}]", this.m_Uname);
        }

        private void picButton1_Click(object sender, EventArgs e)
        {
            if (Th_HandEvent != null)
            {
                Th_HandEvent(sender, new Meter_EventArgs() { m_Addr = this.m_Addr, m_Channel = this.m_Channel });
            }
        }

        private void picButton2_Click(object sender, EventArgs e)
        {
            if (Th_TempHandEvent != null)
            {
                Th_TempHandEvent(sender, new Meter_EventArgs() { m_Addr = this.m_Addr, m_Channel = this.m_Channel });
            }
        }

        private void picButton3_Click(object sender, EventArgs e)
        {
            if (Th_RhHandEvent != null)
            {
                Th_RhHandEvent(sender, new Meter_EventArgs() { m_Addr = this.m_Addr, m_Channel = this.m_Channel });
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Images load from this control's resource file. Controls added earlier sit higher in the
        /// z-order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Meter5));
            this.labelPv = new System.Windows.Forms.Label();
            this.labelSv = new System.Windows.Forms.Label();
            this.lalm1 = new System.Windows.Forms.Label();
            this.lalm2 = new System.Windows.Forms.Label();
            this.Lmatername = new System.Windows.Forms.Label();
            this.luname = new System.Windows.Forms.Label();
            this.hout = new System.Windows.Forms.Label();
            this.picButton3 = new PicButton();
            this.picButton2 = new PicButton();
            this.picButton1 = new PicButton();
            this.button1 = new PicButton();
            this.SuspendLayout();
            // 
            // labelPv
            // 
            this.labelPv.BackColor = System.Drawing.Color.Transparent;
            this.labelPv.Font = new System.Drawing.Font("Times New Roman", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPv.ForeColor = System.Drawing.Color.White;
            this.labelPv.Location = new System.Drawing.Point(106, 51);
            this.labelPv.Name = "labelPv";
            this.labelPv.Size = new System.Drawing.Size(310, 100);
            this.labelPv.TabIndex = 0;
            this.labelPv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSv
            // 
            this.labelSv.BackColor = System.Drawing.Color.Transparent;
            this.labelSv.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(236)))), ((int)(((byte)(189)))));
            this.labelSv.Location = new System.Drawing.Point(103, 175);
            this.labelSv.Name = "labelSv";
            this.labelSv.Size = new System.Drawing.Size(180, 72);
            this.labelSv.TabIndex = 0;
            this.labelSv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lalm1
            // 
            this.lalm1.BackColor = System.Drawing.Color.Transparent;
            this.lalm1.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lalm1.ForeColor = System.Drawing.Color.White;
            this.lalm1.Image = ((System.Drawing.Image)(resources.GetObject("lalm1.Image")));
            this.lalm1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lalm1.Location = new System.Drawing.Point(34, 77);
            this.lalm1.Name = "lalm1";
            this.lalm1.Size = new System.Drawing.Size(42, 44);
            this.lalm1.TabIndex = 2;
            this.lalm1.Text = "ALM1";
            this.lalm1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lalm2
            // 
            this.lalm2.BackColor = System.Drawing.Color.Transparent;
            this.lalm2.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lalm2.ForeColor = System.Drawing.Color.White;
            this.lalm2.Image = ((System.Drawing.Image)(resources.GetObject("lalm2.Image")));
            this.lalm2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lalm2.Location = new System.Drawing.Point(34, 202);
            this.lalm2.Name = "lalm2";
            this.lalm2.Size = new System.Drawing.Size(42, 44);
            this.lalm2.TabIndex = 3;
            this.lalm2.Text = "ALM2";
            this.lalm2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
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
            // hout
            // 
            this.hout.BackColor = System.Drawing.Color.Transparent;
            this.hout.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hout.ForeColor = System.Drawing.Color.White;
            this.hout.Image = Properties.Resources.hout1;
            this.hout.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.hout.Location = new System.Drawing.Point(526, 33);
            this.hout.Name = "hout";
            this.hout.Size = new System.Drawing.Size(33, 39);
            this.hout.TabIndex = 2;
            this.hout.Text = "MAN";
            this.hout.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // picButton3
            // 
            this.picButton3.BackColor = System.Drawing.Color.Black;
            this.picButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picButton3.Down_Img = ((System.Drawing.Image)(resources.GetObject("picButton3.Down_Img")));
            this.picButton3.Hover_Img = ((System.Drawing.Image)(resources.GetObject("picButton3.Hover_Img")));
            this.picButton3.Image = ((System.Drawing.Image)(resources.GetObject("picButton3.Image")));
            this.picButton3.Location = new System.Drawing.Point(488, 158);
            this.picButton3.Name = "picButton3";
            this.picButton3.Size = new System.Drawing.Size(58, 38);
            this.picButton3.TabIndex = 3;
            this.picButton3.TabStop = false;
            this.picButton3.UseVisualStyleBackColor = false;
            this.picButton3.Click += new System.EventHandler(this.picButton3_Click);
            // 
            // picButton2
            // 
            this.picButton2.BackColor = System.Drawing.Color.Black;
            this.picButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picButton2.Down_Img = ((System.Drawing.Image)(resources.GetObject("picButton2.Down_Img")));
            this.picButton2.Hover_Img = ((System.Drawing.Image)(resources.GetObject("picButton2.Hover_Img")));
            this.picButton2.Image = ((System.Drawing.Image)(resources.GetObject("picButton2.Image")));
            this.picButton2.Location = new System.Drawing.Point(488, 208);
            this.picButton2.Name = "picButton2";
            this.picButton2.Size = new System.Drawing.Size(58, 38);
            this.picButton2.TabIndex = 3;
            this.picButton2.TabStop = false;
            this.picButton2.UseVisualStyleBackColor = false;
            this.picButton2.Click += new System.EventHandler(this.picButton2_Click);
            // 
            // picButton1
            // 
            this.picButton1.BackColor = System.Drawing.Color.Black;
            this.picButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picButton1.Down_Img = ((System.Drawing.Image)(resources.GetObject("picButton1.Down_Img")));
            this.picButton1.Hover_Img = ((System.Drawing.Image)(resources.GetObject("picButton1.Hover_Img")));
            this.picButton1.Image = ((System.Drawing.Image)(resources.GetObject("picButton1.Image")));
            this.picButton1.Location = new System.Drawing.Point(413, 209);
            this.picButton1.Name = "picButton1";
            this.picButton1.Size = new System.Drawing.Size(58, 38);
            this.picButton1.TabIndex = 3;
            this.picButton1.TabStop = false;
            this.picButton1.UseVisualStyleBackColor = false;
            this.picButton1.Click += new System.EventHandler(this.picButton1_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Black;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Down_Img = ((System.Drawing.Image)(resources.GetObject("button1.Down_Img")));
            this.button1.Hover_Img = ((System.Drawing.Image)(resources.GetObject("button1.Hover_Img")));
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(347, 209);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(58, 38);
            this.button1.TabIndex = 3;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Meter5
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = Properties.Resources.kcmth;
            this.Controls.Add(this.luname);
            this.Controls.Add(this.Lmatername);
            this.Controls.Add(this.lalm2);
            this.Controls.Add(this.hout);
            this.Controls.Add(this.lalm1);
            this.Controls.Add(this.picButton3);
            this.Controls.Add(this.picButton2);
            this.Controls.Add(this.picButton1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelSv);
            this.Controls.Add(this.labelPv);
            this.Name = "Meter5";
            this.Size = new System.Drawing.Size(588, 284);
            this.Load += new System.EventHandler(this.Meter5_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelPv;
        private System.Windows.Forms.Label labelSv;
        private PicButton button1;
        private System.Windows.Forms.Label lalm1;
        private System.Windows.Forms.Label lalm2;
        private System.Windows.Forms.Label Lmatername;
        private System.Windows.Forms.Label luname;
        private PicButton picButton1;
        private PicButton picButton2;
        private PicButton picButton3;
        private System.Windows.Forms.Label hout;
    }
}
