/*
 * Shows one instrument channel's PV, SV and two extra readings, two alarm LEDs and an output bar,
 * and raises Meter3EditEvent with its address and channel when button1 is clicked. SetPvSv
 * refreshes the display, and Meter4_Load shows the identity fixed by the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace VelmeZo
{
    public partial class Meter4 : UserControl
    {
        /// <summary>
        /// Index 0 is shown for a false alarm flag and index 1 for true, matching Convert.ToInt32
        /// of a bool.
        /// </summary>
        Bitmap[] leftLed = { VelmeZo.Properties.Resources.led0, 
                               VelmeZo.Properties.Resources.led1 };
        public event EventHandler<Meter_EventArgs> Meter3EditEvent;

        /// <summary>
        /// Can be called from any thread, because the updates run on the UI thread through Invoke,
        /// which blocks until they finish.
        /// </summary>
        public void SetPvSv(string pv,string pv1,string pv2, string sv, bool alm1, bool alm2,int pout,int maxnum)
        {
            Action MyActions = () =>
            {
                //显示PV SV值
                labelPv1.Text = pv1;
                labelPv2.Text = pv2;
                labelPv.Text = pv;
                labelsv.Text = sv;
                lalm1.Image = leftLed[Convert.ToInt32(alm1)];
                lalm2.Image = leftLed[Convert.ToInt32(alm2)];
                // Caps the bar value at maxnum, so pout 130 with maxnum 100 shows 100.
                pout = pout > maxnum ? maxnum : pout;
                progressBar1.Value = pout;
            };
            try
            {
                // Invoke throws if the control's handle isn't created yet or is disposed, and the
                // empty catch then drops the update.
                Invoke(MyActions);
            }
            catch { }
        
        }

        int m_Addr;
        int m_Channel;
        string m_Uname;
        public Meter4(int addr, int channel, int gropMax, string uname)
        {
            InitializeComponent();
            m_Addr = addr;
            m_Channel = channel;
            this.progressBar1.Maximum =  gropMax;
            m_Uname = uname;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (Meter3EditEvent != null)
            {
                Meter3EditEvent(sender, new Meter_EventArgs() { m_Addr = m_Addr, m_Channel = m_Channel });
            }
        }

        private void Meter4_Load(object sender, EventArgs e)
        {
            labelPv1.Font =labelPv2.Font= labelPv.Font = labelsv.Font = new Font("SPORTSLCD", 21f, FontStyle.Regular);
            Lmatername.Text = string.Format("Addr:{0} Channel:{1}", m_Addr, m_Channel);
            this.luname.Text =string.Format("Name:[{0}]", m_Uname);
        }
    }

}
