/*
 * Keeps host memory total and free figures and derives used and free percentages from them.
 */
using System;

namespace MSVMHealthMonitor
{
    public class HostMemoryData
    {
        private UInt64 totalSize;
        private UInt64 freeSize;
        private double usage;

        public UInt64 TotalSpace
        { 
            get
            {
                return totalSize;
            }
            set
            {
                totalSize = value;
            }
        }

        public UInt64 FreeSpace
        { 
            get
            {
                return freeSize;
            }
            set
            {
                freeSize = value;
            }
        }

        public double getUsedPercentage()
        {
            // FreeSpace is multiplied by 1024 to match TotalSpace's unit. E.g. a total of
            // 8,589,934,592 and free of 2,097,152 give 2,147,483,648 here, and usage comes out as
            // 75.
            ulong used = freeSize * 1024;
            usage = ((double)(totalSize - used) * 100 / totalSize);
            usage = Math.Round(usage, 2);
            return usage;
        }

        public double getFreePercentage()
        {
            return 100 - getUsedPercentage();
        }
    }
}
