/*
 * Keeps the last two cumulative read and write byte samples for one disk. The getters report the
 * difference between those two samples rather than a running total.
 */
namespace MSVMHealthMonitor
{
    class VMDisk
    {
        private ulong totalBytes = 0;  
        private ulong readBytes1 = 0;
        private ulong readBytes2 = 0;
        private ulong writeBytes1 = 0;
        private ulong writeBytes2 = 0;
        private ulong errorCount = 0;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public ulong ReadBytes
        {
            get { return readBytes2 - readBytes1; }
            // Each set moves the newest sample into the older slot. For example, setting 100 and
            // then 250 makes ReadBytes 150. The first set after construction subtracts 0.
            set { readBytes1 = readBytes2; readBytes2 = value; }
        }
        public ulong WriteBytes
        {
            get { return writeBytes2 - writeBytes1; }
            set { writeBytes1 = writeBytes2; writeBytes2 = value; }
        }
        public ulong TotalBytes
        {
            // Computed from the two deltas.
            get { return (readBytes2 - readBytes1) + (writeBytes2 - writeBytes1); }
        }

        public ulong timestamp_PerfTime1 = 0;
        public ulong timestamp_PerfTime2 = 0;
        public ulong frequency_PerfTime = 1;

        public VMData vd;

        private string name = "";
        private string diskName = "";
    }
}
