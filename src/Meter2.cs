using System;
using System.Drawing;
using System.Windows.Forms;
namespace VelmeZo
{
    public partial class Meter2 : UserControl
    {
        public event EventHandler<Meter_EventArgs> Meter2EditEvent;
        /// <summary>
        /// Convert.ToInt32 of an alarm flag indexes this array: false shows led0, true shows led1.
        /// </summary>
        Bitmap[] leftLed = { VelmeZo.Properties.Resources.led0, 
                               VelmeZo.Properties.Resources.led1 };
        /// <summary>
        /// May be called off the UI thread; Invoke applies the updates on the UI thread and any
        /// exception is ignored.
        /// </summary>
        public void SetPvSv(string pv, bool alm1, bool alm2,
                           bool alm3, bool alm4, int pout)
        {
            Action MyActions = () =>
            {
                labelPv.Text = pv;
                this.lalm1.Image = leftLed[Convert.ToInt32(alm1)];
                this.lalm2.Image = leftLed[Convert.ToInt32(alm2)];
                this.lalm3.Image = leftLed[Convert.ToInt32(alm3)];
                this.lalm4.Image = leftLed[Convert.ToInt32(alm4)];
                this.label1.Text=string.Format("{0}%", pout);
                // pout must stay between 0 and the Maximum taken from gropMax.
                this.progressBar1.Value = pout;
            };
            try
            {
                Invoke(MyActions);
            }
            catch
            {
            }
        }

        int m_Addr;
        int m_Channel;
        string m_Uname;
        public Meter2(int addr, int channel, int gropMax,string uname)
        {
            InitializeComponent();
            m_Addr = addr;
            m_Channel = channel;
            this.progressBar1.Maximum = gropMax;
            m_Uname = uname;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (Meter2EditEvent != null)
            {
                // Sender is the SET button, not the tile; the address and channel tell the host
                // which device to edit.
                Meter2EditEvent(sender, new Meter_EventArgs()
                { m_Addr = m_Addr, m_Channel = m_Channel });
            }
        }

        private void Meter2_Load(object sender, EventArgs e)
        {
            labelPv.Font = new Font("SPORTSLCD", 21f, FontStyle.Regular);
            this.Lmatername.Text = string.Format("Addr:{0}channel:{1}", m_Addr, m_Channel);
            this.luname.Text =string.Format("Name:[{0}]",m_Uname);
        }
    }
}
