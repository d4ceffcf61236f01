using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;

namespace VelmeZo
{
    public partial class Meter : UserControl
    {
        System.Drawing.Bitmap[] leftLed = { Properties.Resources.led0,
                                         Properties.Resources.led1};

        public event EventHandler<Meter_EventArgs> MeterEditEvent;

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
        public Meter(int addr, int channel, int gropMax, string uname)
        {
            InitializeComponent();
            m_Addr = addr;
            m_Channel = channel;
           // This sets the upper bound for progressBar1.Value. SetPvSv clamps only to its own
           // maxnum, so maxnum must not exceed gropMax.
           progressBar1.Maximum = gropMax;
            m_Uname = uname;
        }
        /// <summary>
        /// 绑定实测值和报警值
        /// </summary>
        public void SetPvSv(string pv, string sv, bool alm1, bool alm2, int pout,int maxnum)
        {            
            Action act = () =>
            {
                labelPv.Text = pv;
                labelSv.Text = sv;
                lalm1.Image = leftLed[Convert.ToInt32(alm1)];
                lalm2.Image = leftLed[Convert.ToInt32(alm2)];
                // Only the upper end is clamped: pout 120 with maxnum 100 gives 100. A value
                // outside the bar's Minimum..Maximum throws and the catch swallows it. The labels
                // and lamps set above keep their new values.
                pout = pout > maxnum ? maxnum: pout;
                progressBar1.Value = pout;
       
            };
            try
            {
                // This marshals the update onto the UI thread, so SetPvSv may be called from any
                // thread.
                this.Invoke(act);
            }
            catch { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (MeterEditEvent != null)
                MeterEditEvent(sender, new Meter_EventArgs() { m_Addr = m_Addr ,m_Channel=m_Channel});
        }

        private void Meter_Load(object sender, EventArgs e)
        {
            labelPv.Font = new System.Drawing.Font("SPORTSLCD", 21F, System.Drawing.FontStyle.Regular);
            labelSv.Font = new System.Drawing.Font("SPORTSLCD", 18F, System.Drawing.FontStyle.Regular);
            Lmatername.Text = string.Format("Addr:{0}channel:{1}", m_Addr, m_Channel);
            luname.Text = string.Format("Name:[{0}]", m_Uname);
          
        }
    }
}
