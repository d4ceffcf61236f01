/*
 * Event data carrying two integers, an address and a channel, as settable properties.
 */
using System;

namespace VelmeZo
{
    public class Meter_EventArgs:EventArgs
    {
        /// <summary>
        /// Both properties start at zero until the event's sender sets them.
        /// </summary>
        public int m_Addr { set; get; }
        public int m_Channel { set; get; }
    }
}
