namespace IPInstaller_V2
{
    using System;
    using System.Collections;
    using System.Net;
    using System.Net.Sockets;
    using System.Management;
    //==============================
    // UDP - HUNT PROTOCOL - MAC ADDRESS ONLY MODE
    //==============================
    public class ProcessSendoutPacket
    {
        /// <summary>
        /// Sends the hunt packet as a broadcast from every IP-enabled adapter; only choose 0 sends,
        /// other values return false. The hunt packet is not used.
        /// </summary>
        public bool SendOutBroadcast(DalrotoPacket _PPacket, HuntPacketOut _HPacket, int choose)
        {
            // Get all Local IP
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            ArrayList IPLists = new ArrayList();
            foreach (ManagementObject mo in moc)
            {
                // Only adapters with IP enabled are used, and only their first address, which is
                // usually the IPv4 one.
                if (mo["IPEnabled"].ToString() == "True")
                {
                    string[] arrIPAddress = (string[])mo["IPAddress"];
                    IPLists.Add(arrIPAddress[0]);
                }
            }
            moc.Dispose();

            if (choose == 0)
            {
                UdpClient udpClient = null;
                try
                {
                    // Devices listen on 58797; the packet goes to the broadcast address of App.config
                    // (the limited broadcast address) so it reaches the local segment of each adapter.
                    IPEndPoint remoteEp = new IPEndPoint(IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["BroadcastAddress"]), 58797);
                    for (int nums = 0; nums < IPLists.Count; nums++)
                    {
                        string str = (string)IPLists[nums];
                        // Binding to each adapter's own address makes the broadcast leave through
                        // that adapter, and replies come back to 58798.
                        IPEndPoint ipep = new IPEndPoint(IPAddress.Parse(str), 58798);
                        udpClient = new UdpClient(ipep);
                        // The packet is sent twice in case one copy is lost, since UDP gives no
                        // delivery guarantee.
                        udpClient.Send(_PPacket.Buffer, _PPacket.Buffer.Length, remoteEp);
                        udpClient.Send(_PPacket.Buffer, _PPacket.Buffer.Length, remoteEp);
                        udpClient.Close();
                    }
                    return true;
                }
                catch
                {
                    // Any failure, such as port 58798 already in use, stops the remaining adapters,
                    // releases the bound port and returns false.
                    if (udpClient != null)
                        udpClient.Close();
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
