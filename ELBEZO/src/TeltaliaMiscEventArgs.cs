/*
 * Event data holding an Event_DG type, two untyped parameters and an unsigned 64-bit returnValue.
 */
using System;
using System.Windows.Forms;


namespace ELBEZO
{


    public class TeltaliaMiscEventArgs : EventArgs
    {
        public Event_DG eventType { get; set; }
        public object param0 { get; set; }
        public object param1 { get; set; }
        public UInt64 returnValue { get; set; }
    }
}
