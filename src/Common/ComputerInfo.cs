/*
 * Reads two network facts about the local machine. GetMAC queries WMI adapter configurations and
 * returns the MAC of the first IP-enabled adapter it finds. It returns an empty string when no
 * adapter is enabled and "unknow" when the query throws. GetIP resolves the host name through DNS
 * and picks one address from the list it gets back.
 */
using System.Net;
using System.Management;

namespace IxlaVik.Common
{
    internal class ComputerInfo
    {
        public string GetMAC()
        {
            try
            {
                string MAC = "";
                ManagementClass mc;
                mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // A missing or non-boolean IPEnabled value makes this cast throw, which ends
                    // in the "unknow" result.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        MAC = mo["MacAddress"].ToString();
                        mo.Dispose();
                        break;
                    }
                }
                moc = null;
                mc = null;
                return MAC;
            }
            catch
            {
                return "unknow";
            }
        }
        public string GetIP()
        {
            IPHostEntry ipHost = Dns.GetHostEntry(Dns.GetHostName());
            // Index 1 where the host has two or more addresses, else index 0; the order of
            // AddressList decides which one is returned.
            string ip = (ipHost.AddressList[ipHost.AddressList.Length > 1 ? 1 : 0]).ToString();
            return ip;
        }
    }
}
