// Stand-in for the Windows serial driver's receive event, not part of LORLANO: Mono never raises
// SerialPort.DataReceived on Linux. One background thread raises it, through Mono's internal
// SerialPort.OnDataReceived, on each open SerialPort of the program's open forms whenever bytes
// wait, one event at a time.
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace LORLANO.Stubs
{
    public static class SerialEvents
    {
        public static void Start()
        {
            new Thread(Raise) { IsBackground = true, Name = "SerialEvents" }.Start();
        }

        static void Raise()
        {
            const BindingFlags Inside = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", Inside, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            object chars = typeof(SerialDataReceivedEventArgs).GetConstructor(Inside, null, new[] { typeof(SerialData) }, null).Invoke(new object[] { SerialData.Chars });
            while (true)
            {
                Thread.Sleep(10);
                try
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        foreach (FieldInfo field in form.GetType().GetFields(Inside).Where(f => f.FieldType == typeof(SerialPort)))
                        {
                            SerialPort port = (SerialPort)field.GetValue(form);
                            if (port.IsOpen && port.BytesToRead > 0) onDataReceived.Invoke(port, new[] { chars });
                        }
                }
                catch (Exception)
                {
                    // A form closed or a port closed between the check and the read: look again.
                }
            }
        }
    }
}
