using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// The port library's bindings are global to the process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrintCtrl.Tests
{
    /// <summary>
    /// The printer that a test plays on 127.0.0.1, one connection at a time. It answers DLE EOT n
    /// from States, GS a with a record while AsbOn, GS V (the job's end) with a record of a
    /// printer without faults, and keeps all it received.
    /// </summary>
    sealed class TestPrinter : IDisposable
    {
        public static readonly byte[] Ready = { 0x12, 0x12, 0x12 };

        /// <summary>Replies to DLE EOT 1, 2 and 3; each DLE EOT 1 moves to the next, the last repeats.</summary>
        public byte[][] States = { Ready };
        public bool Silent;
        public bool AsbOn = true;
        public int Polls;

        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly List<byte> received = new List<byte>();
        Socket client;
        int iClosed;

        public TestPrinter()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>What it received, once the program has closed the connection.</summary>
        public byte[] Received
        {
            get
            {
                SpinWait.SpinUntil(() => iClosed > 0, 5000);
                lock (received) return received.ToArray();
            }
        }

        /// <summary>Sends bytes to the connected program, as automatic status does.</summary>
        public void Push(byte[] data) => client.Send(data);

        void Serve()
        {
            byte[] buffer = new byte[4096];
            try
            {
                while (true)
                {
                    using (client = listener.AcceptSocket())
                    {
                        List<byte> pending = new List<byte>();
                        int k;
                        while ((k = client.Receive(buffer)) > 0)
                        {
                            lock (received) received.AddRange(buffer.Take(k));
                            pending.AddRange(buffer.Take(k));
                            Answer(pending);
                        }
                    }
                    Interlocked.Increment(ref iClosed);
                }
            }
            catch (SocketException) { }     // stopped
            catch (ObjectDisposedException) { }
        }

        // Every command it answers is three bytes or more; the last two bytes wait for the rest.
        void Answer(List<byte> p)
        {
            int i;
            for (i = 0; i + 2 < p.Count; i++)
            {
                if (p[i] == 0x10 && p[i + 1] == 0x04)
                {
                    if (p[i + 2] == 1)
                        Polls++;
                    byte[] state = States[Math.Min(Math.Max(Polls, 1), States.Length) - 1];
                    if (!Silent)
                        client.Send(new[] { state[(p[i + 2] + 2) % 3] });
                    i += 2;
                }
                else if (p[i] == 0x1d && p[i + 1] == 0x61)
                {
                    if (AsbOn)
                        client.Send(new byte[4]);
                    i += 2;
                }
                else if (p[i] == 0x1d && p[i + 1] == 0x56)
                {
                    client.Send(new byte[4]);
                    i += 2;
                }
            }
            p.RemoveRange(0, i);
        }

        public void Dispose()
        {
            listener.Stop();
            client?.Close();
        }
    }
}
