using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DC590Class;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The board stand-in from stubs/, behind a pseudo-terminal that socat makes; its LT3964 holds
    /// ALERT low until the alert response address is read. Nothing answers on a second port.
    /// </summary>
    public class Board : IDisposable
    {
        /// <summary>
        /// socat creates this path as a link to its pseudo-terminal. The random suffix keeps
        /// parallel runs from sharing a port.
        /// </summary>
        public readonly string PortName = Path.Combine(Path.GetTempPath(), "dc590-test-" + Guid.NewGuid().ToString("N"));
        public readonly string SilentPortName = Path.Combine(Path.GetTempPath(), "dc590-silent-" + Guid.NewGuid().ToString("N"));
        private Process socat;
        private Process silentSocat;

        public Board()
        {
            string standIn = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/bin/Debug/net48/BoardStandIn.exe"));
            socat = startSocat(PortName, "EXEC:'mono " + standIn + " --alert'");
            // The far end is a bare pseudo-terminal that nobody reads or answers, so any command
            // sent on SilentPortName gets no reply.
            silentSocat = startSocat(SilentPortName, "pty,raw,echo=0");
        }

        private static Process startSocat(string portName, string farEnd)
        {
            ProcessStartInfo start = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + portName + " " + farEnd);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            Process process = Process.Start(start);
            // Reading socat's standard error asynchronously and discarding it keeps the redirected
            // pipe from filling and stalling socat.
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginErrorReadLine();
            // Waits up to 100 × 50 ms = 5 s for the link to appear. After that it returns anyway,
            // and the later Open fails instead.
            for (int i = 0; i < 100 && !File.Exists(portName); i++)
            {
                Thread.Sleep(50);
            }
            return process;
        }

        public DC590 Open(bool silent = false)
        {
            DC590 dc590 = new DC590();
            dc590.setPortName(silent ? SilentPortName : PortName);
            dc590.Open590();
            return dc590;
        }

        public void Dispose()
        {
            foreach (Process process in new[] { socat, silentSocat })
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }

    [CollectionDefinition("Board")]
    public class BoardCollection : ICollectionFixture<Board>
    {
    }
}
