using System;
using System.Collections;
using System.Windows.Forms;
using System.Management;

namespace MSVMHealthMonitor
{
    public class HostNetworkData
    {
        ArrayList nlist = new ArrayList();
        int total = 0;

        public ArrayList NetworkInterfaceList
        {
            get
            {
                return nlist;
            }
            set
            {
                nlist = value;
            }

        }

        public int NetworkInterfaceCount
        {
            get
            {
                // Reads the count of the current list on each call, so the value follows a
                // replaced list.
                total = NetworkInterfaceList.Count;
                return total;
            }
        }

        /// <summary>
        /// GetNetworkInterface(string name) gets a network interface for
        /// a host based on a supplied network interface name
        /// </summary>
        /// <param name="name"><see cref="System.String"/> </param>
        /// <returns><see cref="MSVMHealthMonitor.NetworkInterface"/> </returns>
        public NetworkInterface getNetworkInterface(String name)
        {

            foreach (NetworkInterface ni in nlist)
            {
                // The comparison is exact and case-sensitive, and the first match wins when names
                // repeat.
                if (ni.Name.Equals(name))
                {
                    //We found a matching network interface
                    return ni;
                }
            }
            // Callers must check for null when no interface has this name.
            return null;
        }

    }

    public class NetworkInterface
    {
        ulong Rx1 = 0;
        ulong Tx1 = 0;
        ulong Rx2 = 0;
        ulong Tx2 = 0;

        public ulong timestamp_PerfTime1 = 0;
        public ulong timestamp_PerfTime2 = 0;
        private string name = "";
        /// <summary>
        /// Name is the network interface name for a given network interface
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }

        }

        /// <summary>
        /// BytesSent gives the number of bytes sent by a network interface between the last two readings
        /// </summary>
        public ulong BytesSent
        {
            get
            {
                // The subtraction is unsigned, so a counter that falls between readings wraps to a
                // huge value. After only one reading the result equals that reading, because the
                // earlier slot is still 0. For example, readings of 1000 then 1500 give 500.
                return Tx2 - Tx1;
            }
            set
            {
                // Each set shifts the latest reading into the earlier slot, so the value must be a
                // running total rather than a delta.
                Tx1 = Tx2;
                Tx2 = value;
            }
        }
        /// <summary>
        /// BytesReceived gives the number of bytes received by a network interface between the last two readings
        /// </summary>
        public ulong BytesReceived
        {
            get
            {
                return Rx2 - Rx1;
            }
            set
            {
                Rx1 = Rx2;
                Rx2 = value;
            }
        }


    }
}
