// Stand-in for the serial receive event that Mono's SerialPort lacks: under Mono, DataReceived is
// never raised. This subclass polls the open port on a background thread and, while bytes wait,
// raises DataReceived through Mono's own internal OnDataReceived. On .NET Framework, where the
// event works, it adds nothing.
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

        private bool disposed;

        public PolledSerialPort(IContainer container) : base(container)
        {
            if (Type.GetType("Mono.Runtime") == null || onDataReceived == null || newArgs == null)
                return;
            var poller = new Thread(Poll);
            poller.IsBackground = true;
            poller.Start();
        }

        private void Poll()
        {
            object[] args = { newArgs.Invoke(new object[] { SerialData.Chars }) };
            while (!disposed)
            {
                bool waiting;
                try
                {
                    waiting = IsOpen && BytesToRead > 0;
                }
                catch (Exception e) when (e is InvalidOperationException || e is System.IO.IOException)
                {
                    waiting = false;    // the port was closed between the two checks
                }
                if (waiting)
                    onDataReceived.Invoke(this, args);
                else
                    Thread.Sleep(5);
            }
        }

        protected override void Dispose(bool disposing)
        {
            disposed = true;
            base.Dispose(disposing);
        }
    }
}
