/*
 * Tests Meter5 and Meter6 hosted on a form through Show. Each test feeds values through SetPvSv or
 * the box's text, clicks buttons by name, and reads child controls by name. Lamp colours come from
 * the centre pixel of each lamp's image. Raised events are gathered into lists, so their order and
 * count can be asserted. Meter6's tests also trace when the SV is copied into its output box and
 * which values that box keeps.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace VelmeZo.Tests
{
    /// <summary>Meter5 and Meter6, with their hand buttons and Meter6's output box.</summary>
    public class HandPanelTests : FormTest
    {
        [Fact]
        public void Meter5_ShowsValuesAndLamps_AndEachButtonNamesTheDevice()
        {
            // Address 7 and channel 2 come back in the labels and in every event raised below.
            var m = Show(new Meter5(7, 2, 100, "chamber"));
            var raised = new List<string>();
            m.Meter5EditEvent += (s, e) => raised.Add("edit " + e.m_Addr + "/" + e.m_Channel);
            m.Th_HandEvent += (s, e) => raised.Add("hand " + e.m_Addr + "/" + e.m_Channel);
            m.Th_TempHandEvent += (s, e) => raised.Add("temp " + e.m_Addr + "/" + e.m_Channel);
            m.Th_RhHandEvent += (s, e) => raised.Add("rh " + e.m_Addr + "/" + e.m_Channel);

            // With these flags lalm1 stays off and lalm2 lights; the output of 5 lights hout, and
            // the next call with 0 turns it off again.
            m.SetPvSv("25.3", "30.0", false, true, 5, 100);
            Assert.Equal("25.3", m.Controls["labelPv"].Text);
            Assert.Equal("30.0", m.Controls["labelSv"].Text);
            Assert.Equal(Off, Lamp(m, "lalm1"));
            Assert.Equal(Alarm, Lamp(m, "lalm2"));
            Assert.Equal(Output, Lamp(m, "hout"));
            m.SetPvSv("25.3", "30.0", false, true, 0, 100);
            Assert.Equal(Off, Lamp(m, "hout"));
            Assert.Equal("Address:7", m.Controls["Lmatername"].Text);
            Assert.Equal("Name:[chamber]", m.Controls["luname"].Text);

            // Clicks go in a fixed order, so the list checks both which event each button raises
            // and that each one names 7/2.
            foreach (var button in new[] { "button1", "picButton1", "picButton2", "picButton3" })
                Click(m, button);
            Assert.Equal(new[] { "edit 7/2", "hand 7/2", "temp 7/2", "rh 7/2" }, raised);
        }

        [Fact]
        public void Meter6_ShowsValuesAndCopiesSv_AndItsButtonsNameTheDeviceAndOutput()
        {
            var m = Show(new Meter6(8, 3, "heater"));
            var edits = new List<Meter_EventArgs>();
            var hands = new List<HDMeter_EventArgs>();
            m.Meter6EditEvent += (s, e) => edits.Add(e);
            m.Hd_HandEvent += (s, e) => hands.Add(e);

            m.SetPvSv("61", "45");
            Click(m, "button1");
            Click(m, "picButton1");

            Assert.Equal("61", m.Controls["labelPv"].Text);
            Assert.Equal("45", m.Controls["labelSv"].Text);
            Assert.Equal("45", m.Controls["textBox1"].Text);
            Assert.Equal("Address:8", m.Controls["Lmatername"].Text);
            Assert.Equal("Name:[heater]", m.Controls["luname"].Text);
            var edit = Assert.Single(edits);
            Assert.Equal(new[] { 8, 3 }, new[] { edit.m_Addr, edit.m_Channel });
            var hand = Assert.Single(hands);
            // The hand event's output value, 45, is the SV that was copied into the output box.
            Assert.Equal(new[] { 8, 3, 45 }, new[] { hand.m_Addr, hand.m_Channel, hand.outputvalue });

            // A decimal SV goes into the box as it is: the hand button then has no whole number to raise.
            var decimalSv = Show(new Meter6(8, 3, "heater"));
            decimalSv.Hd_HandEvent += (s, e) => hands.Add(e);
            decimalSv.SetPvSv("61", "45.5");
            Click(decimalSv, "picButton1");
            // The list is shared with the first panel, so still holding one entry means the
            // decimal SV raised nothing.
            Assert.Single(hands);
        }

        [Fact]
        public void Meter6_CopiesSvOnOneUpdateInFour_AndAKeyPressPausesIt()
        {
            var m = Show(new Meter6(1, 1, ""));
            var box = m.Controls["textBox1"];
            var copied = new List<string>();
            for (int sv = 1; sv <= 5; sv++)
            {
                m.SetPvSv("0", sv.ToString());
                copied.Add(box.Text);
            }
            // The first update copies its SV and the next three leave the box alone: updates 1 to
            // 5 give 1, 1, 1, 1, then 5.
            Assert.Equal(new[] { "1", "1", "1", "1", "5" }, copied);

            // If the count ran on, the eight further updates 6 to 13 would include two copy
            // points, the 9th and the 13th, yet after the key press the box keeps 5.
            Raise(box, "OnKeyPress", new KeyPressEventArgs('9'));
            for (int sv = 6; sv <= 13; sv++)
                m.SetPvSv("0", sv.ToString());
            Assert.Equal("5", box.Text);
        }

        [Fact]
        public void Meter6_OutputBoxKeepsOnlyAWholeNumberFrom1To100()
        {
            var m = Show(new Meter6(1, 1, ""));
            var box = m.Controls["textBox1"];
            m.SetPvSv("0", "30");

            var kept = new List<string>();
            foreach (var typed in new[] { "75", "abc", "0", "-5", "2.5", "150" })
            {
                box.Text = typed;
                kept.Add(box.Text);
            }
            // Text that is not a whole number from 1 to 100 falls back to 30, the SV copied
            // earlier, and not to the 75 accepted just before; 150 becomes 100.
            Assert.Equal(new[] { "75", "30", "30", "30", "30", "100" }, kept);
        }
    }
}
