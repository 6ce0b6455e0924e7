// Stand-in for WMI (System.Management), which Mono does not implement: the adapter list that
// SendOutBroadcast asks of Win32_NetworkAdapterConfiguration, computed from
// System.Net.NetworkInformation. Compiled into the program only where the OS is not Windows.
namespace System.Management
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;

    public class ManagementClass
    {
        public ManagementClass(string path)
        {
        }

        // One object per adapter: IPEnabled when it is up (the loopback counts as up) and has a
        // unicast address; IPAddress its unicast addresses, IPv4 first.
        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection moc = new ManagementObjectCollection();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                string[] addresses = ni.GetIPProperties().UnicastAddresses
                    .OrderBy(ua => ua.Address.AddressFamily == AddressFamily.InterNetwork ? 0 : 1)
                    .Select(ua => ua.Address.ToString()).ToArray();
                bool up = ni.OperationalStatus == OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback;
                ManagementObject mo = new ManagementObject();
                mo.Properties["IPEnabled"] = up && addresses.Length > 0;
                mo.Properties["IPAddress"] = addresses;
                moc.Objects.Add(mo);
            }
            return moc;
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        internal List<ManagementObject> Objects = new List<ManagementObject>();

        public IEnumerator GetEnumerator()
        {
            return Objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        internal Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }
    }
}
