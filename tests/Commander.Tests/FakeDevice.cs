/*
 * A test-side serial device: it creates a pseudo-terminal pair, links the slave under a fresh
 * /dev/ttyUSB name and starts a background thread that polls the master. That thread splits
 * incoming bytes into CR-ended commands, records each under a lock on the list and writes back
 * whatever Reply returns. Tests read the record with Commands, clear it with Forget, push text the
 * form did not ask for with Send and block on WaitForCommands. Dispose stops and joins the thread
 * before closing the master and removing the link.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Commander.Tests
{
    // The test's own torque device: the far end of a pseudo-terminal whose near end is listed as
    // the serial port /dev/ttyUSB<n>. Every command (up to CR) is recorded and answered by Reply.
    sealed class FakeDevice : IDisposable
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern int ptsname_r(int fd, StringBuilder buf, IntPtr len);
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int poll(ref PollFd fds, uint count, int timeout);
        [DllImport("libc")] static extern int close(int fd);

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        /// <summary>
        /// Shared by all instances and raised atomically, so each device gets a new name, starting
        /// at /dev/ttyUSB41.
        /// </summary>
        private static int next = 40;
        private readonly int master;
        private readonly Thread reader;
        private volatile bool stopped;
        private readonly StringBuilder pending = new StringBuilder();
        private readonly List<string> commands = new List<string>();

        public readonly string PortName;
        // The answer to a command (given without its CR); null answers nothing.
        public Func<string, string> Reply;

        public FakeDevice(Func<string, string> reply)
        {
            Reply = reply;
            master = posix_openpt(2 | 0x100);   // O_RDWR | O_NOCTTY
            // Under POSIX, the slave side cannot be opened until the master is granted and
            // unlocked.
            grantpt(master);
            unlockpt(master);
            var name = new StringBuilder(64);
            ptsname_r(master, name, (IntPtr)64);
            PortName = "/dev/ttyUSB" + Interlocked.Increment(ref next);
            // Removes any stale link first, because symlink fails when the path already exists.
            File.Delete(PortName);
            symlink(name.ToString(), PortName);
            reader = new Thread(Read) { IsBackground = true };
            reader.Start();
        }

        /// <summary>
        /// Copies under the lock, so callers get a snapshot that the reader thread cannot change
        /// under them.
        /// </summary>
        public string[] Commands { get { lock (commands) return commands.ToArray(); } }

        public void Forget() { lock (commands) commands.Clear(); }

        public void Send(string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            write(master, bytes, (IntPtr)bytes.Length);
        }

        // Waits until the device has received the given number of commands.
        public string[] WaitForCommands(int count, int seconds = 10)
        {
            // Returns whatever has arrived when the time runs out, so callers assert on the array
            // rather than rely on the wait succeeding.
            var until = DateTime.Now.AddSeconds(seconds);
            while (Commands.Length < count && DateTime.Now < until)
                Thread.Sleep(20);
            return Commands;
        }

        private void Read()
        {
            var buffer = new byte[256];
            // Events 1 is POLLIN. The 50 ms timeout bounds how long Dispose waits for the loop to
            // notice stopped.
            var fd = new PollFd { fd = master, events = 1 };
            while (!stopped)
            {
                fd.revents = 0;
                if (poll(ref fd, 1, 50) <= 0 || (fd.revents & 1) == 0)
                {
                    if (fd.revents != 0)
                        Thread.Sleep(20);   // no one has the port open
                    continue;
                }
                // Reads up to 256 bytes. A negative result leaves the loop body unrun.
                int n = (int)read(master, buffer, (IntPtr)buffer.Length);
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buffer[i];
                    // Only CR ends a command. An LF stays in pending and begins the next command.
                    if (c != '\r')
                    {
                        pending.Append(c);
                        continue;
                    }
                    string command = pending.ToString();
                    pending.Clear();
                    lock (commands) commands.Add(command);
                    // Reply runs on the reader thread outside the lock, and a non-null answer is
                    // written whole before more bytes are handled.
                    string answer = Reply(command);
                    if (answer != null)
                        Send(answer);
                }
            }
        }

        public void Dispose()
        {
            // Joining before close keeps the reader from polling or reading a closed descriptor.
            stopped = true;
            reader.Join();
            close(master);
            File.Delete(PortName);
        }
    }
}
