using System.Net.NetworkInformation;

namespace LyricsProjector.Classess.MachineInfo
{
    public class GetInfo
    {
        // The address of this machine's first network adapter that has one.
        public string GetMACAddress()
        {
            // Loopback adapters are skipped; returns an empty string, never null, when no adapter
            // reports an address.
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(address => address != "") ?? string.Empty;
        }
    }
}
