/*
 * Wraps a Hashtable that callers can read, fill or replace outright; Count always reports the
 * entries of whichever table is currently assigned.
 */
using System.Collections;

namespace MSVMHealthMonitor
{
    public class VMMemoryData
    {
        private Hashtable memoryList = new Hashtable();

        public Hashtable MemoryList
        {
            get { return memoryList; }
            set { memoryList = value; }
        }

        public int Count
        {
            get { return memoryList.Count; }
        }
    }
}
