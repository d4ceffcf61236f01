/*
 * Shows one meter's measured value and eight alarm lamps, and reports which address and channel to
 * edit when its button is pressed. The constructor stores the address, channel and name. The load
 * handler writes them into the labels. SetPvSv pushes new readings onto the control's UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelmeZo
{
    public partial class Meter3 : UserControl
    {

        /// <summary>
        /// Raised from the button click with the stored address and channel, so a listener knows
        /// which meter to edit.
        /// </summary>
        public event EventHandler<Meter_EventArgs> Meter3EditEvent;

        /// <summary>
        /// Index 0 is the off lamp and index 1 the on lamp, matching Convert.ToInt32 of a bool.
        /// </summary>
        System.Drawing.Bitmap[] leftLed = { Properties.Resources.led0,
                                         Properties.Resources.led1};

        /// <summary>
        /// 表盘地址     
        /// </summary>
        private int m_Addr;

        /// <summary>
        /// 表盘通道
        /// </summary>
        private int m_Channel;

        private string m_Uname;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Meter3(int addr, int channel, int gropMax, string uname)
        {
            InitializeComponent();
            m_Addr = addr;
            m_Channel = channel;
            m_Uname = uname;
        }
        /// <summary>
        /// 绑定实测值和报警值
        /// </summary>
        public void SetPvSv(string pv, bool alm1, bool alm2, bool alm3, bool alm4,
            bool alm5, bool alm6, bool alm7, bool alm8)
        {
            // Invoke runs this on the thread that owns the control, where WinForms labels must be
            // changed.
            Action act = () =>
            {
                labelPv.Text = pv;
                // For example, alm1 = true converts to 1 and shows led1.
                lalm1.Image = leftLed[Convert.ToInt32(alm1)];
                lalm2.Image = leftLed[Convert.ToInt32(alm2)];
                lalm3.Image = leftLed[Convert.ToInt32(alm3)];
                lalm4.Image = leftLed[Convert.ToInt32(alm4)];
                lalm5.Image = leftLed[Convert.ToInt32(alm5)];
                lalm6.Image = leftLed[Convert.ToInt32(alm6)];
                lalm7.Image = leftLed[Convert.ToInt32(alm7)];
                lalm8.Image = leftLed[Convert.ToInt32(alm8)];

            };
            try
            {
                this.Invoke(act);
            }
            catch { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Null when no handler is subscribed, so the click then does nothing.
            if (Meter3EditEvent != null)
                Meter3EditEvent(sender, new Meter_EventArgs() { m_Addr = m_Addr, m_Channel = m_Channel });
        }

        private void Meter3_Load(object sender, EventArgs e)
        {
            labelPv.Font = new System.Drawing.Font("SPORTSLCD", 21F, System.Drawing.FontStyle.Regular);
            Lmatername.Text = string.Format("Addr:{0}channel:{1}", m_Addr, m_Channel);
            luname.Text = string.Format("Name:[{0}]", m_Uname);

        }
    }
}
