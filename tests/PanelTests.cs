/*
 * Tests Meter, Meter2, Meter3 and Meter4 hosted on a form. Each test sends one SetPvSv update,
 * clicks button1, then checks the value labels, the lamp colours and the progress bar. It also
 * expects a single edit event carrying the panel's address and channel. Two further tests hold for
 * several panels at once. An update sent before a panel has a window handle is expected to change
 * nothing. An output above the bar's maximum is expected to leave the bar where it was, while the
 * labels and lamps still update.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace VelmeZo.Tests
{
    /// <summary>Meter, Meter2, Meter3 and Meter4, and the rules their updates rest on.</summary>
    public class PanelTests : FormTest
    {
        /// <summary>
        /// Current value of the panel's progressBar1.
        /// </summary>
        static int Bar(Control panel)
        {
            return ((ProgressBar)panel.Controls["progressBar1"]).Value;
        }

        [Fact]
        public void Meter_ShowsValuesLampsAndCappedBar_AndSetNamesTheDevice()
        {
            var m = Show(new Meter(3, 1, 100, "oven"));
            var raised = new List<Meter_EventArgs>();
            m.MeterEditEvent += (s, e) => raised.Add(e);

            // The expected bar is the smaller of the output 120 and the last argument 100, so 100;
            // the flags true and false light lalm1 only.
            m.SetPvSv("123.4", "150.0", true, false, 120, 100);
            Click(m, "button1");

            Assert.Equal("123.4", m.Controls["labelPv"].Text);
            Assert.Equal("150.0", m.Controls["labelSv"].Text);
            Assert.Equal(Alarm, Lamp(m, "lalm1"));
            Assert.Equal(Off, Lamp(m, "lalm2"));
            Assert.Equal(100, Bar(m));
            // Meter, Meter2 and Meter3 write the address and channel with no space between them,
            // while Meter4 adds a space and a capital C.
            Assert.Equal("Addr:3channel:1", m.Controls["Lmatername"].Text);
            Assert.Equal("Name:[oven]", m.Controls["luname"].Text);
            var e1 = Assert.Single(raised);
            Assert.Equal(3, e1.m_Addr);
            Assert.Equal(1, e1.m_Channel);
        }

        [Fact]
        public void Meter2_ShowsValueFourLampsAndOutput_AndSetNamesTheDevice()
        {
            var m = Show(new Meter2(4, 2, 100, "pump"));
            var raised = new List<Meter_EventArgs>();
            m.Meter2EditEvent += (s, e) => raised.Add(e);

            // The four lamp flags map to lalm1 to lalm4 in order, and the output 42 shows both as
            // the text 42% and as the bar value.
            m.SetPvSv("55", false, true, false, true, 42);
            Click(m, "button1");

            Assert.Equal("55", m.Controls["labelPv"].Text);
            Assert.Equal(Off, Lamp(m, "lalm1"));
            Assert.Equal(Alarm, Lamp(m, "lalm2"));
            Assert.Equal(Off, Lamp(m, "lalm3"));
            Assert.Equal(Alarm, Lamp(m, "lalm4"));
            Assert.Equal("42%", m.Controls["label1"].Text);
            Assert.Equal(42, Bar(m));
            Assert.Equal("Addr:4channel:2", m.Controls["Lmatername"].Text);
            Assert.Equal("Name:[pump]", m.Controls["luname"].Text);
            var e1 = Assert.Single(raised);
            Assert.Equal(4, e1.m_Addr);
            Assert.Equal(2, e1.m_Channel);
        }

        [Fact]
        public void Meter3_ShowsValueAndEightLamps_AndSetNamesTheDevice()
        {
            var m = Show(new Meter3(5, 3, 100, "alarms"));
            var raised = new List<Meter_EventArgs>();
            m.Meter3EditEvent += (s, e) => raised.Add(e);

            // The eight flags map to lalm1 to lalm8 in the same order as the lit array below.
            m.SetPvSv("7", true, false, false, true, true, false, false, true);
            Click(m, "button1");

            Assert.Equal("7", m.Controls["labelPv"].Text);
            var lit = new[] { true, false, false, true, true, false, false, true };
            for (int i = 0; i < 8; i++)
                Assert.Equal(lit[i] ? Alarm : Off, Lamp(m, "lalm" + (i + 1)));
            Assert.Equal("Addr:5channel:3", m.Controls["Lmatername"].Text);
            Assert.Equal("Name:[alarms]", m.Controls["luname"].Text);
            var e1 = Assert.Single(raised);
            Assert.Equal(5, e1.m_Addr);
            Assert.Equal(3, e1.m_Channel);
        }

        [Fact]
        public void Meter4_ShowsFourValuesLampsAndCappedBar_AndSetNamesTheDevice()
        {
            var m = Show(new Meter4(6, 4, 100, "line"));
            var raised = new List<Meter_EventArgs>();
            // Meter4's edit event is subscribed to under the name Meter3EditEvent.
            m.Meter3EditEvent += (s, e) => raised.Add(e);

            // Here the output 130 is held to the last argument, 90, which is below the bar maximum
            // of 100.
            m.SetPvSv("1.0", "2.0", "3.0", "4.0", false, true, 130, 90);
            Click(m, "button1");

            Assert.Equal("1.0", m.Controls["labelPv"].Text);
            Assert.Equal("2.0", m.Controls["labelPv1"].Text);
            Assert.Equal("3.0", m.Controls["labelPv2"].Text);
            Assert.Equal("4.0", m.Controls["labelsv"].Text);
            Assert.Equal(Off, Lamp(m, "lalm1"));
            Assert.Equal(Alarm, Lamp(m, "lalm2"));
            Assert.Equal(90, Bar(m));
            Assert.Equal("Addr:6 Channel:4", m.Controls["Lmatername"].Text);
            Assert.Equal("Name:[line]", m.Controls["luname"].Text);
            var e1 = Assert.Single(raised);
            Assert.Equal(6, e1.m_Addr);
            Assert.Equal(4, e1.m_Channel);
        }

        [Fact]
        public void UpdateBeforeTheHandleExists_IsDroppedWithoutThrowing()
        {
            // None of these panels is shown, so none has a window handle when SetPvSv runs.
            var m = new Meter(1, 1, 100, "");
            var m2 = new Meter2(1, 1, 100, "");
            var m3 = new Meter3(1, 1, 100, "");
            var m4 = new Meter4(1, 1, 100, "");
            var m5 = new Meter5(1, 1, 100, "");
            var m6 = new Meter6(1, 1, "");

            m.SetPvSv("1", "2", true, true, 10, 100);
            m2.SetPvSv("1", true, true, true, true, 10);
            m3.SetPvSv("1", true, true, true, true, true, true, true, true);
            m4.SetPvSv("1", "2", "3", "4", true, true, 10, 100);
            m5.SetPvSv("1", "2", true, true, 10, 100);
            m6.SetPvSv("1", "2");

            // Each update is expected to leave no trace: the value labels stay empty, the lamp
            // stays off and the bar stays at zero.
            foreach (Control panel in new Control[] { m, m2, m3, m4, m5, m6 })
                Assert.Equal("", panel.Controls["labelPv"].Text);
            Assert.Equal(Off, Lamp(m, "lalm1"));
            Assert.Equal(0, Bar(m));
        }

        [Fact]
        public void PoutAboveTheBarsMaximum_LeavesTheBarAndStillSetsTheLabels()
        {
            // The third constructor argument, 50, is the bar maximum these panels are expected to
            // respect.
            var m = Show(new Meter(1, 1, 50, ""));
            var m2 = Show(new Meter2(1, 1, 50, ""));
            var m4 = Show(new Meter4(1, 1, 50, ""));
            // These first updates put each bar at 20, within the maximum.
            m.SetPvSv("1", "1", false, false, 20, 100);
            m2.SetPvSv("1", false, false, false, false, 20);
            m4.SetPvSv("1", "1", "1", "1", false, false, 20, 100);

            // An output of 80 is above 50, so every bar is expected to stay at 20 while the labels
            // and lamps still take the new values.
            m.SetPvSv("9", "8", true, false, 80, 100);
            m2.SetPvSv("9", true, false, false, false, 80);
            m4.SetPvSv("9", "8", "7", "6", true, false, 80, 100);

            Assert.Equal(new[] { 20, 20, 20 }, new[] { Bar(m), Bar(m2), Bar(m4) });
            Assert.Equal("8", m.Controls["labelSv"].Text);
            Assert.Equal(Alarm, Lamp(m, "lalm1"));
            // Meter2's percent text shows 80% even though its bar did not move.
            Assert.Equal("80%", m2.Controls["label1"].Text);
            Assert.Equal(Alarm, Lamp(m2, "lalm1"));
            Assert.Equal("6", m4.Controls["labelsv"].Text);
            Assert.Equal(Alarm, Lamp(m4, "lalm1"));
        }
    }
}
