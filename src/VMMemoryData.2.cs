/*
 * Reads one virtual machine's raw memory performance data through WMI and keeps it keyed by the
 * machine's ElementName. Initialize replaces the table before querying, so MemoryList reflects
 * only the latest call.
 */
using System;
using System.Management;
using System.Collections;

namespace MSVMHealthMonitor
{
    public class VMMemoryData
    {
        Hashtable mem_list;


        public Hashtable MemoryList
        {
            get { return mem_list; }
        }

        public void reInitialize()
        {
        }

        public void Initialize(ManagementObject mc, int os)
        {
            mem_list = new Hashtable();
            collectMemoryInfo(mc);
        }

        public string OsPhysMemAvail { get; set; }

        public string OsPhysMemSize { get; set; }

        public void collectMemoryInfo(ManagementObject mc)
        {
            // Backslashes are escaped before quotes so the backslashes added for quotes aren't
            // doubled. The name then sits safely inside a WQL string literal.
            String query = "select * from Win32_PerfRawData_VmmsPerfProvider_VirtualMachineMemory where Name = \"" + mc.GetPropertyValue("ElementName").ToString().Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            using (ManagementObjectSearcher srch = new ManagementObjectSearcher(query))
            using (ManagementObjectCollection results = srch.Get())
            foreach (ManagementObject pc in results)
            {

                VMMemory vmMemory = new VMMemory(mc, pc);
                // The break keeps only the first matching row, so the freshly created table holds
                // at most one entry and Add never meets a duplicate key.
                mem_list.Add(mc.GetPropertyValue("ElementName").ToString(), vmMemory);

                vmMemory = null;
                pc.Dispose();
                break;
            }
        }

    }
}
