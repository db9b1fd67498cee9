/*
 * Holds the state gathered for one host: its names, IP address, OS, domain and login fields,
 * enabled state, uptime, service-pack numbers, a list of VMs, a Hashtable of VM details and
 * separate CPU, disk, memory and network data objects. It does no work itself, and callers set and
 * read every value. Strings start empty, and both collections start empty and unconnected to each
 * other. The four data objects stay null until assigned, so readers must check them.
 */
using System;
using System.Collections;

namespace MSVMHealthMonitor
{
    public class VMHostDetails
    {
        public Hashtable vmDetails = new Hashtable();
        private String osName = "";
        private String name = "";
        
        public String OsName
        {
            get { return osName; }
            set { osName = value; }
        }

        public short EnabledState
        {
            get { return enabledState; }
            set { enabledState = value; }
        }
        private short enabledState=0;
        
        public String Name
        {
            get { return name; }
            set { name = value; }
        }
       
        public DateTime UpTime
        {
            get { return upTime; }
            set { upTime = value; }
        }
       
        /// <summary>
        /// Defaults to the local time at construction, so it holds that moment until a caller sets
        /// UpTime.
        /// </summary>
        private DateTime upTime=DateTime.Now;

        public ArrayList VmList
        {
            get { return vmList; }
            set { vmList = value; }
        }

        private ArrayList vmList = new ArrayList();
        
       

        public HostCpuData HostCpu
        {
            get { return hostCpu; }
            set { hostCpu = value; }
        }

        public HostDiskData HostDisk
        {
            get { return hostDisk; }
            set { hostDisk = value; }
        }

        public HostMemoryData HostMemory
        {
            get { return hostMemory; }
            set { hostMemory = value; }
        }

        public HostNetworkData HostNetwork
        {
            get { return hostNetwork; }
            set { hostNetwork = value; }
        }
                
        public bool anyRemovedNodes = false;

        public String IPAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        public bool isServicePackInstalled = false;
        /// <summary>
        /// These two service-pack numbers are public fields that are also wrapped by properties, so
        /// writing either form changes the same value.
        /// </summary>
        public int servicePackMajorVersion = 0;
        public int servicePackMinorVersion = 0;
        private String ipAddress = "";
        /// <summary>
        /// firstTime starts true and anyRemovedNodes false; nothing in this class changes either.
        /// </summary>
        public bool firstTime = true;
        private String hostName = "";

        public int ServicePackMajorVersion
        {
            get { return servicePackMajorVersion; }
            set { servicePackMajorVersion = value; }
        }

        public int ServicePackMinorVersion
        {
            get { return servicePackMinorVersion; }
            set { servicePackMinorVersion = value; }
        }

        public String Password
        {
            get { return password; }
            set { password = value; }
        }

        private String userName = "";

        public String UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        private String password = "";

        public String DomainName
        {
            get { return domainName; }
            set { domainName = value; }
        }
        private String domainName = "";
        
        public String HostName
        {
            get { return hostName; }
            set { hostName = value; }
        }
        private HostCpuData hostCpu;
        private HostDiskData hostDisk;
        private HostMemoryData hostMemory;
        private HostNetworkData hostNetwork;
    }
}
