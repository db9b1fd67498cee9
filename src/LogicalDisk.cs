namespace MSVMHealthMonitor
{
    /// <summary>
    /// A disk of our HOST machine, not physical machines
    /// </summary>
    public class LogicalDisk
    {
        public string LogicalDiskName {
            get { return name; }
            set { name = value; }
        }
        private uint dtype;
        public uint DriveType {
            get { return dtype; }
            set { dtype = value; }
        }
        private ulong free;
        public ulong FreeSpace{
            get { return free; }
            set { free = value; }
        }
        private ulong size;
        public ulong Size{
            get { return size; }
            set { size = value; }
        }
        private uint mtype;
        public uint MediaType{
            get { return mtype; }
            set { mtype = value; }
        }
        private string fs = "";
        public string FileSystem {
            get { return fs; }
            set { fs = value; }
        }
        /// <summary>
        /// The disk written bytes between the two most recent samples
        /// </summary>
        private ulong totalwrites1;
        private ulong totalwrites2;
        public ulong DiskWriteBytes {
            // Each set shifts the newest total into the older slot, so this gives the bytes
            // between the last two samples; after one set the older slot is zero and the whole
            // total comes back. For example, 5000 then 8200 gives 3200.
            get { return totalwrites2 - totalwrites1; }
            // If the counter falls between samples, the unsigned difference wraps to a huge value
            // instead of going negative.
            set { totalwrites1 = totalwrites2;
                  totalwrites2 = value;
            }
        }
         /// <summary>
         ///The disk read bytes between the two most recent samples. 
         /// </summary>
        private ulong totalReads1;
        private ulong totalReads2;
        public ulong DiskReadBytes {
            // The same two-sample rule as DiskWriteBytes: totals 1000 then 1500 give 500.
            get { return totalReads2 - totalReads1; }
            set {
                totalReads1 = totalReads2;
                totalReads2 = value;
            }
        }
        public ulong timestamp_PerfTime1;
        public ulong timestamp_PerfTime2;



        private string name = "";
    }
}
