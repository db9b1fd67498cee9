using System.Collections;
using System.Management;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    public class VMCpuData
    {
        /// <summary>
        /// processorCount is set separately and is never compared with cpuCount, so the two can
        /// disagree.
        /// </summary>
        public int processorCount;
        //Number of CPUs in the VM
        public int cpuCount
        {
            get
            {
                return cpuList.Count;
            }
        }
        private Hashtable cpuList = new Hashtable();
        
        /// <summary>
        /// Assigning a new table replaces the whole CPU set, and cpuCount follows it at once.
        /// </summary>
        public Hashtable CpuList
        {
            get //Get and Set functions here
            {
                return cpuList;
            }
            set //Get and Set functions here
            {
                cpuList = value;
            }
        }
    }
}
