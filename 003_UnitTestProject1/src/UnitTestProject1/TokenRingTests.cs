/*
 * Checks that a Machine's receive loops keep running after bad datagrams. Junk and a packet
 * addressed elsewhere go to its client port before a valid message, and an empty datagram goes to
 * port 55111 before a station notification. Each event must fire within two seconds, and the
 * socket is closed in finally even when an assertion fails.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using lab4;

namespace UnitTestProject1
{
    [TestClass]
    public class TokenRingTests
    {
        [TestMethod]
        public void ReceiveLoopsGoOnAfterBadPackets()
        {
            var local = IPAddress.Loopback;
            var machine = new Machine(local, IPAddress.Parse("239.0.0.222"));
            var received = new ManualResetEventSlim();
            var listed = new ManualResetEventSlim();
            machine.OnMessageReceived += (sender, message) => { if (message == "hello") received.Set(); };
            machine.OnStationsListChanged += (sender, list) => listed.Set();
            machine.start();
            try
            {
                var self = new IPEndPoint(local, machine.localClientPort);
                // Packets addressed to this endpoint are not meant for the machine under test.
                var other = new IPEndPoint(local, 1);
                using (var udp = new UdpClient(new IPEndPoint(local, 0)))
                {
                    udp.Send(new byte[] { 0 }, 1, self);
                    byte[] forward = new Packet(new Message(other, other, Encoding.Unicode.GetBytes("x"))).GetRawData();
                    udp.Send(forward, forward.Length, self);
                    // The pauses give the machine time to handle the bad datagrams before the
                    // valid one arrives.
                    Thread.Sleep(200);
                    byte[] hello = new Packet(new Message(other, self, Encoding.Unicode.GetBytes("hello"))).GetRawData();
                    udp.Send(hello, hello.Length, self);
                    Assert.IsTrue(received.Wait(2000), "client loop stopped");

                    var server = new IPEndPoint(local, 55111);
                    udp.Send(new byte[0], 0, server);
                    Thread.Sleep(200);
                    udp.Send(new[] { (byte)PacketFlags.notificationStation }, 1, server);
                    Assert.IsTrue(listed.Wait(2000), "server loop stopped");
                }
            }
            finally
            {
                machine.closeSocket();
            }
        }
    }
}
