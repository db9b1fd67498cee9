using System;
using System.Collections;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    public partial class HostGUIComponent : UserControl
    {
        // Declared invariants
        private const ulong MB = 1048576;
        /// <summary>
        /// Each constant is 1024 times the one before, starting at 2^20 for MB. A value above GB
        /// (2^30) is labelled " GB" and divided by GB, so 3221225472 becomes 3 GB.
        /// </summary>
        private const ulong GB = 1073741824;
        private const ulong TB = 1099511627776;
        private const ulong PB = 1125899906842624;

        // Declare hash table to store to values for report generation
        private Hashtable vmHostDetails = new Hashtable();

        public HostGUIComponent()
        {
            // Every key is present from the start, so report readers always find each entry, null
            // until the first populate.
            vmHostDetails.Add("hostName", null);
            vmHostDetails.Add("osName", null);
            vmHostDetails.Add("bootUpTime", null);
            vmHostDetails.Add("vmNumber", null);
            vmHostDetails.Add("cpuCores", null);
            vmHostDetails.Add("cpuUtilization", null);
            vmHostDetails.Add("cpuGuest", null);
            vmHostDetails.Add("cpuHyperv", null);
            vmHostDetails.Add("freeStorage", null);
            vmHostDetails.Add("totalStorage", null);
            vmHostDetails.Add("readsPerSec", null);
            vmHostDetails.Add("writesPerSec", null);
            vmHostDetails.Add("totalMemory", null);
            vmHostDetails.Add("memUtilization", null);
            vmHostDetails.Add("freeMemory", null);
            vmHostDetails.Add("numNetwork", null);
            vmHostDetails.Add("txBytes", null);
            vmHostDetails.Add("rxBytes", null);

            InitializeComponent();
        }



        // Method to access vmHostDetail
        public Hashtable getVmHostDetails()
        {
            // This returns the live table rather than a copy. Readers see later writes, which are
            // made under hostMutex.
            return vmHostDetails;
        }

        // method to populate the values in GUI
        public void populateDataInGUI(VMHostDetails vmhd)
        {

            // hostMutex is static, so one lock covers every instance, and it is held for the whole
            // update. It must be released on this same thread, because a Mutex is owned by the
            // thread that took it, even when a figure below throws.
            hostMutex.WaitOne();
            try
            {
            // Display the Operating System
            osName.Text = vmhd.OsName.Trim();
            toolTip1.SetToolTip(osName, vmhd.OsName.Trim());
            // This uses a 12-hour clock with an AM/PM marker, and the same string is stored for
            // the report.
            bootUpTime.Text = vmhd.UpTime.ToString("MM/dd/yyyy hh:mm:ss tt");
            vmNumber.Text = vmhd.VmList.Count.ToString();

            vmHostDetails["hostName"] = vmhd.HostName;
            vmHostDetails["osName"] = vmhd.OsName.Trim();
            vmHostDetails["bootUpTime"] = vmhd.UpTime.ToString("MM/dd/yyyy hh:mm:ss tt");
            vmHostDetails["vmNumber"] = vmhd.VmList.Count.ToString();

            /**************** Processor and CPU usage section ***************/

            HostCpuData hostcpuData = vmhd.HostCpu;
            if (hostcpuData.CpuCount == 1)
            {
                cpuLabel.Text = "CPU (" + hostcpuData.CpuCount + " Core):";
            }
            else
            {
                cpuLabel.Text = "CPU (" + hostcpuData.CpuCount + " Cores):";
            }

            vmHostDetails["cpuCores"] = hostcpuData.CpuCount;

            // calculating cpu utilization for the host
            double utilization = 0;
            HostCPUCore hostCPUCore;
            foreach (Object cpuObj in hostcpuData.CpuList)
            {
                hostCPUCore = (HostCPUCore)cpuObj;
                utilization += hostCPUCore.getUsageValue();
            }

            // The guard skips the division when the count is zero, leaving the plain sum. The
            // average divides by CpuCount, not by the number of items in CpuList.
            if (hostcpuData.CpuCount != 0)
            {

                utilization /= hostcpuData.CpuCount;
            }

            // This is rounded to a whole percent so that the stored value, the label and the
            // Convert.ToInt32 for the bar all agree.
            utilization = Math.Round(utilization, 0);
            vmHostDetails["cpuUtilization"] = utilization;

            cpuUtilization.Text = utilization + "% Utilization";
            cpuUsageControl1.Usage = Convert.ToInt32(utilization);

            // calculate and set the Hypervisor/guest cpu time
            cpuUsageControl1.Guest = hostcpuData.PercentGuestRunTime;
            ulong hyperv = hostcpuData.PercentHypervisorRunTime;
            ulong guest = hostcpuData.PercentGuestRunTime;
            // The hypervisor share is taken from raw run times and the guest share is the
            // remainder, so the two always add to 100. For example, 25 and 75 give 25.0 and 75.0.
            // With no run time at all both are 0.
            double hypervPercent = (hyperv + guest) == 0 ? 0 : (hyperv * 100.0) / (hyperv + guest);
            hypervPercent = Math.Round(hypervPercent, 2);
            double guestPercent = (hyperv + guest) == 0 ? 0 : 100.00 - hypervPercent;

            vmHostDetails["cpuGuest"] = guestPercent;
            cpuUsageControl1.HyperV = hostcpuData.PercentHypervisorRunTime;
            vmHostDetails["cpuHyperv"] = hypervPercent;

            // redraw the CPU progress bar with the correct values
            cpuUsageControl1.Invalidate();

            // repaint the GUI to show the CPU usage
            this.Invalidate();

            /******************* Host disk usage section ******************/
            HostDiskData hostdiskData = vmhd.HostDisk;
            ulong readRate = 0;
            ulong writeRate = 0;

            ulong freeSize = 0;
            ulong totalSize = 0;
            //Calculate the read write rate per logical disk and total free and total disk storage for the host
            foreach(Object obj in hostdiskData.logicalDiskList)
            {
                LogicalDisk ld = (LogicalDisk)obj;
                freeSize += ld.FreeSpace;
                totalSize += ld.Size;
                readRate += getRateForPerformanceCounter(ld.DiskReadBytes, ld.timestamp_PerfTime2, ld.timestamp_PerfTime1, 10000000);
                writeRate += getRateForPerformanceCounter(ld.DiskWriteBytes, ld.timestamp_PerfTime2, ld.timestamp_PerfTime1, 10000000);

            }

            //Store the free and total storage in the HashTable
            vmHostDetails["freeStorage"] = getDiskCounterForUnit(freeSize, getDiskUnit(freeSize)).ToString();
            vmHostDetails["totalStorage"] = getDiskCounterForUnit(totalSize, getDiskUnit(totalSize)).ToString();

            //Display results on GUI
            numDisk.Text = getDiskValue(freeSize) + " Free of " + getDiskValue(totalSize);
            readsPerSec.Text = getDiskCounterForUnit(readRate, getDiskUnit(readRate)) + getDiskUnitByRate(readRate, "B/s");
            writesPerSec.Text = getDiskCounterForUnit(writeRate, getDiskUnit(writeRate)) + getDiskUnitByRate(writeRate, "B/s");

            vmHostDetails["readsPerSec"] = getDiskCounterForUnit(readRate, getDiskUnit(readRate));
            vmHostDetails["writesPerSec"] = getDiskCounterForUnit(writeRate, getDiskUnit(writeRate));

            /******************* Host memory usage section *********************/
            HostMemoryData hostmemoryData = vmhd.HostMemory;
            totalMemory.Text = getDiskValue(hostmemoryData.TotalSpace) + " in Total";
            // FreeSpace is multiplied by 1024 before formatting, while TotalSpace is formatted
            // unscaled. The stored freeMemory below uses the same scaling.
            freeMemory.Text = getDiskValue(hostmemoryData.FreeSpace * 1024);
            memUtilization.Text = hostmemoryData.getUsedPercentage().ToString() + " %";

            vmHostDetails["totalMemory"] = getDiskCounterForUnit(hostmemoryData.TotalSpace, getDiskUnit(hostmemoryData.TotalSpace)).ToString();
            vmHostDetails["freeMemory"] = getDiskCounterForUnit(hostmemoryData.FreeSpace * 1024, getDiskUnit(hostmemoryData.FreeSpace * 1024)).ToString();
            vmHostDetails["memUtilization"] = hostmemoryData.getUsedPercentage().ToString();

            /******************* Host network usage section ********************/
            HostNetworkData hostnetworkData = vmhd.HostNetwork;
            numNetwork.Text = hostnetworkData.NetworkInterfaceCount.ToString() + " Interface(s)";

            vmHostDetails["numNetwork"] = hostnetworkData.NetworkInterfaceCount.ToString();
            ulong tx = 0;
            ulong rx = 0;

            //Calculate tx and rx bytes for all network interfaces to get its total values
            foreach (Object obj in hostnetworkData.NetworkInterfaceList)
            {
                NetworkInterface ni = (NetworkInterface)obj;
                rx += getRateForPerformanceCounter(ni.BytesReceived, ni.timestamp_PerfTime2, ni.timestamp_PerfTime1, 10000000);
                tx += getRateForPerformanceCounter(ni.BytesSent,ni.timestamp_PerfTime2,ni.timestamp_PerfTime1,10000000);
            }
            // The per-second byte totals are turned into bits to match the "b/s" suffix. For
            // example, 1500 B/s becomes 12000 b/s, which is shown as 11.72 Kb/s.
            rx *= 8;
            tx *= 8;

            //Display results on GUI
            rxBytes.Text = getDiskCounterForUnit(rx, getDiskUnit(rx)) + getDiskUnitByRate(rx, "b/s");
            txBytes.Text = getDiskCounterForUnit(tx, getDiskUnit(tx)) + getDiskUnitByRate(tx, "b/s");

            //Store results for report generation
            vmHostDetails["txBytes"] = getDiskCounterForUnit(tx, getDiskUnit(tx));
            vmHostDetails["rxBytes"] = getDiskCounterForUnit(rx, getDiskUnit(rx));
            }
            finally
            {
                hostMutex.ReleaseMutex();
            }

        }

         /**
          * Method to convert performance counter values to rate, passed as parameter- performance counter value,
         * performance tick freq, 1st timestamp value, 2nd timestamp value & returns rate.
         */
        public ulong getRateForPerformanceCounter(ulong ctr, ulong ts2, ulong ts1, ulong fpt)
        {
            double d_ctr = Convert.ToDouble(ctr);
            double d_ts2 = Convert.ToDouble(ts2);
            double d_ts1 = Convert.ToDouble(ts1); 
            double d_fpt = Convert.ToDouble(fpt);

            // The timestamp difference divided by fpt gives elapsed seconds. With a counter of
            // 4096, stamps 2000 apart and fpt 1000, the rate is 4096 / 2 = 2048 per second. ts2
            // must be greater than ts1, since an infinite or negative rate cannot be converted to
            // ulong.
            double rate = d_ctr / ((d_ts2 - d_ts1) / d_fpt);
            return Convert.ToUInt64(rate);
        }

        //Method to store value in bytes or to the disk unit depending on its value.
        public string getDiskValue(ulong ctr)
        {
            // Zero is returned as text directly instead of being passed through the unit helpers.
            if(ctr>0)
            {
                return getDiskCounterForUnit(ctr, getDiskUnit(ctr)) + " " + getDiskUnit(ctr);
            }
            else
                return "0 Bytes";
        }

        //Method to convert KB/MB/GB/TB to counter value.
        public double getDiskCounterForUnit(ulong ctr, string unit)
        {
            // getDiskUnit returns units with a leading space, so this trim is what lets them match
            // "KB", "MB" and so on. Without it, every value would fall through unscaled.
            unit = unit.Trim();
            double value = 0.0;
            if (unit.Equals("KB"))
            {
                value = ctr / 1024.0;
            }
            else if (unit.Equals("MB"))
            {
                value = ctr * 1.0 / MB;
            }
            else if (unit.Equals("GB"))
            {
                value = ctr * 1.0 / GB;
            }
            else if (unit.Equals("TB"))
            {
                value = ctr * 1.0 / TB;
            }
            else
            {
                value = ctr;
            }

            // Results are rounded to two decimals for display and storage.
            return Math.Round(value, 2);
        }

        //Method to get corresponding unit for the counter value
        public string getDiskUnit(ulong ctr)
        {
            // The same thresholds are used in getDiskUnitByRate. Keep the two in step, or a
            // value's number and unit will disagree.
            if (ctr > TB)
            {
                return " TB";
            }
            else if (ctr > GB && ctr <= TB)
            {
                return " GB";
            }
            else if (ctr > MB && ctr <= GB)
            {
                return " MB";
            }
            else if (ctr > 1024 && ctr <= MB)
            {
                return " KB";
            }
            else
            {
                return " Bytes";
            }
        }

        //Method to get corresponding unit for the counter value considering rate/sec 
        public string getDiskUnitByRate(ulong ctr, string rateUnit)
        {
            // Values up to 1024 keep the bare unit, for example " B/s".
            string ret = " " + rateUnit;

            if (ctr > TB)
            {
                return " T" + rateUnit;
            }
            else if (ctr > GB && ctr <= TB)
            {
                return " G" + rateUnit;
            }
            else if (ctr > MB && ctr <= GB)
            {
                return " M" + rateUnit;
            }
            else if (ctr > 1024 && ctr <= MB)
            {
                return " K" + rateUnit;
            }
            else
            {
                return ret;
            }
        }

        //Mutex to ensure thread synchronization amongst all the GUI components.
        public static Mutex hostMutex = new Mutex();

        //Method to clear all host GUI data.
        public void clearHostGUIData()
        {

            // The labels are reset before the lock is taken. Only the table writes below are done
            // under hostMutex.
            osName.Text = "";
            bootUpTime.Text = "";
            vmNumber.Text = "";
            toolTip1.SetToolTip(osName, "");

            // CPU utilization
            cpuLabel.Text = "CPU :";
            cpuUtilization.Text = "0% Utilization";
            cpuUsageControl1.Usage = 0;
            cpuUsageControl1.Guest = 0;
            cpuUsageControl1.HyperV = 0;

            // Storage
            numDisk.Text = "0 MB Free of 0 MB";
            readsPerSec.Text = "0 KB/s";
            writesPerSec.Text = "0 KB/s";

            // Memory
            totalMemory.Text = "0 MB in Total";
            memUtilization.Text = "0 %";
            freeMemory.Text = "0 MB";

            // Network
            numNetwork.Text = "0 Interface(s)";
            txBytes.Text = "0 Kb/s";
            rxBytes.Text = "0 Kb/s";

            hostMutex.WaitOne();

            vmHostDetails["osName"] = null;
            vmHostDetails["bootUpTime"] = null;
            vmHostDetails["vmNumber"] = null;
            vmHostDetails["cpuCores"] = null;
            vmHostDetails["cpuUtilization"] = null;
            vmHostDetails["cpuGuest"] = null;
            vmHostDetails["cpuHyperv"] = null;
            vmHostDetails["readsPerSec"] = null;
            vmHostDetails["writesPerSec"] = null;
            vmHostDetails["freeStorage"] = null;
            vmHostDetails["totalStorage"] = null;
            vmHostDetails["totalMemory"] = null;
            vmHostDetails["memUtilization"] = null;
            vmHostDetails["freeMemory"] = null;
            vmHostDetails["numNetwork"] = null;
            vmHostDetails["txBytes"] = null;
            vmHostDetails["rxBytes"] = null;

            hostMutex.ReleaseMutex();
        }

        private void freeMemory_Click(Object sender, EventArgs e)
        {

        }
        
    }
}
