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
    /// ALERT low until the alert response address is read.
    /// </summary>
    public class Board : IDisposable
    {
        public readonly string PortName = Path.Combine(Path.GetTempPath(), "dc590-test-" + Guid.NewGuid().ToString("N"));
        private Process socat;

        public Board()
        {
            string standIn = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/bin/Debug/net48/BoardStandIn.exe"));
            ProcessStartInfo start = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + PortName + " EXEC:'mono " + standIn + " --alert'");
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            socat = Process.Start(start);
            socat.ErrorDataReceived += (sender, e) => { };
            socat.BeginErrorReadLine();
            for (int i = 0; i < 100 && !File.Exists(PortName); i++)
            {
                Thread.Sleep(50);
            }
        }

        public DC590 Open()
        {
            DC590 dc590 = new DC590();
            dc590.setPortName(PortName);
            dc590.Open590();
            return dc590;
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
        }
    }

    [CollectionDefinition("Board")]
    public class BoardCollection : ICollectionFixture<Board>
    {
    }
}
