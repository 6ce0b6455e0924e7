/*
 * Checks SendOutBroadcast over the loopback. Choice 0 sends the packet's bytes unchanged from port
 * 58798 to port 58797, and any other choice sends nothing. The call returns false when the reply
 * port is held or the datagram is too large, and the port is free again afterward.
 */
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace IPInstaller_V2
{
    public class HuntTests
    {
        private DalrotoPacket packet = new DalrotoPacket { Buffer = new byte[] { 0x44, 0x41, 0x4C, 0x01 } };

        [Fact]
        public void SendsThePacketFromPort58798To58797()
        {
            using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 58797)))
            {
                // Without a timeout, Receive would block forever if nothing arrived; after 5000 ms
                // it throws instead.
                device.Client.ReceiveTimeout = 5000;
                Assert.True(new ProcessSendoutPacket().SendOutBroadcast(packet, new HuntPacketOut(), 0));
                IPEndPoint from = null;
                Assert.Equal(packet.Buffer, device.Receive(ref from));
                // The source port shows the sending socket was bound to 58798.
                Assert.Equal(58798, from.Port);
            }
        }

        [Fact]
        public void OtherChoiceSendsNothing()
        {
            using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 58797)))
            {
                Assert.False(new ProcessSendoutPacket().SendOutBroadcast(packet, new HuntPacketOut(), 1));
                // Available counts only bytes already queued, so the check does not wait.
                Assert.Equal(0, device.Available);
            }
        }

        [Fact]
        public void BusyReplyPortFails()
        {
            // Mono's own sockets share a port; another program's socket holds it alone.
            using (UdpClient busy = new UdpClient { ExclusiveAddressUse = true })
            {
                busy.Client.Bind(new IPEndPoint(IPAddress.Loopback, 58798));
                // With 58798 held exclusively, the reply port cannot be bound, and the call
                // reports false rather than throwing.
                Assert.False(new ProcessSendoutPacket().SendOutBroadcast(packet, new HuntPacketOut(), 0));
            }
        }

        [Fact]
        public void FailedSendReleasesTheReplyPort()
        {
            // A datagram over the UDP size limit makes the send throw after the bind.
            DalrotoPacket tooLarge = new DalrotoPacket { Buffer = new byte[65536] };
            Assert.False(new ProcessSendoutPacket().SendOutBroadcast(tooLarge, new HuntPacketOut(), 0));
            using (UdpClient next = new UdpClient { ExclusiveAddressUse = true })
            {
                // This exclusive bind succeeds only if the failed call closed its socket on 58798;
                // otherwise it throws and the test fails.
                next.Client.Bind(new IPEndPoint(IPAddress.Any, 58798));
            }
        }
    }
}
