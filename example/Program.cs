/*
 * Builds a demo window holding one of each of the six panels. It feeds them made-up readings from
 * a WinForms Timer every 500 ms and logs the edit and hand events they raise as grid rows. The
 * Timer starts only in the form's Load handler, so the panels' Invoke calls begin after the form
 * and its child controls exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelmeZo.Example
{
    /// <summary>
    /// Does the host program's part: one of each panel, readings from a Timer that stands in for the
    /// instruments, and every event the panels raise listed as a row of a CUGrid.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var meter = new Meter(1, 1, 100, "Oven");
            var meter2 = new Meter2(2, 1, 100, "Pump");
            var meter3 = new Meter3(3, 2, 100, "Alarms");
            var meter4 = new Meter4(4, 2, 100, "Line");
            var meter5 = new Meter5(5, 3, 100, "Chamber");
            var meter6 = new Meter6(6, 3, "Heater");
            meter2.Left = 230; meter3.Left = 460; meter4.Left = 690;
            meter5.Top = meter6.Top = 265; meter6.Left = 600;

            var grid = new CUGrid();
            foreach (var column in new[] { "event", "address", "channel", "value" })
                grid.Columns.Add(column, column);
            var log = new Panel { Top = 560, Size = new Size(1184, 300) };
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            log.Controls.Add(grid);
            // Makes one handler per event name; each row gets the sender panel's address and
            // channel, and the value column is left empty.
            Func<string, EventHandler<Meter_EventArgs>> row = name => (s, e) => grid.Rows.Add(name, e.m_Addr, e.m_Channel, "");
            meter.MeterEditEvent += row("MeterEditEvent");
            meter2.Meter2EditEvent += row("Meter2EditEvent");
            meter3.Meter3EditEvent += row("Meter3EditEvent");
            meter4.Meter3EditEvent += row("Meter4 Meter3EditEvent");
            meter5.Meter5EditEvent += row("Meter5EditEvent");
            meter5.Th_HandEvent += row("Th_HandEvent");
            meter5.Th_TempHandEvent += row("Th_TempHandEvent");
            meter5.Th_RhHandEvent += row("Th_RhHandEvent");
            meter6.Meter6EditEvent += row("Meter6EditEvent");
            // Hd_HandEvent carries HDMeter_EventArgs, so it gets its own handler, which also fills
            // the value column with the number typed into Meter6.
            meter6.Hd_HandEvent += (s, e) => grid.Rows.Add("Hd_HandEvent", e.m_Addr, e.m_Channel, e.outputvalue);

            int tick = 0;
            var timer = new Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                tick++;
                // pv runs from 20 to 99 and wraps: tick 61 gives 20 + 61 % 80 = 81, which sets
                // high, and tick 80 drops back to 20.
                double pv = 20 + tick % 80;
                bool high = pv > 80, odd = tick % 2 == 1;
                meter.SetPvSv(pv.ToString("0.0"), "80.0", high, odd, tick * 7 % 120, 100);
                meter2.SetPvSv(pv.ToString("0.0"), high, odd, !odd, false, tick * 3 % 101);
                // Exactly one of the eight alarm flags is true on each tick, matching the digit
                // shown; tick 11 shows 3 and lights only alm4.
                meter3.SetPvSv((tick % 8).ToString(), tick % 8 == 0, tick % 8 == 1, tick % 8 == 2, tick % 8 == 3,
                    tick % 8 == 4, tick % 8 == 5, tick % 8 == 6, tick % 8 == 7);
                // tick * 5 % 120 reaches 115, above the maximum of 100, so this also drives
                // Meter4's clamp.
                meter4.SetPvSv(pv.ToString("0.0"), (pv + 1).ToString("0.0"), (pv - 1).ToString("0.0"), "60.0", high, odd, tick * 5 % 120, 100);
                meter5.SetPvSv(pv.ToString("0.0"), "50.0", high, odd, tick % 4, 100);
                // The set value climbs from 1 to 100 and changes every fourth tick, that is every
                // two seconds.
                meter6.SetPvSv(pv.ToString("0"), (tick / 4 % 100 + 1).ToString());
            };

            var form = new Form { Text = "VelmeZo example", ClientSize = new Size(1184, 860) };
            form.Controls.AddRange(new Control[] { meter, meter2, meter3, meter4, meter5, meter6, log });
            form.Load += (s, e) => timer.Start();
            Application.Run(form);
        }
    }
}
