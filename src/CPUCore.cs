/*
 * Holds one processor's run-time counters and a rolling list of recent usage readings.
 * setCurrentData stores guest, hypervisor and total run time together, and GuestPercentage and
 * HypervisorPercentage divide the first two by the total, so they need a prior call to give a
 * number. Setting CpuUsage also appends the value to CpuHistory.
 */
using System;
using System.Management;
using System.Collections;

namespace MSVMHealthMonitor
{
	internal class CPUCore
	{
        private string name = "";
        private string deviceID = "";
        private VMData vd;

        ulong percentGuestRunTime;
        ulong percentHypervisorRunTime;
        ulong totalRunTime;
        short cpuUsage;

        Queue cpuHistory = new Queue();

        /// <summary>
        /// Get or set a device ID
        /// </summary>
        public string DeviceID
        {
            get //Get and Set functions here
            {
                return deviceID;
            }
            set //Get and Set functions here
            {
                deviceID = value;
            }
        }
        /// <summary>
        /// Get a logical ID for CPU, a subset of device ID
        /// </summary>
        public string LogicalID
        {
            get //Get and Set functions here
            {
                // Returns the text after the first backslash, so "A\B" gives "B"; with no
                // backslash IndexOf gives -1 and Substring(0) returns the whole ID.
                return deviceID.Substring(deviceID.IndexOf('\\') + 1);
            }
        }

        /// <summary>
        /// Get or set a VMData
        /// </summary>
        public VMData vmData
        {
            get //Get and Set functions here
            {
                return vd;
            }
            set //Get and Set functions here
            {
                vd = value;
            }
        }

        
        public ulong GuestRunTime
        {
            get
            {
                return percentGuestRunTime;
            }
            set
            {
                percentGuestRunTime = value;
              
            }
        }

        public ulong HypervisorRunTime
        {
            get
            {
                return percentHypervisorRunTime;
            }
            set
            {
                percentHypervisorRunTime = value;
                
            }
        }

        public short CpuUsage
        {
            get
            {
                return cpuUsage;
            }
            set
            {
                cpuUsage = value;
                // Every set appends, even a repeated value. Once the count passes 20 the oldest
                // entry is dropped, so the queue holds at most the 20 latest readings, oldest
                // first.
                cpuHistory.Enqueue(cpuUsage);
                if (cpuHistory.Count > 20)
                {
                    cpuHistory.Dequeue();
                }
            }
        }

        public Queue CpuHistory
        {
            get
            {
                return cpuHistory;
            }

        }

        public double GuestPercentage
        {
            get
            {
                // Floating-point division, so a zero total gives NaN or Infinity rather than an
                // exception; for example 30 over 120 gives 25.
                return ((double)percentGuestRunTime / totalRunTime) * 100;
            }
         
        }
        public double HypervisorPercentage
        {
            get
            {
                return ((double)percentHypervisorRunTime / totalRunTime) * 100;
            }
         
        }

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
        /// All three counters are replaced in one call, so both percentages divide values taken
        /// from the same call.
        /// </summary>
        public void setCurrentData(ulong grt, ulong hrt, ulong trt)
        {
            percentGuestRunTime = grt;
            percentHypervisorRunTime = hrt;
            totalRunTime = trt;
        }

    }



}
