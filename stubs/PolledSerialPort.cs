// Stand-in for the serial receive event that Mono's SerialPort lacks: under Mono, DataReceived is
// never raised. This subclass polls the port on a background thread and, while bytes wait on the
// open port, raises DataReceived through Mono's own internal OnDataReceived. On .NET Framework,
// where the event works, it adds nothing.
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace Commander
{
    public class PolledSerialPort : SerialPort
    {
        private static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived",
            BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        private static readonly ConstructorInfo newArgs = typeof(SerialDataReceivedEventArgs).GetConstructor(
            BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialData) }, null);

        public PolledSerialPort(IContainer container) : base(container)
        {
            if (Type.GetType("Mono.Runtime") == null || onDataReceived == null || newArgs == null)
                return;
            // Close disposes the port and Open may follow, so the poller lasts as long as the
            // port object itself: it holds it weakly and ends once it is collected.
            var port = new WeakReference<PolledSerialPort>(this);
            var poller = new Thread(() => Poll(port));
            poller.IsBackground = true;
            poller.Start();
        }

        private static void Poll(WeakReference<PolledSerialPort> weak)
        {
            object[] args = { newArgs.Invoke(new object[] { SerialData.Chars }) };
            PolledSerialPort port;
            while (weak.TryGetTarget(out port))
            {
                bool waiting;
                try
                {
                    waiting = port.IsOpen && port.BytesToRead > 0;
                }
                catch (Exception e) when (e is InvalidOperationException || e is System.IO.IOException)
                {
                    waiting = false;    // the port was closed between the two checks
                }
                if (waiting)
                    onDataReceived.Invoke(port, args);
                port = null;
                if (!waiting)
                    Thread.Sleep(5);
            }
        }
    }
}
