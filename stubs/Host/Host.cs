// Host stand-in, not part of LORLANO: starts the program through its own entry point, with
// SerialEvents raising the serial receive events that Mono does not raise on Linux.
using System;

namespace LORLANO.Stubs
{
    static class Host
    {
        [STAThread]
        static void Main()
        {
            SerialEvents.Start();
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
        }
    }
}
