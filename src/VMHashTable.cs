/*
 * Holds one VM's display values in a string-keyed Hashtable. The table is public, so callers read
 * and write its entries directly.
 */
using System.Collections;
namespace MSVMHealthMonitor
{
    class VMHashtable
    {
        public Hashtable vmhash = new Hashtable();
        /// <summary>
        /// Every key is seeded with a default string, "0" for values and "B" or "b/s" for most
        /// units, so lookups find an entry before real data arrives. Add throws on a repeated key,
        /// so later updates must go through the indexer.
        /// </summary>
        public VMHashtable()
        {
            vmhash.Add("bootUpTime", "0");
            vmhash.Add("osName", "0");
            vmhash.Add("powerStatus", "0");
            vmhash.Add("cpuCores", "0");
            vmhash.Add("cpuUsage", "0");
            vmhash.Add("cpuGuest", "0");
            vmhash.Add("cpuHyperv", "0");
            vmhash.Add("freeStorage", "0");
            vmhash.Add("freeStorageUnit", "B");
            vmhash.Add("totalStorage", "0");
            vmhash.Add("totalStorageUnit", "B");
            vmhash.Add("readsPerSec", "0");
            vmhash.Add("writesPerSec", "0");
            vmhash.Add("readsPerSecUnit", "0");
            vmhash.Add("writesPerSecUnit", "0");
            vmhash.Add("totalMemory", "0");
            vmhash.Add("freeMemory", "0");
            vmhash.Add("freeMemoryUnit", "B");
            vmhash.Add("totalMemoryUnit", "B");
            vmhash.Add("memUtilization", "0");
            vmhash.Add("numNetwork", "0");
            vmhash.Add("numNetworkUnit", "b/s");
            vmhash.Add("txBytes", "0");
            vmhash.Add("rxBytes", "0");
            vmhash.Add("rxUnit", "b/s");
            vmhash.Add("txUnit", "b/s");
        }
        /// <summary>
        /// Returns the osName entry as a string, and the setter discards any value given.
        /// </summary>
        public string vmName
        {
            get
            {
                return vmhash["osName"].ToString();
            }
            set { }
        }
    }
}
