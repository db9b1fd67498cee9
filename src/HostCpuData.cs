/*
 * Groups the host's CPU figures: a list of HostCPUCore objects looked up by name, a core total
 * that is set separately, and three run-time percentages stored as given.
 */
using System;
using System.Collections;
namespace MSVMHealthMonitor
{
    public class HostCpuData
    {
        private int cpuCount;
        private ulong totalRunTime;
        private ulong hypervisorRunTime;
        private ulong guestRunTime;
        private int totalNoOfCores;
        private ArrayList cpuList = new ArrayList();

        public int TotalNoOfCores
        {
            get { return totalNoOfCores; }
            set { totalNoOfCores = value; }
        }

        /// <summary>
        /// Recounted from cpuList on every read, so it can differ from TotalNoOfCores, which
        /// changes only when set.
        /// </summary>
        public int CpuCount
        {
            get
            {
                cpuCount = cpuList.Count;
                return cpuCount;
            }
        }

        /// <summary>
        /// The setter replaces the list outright. Every item must be a HostCPUCore, or the typed
        /// foreach in getCPUCore throws InvalidCastException.
        /// </summary>
        public ArrayList CpuList
        { 
            get
            {
                return cpuList;
            }
            set
            {
                cpuList = value;
            }
        }

        public ulong PercentGuestRunTime
        {
            get
            {
                return guestRunTime;
            }
            set
            {
                guestRunTime = value;
            }
        }

        public ulong PercentHypervisorRunTime
        {
            get
            {
                return hypervisorRunTime;
            }
            set
            {
                hypervisorRunTime = value;
            }
        }

        public ulong PercentTotalRunTime
        {
            get
            {
                return totalRunTime;
            }
            set
            {
                totalRunTime = value;
            }
        }

        /// <summary>
        /// Linear search that returns the first core whose Name equals name exactly
        /// (case-sensitive), or null when none matches.
        /// </summary>
        public HostCPUCore getCPUCore(string name)
        {
            foreach(HostCPUCore cpu in cpuList)
            {
                if(cpu.Name.Equals(name)) 
                {
                    return cpu;
                }
            }
            return null;
        }
    }
}
