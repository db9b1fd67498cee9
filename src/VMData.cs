/*
 * Holds one virtual machine's state and turns raw collector data into display values in
 * vmHashTable, whose fixed keys are seeded by the constructor. Each data setter (cpu, disk,
 * memory, network) stores its object and at once aggregates its per-item entries into those keys.
 * Disk and network byte counters become per-second rates through getRateForPerformanceCounter.
 * getDiskUnit, getDiskUnitByRate and getDiskCounterForUnit pick and apply binary units for
 * display. reInitialize drops the data objects but keeps the last table values.
 */
using System;
using System.Collections;
using System.Management;

namespace MSVMHealthMonitor 
{
    public class VMData 
    {

        /// <summary>
        /// Unit sizes: MB is 1,048,576. getDiskUnit labels a value with the largest unit it is
        /// above.
        /// </summary>
        const ulong MB = (ulong)1024 * 1024;
        const ulong GB = (ulong)1024 * 1024 * 1024;
        /// <summary>
        /// Casting the first factor to ulong makes each product ulong, so 1024 to the fourth and
        /// fifth power fit instead of overflowing int.
        /// </summary>
        const ulong TB = (ulong)1024 * 1024 * 1024 * (ulong)1024;
        const ulong PB = (ulong)1024 * 1024 * 1024 * (ulong)1024 * (ulong)1024;
        /// <summary>
        /// Public and read by key elsewhere. The setters below write with the indexer, which
        /// replaces the value of an existing key rather than adding one.
        /// </summary>
        public System.Collections.Hashtable vmHashTable = new System.Collections.Hashtable();
        ManagementObject vmRef;
        private string name = "";
        private int powerState = -1;
        private bool enabledState;
        private string onTimeMilliSeconds = "0";
        private string guestOSName = "";
        private string elementName;
        public short[] bootOrder;
        private bool powerOn;

        public bool firstTime = true;

        VMCpuData cd = null;
        VMDiskData dd = null;
        VMMemoryData md = null;
        VMNetworkData nd = null;

        /// <summary>
        /// Seeds every key with null so each exists from the start. Hashtable.Add throws on a
        /// duplicate key, so each name is added once here and later writes use the indexer. A key
        /// stays null until its setter runs.
        /// </summary>
        public VMData()
        {
            vmHashTable.Add("hostName", null);
            vmHashTable.Add("osName", null);
            vmHashTable.Add("bootUpTime", null);
            vmHashTable.Add("vmNumber", null);

            vmHashTable.Add("cpuCores", null);
            vmHashTable.Add("cpuUtilization", null);
            vmHashTable.Add("cpuGuest", null);
            vmHashTable.Add("cpuHyperv", null);

            vmHashTable.Add("freeStorage", null);
            vmHashTable.Add("totalStorage", null);
            vmHashTable.Add("readsPerSec", null);
            vmHashTable.Add("writesPerSec", null);

            vmHashTable.Add("totalMemory", null);
            vmHashTable.Add("memUtilization", null);
            vmHashTable.Add("freeMemory", null);

            vmHashTable.Add("numNetwork", null);
            vmHashTable.Add("txBytes", null);
            vmHashTable.Add("rxBytes", null);
        }

        /// <summary>
        /// Clears the four data objects so their getters return null, but vmHashTable keeps the
        /// last aggregated values.
        /// </summary>
        public void reInitialize()
        {
            cd = null;
            md = null;
            dd = null;
            nd = null;
        }


        public System.Management.ManagementObject VmRef
        {
            get { return vmRef; }
            set { vmRef = value; }
        }

        public int PowerState
        {
            get { return powerState; }
            set { powerState = value; }
        }

        public bool PowerOn
        {
            get { return powerOn; }
            set { powerOn = value; }
        }

        public string GuestOSName
        {
            get { return guestOSName; }
            // The guest OS name is mirrored into the "hostName" key, not "osName".
            set
            {
                guestOSName = value;
                vmHashTable["hostName"] = value;
            }
        }

