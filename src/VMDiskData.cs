/*
 * Holds total and free disk space values, both starting at 0, together with a Hashtable that each
 * instance creates empty; the public diskList field and the DiskList property read and replace the
 * same table.
 */
using System.Collections;

namespace MSVMHealthMonitor
{
    public class VMDiskData
    {
        public System.Collections.Hashtable diskList;

        public ulong FreeDiskSpace
        {
            get { return freeDiskSpace; }
            set { freeDiskSpace = value; }
        }

        public ulong TotalDiskSpace
        {
            get { return totalDiskSpace; }
            set { totalDiskSpace = value; }
        }
        
        public VMDiskData()
        {
            diskList = new System.Collections.Hashtable();
        }

        public System.Collections.Hashtable DiskList
        {
            get { return diskList; }
            set { diskList = value; }
        }

        ulong totalDiskSpace = 0;
        ulong freeDiskSpace = 0;
    }
}
