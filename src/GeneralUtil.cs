using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace MSVMHealthMonitor
{
    /// <summary>
    /// Shared helpers: the message box, host name and address look-ups, and the thresholds and
    /// refresh interval in force, kept here when the settings are applied.
    /// </summary>
    static class GeneralUtil
    {
        private static int refreshInterval = 5;
        private static int cpuWarning = 60;
        private static int cpuCritical = 80;

        public static void CustomMessage(string message)
        {
            CustomMessageBox messageBox = new CustomMessageBox();
            messageBox.setText(message);
            messageBox.AdjustButtonsPosition(0);
            messageBox.ShowDialog();
        }

        public static bool isIPAddress(string s)
        {
            IPAddress address;
            return IPAddress.TryParse(s, out address);
        }

        /// <summary>
        /// Returns the first IPv4 address of the host; throws when the name cannot be resolved.
        /// </summary>
        public static string getIpAddress(string host)
        {
            if (isIPAddress(host))
            {
                return host;
            }
            foreach (IPAddress ip in Dns.GetHostAddresses(host))
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new ArgumentException("No IPv4 address for " + host);
        }

        public static bool isHostReachable(string ip)
        {
            using (Ping ping = new Ping())
            {
                return ping.Send(ip, 3000).Status == IPStatus.Success;
            }
        }

        public static int getRefreshInterval()
        {
            return refreshInterval;
        }

        public static void setRefreshInterval(int minutes)
        {
            refreshInterval = minutes;
        }

        public static int getCpuWarning()
        {
            return cpuWarning;
        }

        public static void setCpuWarning(int percent)
        {
            cpuWarning = percent;
        }

        public static int getCpuCritical()
        {
            return cpuCritical;
        }

        public static void setCpuCritical(int percent)
        {
            cpuCritical = percent;
        }
    }
}