        public VMNetworkData NetworkData
        {
            get { return nd; }
            set 
            {
                nd = value;

                VMNetworkData nd1 = value;
                // Rates use a frequency of 1000, so the timestamp difference counts as thousandths
                // of a second. Example: NetworkRx 250,000 with timestamps 1,000 and 3,000 gives
                // 125,000 bytes/s, then 1,000,000 bits/s. The total is rated from the summed
                // counter, so after rounding it can differ from rx plus tx.
                ulong ctrTotal = nd1.NetworkRx + nd1.NetworkTx;

                //rates...
                ulong rate_bytesRecv = getRateForPerformanceCounter(nd1.NetworkRx, nd1.timestamp_PerfTime2, nd1.timestamp_PerfTime1, 1000);
                ulong rate_bytesSent = getRateForPerformanceCounter(nd1.NetworkTx, nd1.timestamp_PerfTime2, nd1.timestamp_PerfTime1, 1000);
                ulong rate_total = getRateForPerformanceCounter(ctrTotal, nd1.timestamp_PerfTime2, nd1.timestamp_PerfTime1, 1000);

                //convert to bits...
                rate_bytesRecv *= 8;
                rate_bytesSent *= 8;
                rate_total *= 8; 

                vmHashTable["numNetwork"] = rate_total;
                vmHashTable["txBytes"] = rate_bytesSent;
                vmHashTable["rxBytes"] = rate_bytesRecv;
             }
        }

        public string OnTimeMilliSeconds
        {
            get { return onTimeMilliSeconds; }
            set
            {
                // The raw string is copied into "bootUpTime" unchanged.
                onTimeMilliSeconds = value;
                vmHashTable["bootUpTime"] = value;
            }
        }

