using System;
using System.Windows.Forms;

namespace BELVOVEX.NET
{
    public class APIHelpers
    {
        // Send the message to the control's window procedure, on the control's own thread
        public static void SendMsg(Control control, int msg)
        {
            control.Invoke(new MethodInvoker(delegate
            {
                Message message = Message.Create(control.Handle, msg, IntPtr.Zero, IntPtr.Zero);
                control.WindowTarget.OnMessage(ref message);
            }));
        }
    }
}
