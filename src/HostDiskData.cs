using System;
using System.Collections;

namespace MSVMHealthMonitor
{
    /// <summary>
    /// This class is specifically used to collect the data about
    /// the HyperV HOST, NOT PHYSICAL MACHINES.
    /// </summary>
    public class HostDiskData
    {
        /// <summary>
        /// The setter replaces the list that getLogicalDisk searches, so a null here makes
        /// LogicalDiskCount and getLogicalDisk throw.
        /// </summary>
        public ArrayList logicalDiskList
        {
            get { return dlist; }
            set { dlist = value; }
        }
        private int total;
        public int LogicalDiskCount
        {
            get
            {
                total = logicalDiskList.Count;
                return total;
            }
        }

        /// <summary>
        /// getLogicalDisk takes the name of a host disk as a parameter
        /// and returns its LogicalDisk object, if it exists 
        /// within the HostDiskData object's disk list and null otherwise.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>LogicalDisk</returns>
        public LogicalDisk getLogicalDisk(string name)
        {
            // Returns the first disk whose name matches exactly, case included, so a duplicate
            // name later in the list is never found.
            foreach (LogicalDisk ld in dlist)
            {
                // A disk whose name was set to null throws here.
                if (ld.LogicalDiskName.Equals(name))
                {
                    return ld;
                }
            }
            return null;
        }
        ArrayList dlist = new ArrayList();
    }
}
