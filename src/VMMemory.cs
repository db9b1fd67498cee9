/*
 * Holds one virtual machine's memory settings and page counts and turns them into two totals.
 * Setting VirtualQuantity copies it into the block count, and setting AllocationUnits derives the
 * block size. TotalMemory multiplies the two only when read, so those setters may run in either
 * order. TotalUsedMemory is likewise computed on each read from the four page counters.
 */
using System;
using System.Linq;

namespace MSVMHealthMonitor
{
    class VMMemory
    {

        public bool DynamicMemoryEnabled;
        public long Limit;
        public int TargetMemoryBuffer;
        private string name = "";
        private string vmName = "";
        private long virtualQuantity;
        private ulong numberOfBlocks;
        /// <summary>
        /// Starts at 1 so that, until a recognised unit is set, TotalMemory equals the block count;
        /// an unrecognised unit string leaves the current size untouched.
        /// </summary>
        private ulong blockSize = 1;
        private string allocationUnits = "";
        public int Weight;
        public string fromlimit = "";
        public string ToLimit = "";
        private ulong physicalPagesAllocated;
        private ulong oneGPAPages;
        private ulong twoGPAPages;
        private ulong fourGPAPages;
        private ulong depositedPages;

        public long VirtualQuantity
        {
            get { return virtualQuantity; }
            set
            {
                virtualQuantity = value;
               numberOfBlocks = (ulong)virtualQuantity;
            }
        }

        public string AllocationUnits
        {
            get { return allocationUnits; }
            set
            {
                allocationUnits = value;
                // Unit names are compared case-insensitively, so "MB" and "mb" both give 1048576.
                if (allocationUnits.ToLower().Equals("kb"))
                {
                    blockSize = 1024;
                }
                else if (allocationUnits.ToLower().Equals("mb"))
                {
                    blockSize = 1048576;
                }
                else if (allocationUnits.ToLower().Equals("gb"))
                {
                    blockSize = 1024 * 1024 * 1024;
                }
                else if (allocationUnits.ToLower().Contains("*") && allocationUnits.ToLower().Contains("^"))
                {
                    // The text after the first '*' is split at its first '^' into base and
                    // exponent, e.g. "byte*2^20" gives 2 and 20 and a block size of 2^20 =
                    // 1048576.
                    string str = allocationUnits.Substring(allocationUnits.IndexOf("*") + 1);
                    string[] base_and_power=new string[2];
                    base_and_power[0] = str.Substring(0, str.IndexOf("^"));
                    base_and_power[1]=str.Substring(str.IndexOf("^") + 1);

                    // Convert.ToInt64 throws FormatException if either part is not a whole number;
                    // allocationUnits has already changed by then while blockSize keeps its old
                    // value.
                    Int64 numberBase = Convert.ToInt64(base_and_power[0]);
                    Int64 power = Convert.ToInt64(base_and_power[1]);

                    blockSize = (ulong)Math.Pow(numberBase,power);
                }
            }
        }

        public ulong TotalMemory
        {
            get {
                // Example: VirtualQuantity 4096 with units "MB" gives 4096 × 1048576 = 4294967296.
                return blockSize * numberOfBlocks;
            }
        }

        public ulong TotalUsedMemory
        {
            get {
                // Each counter is scaled by its own factor and the last term truncates: one=1,
                // two=10, four=500, deposited=12 gives 1024 + 20 + 512/256 = 1046; a combined
                // four+deposited below 256 adds nothing.
                return (oneGPAPages * 1024) + (twoGPAPages * 2) + ((fourGPAPages + depositedPages) / 256);
            }
        }

        public string VmName
        {
            get { return vmName; }
            set { vmName = value; }
        }

        public ulong DepositedPages
        {
            get { return depositedPages; }
            set { depositedPages = value; }
        }

        public ulong OneGPAPages
        {
            get { return oneGPAPages; }
            set { oneGPAPages = value; }
        }

        public ulong TwoGPAPages
        {
            get { return twoGPAPages; }
            set { twoGPAPages = value; }
        }

        public ulong FourGPAPages
        {
            get { return fourGPAPages; }
            set { fourGPAPages = value; }
        }

        public ulong PhysicalPagesAllocated
        {
            get { return physicalPagesAllocated; }
            set { physicalPagesAllocated = value; }
        }
        public ulong NumberOfBlocks
        {
            get { return numberOfBlocks; }
            set { numberOfBlocks = value; }
        }

        /// <summary>
        /// Direct setter that bypasses unit parsing; a later AllocationUnits set overwrites it only
        /// when the string is recognised.
        /// </summary>
        public ulong BlockSize
        {
            get { return blockSize; }
            set { blockSize = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string Units
        {
            get 
            {
                return "";
            }
        }
    }
}