        public bool EnabledState
        {
            get { return enabledState; }
            set { enabledState = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }



        public VMCpuData cpuData
        {
            get { return cd; }
            set 
            {
                cd = value;
                // A null cd or CpuList, or a list value that is not a CPUCore, throws before any
                // table entry is written. The empty catch then leaves the previous cpu values in
                // place.
                try
                {
                    Hashtable cpu_list = cd.CpuList;

                    ulong gRunTime1 = 0;
                    ulong hRunTime1 = 0;
                    int usage1 = 0;
                    foreach (string key in cpu_list.Keys)
                    {
                        CPUCore core = (CPUCore)cpu_list[key];

                        // Guest and hypervisor run times are summed across cores, not averaged.
                        gRunTime1 += core.GuestRunTime;
                        hRunTime1 += core.HypervisorRunTime;
                        usage1 += core.CpuUsage;
                    }

                    vmHashTable["cpuCores"] = cpu_list.Count;
                    // This is an integer average, truncated, so usages 50 and 51 give 50. An empty
                    // list gives 0, like its core count and run times.
                    usage1 = cpu_list.Count == 0 ? 0 : usage1 / cpu_list.Count;
                    vmHashTable["cpuUtilization"] = usage1;
                    vmHashTable["cpuGuest"] = gRunTime1;
                    vmHashTable["cpuHyperv"] = hRunTime1;
                }
                catch
                {
                }
            }
        }
 
        public VMDiskData diskData
        {
            get { return dd; }
            set 
            {
                dd = value;

                // Space totals come straight from the VMDiskData object. Read and write rates are
                // computed per disk and summed, so they are per-second totals over all disks.
                Hashtable disk_list = dd.DiskList;
                ulong reads1 = 0;
                ulong writes1 = 0;

                ulong totalStorage1 = dd.TotalDiskSpace;
                ulong freeStorage1 = dd.FreeDiskSpace;

                vmHashTable["totalStorage"] = totalStorage1;
                vmHashTable["freeStorage"] = freeStorage1;

                foreach (string key in disk_list.Keys)
                {
                    VMDisk disk = (VMDisk)disk_list[key];

                    reads1 += getRateForPerformanceCounter(disk.ReadBytes, disk.timestamp_PerfTime2, disk.timestamp_PerfTime1, 1000);
                    writes1 += getRateForPerformanceCounter(disk.WriteBytes, disk.timestamp_PerfTime2, disk.timestamp_PerfTime1, 1000);
                }

                vmHashTable["readsPerSec"] = reads1;
                vmHashTable["writesPerSec"] = writes1;
            }
        }

        /// <summary>
        /// Comparisons are strict, so exactly 1024 stays " bytes" and 1025 becomes " KB". 2,000,000
        /// exceeds MB (1,048,576) but not GB, so it gives " MB". Values above TB are all labelled
        /// TB, and the label keeps a leading space.
        /// </summary>
        public String getDiskUnit(ulong ctr)
        {
            string unit = " bytes";
            if (ctr > (TB))
            {
                unit = " TB";
            }
            else if (ctr > (GB))
            {
                unit = " GB";
            }
            else if (ctr > (MB))
            {
                unit = " MB";
            }
            else if (ctr > 1024)
            {
                unit = " KB";
            }

            return unit;
        }

        /// <summary>
        /// Uses the same thresholds as getDiskUnit but prefixes K, M, G or T to rateUnit, so 5,000
        /// with "bps" gives " Kbps".
        /// </summary>
        public String getDiskUnitByRate(ulong ctr, string rateUnit)
        {
            string unit = " " + rateUnit;
            if (ctr > (TB))
            {
                unit = " T" + rateUnit;
            }
            else if (ctr > (GB))
            {
                unit = " G" + rateUnit;
            }
            else if (ctr > (MB))
            {
                unit = " M" + rateUnit;
            }
            else if (ctr > 1024)
            {
                unit = " K" + rateUnit;
            }

            return unit;
        }

                
        /// <summary>
        /// Divides the counter by the elapsed seconds, (ts2 - ts1) / fpt. Example: ctr 5,000, ts1
        /// 1,000, ts2 3,000 and fpt 1000 give 5,000 / 2 = 2,500. With equal timestamps a zero
        /// counter yields NaN, reset to 0, and any other counter yields infinity, which
        /// Convert.ToUInt64 rejects, so the catch returns 0. A negative rate from ts2 below ts1
        /// also ends as 0.
        /// </summary>
        public ulong getRateForPerformanceCounter(ulong ctr, ulong ts2, ulong ts1, ulong fpt)
        {
            double ctrRate = 0;
            try
            {
                double ctr1 = Convert.ToDouble(ctr);
                double timestamp2 = Convert.ToDouble(ts2);
                double timestamp1 = Convert.ToDouble(ts1);
                double freq = Convert.ToDouble(fpt);

                ctrRate = ctr1 / ((timestamp2 - timestamp1) / freq);
                if (Double.IsNaN(ctrRate))
                    ctrRate = 0;

                // Convert.ToUInt64 rounds to the nearest integer, sending halves to the even
                // neighbour, so 2.5 becomes 2.
                ctrRate = Convert.ToUInt64(ctrRate);
            }
            catch (Exception)
            {
                ctrRate = 0;
            }

            return (ulong)ctrRate;
        }

        /// <summary>
        /// Trims the unit, so the leading-space labels from getDiskUnit can be passed straight
        /// back. Any unit other than KB, MB, GB or TB leaves the value unscaled. Example: 1,572,864
        /// with " MB" gives 1.5. The result is rounded to two decimals and formatted in the current
        /// culture.
        /// </summary>
        public string getDiskCounterForUnit(ulong ctr, string unit)
        {
            unit = unit.Trim();
            double value = Convert.ToDouble(ctr);
            if (unit.Equals("KB"))
            {
                value = value / 1024.0;
            }

            if (unit.Equals("MB"))
            {
                value = value / MB;
            }
            else if (unit.Equals("GB"))
            {
                value = value / GB;
            }
            else if (unit.Equals("TB"))
            {
                value = value / TB;
            }

            return Math.Round(value, 2).ToString();

        }

        public VMMemoryData memoryData
        {
            get { return md; }
            set 
            {
                md = value;
                Hashtable mem_list = md.MemoryList;
                ulong usedMemory = 0;
                ulong freeMemory = 0;
                ulong totalMemory = 0;
                ulong dpages = 0;
                ulong ppages = 0;

                // Used and total memory are summed over every entry, along with deposited and
                // allocated page counts.
                foreach (string key in mem_list.Keys)
                {
                    VMMemory mem = (VMMemory)mem_list[key];
                    usedMemory += mem.TotalUsedMemory;
                    totalMemory += mem.TotalMemory;
                    freeMemory += (mem.TotalMemory - mem.TotalUsedMemory);

                    dpages += mem.DepositedPages;
                    ppages += mem.PhysicalPagesAllocated;
                }

                // The stored free memory is total minus deposited pages at 4,096 bytes each.
                // Example: total 2,147,483,648 with 262,144 deposited pages gives 1,073,741,824
                // free. Utilization is then 50, rounded to two decimals.
                freeMemory = totalMemory - (dpages * 4 * 1024);

                double mem_utilization = Math.Round(((double)(totalMemory - freeMemory) * 100.0) / totalMemory, 2);
                vmHashTable["totalMemory"] = totalMemory;
                vmHashTable["memUtilization"] = mem_utilization;
                vmHashTable["freeMemory"] = freeMemory;
            }
        }
    }
}
