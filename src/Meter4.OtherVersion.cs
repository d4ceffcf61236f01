/*
 * Shows four text values, two alarm lamps and an output bar, and raises an edit event with its
 * address and channel when SET is pressed. SetPvSv routes every update through a synchronous
 * Invoke and swallows any exception, so a call made before the control has a handle changes
 * nothing. The constructor stores address, channel and name and sets the bar's maximum. The
 * address and name labels are filled only when Load fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelmeZo
{
    /// <summary>
    /// Panel with three measured values, a set value, two alarm lamps and an output bar scaled to
    /// gropMax.
    /// </summary>
    public class Meter4 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised by button1_Click with this panel's address and channel; hosts subscribe to this
        /// panel under the name Meter3EditEvent.
        /// </summary>
        public event System.EventHandler<Meter_EventArgs> Meter3EditEvent;

        /// <summary>
        /// Index 0 is the off lamp and index 1 the on lamp, selected by Convert.ToInt32 of the
        /// alarm flag.
        /// </summary>
        private Bitmap[] leftLed = new Bitmap[] { Properties.Resources.led0, Properties.Resources.led11 };
      
        /// <summary>
        /// pv, pv1, pv2 and sv go into their labels as given, with no parsing; pout is the bar
        /// position and maxnum the cap applied to it.
        /// </summary>
        public void SetPvSv(string pv, string pv1,string pv2,string sv, bool alm1, bool alm2, int pout, int maxnum)
        {
            try
            {
                this.Invoke((Action)(() =>
                {
                    labelPv1.Text = pv1;
                    labelPv2.Text = pv2;
                    labelPv.Text = pv;
                    labelsv.Text = sv;
                    lalm1.Image = leftLed[Convert.ToInt32(alm1)];
                    lalm2.Image = leftLed[Convert.ToInt32(alm2)];
                    // Only the upper end is clamped, so pout 120 with maxnum 100 shows 100.
                    // ProgressBar.Value throws outside Minimum..Maximum, and the catch then drops
                    // only the bar, because the labels and lamps are already set.
                    pout = pout > maxnum ? maxnum : pout;
                    // The clamp uses maxnum, not progressBar1.Maximum, so maxnum must not exceed
                    // the gropMax passed to the constructor. A negative pout also falls below the
                    // default Minimum of 0.
                    progressBar1.Value = pout;
                }));
            }
            catch
            {
 
            }
           
        }
        private int m_Addr;
        private int m_Channel;
        private string m_Uname;
        public Meter4(int addr, int channel, int gropMax, string uname)
        {
            InitializeComponent();
            m_Addr = addr;
            m_Channel = channel;
            // Upper bound for the progress bar, which SetPvSv clamps against.
            progressBar1.Maximum = gropMax;
            m_Uname = uname;
         
        }
        
        private void button1_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is ignored; the sender passed on is the button.
            if (Meter3EditEvent != null)
            {
                Meter3EditEvent(sender, new Meter_EventArgs() { m_Addr = this.m_Addr, m_Channel = this.m_Channel });
            }
        }

        private void Meter4_Load(object sender, EventArgs e)
        {
            // One Font instance is shared by all four value labels.
            labelPv1.Font = labelPv2.Font = labelPv.Font = labelsv.Font = new Font("SPORTSLCD", 21);
            Lmatername.Text = string.Format("Address:{0}@{1}", this.m_Addr, this.m_Channel);
            luname.Text = string.Format("Name[{0}]", this.m_Uname);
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

        private void InitializeComponent()
        {
            this.labelPv1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lalm1 = new System.Windows.Forms.Label();
            this.lalm2 = new System.Windows.Forms.Label();
            this.Lmatername = new System.Windows.Forms.Label();
            this.luname = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelPv2 = new System.Windows.Forms.Label();
            this.labelPv = new System.Windows.Forms.Label();
            this.labelsv = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelPv1
            // 
            this.labelPv1.BackColor = System.Drawing.Color.Transparent;
            this.labelPv1.Font = new System.Drawing.Font("Times New Roman", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPv1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(50)))), ((int)(((byte)(7)))));
            this.labelPv1.Location = new System.Drawing.Point(27, 37);
            this.labelPv1.Name = "labelPv1";
            this.labelPv1.Size = new System.Drawing.Size(145, 40);
            this.labelPv1.TabIndex = 0;
            this.labelPv1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Font = new System.Drawing.Font("Arial Black", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(175, 200);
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
            this.lalm1.Image = Properties.Resources.led0;
            this.lalm1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lalm1.Location = new System.Drawing.Point(250, 163);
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
            this.lalm2.Image = Properties.Resources.led0;
            this.lalm2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lalm2.Location = new System.Drawing.Point(295, 163);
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
            this.Lmatername.Location = new System.Drawing.Point(235, 207);
            this.Lmatername.Name = "Lmatername";
            this.Lmatername.Size = new System.Drawing.Size(116, 14);
            this.Lmatername.TabIndex = 5;
            this.Lmatername.Text = "仪表地址：";
            // 
            // luname
            // 
            this.luname.BackColor = System.Drawing.Color.Transparent;
            this.luname.ForeColor = System.Drawing.Color.White;
            this.luname.Location = new System.Drawing.Point(11, 205);
            this.luname.Name = "luname";
            this.luname.Size = new System.Drawing.Size(158, 14);
            this.luname.TabIndex = 6;
            this.luname.Text = "别名：";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.progressBar1.ForeColor = System.Drawing.Color.LimeGreen;
            this.progressBar1.Location = new System.Drawing.Point(39, 172);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(130, 12);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 7;
            // 
            // labelPv2
            // 
            this.labelPv2.BackColor = System.Drawing.Color.Transparent;
            this.labelPv2.Font = new System.Drawing.Font("Times New Roman", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPv2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(50)))), ((int)(((byte)(7)))));
            this.labelPv2.Location = new System.Drawing.Point(199, 37);
            this.labelPv2.Name = "labelPv2";
            this.labelPv2.Size = new System.Drawing.Size(145, 40);
            this.labelPv2.TabIndex = 0;
            this.labelPv2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPv
            // 
            this.labelPv.BackColor = System.Drawing.Color.Transparent;
            this.labelPv.Font = new System.Drawing.Font("Times New Roman", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(50)))), ((int)(((byte)(7)))));
            this.labelPv.Location = new System.Drawing.Point(29, 108);
            this.labelPv.Name = "labelPv";
            this.labelPv.Size = new System.Drawing.Size(145, 40);
            this.labelPv.TabIndex = 0;
            this.labelPv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelsv
            // 
            this.labelsv.BackColor = System.Drawing.Color.Transparent;
            this.labelsv.Font = new System.Drawing.Font("Times New Roman", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelsv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.labelsv.Location = new System.Drawing.Point(199, 110);
            this.labelsv.Name = "labelsv";
            this.labelsv.Size = new System.Drawing.Size(145, 40);
            this.labelsv.TabIndex = 0;
            this.labelsv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Meter4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.xj2m;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.luname);
            this.Controls.Add(this.Lmatername);
            this.Controls.Add(this.lalm2);
            this.Controls.Add(this.lalm1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelPv2);
            this.Controls.Add(this.labelsv);
            this.Controls.Add(this.labelPv);
            this.Controls.Add(this.labelPv1);
            this.Name = "Meter4";
            this.Size = new System.Drawing.Size(369, 255);
            this.Load += new System.EventHandler(this.Meter4_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelPv1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lalm1;
        private System.Windows.Forms.Label lalm2;
        private System.Windows.Forms.Label Lmatername;
        private System.Windows.Forms.Label luname;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelPv2;
        private System.Windows.Forms.Label labelPv;
        private System.Windows.Forms.Label labelsv;
    }
}
