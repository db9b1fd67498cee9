/*
 * Collects health figures for a Hyper-V host and its VMs over WMI and publishes them through
 * events and two report hashtables. getConnection stores the credentials on a new VMHostDetails,
 * connects root\cimv2 and tries both virtualization namespaces. startBackgroundWork picks one of
 * those from the OS caption, then loops through passes that read host CPU, disk, memory and
 * network counters, refresh the VM list, and fill each VM's table in vmDetails and the host's in
 * vmHostDetails. Raw counters need two readings, so first passes and newly seen VMs or disks
 * sample twice, 300 ms apart. The thread sleeps between passes and stops once stopExecution is
 * set.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Collections;
using System.Text;

namespace MSVMHealthMonitor
{
	
	
	/// <summary>
	/// This is the worker thread which runs in the background,
	/// and assembles the required data
	/// </summary>
	class WorkerThread
	{
		 
		/// <summary>
		/// Unit sizes: MB is 2^20 (1,048,576), GB is 2^30, TB is 2^40 and PB is 2^50. getDiskUnit
		/// and getDiskUnitByRate move a value into a unit once it is above that unit's size.
		/// </summary>
		private const ulong MB = 1024 * 1024;
		private const ulong GB = 1024 * 1024 * 1024;
		/// <summary>
		/// The first three factors multiply in int to 1,073,741,824, which still fits, and the
		/// ulong cast on the last factor widens the final step. With all four factors in int, the
		/// constant expression would overflow and not compile.
		/// </summary>
		private const ulong TB = 1024 * 1024 * 1024 * (ulong)1024;
		/// <summary>
		/// Casting the first factor makes every multiplication ulong, because the later products
		/// pass the int range.
		/// </summary>
		private const ulong PB = (ulong)1024 * 1024 * 1024 * 1024 * 1024;

		/// <summary>
		/// Also used to build the \\host\root\... paths in getConnection and to name the host in
		/// status messages.
		/// </summary>
		public string hostName;       // host name
		/// <summary>
		/// getConnection turns an empty value into null and keeps that null here. A null user name
		/// makes the WMI connection use the credentials of the running process.
		/// </summary>
		public string userName;       // user credentials(username) if any for login else null
		public string password;       // user credentials(password) if any for login else null
		public string name_space;     // default namespace(root/cimv2)
		public  string osNameFlag;      // OS name identification to differentiate 2008R2 SP & R2 SP
		/// <summary>
		/// Set from CSName of Win32_OperatingSystem at the start of startBackgroundWork. The VM
		/// queries compare ElementName or SystemName with it to leave the host itself out.
		/// </summary>
		public  string Machinename;
		/// <summary>
		/// Replaced by every getConnection call, then updated in place by each pass. The host's
		/// CPU, disk, memory and network holders and the VM list hang off it.
		/// </summary>
		public VMHostDetails vmhd;
		public ManagementScope scope;				// management scope for connection
		public bool stopExecution;					// to stop execution - 
		/// <summary>
		/// Keyed by the Msvm_ComputerSystem Name of each VM. Each value is that VM's report table,
		/// whose "osName" entry holds the VM's ElementName; the counter sections search the values
		/// by that entry.
		/// </summary>
		public  Hashtable vmDetails = new Hashtable();	// hash table for storing the vm details
		/// <summary>
		/// Seeded by the constructor and overwritten by the host report step at the end of each
		/// pass that reaches it.
		/// </summary>
		public  Hashtable vmHostDetails = new Hashtable();  // hash table for storing the host details
		private bool firstTime = true;

		public delegate void    ConnectionInitiated(string hostName);														
		/// <summary>
		/// Raised by getConnection before any scope connects. Every event in this class is invoked
		/// without a null check, so a handler must be attached before the method that raises it
		/// runs.
		/// </summary>
		public event			ConnectionInitiated connectionInit;

		public delegate void	ConnectionSuccess(string hostName);
		/// <summary>
		/// Raised only after the cimv2 connection succeeded. Failures of the two virtualization
		/// scopes do not prevent it.
		/// </summary>
		public event			ConnectionSuccess connSucc;

		public delegate void    ConnectionFailed(string errorMessage);
		/// <summary>
		/// Raised with "host :: message" when anything in getConnection outside the two inner
		/// catches throws; getConnection then returns null.
		/// </summary>
		public event			ConnectionFailed connFail;

		public delegate void	DataRetrievalCompleted(VMHostDetails vmhd);
		/// <summary>
		/// Raised at the end of a pass in which vmhd.firstTime was true, that is the first pass or
		/// a pass after the host's boot time changed.
		/// </summary>
		public event			DataRetrievalCompleted dataRetrCompl;

		public delegate void	DataRetrievalStarted(VMHostDetails vmhd);
		/// <summary>
		/// Raised at the top of each pass, before any query runs, with the same vmhd object that
		/// the pass then updates.
		/// </summary>
		public event			DataRetrievalStarted dataRetrStart;

		public delegate void	updateStatusMessage(String message);
		/// <summary>
		/// Carries error texts. Most sections prefix their message with a fixed code, so the
		/// failing section can be told apart in the status.
		/// </summary>
		public event			updateStatusMessage updateStatus;

		public delegate void	DataRefreshed(VMHostDetails vmhd);
		/// <summary>
		/// Raised at the end of each pass that is not a first pass.
		/// </summary>
		public event			DataRefreshed dataRefreshed;

		/// <summary>
		/// cimv2Scope serves the Win32 classes and performance counters. virtualScope points at
		/// root\virtualization and virtualScope12R2 at root\virtualization\v2; startBackgroundWork
		/// uses one of the two, chosen from the OS caption.
		/// </summary>
		public ManagementScope	cimv2Scope, virtualScope, virtualScope12R2;
		private string domainName;
		/// <summary>
		/// True only while the loop sleeps between passes, so other threads can tell the wait from
		/// a running pass.
		/// </summary>
		private bool threadInWait;

		/// <summary>
		/// constructor
		/// </summary>
		public WorkerThread()
		{	
			// init
			this.vmHostDetails.Add("hostName", 0);
			// The keys the host report step writes are seeded here, apart from the read, write and
			// memory unit keys, so readers find them before the first pass ends. The seeds are int
			// 0, and later passes store strings or doubles, so a reader cannot rely on one value
			// type per key.
			this.vmHostDetails.Add("osName", 0);
			this.vmHostDetails.Add("bootUpTime", 0);
			this.vmHostDetails.Add("vmNumber", 0);
			this.vmHostDetails.Add("cpuCores", 0);
			this.vmHostDetails.Add("cpuUtilization", 0);
			this.vmHostDetails.Add("cpuGuest", 0);
			this.vmHostDetails.Add("cpuHyperv", 0);
			this.vmHostDetails.Add("freeStorage", 0);
			this.vmHostDetails.Add("totalStorage", 0);
			this.vmHostDetails.Add("freeStorageUnit", 0);
			this.vmHostDetails.Add("totalStorageUnit", 0);
			this.vmHostDetails.Add("readsPerSec", 0);
			this.vmHostDetails.Add("writesPerSec", 0);
			this.vmHostDetails.Add("totalMemory", 0);
			this.vmHostDetails.Add("memUtilization", 0);
			this.vmHostDetails.Add("freeMemory", 0);
			this.vmHostDetails.Add("numNetwork", 0);
			
			this.vmHostDetails.Add("txBytes", 0);
			this.vmHostDetails.Add("rxBytes", 0);
			// The rate unit keys start with the smallest label getDiskUnitByRate gives for bits,
			// without its leading space.
			this.vmHostDetails.Add("txUnit", "b/s");
			this.vmHostDetails.Add("rxUnit", "b/s");

			
		}
       
		/// <summary>
		/// set host name
		/// </summary>
		/// <param name="h"></param>
		public void setHostName(string h)
		{
			hostName = h;
		}

		/// <summary>
		/// set namespace[root\cimv2]
		/// </summary>
		/// <param name="ns"></param>
		public void setNameSpace(string ns)
		{
			name_space = ns;			
		}


		/// <summary>
		/// Domain Name
		/// </summary>
		/// <param name="dName"></param>
		public void setDomainName(string dName)
		{
			// getConnection replaces an empty domain with null and sets an NTLMDomain authority
			// only for a non-empty one.
			domainName = dName;
		}
		/// <summary>
		/// get DomainName
		/// </summary>
		/// <returns></returns>
		public string getDomainName()
		{
			return domainName;
		}
		/// <summary>
		/// set user credentials for connection
		/// </summary>
		/// <param name="u"></param>
		/// <param name="p"></param>
		public void setUserCredentials(string u, string p)
		{
			// Stored as given. getConnection later turns empty strings into null in these same
			// fields.
			userName  = u;
			password  = p;
		}
        
		/// <summary>
		/// connects to the host using the host name and user credentials
		/// </summary>
		/// <returns></returns>
		public ManagementScope getConnection()
		{
            try
            {
                // Each call replaces vmhd, so data gathered under an earlier connection is no
                // longer reached through it.
                vmhd = new VMHostDetails();
                this.vmhd.HostName = this.hostName;
                // This runs inside the try, so a failure to resolve the address is reported as a
                // failed login like any other exception here.
                vmhd.IPAddress = GeneralUtil.getIpAddress(this.hostName);

                vmhd.UserName = this.userName;
                vmhd.Password = this.password;
                vmhd.DomainName = this.domainName;
            
                // connecting
                this.connectionInit(this.hostName);

                // connectionInit has already been raised by this point, inside the try, so an
                // exception from its handler also ends in the catch below as a failed login.
                ConnectionOptions options = new ConnectionOptions();
                if(userName == "")
                    userName = null;
                if(password == "")
                    password = null;

                if(domainName == "")
                    domainName = null;


                options.Username = userName;
                options.Password = password;
                // The authority is set only for a real domain. For example, domain "corp" yields
                // "NTLMDomain:corp".
                if (domainName != null && domainName.Length > 0)
                {
                    options.Authority = "NTLMDomain:" + domainName;
                }
                // Unlike the two virtualization scopes below, a failure to connect root\cimv2
                // falls through to the outer catch and makes getConnection return null.
                cimv2Scope = new ManagementScope(@"\\" + hostName + @"\root\cimv2", options);

                cimv2Scope.Connect();

                // scope for virtualization namespace. Hosts after 2012 R2 have only the v2
                // namespace, so a failure here is tolerated as well; startBackgroundWork only
                // picks this scope for 2008/2012 hosts.
                virtualScope = new ManagementScope(@"\\" + hostName + @"\root\virtualization", options);
                try
                {
                    virtualScope.Connect();
                }
                catch (ManagementException me)
                {
                    Console.Write("Versions after 2012 R2 do not support this namespace");
                }
                
                // The v2 namespace is tried in its own try, so a host that has only one of the two
                // namespaces still connects.
                try
                {   //To Be Included for prior versions
                    virtualScope12R2 = new ManagementScope(@"\\" + hostName + @"\root\virtualization\v2", options);
                    virtualScope12R2.Connect();
                }
                catch (ManagementException me)
                {
                    Console.Write("Versions prior to 2012 R2 does not support this query");
                }
                
            }
            catch (Exception e)
            {
                // The message box is modal, so connFail and the null return follow only after the
                // user closes it.
                MessageBox.Show("Login Failed for " + hostName + ": Reason may be incorrect user credentials (or) HyperV may not enabled for the host.");
                this.connFail(hostName + " :: " + e.Message);
                
				return null;
            }
            this.connSucc(this.hostName);
            // virtualScope is returned whether or not its Connect succeeded. startBackgroundWork
            // only tests the result for null and reads the scopes from the fields.
            return virtualScope;
          
		}




		/// <summary>
		/// gets the logical id part of a device id
		/// </summary>
		private string getLogicalID(string deviceID)
		{
			// Returns the text after the first backslash; for example, x\y gives y. With no
			// backslash, IndexOf gives -1, so the whole string comes back.
			return deviceID.Substring(deviceID.IndexOf('\\') + 1);
		}

		/// <summary>
		/// Lets another thread see whether the loop is in its refresh sleep rather than in the
		/// middle of a pass.
		/// </summary>
		public bool isThreadWaiting()
		{
			return threadInWait;
		}
	
		/// <summary>
		/// Gets the virtual machine MOF reference
		/// </summary>
		/// <param name="scope"></param>
		/// <param name="vmName"></param>
		/// <returns></returns>
		public ManagementObject getVirtualMachineReference(ManagementScope scope, string vmName)
		{
			ManagementObject rootVM = null;	
            
			try 
			{
				// The name is escaped before it goes between the quotes, so a name holding a quote
				// or backslash still forms a single WQL string literal.
				string vmPath = "select * from Msvm_ComputerSystem Where ElementName = '"+escapeWqlString(vmName)+"'";	
				ObjectQuery vmquery = new ObjectQuery(vmPath);
				ManagementObjectSearcher vmquerypool = new ManagementObjectSearcher(scope, vmquery);		
				ManagementObjectCollection vmcollection = vmquerypool.Get();
				// If several VMs share the ElementName, the last one enumerated is returned. With
				// none, rootVM stays null.
				foreach(ManagementObject vm in vmcollection)
				{
					rootVM = vm;
				}		
			}					
			catch (Exception e)
			{
				// On failure the status is reported and the thread pauses six seconds. It then
				// returns whatever VM was found before the failure, or null.
				this.updateStatus("GVMR1712216: " + e.Message);	
				System.Threading.Thread.Sleep(6000);
			}
						
			return rootVM;					
		}

		/// <summary>
		/// Runs until stopExecution is set or a step it cannot do without fails. After connecting,
		/// it reads the caption and the host entry once. Each pass then raises dataRetrStart,
		/// refreshes every section in order, writes the host report and raises dataRetrCompl or
		/// dataRefreshed. Most sections have their own catch, so a failing query reports a coded
		/// status, pauses, and lets the later sections run with whatever the holders kept.
		/// </summary>
		public void startBackgroundWork()
		{	
			
			// wmii query object to execute the query
			ObjectQuery query				 = null;
			ManagementObjectSearcher queryPool = null;
			ManagementScope bkscope	  = null;
			ManagementObjectCollection collectionPool	= null;
			ManagementObjectCollection collection			 = null;
			HostCpuData cpuData					 = null;
			HostDiskData diskData					 = null;
			HostMemoryData memoryData			 = null;
			HostNetworkData networkData			 = null;
			// Declared outside the loop because it is filled only on first passes and reused by
			// the passes after them.
			ArrayList networkInterfaceList			= null;
			// Both lists are cleared and refilled by the VM section of every pass.
			ArrayList removableVmList			 = new ArrayList();
			ArrayList tempVmNameList = new ArrayList();
			// hashByVM maps a VM's Name to its VMData, and the host's Name to vmhd. vmDict maps
			// both a VM's ElementName and its Name to its VMData, so counter instances named after
			// the guest can be resolved.
			Hashtable hashByVM = new Hashtable();
			Hashtable vmDict = new Hashtable();
			ManagementScope scope;


			// get the scope for this namespace
			scope = getConnection();
			// A null scope means getConnection already reported the failure, so the worker ends
			// without a pass.
			if (scope == null)
				return;

			PropertyDataCollection properties;

			// detecting the OS name
			try
			{
				query					 = new ObjectQuery("select * from Win32_OperatingSystem");				
				queryPool				 = new ManagementObjectSearcher(cimv2Scope, query);
				collectionPool			 = queryPool.Get();
				foreach(ManagementObject managementObject in collectionPool)
				{
					properties			 = managementObject.Properties;
					// If several rows come back, the last one's values are kept. With no rows,
					// osNameFlag keeps its previous value, null on a new instance; IndexOf below
					// then throws and the worker ends through the catch.
					osNameFlag			 = properties["Caption"].Value.ToString();
					Machinename			 = properties["CSName"].Value.ToString();
				}
			
				// Captions holding 2008, or holding 2012 but not 2012 R2, use root\virtualization;
				// any other caption uses the v2 namespace. For example, a caption with "2012 R2"
				// fails the second test and selects virtualScope12R2.
				if(osNameFlag.IndexOf("2008") != -1 || (osNameFlag.IndexOf("2012") != -1 && osNameFlag.IndexOf("2012 R2") == -1))
				{
					bkscope = virtualScope;
				}
				else
				{
					bkscope = virtualScope12R2;
				}
			}
			catch (Exception e) 
			{
				// Without a caption no virtualization scope can be picked, so the worker returns
				// instead of starting the loop.
				this.updateStatus("WOS8722: " + e.Message);	
				return;
			}
			
						
			// fetch the host machines data
			try
			{				
				// Finds the host's own Msvm_ComputerSystem entry by matching ElementName with the
				// machine name taken from CSName.
				query					 = new ObjectQuery("select * from Msvm_ComputerSystem where ElementName = '" + escapeWqlString(Machinename) + "'");

				queryPool				 = new ManagementObjectSearcher(bkscope, query);

				collectionPool			 = queryPool.Get();

				if(collectionPool == null)
				{
					GeneralUtil.CustomMessage("Can't get Hyper V Machine information");		
				}
				foreach(ManagementObject managementObject in collectionPool)
				{
					properties			 = managementObject.Properties;
					// The host's state and Name go into vmhd, and vmhd is stored in hashByVM under
					// that Name. A duplicate key throws, and the empty catch ignores it.
					vmhd.EnabledState	 = Convert.ToInt16(properties["EnabledState"].Value.ToString());				
					vmhd.Name			 = properties["Name"].Value.ToString();
	
					try
					{
						hashByVM.Add(vmhd.Name, vmhd);
					}
					catch
					{
						
					}
				}	
			}
			catch (Exception e) 
			{
				// The worker ends without entering the loop if the host entry cannot be read.
				this.updateStatus("MCS8212: " + e.Message);	
				return;
			}

			// fetch the cpu cores count
			

			// first fetch the number of processors information
			// also get the machine information

			do
			{			

				this.dataRetrStart(vmhd);
					
				try
				{                    
					try
					{
						query					 = new ObjectQuery("select * from Win32_OperatingSystem");
						queryPool				 = new ManagementObjectSearcher(cimv2Scope, query);
						collection				 = queryPool.Get();
						foreach(ManagementObject managementObject in queryPool.Get())
						{
							properties			 = managementObject.Properties;
							vmhd.OsName			 = properties["Caption"].Value.ToString();
							osNameFlag			 = vmhd.OsName;



							// Any change in the reported last boot time marks the pass as a first
							// pass. A restarted host therefore gets new data holders and fresh
							// two-reading baselines.
							if(vmhd.UpTime != ManagementDateTimeConverter.ToDateTime(properties["LastBootUpTime"].Value.ToString()))
							{
								vmhd.firstTime   = true;
							}
							vmhd.UpTime			 = ManagementDateTimeConverter.ToDateTime(
								properties["LastBootUpTime"].Value.ToString());

							

							// On a first pass the host holders start new and empty. On later
							// passes the holders stored on vmhd are reused, so the previous
							// readings stay available for the rate calculations.
							if(vmhd.firstTime)
							{
								cpuData			 = new HostCpuData();
								diskData		 = new HostDiskData();
								memoryData		 = new HostMemoryData();
								networkData		 = new HostNetworkData();
							}
							else
							{
								cpuData			 = vmhd.HostCpu;
								diskData		 = vmhd.HostDisk;
								memoryData		 = vmhd.HostMemory;
								networkData		 = vmhd.HostNetwork;
							}							
						}					
					}
					catch (Exception e) 
					{
						this.updateStatus("DOWOS8722: " + e.Message);	
						// break leaves the do-while loop, so a failure to read the operating
						// system ends the worker instead of waiting for the next pass.
						break;
					}

					try
					{
						query					  = new ObjectQuery("select * from Win32_Processor");
						queryPool				  = new ManagementObjectSearcher(cimv2Scope, query);
						// Cores are summed over all Win32_Processor rows; for example, two
						// processors of 8 cores give 16. A failure leaves TotalNoOfCores as it was
						// and pauses six seconds.
						int coreCount			  = 0;
						foreach(ManagementObject managementObject in queryPool.Get())
						{
							properties			  = managementObject.Properties;
							int cores			  = Convert.ToInt32(properties["NumberOfCores"].Value.ToString());
							coreCount			 += cores;
						}
						cpuData.TotalNoOfCores	  = coreCount;
					}					
					catch (Exception e) 
					{
						this.updateStatus("WP1522: " + e.StackTrace);	
						
						System.Threading.Thread.Sleep(6000);
					}

					// get the cpu utilization data for all the cores
					// get the other data
					try
					{						
						query						 = new ObjectQuery("select * from Win32_perfRawData_perfOS_Processor");
						queryPool					 = new ManagementObjectSearcher(cimv2Scope, query);						
						foreach(ManagementObject managementObject in queryPool.Get())
						{							
							properties               = managementObject.Properties;
							// The _Total instance is skipped, so only per-core instances enter
							// CpuList.
							if(!properties["Name"].Value.ToString().Equals("_Total"))
							{
								HostCPUCore cpu		 = null;
								cpu					 = cpuData.getCPUCore(properties["Name"].Value.ToString());

								// new core found
								if(cpu == null)
								{
									// A core seen for the first time passes its first reading to
									// setCurrentData as well as storing it in its own properties.
									cpu				 = new HostCPUCore();
									cpu.Name		 = properties["Name"].Value.ToString();
									cpu.PercentProcessorTime  = Convert.ToUInt64(properties["PercentProcessorTime"].Value.ToString());
									cpu.Timestamp_Sys100NS    = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
									cpu.setCurrentData(cpu.PercentProcessorTime, cpu.Timestamp_Sys100NS);									
									cpuData.CpuList.Add(cpu);
								}
								else
								{
									// For a known core, the values stored by the last pass go to
									// setCurrentData before the new reading replaces them.
									// Swapping the lines would hand over the new reading instead.
									cpu.setCurrentData(cpu.PercentProcessorTime, cpu.Timestamp_Sys100NS);
									cpu.PercentProcessorTime  = Convert.ToUInt64(properties["PercentProcessorTime"].Value.ToString());
									cpu.Timestamp_Sys100NS    = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());									
								}																
							}
						}		
				
						// Raw processor counters give usage only as a difference between two
						// readings. A first pass therefore waits 300 ms and rereads each core by
						// name, so it has a second reading within the same pass.
						if(vmhd.firstTime)
						{
							// wait for 300 milliseconds, and then get the 2nd state of values
							// to calculate the current value for CPUUsage
							// only at first time

							try
							{
								System.Threading.Thread.Sleep(300);								
							}
							catch(Exception e2)
							{
							}
							foreach(HostCPUCore core in cpuData.CpuList)
							{
								// Each core is queried by its own Name, which is escaped first, so
								// a name with a quote or backslash still forms a valid WQL
								// literal.
								queryPool.Query = new ObjectQuery("select * from Win32_perfRawData_perfOS_Processor where Name='"+ escapeWqlString(core.Name) +"'");			
								foreach(ManagementObject managementObject in queryPool.Get())
								{							
									properties               = managementObject.Properties;
									core.PercentProcessorTime= Convert.ToUInt64(properties["PercentProcessorTime"].Value.ToString());
									core.Timestamp_Sys100NS	 = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
								}
							}
						}
						vmhd.HostCpu					 = cpuData;

					}
					catch (Exception e) 
					{
						this.updateStatus("PRD375: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}

					// disk space usage calculation
					// total disk space = sum of all the logical disk
					// free disk space = sum of all the free disk
					// disk read
					// disk write
					bool sizeChanged = false;
					try
					{	
						// Reuses the query and searcher objects; the searcher still targets
						// cimv2Scope.
						query.QueryString			= "select * from Win32_LogicalDisk";
						queryPool.Query				= query;
						foreach(ManagementObject managementObject in queryPool.Get())
						{							
							properties              = managementObject.Properties;
							LogicalDisk logicalDisk = null;
							logicalDisk				= diskData.getLogicalDisk(properties["Name"].Value.ToString());
							// A disk not yet in diskData counts as new and sets sizeChanged, which
							// forces a second counter reading below even after the first pass.
							if(logicalDisk == null)
							{
								sizeChanged			= true;
								logicalDisk			= new LogicalDisk();
								logicalDisk.DriveType   = Convert.ToUInt32(properties["DriveType"].Value.ToString());
								if(properties["MediaType"].Value != null)
								{
								logicalDisk.MediaType   = Convert.ToUInt32(properties["MediaType"].Value.ToString());
								// Only a disk that passes both Equals tests gets a LogicalDiskName
								// and joins the list the counter sections match on. A disk that
								// fails them, or has a null MediaType, is never added, so it
								// counts as new again on every pass and keeps setting sizeChanged.
								if(logicalDisk.MediaType.Equals(12))
								{
										if(logicalDisk.DriveType.Equals(3))
										{
											logicalDisk.LogicalDiskName = properties["Name"].Value.ToString();
											logicalDisk.Size		= Convert.ToUInt64(properties["Size"].Value.ToString());
											logicalDisk.FreeSpace   = Convert.ToUInt64(properties["FreeSpace"].Value.ToString());
											diskData.logicalDiskList.Add(logicalDisk);
										}
									}
								}
							}
							else
							{
								// Known disks only refresh their size and free space; the type
								// checks ran when they were first added.
								logicalDisk.Size = Convert.ToUInt64(properties["Size"].Value.ToString());
								logicalDisk.FreeSpace = Convert.ToUInt64(properties["FreeSpace"].Value.ToString());
							}
						}
					}
					catch (Exception e) 
					{
						this.updateStatus("LD412: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}

					// wait for 300 milliseconds, and then get the 2nd state of values
					// only at first time
				
				
					try
					{
						// Counter instances are matched to kept disks by Name. Instances with no
						// kept disk of the same name are ignored.
						query.QueryString					= "select * from Win32_perfRawData_PerfDisk_LogicalDisk";
						queryPool.Query						= query;
						foreach(ManagementObject managementObject in queryPool.Get())
						{							
							properties					    = managementObject.Properties;
							foreach(LogicalDisk disk in diskData.logicalDiskList)
							{
								if(disk.LogicalDiskName.Equals(properties["Name"].Value.ToString()))
								{									
									// On a first pass only the first timestamp is set here, and
									// the second comes from the reread after the pause. On later
									// passes the last second timestamp becomes the first, so the
									// interval spans one refresh cycle.
									if(vmhd.firstTime)
									{
										disk.timestamp_PerfTime1  = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
									}
									else
									{
										disk.timestamp_PerfTime1  = disk.timestamp_PerfTime2;
										disk.timestamp_PerfTime2  = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
									}
									disk.DiskReadBytes	= Convert.ToUInt64(properties["DiskReadBytesPerSec"].Value.ToString());
									disk.DiskWriteBytes = Convert.ToUInt64(properties["DiskWriteBytesPerSec"].Value.ToString());	
								}
							}
						}				
					
						// sizeChanged, set when a disk was added this pass, also triggers the
						// reread. The reread sets the second timestamp and the counter readings of
						// every kept disk.
						if(vmhd.firstTime || sizeChanged)
						{
							try
							{
								System.Threading.Thread.Sleep(300);
							}
							catch(System.Threading.ThreadInterruptedException)
							{
								// ignore
							}
							catch(Exception e2)
							{
							}

							query.QueryString			    = "select * from Win32_perfRawData_PerfDisk_LogicalDisk";
							queryPool.Query				    = query;
							foreach(ManagementObject managementObject in queryPool.Get())
							{							
								properties					      = managementObject.Properties;
								foreach(LogicalDisk disk in diskData.logicalDiskList)
								{
									if(disk.LogicalDiskName.Equals(properties["Name"].Value.ToString()))
									{									

										disk.timestamp_PerfTime2  = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
										disk.DiskReadBytes	= Convert.ToUInt64(properties["DiskReadBytesPerSec"].Value.ToString());
										disk.DiskWriteBytes = Convert.ToUInt64(properties["DiskWriteBytesPerSec"].Value.ToString());	
									}
								}
							}				
						}

						vmhd.HostDisk = diskData;
					}	
					catch (Exception e) 
					{
						this.updateStatus("LDP2412: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}

					// now get the memory information
					try
					{	
						query.QueryString					= "select * from Win32_ComputerSystem";
						queryPool.Query						= query;
						foreach(ManagementObject managementObject in queryPool.Get())
						{							
							properties						= managementObject.Properties;
							// TotalPhysicalMemory is in bytes, while FreePhysicalMemory below is
							// in kilobytes. The host report step multiplies the free value by 1024
							// to bring both to bytes.
							memoryData.TotalSpace			= Convert.ToUInt64(properties["TotalPhysicalMemory"].Value.ToString());
						}

						query.QueryString					= "select * from Win32_OperatingSystem";
						queryPool.Query						= query;
						foreach(ManagementObject managementObject in queryPool.Get())
						{							
							properties						= managementObject.Properties;
							memoryData.FreeSpace			= Convert.ToUInt64(properties["FreePhysicalMemory"].Value.ToString());								
						}					

						vmhd.HostMemory						= memoryData;

					}					

					catch (Exception e) 
					{
						this.updateStatus("COS1873: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}


					// now get the network information
					if(vmhd.firstTime)
					{
						// The adapter list is built only on first passes and kept in the
						// loop-level variable. An adapter added later therefore appears only after
						// a pass that counts as first again.
						networkInterfaceList= new ArrayList();

						try
						{	
							// only first time
							query.QueryString				= "select * from Win32_NetworkAdapter where AdapterType = 'Ethernet 802.3' and not caption like '%Microsoft Virtual%'";
							// Adapters of type Ethernet 802.3 are kept unless their caption
							// contains "Microsoft Virtual". The % signs are WQL LIKE wildcards.
							queryPool.Query					= query;
							foreach(ManagementObject managementObject in queryPool.Get())
							{							
								properties					= managementObject.Properties;
								try
								{
									// A row whose Name is null throws on ToString and is skipped
									// by the empty catch.
									networkInterfaceList.Add(properties["Name"].Value.ToString());
								}
								catch(Exception e1)
								{
								}
							}
						}
						catch (Exception e) 
						{
							this.updateStatus("NAQ1603: " + e.Message);	
							System.Threading.Thread.Sleep(6000);
						}
					}

					try
					{
						
						query.QueryString				= "select * from Win32_perfRawData_Tcpip_NetworkInterface";
						queryPool.Query					= query;
						// The counter query runs again for each adapter in the list, so the number
						// of queries grows with the adapter count.
						foreach(string adapter in networkInterfaceList)
						{
							// Adapter and counter instance names are compared with only ASCII
							// letters and digits kept. Names that differ only in spaces, brackets
							// or other punctuation still match.
							string adapter2				= CharOnlyString(adapter);
							foreach(ManagementObject managementObject in queryPool.Get())
							{							
								properties              = managementObject.Properties;

								try
								{
									if(adapter2.Equals(CharOnlyString(properties["Name"].Value.ToString())))
									{
										NetworkInterface netInterface = null;
										// Interfaces are stored under the counter's own instance
										// name, which the reread below matches exactly.
										netInterface	= networkData.getNetworkInterface(properties["Name"].Value.ToString());
										if(netInterface == null)
										{
											netInterface = new NetworkInterface();
											netInterface.Name = properties["Name"].Value.ToString();										
											// A new interface gets only its first timestamp here.
											// The second comes from the reread on a first pass, or
											// from the next pass.
											netInterface.timestamp_PerfTime1 = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
											networkData.NetworkInterfaceList.Add(netInterface);
										}
										else
										{
											// Later passes shift the last second timestamp into
											// the first slot, so the interval spans the time since
											// the previous pass.
											netInterface.timestamp_PerfTime1 = netInterface.timestamp_PerfTime2;
											netInterface.timestamp_PerfTime2 = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
										}
										netInterface.BytesSent		= Convert.ToUInt64(properties["BytesSentPerSec"].Value.ToString());
										netInterface.BytesReceived	= Convert.ToUInt64(properties["BytesReceivedPerSec"].Value.ToString());

									}
								}
								catch(ManagementException e)
								{
								}
							}
						}

						if(vmhd.firstTime)
						{
							try
							{
								System.Threading.Thread.Sleep(300);
							}
							catch(System.Threading.ThreadInterruptedException)
							{
								// ignore
							}							
							// The reread sets the second timestamp and byte counters of every
							// known interface from one query. It matches names exactly rather than
							// through CharOnlyString.
							query.QueryString			    = "select * from Win32_perfRawData_Tcpip_NetworkInterface";
							queryPool.Query					= query;
							foreach(ManagementObject managementObject in queryPool.Get())
							{							
								properties					= managementObject.Properties;
								foreach(NetworkInterface netInterface in networkData.NetworkInterfaceList)
								{
									if(netInterface.Name.Equals(properties["Name"].Value.ToString()))
									{
									
										try
										{
											netInterface.timestamp_PerfTime2  = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
											netInterface.BytesSent		= Convert.ToUInt64(properties["BytesSentPerSec"].Value.ToString());
											netInterface.BytesReceived	= Convert.ToUInt64(properties["BytesReceivedPerSec"].Value.ToString());
										}
										catch(ManagementException e)
										{
										}
									}
								}
							}				
						}

						vmhd.HostNetwork		= networkData;
					}			
					catch (Exception e) 
					{
						this.updateStatus("NITi92083: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}


					// getting the vm's data
					// loop check for vm's which are suspent after restarting
					bool memUpdate = false;
					try
					{	
						// Both lists are cleared, so they describe only this pass's query.
						removableVmList.Clear();						
						tempVmNameList.Clear();

						// The searcher is rebuilt on bkscope because the VM classes live in the
						// virtualization namespace, not in cimv2.
						query.QueryString				= "select * from Msvm_ComputerSystem where ElementName != '"+ escapeWqlString(Machinename) +"'";
						queryPool					 = new ManagementObjectSearcher(bkscope, query);
						collectionPool				 = queryPool.Get();

						foreach(ManagementObject managementObject in collectionPool)
						{							
							properties					= managementObject.Properties;
							// tempVmNameList holds the Name of every non-host entry. It is used
							// below to drop vanished VMs and to match network adapter instances.
							tempVmNameList.Add(properties["Name"].Value.ToString());									
						}


						foreach(VMData vm in vmhd.VmList)
						{
							// The flag is set when the VM is still present in the current query.
							// Only VMs missing from the query are dropped from the list, from
							// both lookup tables and from the report table.
							bool present				= false;
							foreach(string s in tempVmNameList)
							{
								// Names are compared after trimming white space on both sides.
								if(vm.Name.Trim().Equals(s.Trim()))
								{
									present			= true;
									break;
								}
							}
							if(!present)
							{
								vmDict.Remove(vm.Name);
								vmDict.Remove(vm.GuestOSName);
								hashByVM.Remove(vm.Name);
								vmDetails.Remove(vm.Name);
								removableVmList.Add(vm);
							}
						}
						// Removal from VmList waits until after the loop, because removing items
						// from an ArrayList while enumerating it throws.
						if(removableVmList.Count > 0)
						{
							// The flag is set here and is not cleared anywhere in this class.
							vmhd.anyRemovedNodes = true;
							foreach(VMData r in removableVmList)
							{
								vmhd.VmList.Remove(r);
							}

						}

						foreach(ManagementObject managementObject in collectionPool)
						{							
							properties					= managementObject.Properties;

							// ElementName is compared once more in code with Machinename, after
							// the WQL filter.
							if(!Machinename.Equals(properties["ElementName"].Value.ToString()))
							{
								VMData vd				= null;
								VMHashtable vmHash		= null;
								Hashtable vmHashTable	= null;

								// A VM is new when no VmList entry has this Name. A new VM gets a
								// report table keyed by Name and entries in both lookup tables.
								if(isNewVM(vmhd, properties["Name"].Value.ToString()))
								{
									memUpdate			= true;
									vmHash				= new VMHashtable();
									vd					= new VMData();
									vd.firstTime		= true;
									vd.reInitialize();

									vd.Name				= properties["Name"].Value.ToString();
									vd.GuestOSName		= properties["ElementName"].Value.ToString();

									// If another VM already uses this ElementName as a vmDict key,
									// the first Add throws and the Name key is not added either.
									// Counter lookups for this VM through vmDict then fail and are
									// skipped.
									try
									{
										vmDict.Add(vd.GuestOSName, vd);
										vmDict.Add(vd.Name, vd);
									}
									catch
									{

									}

									vmHash.vmhash["osName"] = properties["ElementName"].Value.ToString();
									vmDetails.Add(properties["Name"].Value.ToString(), vmHash.vmhash);
									vmHashTable			= vmHash.vmhash;

									hashByVM.Add(vd.Name, vd);
								}
								else
								{
									// Known VMs are found by Name in hashByVM and vmDetails. Their
									// FreeDiskSpace is reset because fillDiskUsageDetails adds
									// file sizes to it; without the reset the figure would grow
									// with every pass.
									vd				    = (VMData)hashByVM[properties["Name"].Value.ToString()];
									vmHashTable			= (Hashtable)vmDetails[properties["Name"].Value.ToString()];

									vd.diskData.FreeDiskSpace = 0;
								}

								int enabledState				= Convert.ToInt32(properties["EnabledState"].Value.ToString());
								vd.PowerState			= enabledState;
								vd.VmRef				= managementObject;
						

								// power state
								// 2 - running
								// 3 - turned off
								// 32768 - Paused
								// 32769 - Suspended

								// 4 - shutting down
								if(enabledState == 2)
								{
									vd.PowerOn				= true;
									vmHashTable["powerStatus"] = "Powered On";
								}
								else if(enabledState == 3)
								{
									vd.PowerOn				= false;
									vmHashTable["powerStatus"] = "Powered Off";
								}
								// Paused & suspend
								else if(enabledState == 32768)
								{
									vd.PowerOn				= true;
									vmHashTable["powerStatus"] = "Paused";
								}
								else if(enabledState == 32769)
								{
									vd.PowerOn				= true;
									vmHashTable["powerStatus"] = "Suspended";								
								}
								else 
								{
									// Any other state, 4 included, is shown as Powered Off with
									// PowerOn false.
									vd.PowerOn				= false;
									vmHashTable["powerStatus"] = "Powered Off";
								}

								// get thee uptime value, for new vm
								if(vd.firstTime)
								{
									// A new VM records its on time and is added to VmList;
									// hashByVM already holds it from the block above.
									ulong vmUpTime					= Convert.ToUInt64(properties["OnTimeInMilliSeconds"].Value.ToString());
									DateTime startTime				= getTimeDifference(vmUpTime);			
									vd.OnTimeMilliSeconds			= vmUpTime.ToString();
								
									// to tackle multiple vms with same GOS name
									if (!hashByVM.ContainsKey(properties["Name"].Value.ToString()))
									{
										hashByVM.Add(properties["Name"].Value.ToString(),vd);
									}

									vmhd.VmList.Add(vd);
								}
								else
								{
									// A known VM whose last on time was "0" and is now above zero
									// has just started. It is treated as new again: its holders
									// are rebuilt and memUpdate requests second readings.
									if(vd.OnTimeMilliSeconds.Equals("0") && 
										Convert.ToUInt64(properties["OnTimeInMilliSeconds"].Value.ToString()) > 0)
									{
										vd.firstTime        = true;
										memUpdate			= true;
									}
								}

								// New and restarted VMs get empty holders for CPU, disk, memory
								// and network data. The sections below then add their cores,
								// controllers and memory entries again.
								if(vd.firstTime)
								{

									vd.cpuData			= new VMCpuData();
									vd.diskData			= new VMDiskData();									
									vd.memoryData		= new VMMemoryData();
									vd.NetworkData		= new VMNetworkData();
								}


								// uptime
								ulong vmUpTime2					= Convert.ToUInt64(properties["OnTimeInMilliSeconds"].Value.ToString());
								// The start time is now minus the on time; for example, an on time
								// of 3,600,000 ms shows a boot time one hour before the current
								// local time. The format gives a 12-hour clock with AM or PM.
								DateTime startTime2				= getTimeDifference(vmUpTime2);							
								vd.OnTimeMilliSeconds			= vmUpTime2.ToString();
								vmHashTable["bootUpTime"]		= startTime2.ToString("MM/dd/yyyy hh:mm:ss tt");

								// The same caption test used for bkscope picks how the VM's disk
								// files are found. osNameFlag here holds the caption read in this
								// pass.
								if(osNameFlag.IndexOf("2008") != -1 || (osNameFlag.IndexOf("2012") != -1 && osNameFlag.IndexOf("2012 R2") == -1))
								{
									fillDiskUsageDetails(managementObject, vd, cimv2Scope, "version1");									
								}
								else
								{
									fillDiskUsageDetails(managementObject, vd, cimv2Scope, "version2");									
								}
								// FreeDiskSpace holds the summed sizes of the VM's disk files as
								// added by fillDiskUsageDetails, shown here under the free storage
								// keys.
								vmHashTable["freeStorage"]		= getDiskCounterForUnit(vd.diskData.FreeDiskSpace, getDiskUnit(vd.diskData.FreeDiskSpace));
								vmHashTable["freeStorageUnit"]  = getDiskUnit(vd.diskData.FreeDiskSpace);
							}
						}
						
					}
					catch (Exception e) 
					{
						this.updateStatus("qVM7212: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}

					// query for getting the CPU
					// update the vm cpu details.
					try
					{	
				

						// SystemName serves as the VM's Name for the lookups in hashByVM and
						// vmDetails, and rows of the host itself are skipped.
						query.QueryString				= "select * from Msvm_Processor";
						queryPool					 = new ManagementObjectSearcher(bkscope, query);
						
	
						foreach(ManagementObject managementObject in queryPool.Get())
						{											
							CPUCore core				= null;
							properties					= managementObject.Properties;
							string systemName			= properties["SystemName"].Value.ToString();
							string elementName			= properties["ElementName"].Value.ToString();


							if(!Machinename.Equals(systemName, StringComparison.OrdinalIgnoreCase))
							{

								// get the data 
								VMData  vd				= (VMData)hashByVM[systemName];
								Hashtable vmH			= (Hashtable)vmDetails[systemName];
							
								string deviceID			= properties["DeviceID"].Value.ToString();
								string cpuLoad			= properties["LoadPercentage"].Value.ToString();
								
								// A first pass adds each core under CPUCore.LogicalID, and later
								// passes look it up with getLogicalID of DeviceID. The two keys
								// have to agree, or core stays null and the section ends in its
								// catch.
								if(vd.firstTime)
								{
									core				= new CPUCore();
									core.DeviceID		= deviceID;
									core.Name			= systemName;
									vd.cpuData.CpuList.Add(core.LogicalID, core);
								}
								else
								{
									string deviceId2	 = getLogicalID(deviceID);
									core				 = (CPUCore)vd.cpuData.CpuList[deviceId2];
								}
								core.CpuUsage            = Convert.ToInt16(cpuLoad);
								// The VM's usage is the integer mean of its cores' LoadPercentage;
								// for example, 31 and 50 give 81 / 2 = 40. cpuCores and cpuUsage
								// are rewritten after each row, so the VM's last row leaves the
								// final values.
								int cpuUsage			 = 0;
								
								foreach(string id in vd.cpuData.CpuList.Keys)
								{
									core				 = (CPUCore)vd.cpuData.CpuList[id];
									cpuUsage			+= core.CpuUsage;
								}								
				
								vmH["cpuCores"]			 = vd.cpuData.CpuList.Count;
								vmH["cpuUsage"]			 = cpuUsage/vd.cpuData.CpuList.Count;							
							}
						}
					}
					catch (Exception e) 
					{
						this.updateStatus("PDq7351: " + e.Message);
						System.Threading.Thread.Sleep(6000);
					}

					try
					{

						// The code reads these instance names as a VM name, a colon and "Hv VP"
						// with a processor number. The _Total instance feeds the host's guest and
						// hypervisor run times, which the host report step uses.
						query.QueryString				= "select * from Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor";
						queryPool					 = new ManagementObjectSearcher(cimv2Scope, query);
					

						foreach(ManagementObject managementObject in queryPool.Get())
						{			
							try
							{

								properties					= managementObject.Properties;
								string name					= properties["Name"].Value.ToString();

								if(name.Equals("_Total"))
								{
									cpuData.PercentGuestRunTime			= Convert.ToUInt64(properties["PercentGuestRunTime"].Value.ToString());
									cpuData.PercentHypervisorRunTime	= Convert.ToUInt64(properties["PercentHypervisorRunTime"].Value.ToString());
									continue;
								}

								// else vm cpu values
								string vmName				= name.Substring(0, name.IndexOf(':'));
								// The text after ":Hv VP", which is six characters, is trimmed to
								// the processor number. For example, "vm1:Hv VP 3" gives vmName
								// "vm1" and number "3".
								string vmCpuNumber			= name.Substring(name.IndexOf(":Hv VP") + 6).Trim();

								// vmDict is keyed by both ElementName and Name, so the prefix
								// finds the VM when it equals either of them.
								VMData  vd					= (VMData)vmDict[vmName];

								// calculating the vm cpu usage , to match the ui changes
								Hashtable vmH				= null;
								// The report table is found by comparing osName
								// case-insensitively, and the last match wins. With none, vmH
								// stays null and the empty catch skips the instance.
								foreach(string sysName in vmDetails.Keys)
								{
									Hashtable vmHTable		= (Hashtable)vmDetails[sysName];
									if(vmName.Equals(vmHTable["osName"].ToString(), StringComparison.OrdinalIgnoreCase))
									{
										vmH					= vmHTable;
									}
								}


								VMCpuData vmcpuData			= vd.cpuData;
								bool exist					= vmcpuData.CpuList.ContainsKey(vmCpuNumber);
								// The processor number must be a key in CpuList, which the
								// Msvm_Processor section filled. An unknown number leaves vmCore
								// null, and the empty catch skips the instance.
								CPUCore vmCore				= (CPUCore)vmcpuData.CpuList[vmCpuNumber];
								ulong guestRunTime			= Convert.ToUInt64(properties["PercentGuestRunTime"].Value.ToString());
								ulong hypervisorRunTime		= Convert.ToUInt64(properties["PercentHypervisorRunTime"].Value.ToString());
								vmCore.setCurrentData(guestRunTime, hypervisorRunTime, guestRunTime + hypervisorRunTime);



								// for every vm core , calculate the usage, 

								ulong totalGuestRunTime = 0;
								ulong totalHypervisorRunTime = 0;
								// The VM's shares are taken over all its cores; for example,
								// summed guest 600 and hypervisor 200 give 75 and 25.
								foreach(string keys in vd.cpuData.CpuList.Keys)
								{
									CPUCore c = (CPUCore)vd.cpuData.CpuList[keys];
									totalGuestRunTime += c.GuestRunTime;
									totalHypervisorRunTime += c.HypervisorRunTime;
								}
								// Both ratios are computed in double. When both sums are zero, both
								// are 0.
								double temp = (totalGuestRunTime + totalHypervisorRunTime) == 0 ? 0 : ((totalGuestRunTime * 100.0) / (totalGuestRunTime + totalHypervisorRunTime));
								vmH["cpuGuest"]			 = Math.Round(temp, 2);
								vmH["cpuHyperv"]		 = (totalGuestRunTime + totalHypervisorRunTime) == 0 ? 0 : Math.Round(((totalHypervisorRunTime * 100.0) / (totalHypervisorRunTime + totalGuestRunTime)), 2);
							}
							catch {}
						}
					}
					catch(Exception e)
					{
						// This section pauses three seconds on failure instead of six.
						this.updateStatus("HSVp5287: " + e.Message);
						System.Threading.Thread.Sleep(3000);
					}




					// get the Msvm_Logical disk data
					try
					{
						query.QueryString				= "select * from Msvm_LogicalDisk";
						// Disk capacity comes from Msvm_LogicalDisk in the namespace that this
						// pass's caption selects.
						if(osNameFlag.IndexOf("2008") != -1 || (osNameFlag.IndexOf("2012") != -1 && osNameFlag.IndexOf("2012 R2") == -1))
						{
							queryPool					 = new ManagementObjectSearcher(virtualScope, query);
						}
						else
						{
							queryPool					 = new ManagementObjectSearcher(virtualScope12R2, query);
						}
						
						// vmCapacity sums capacity per VM within this pass only. It starts empty each
						// pass, so totals are not carried over from earlier passes.
						Hashtable vmCapacity					= new Hashtable();
					

						foreach(ManagementObject managementObject in queryPool.Get())
						{								
							properties					= managementObject.Properties;
							string DeviceID				= properties["DeviceID"].Value.ToString();
							string systemName			= properties["SystemName"].Value.ToString();


							// get the data 
							VMData  vd					= (VMData)hashByVM[systemName];
							Hashtable vmH				= (Hashtable)vmDetails[systemName];

							// Capacity is blocks times block size. For example, 2,097,152 blocks
							// of 512 bytes make 1,073,741,824 bytes, exactly GB, so getDiskUnit's
							// strict test labels it " MB" and the value shows as 1024.
							ulong numberOfBlocks		= Convert.ToUInt64(properties["NumberOfBlocks"].Value.ToString());
							ulong blockSize				= Convert.ToUInt64(properties["BlockSize"].Value.ToString());
							if(vmCapacity.Contains(systemName))
							{
								ulong fsize = (ulong)vmCapacity[systemName];
								fsize += (numberOfBlocks * blockSize);
								vmCapacity[systemName] = fsize;
							}
							else
							{
								vmCapacity.Add(systemName, numberOfBlocks * blockSize);
							}

							if(vd.diskData == null)
							{
								vd.diskData	= new VMDiskData();
							}
							// TotalDiskSpace and the report entries are rewritten after each row,
							// so they end at the VM's running total once its last row is seen.
							vd.diskData.TotalDiskSpace  = (ulong)vmCapacity[systemName];						
							
							vmH["totalStorage"]		= getDiskCounterForUnit(vd.diskData.TotalDiskSpace, getDiskUnit(vd.diskData.TotalDiskSpace));
							vmH["totalStorageUnit"] = getDiskUnit(vd.diskData.TotalDiskSpace);

						}
					}
					catch (Exception e) 
					{
						this.updateStatus("TD419: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}


					// get the other query data
					try
					{	
						// Hosts whose caption contains 2008 read the HyperVVirtualIDEController
						// class; all others read the Emulated variant.
						if(osNameFlag.IndexOf("2008") != -1)
							query.QueryString			 = "select * from Win32_PerfRawData_IdePerfProvider_HyperVVirtualIDEController";
						else
							query.QueryString			 = "select * from Win32_PerfRawData_IdePerfProvider_HyperVVirtualIDEControllerEmulated";
						queryPool					 = new ManagementObjectSearcher(cimv2Scope, query);
		

						foreach(ManagementObject managementObject in queryPool.Get())
						{	
							try
							{
								// get the data 
								properties				 = managementObject.Properties;
								string name				 = properties["Name"].Value.ToString();
								// The instance name up to the first colon is the vmDict key. A
								// name without a colon makes Substring throw, and the empty catch
								// skips it.
								string systemName		 = name.Substring(0, name.IndexOf(':'));
								VMData  vd				 = (VMData)vmDict[systemName];
								Hashtable vmH			 = null;
								foreach(string key in vmDetails.Keys)
								{
									Hashtable t			 = (Hashtable)vmDetails[key];
									if(systemName.Equals(t["osName"].ToString(), StringComparison.OrdinalIgnoreCase))
									{
										vmH				 = t;
									}
								}
								// A missing disk holder is created here, so the controller list
								// can be filled.
								if(vd.diskData == null)
								{
									vd.diskData			 = new VMDiskData();
								}						
								VMDisk disk				 = null;
								// Controllers are kept per VM under the full instance name. New
								// and restarted VMs add them with only a first timestamp, and
								// later passes shift the timestamps as the host disks do. Adding
								// the same name twice throws and skips that instance.
								if(vd.firstTime)
								{

									disk				 = new VMDisk();
									disk.Name			 = name;
									vd.diskData.DiskList.Add(disk.Name, disk);
									disk.timestamp_PerfTime1 = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
								}
								else
								{
									disk				 = (VMDisk)vd.diskData.DiskList[name];
									ulong perfTime		 = Convert.ToUInt64(properties["Timestamp_PerfTime"].Value.ToString());
									disk.timestamp_PerfTime1 = disk.timestamp_PerfTime2;
									disk.timestamp_PerfTime2 = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
								}
									
								ulong readTotal     = 0;
								ulong writeTotal    = 0;
								disk.ReadBytes    = Convert.ToUInt64(properties["ReadBytesPersec"].Value.ToString());
								disk.WriteBytes   = Convert.ToUInt64(properties["WriteBytesPersec"].Value.ToString());

								// Each VM's read and write rates are summed over all its
								// controllers, using each controller's latest readings over its
								// stored timestamp interval.
								foreach(string key in vd.diskData.DiskList.Keys)
								{
									VMDisk ls		 = (VMDisk)vd.diskData.DiskList[key];
									readTotal       += getRateForPerformanceCounter(ls.ReadBytes, ls.timestamp_PerfTime2, ls.timestamp_PerfTime1, 10000000);
									writeTotal      += getRateForPerformanceCounter(ls.WriteBytes, ls.timestamp_PerfTime2, ls.timestamp_PerfTime1, 10000000);

								}
								// The totals are already per second, so they are only scaled to their unit.
								vmH["readsPerSec"]   = getDiskCounterForUnit(readTotal, getDiskUnit(readTotal));
								vmH["writesPerSec"]  = getDiskCounterForUnit(writeTotal, getDiskUnit(writeTotal));
								vmH["readsPerSecUnit"] = getDiskUnitByRate(readTotal, "B/s");
								vmH["writesPerSecUnit"] = getDiskUnitByRate(writeTotal, "B/s");
									
							}
							catch {}
						}

						
						// memUpdate, set when a VM was added or started in this pass, triggers a
						// second reading after 300 ms. That reading only stores timestamps and
						// counters; the report values are computed from them on the next pass.
						if(memUpdate)
						{


							try
							{
								System.Threading.Thread.Sleep(300);
							}
							catch(System.Threading.ThreadInterruptedException)
							{
								// ignore
							}							
							if(osNameFlag.IndexOf("2008") != -1)
								query.QueryString			 = "select * from Win32_PerfRawData_IdePerfProvider_HyperVVirtualIDEController";
							else
								query.QueryString			 = "select * from Win32_PerfRawData_IdePerfProvider_HyperVVirtualIDEControllerEmulated";
							queryPool					 = new ManagementObjectSearcher(cimv2Scope, query);
					
							foreach(ManagementObject managementObject in queryPool.Get())
							{							
								try
								{
									properties				 = managementObject.Properties;
									string name				 = properties["Name"].Value.ToString();
									// Every controller found in DiskList gets its second timestamp
									// and counters updated here, not only those of new VMs.
									string systemName		 = name.Substring(0, name.IndexOf(':'));

									VMData  vd				 = (VMData)vmDict[systemName];

									// set the timestamp_PerfTime2 for each disk 
									VMDisk disk				 = null;
									disk					 = (VMDisk)vd.diskData.DiskList[name];
									disk.timestamp_PerfTime2 = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
									disk.ReadBytes    = Convert.ToUInt64(properties["ReadBytesPersec"].Value.ToString());
									disk.WriteBytes   = Convert.ToUInt64(properties["WriteBytesPersec"].Value.ToString());
								}
								catch
								{
								}
							}
						}
					}
					catch (Exception e) 
					{
						this.updateStatus("IDCE4238: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}


					// get the memory info for vm memory
					// get the msvm_memory instances
					// match by instanceid

					try
					{	
						// Each Msvm_Memory row's Name is the key into hashByVM. The
						// Msvm_MemorySettingData rows are fetched once and scanned again for each
						// memory row.
						query.QueryString			    = "select * from Msvm_Memory";
						queryPool				    = new ManagementObjectSearcher(bkscope, query);

						ObjectQuery queryAdv		    = new ObjectQuery("select * from Msvm_MemorySettingData");
						ManagementObjectSearcher  qAdv  = new ManagementObjectSearcher(bkscope, queryAdv);
						ManagementObjectCollection mc   = qAdv.Get();

						foreach(ManagementObject managementObject in queryPool.Get())
						{							
							properties				     = managementObject.Properties;
							string instanceID			 = properties["Name"].Value.ToString();
							string systemName			 = properties["SystemName"].Value.ToString();

							string vmNameKey		     = instanceID;
							string elementName		 	 = properties["ElementName"].Value.ToString();

							// Rows whose SystemName is the host's machine name are skipped.
							if(!Machinename.Equals(systemName, StringComparison.OrdinalIgnoreCase))
							{

								// get the data 
								VMData vd				 = (VMData)hashByVM[vmNameKey];
						
								if(vd.memoryData == null)
								{
									vd.memoryData		 = new VMMemoryData();
								}

								VMMemory mem			 = null;
								// A VM keeps a single memory entry keyed by its ElementName. New
								// and restarted VMs create it, others look it up, and the
								// partition sections below find it by the same name.
								if(vd.firstTime)
								{
									mem					 = new VMMemory();
									mem.Name			 = vd.GuestOSName;
									vd.memoryData.MemoryList.Add(mem.Name, mem);

								}
								else
								{
									mem					 = (VMMemory)vd.memoryData.MemoryList[vd.GuestOSName];
								}


								foreach(ManagementObject mob in mc)
								{
									PropertyDataCollection p = mob.Properties;
									// A settings row belongs to the VM when its InstanceID
									// contains the VM's Name. fromlimit and ToLimit take
									// VirtualQuantity and Limit as text for the dynamic range
									// shown later.
									if(p["InstanceID"].Value.ToString().Contains(vd.Name))
									{	
										mem.DynamicMemoryEnabled    = Convert.ToBoolean(p["DynamicMemoryEnabled"].Value.ToString());
										
										mem.fromlimit		 	    = p["VirtualQuantity"].Value.ToString();
										mem.ToLimit				    = p["Limit"].Value.ToString();

										// With isServicePackInstalled, more settings are read.
										// Without it, only AllocationUnits and VirtualQuantity are
										// copied beyond the values above.
										if(vmhd.isServicePackInstalled)
										{
											mem.DynamicMemoryEnabled    = Convert.ToBoolean(p["DynamicMemoryEnabled"].Value.ToString());
											mem.AllocationUnits		  = p["AllocationUnits"].Value.ToString();
											mem.Limit				  = Convert.ToInt64(p["Limit"].Value.ToString());
											mem.TargetMemoryBuffer	  = Convert.ToInt32(p["TargetMemoryBuffer"].Value.ToString());
											mem.VirtualQuantity		  = Convert.ToInt64(p["VirtualQuantity"].Value.ToString());
											mem.Weight				  = Convert.ToInt32(p["Weight"].Value.ToString());
										}
										else
										{
											mem.AllocationUnits		  = p["AllocationUnits"].Value.ToString();
											mem.VirtualQuantity		  = Convert.ToInt64(p["VirtualQuantity"].Value.ToString());
										}
									}
								}
							}
						}
					}

					catch (Exception e) 
					{
						this.updateStatus("ASD4180: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}

					// get the vm memory usage
					// close the block
					try
					{
						// The whole instance name serves as the vmDict key, and the _Total
						// instance is skipped.
						query.QueryString			    = "select * from Win32_PerfRawData_VidPerfProvider_HyperVVMVidPartition";
						queryPool					    = new ManagementObjectSearcher(cimv2Scope, query);

				
						foreach(ManagementObject managementObject in queryPool.Get())
						{	
							try
							{
								properties			      = managementObject.Properties;
								string name			      = properties["Name"].Value.ToString();

								if(name.Equals("_Total"))
								{
									continue;
								}

								VMData  vd			      = (VMData)vmDict[name];
								string guestOsName	      = vd.GuestOSName;
							
								// The memory entry is looked up under the VM's ElementName, the
								// key used when it was added. A VM with no entry is skipped by the
								// empty catch.
								VMMemory mem			  = (VMMemory)vd.memoryData.MemoryList[guestOsName];
								mem.PhysicalPagesAllocated= Convert.ToUInt64(properties["PhysicalPagesAllocated"].Value.ToString());
								
								Hashtable vmH			  = null;
								foreach(string key in vmDetails.Keys)
								{
									Hashtable t	          = (Hashtable)vmDetails[key];
									if(guestOsName.Equals(t["osName"].ToString(), StringComparison.OrdinalIgnoreCase))
									{
										vmH				  = t;
									}
								}
								// The next section replaces this totalMemory value for the same VM
								// when it reaches its report step.
								vmH["totalMemory"]  = mem.TotalUsedMemory;

							}
							catch{}
						}
					}
					catch (Exception e) 
					{
						this.updateStatus("RqCG8729: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}


					try
					{
						// The part of the instance name before the colon finds both the VMData and
						// its memory entry. The memory lookup succeeds only when that part equals
						// the VM's ElementName.
						query.QueryString				 = "select * from Win32_PerfRawData_HvStats_HyperVHypervisorPartition";
						queryPool					     = new ManagementObjectSearcher(cimv2Scope, query);


						foreach(ManagementObject managementObject in queryPool.Get())
						{	
							try
							{
								properties					= managementObject.Properties;
								string name					= properties["Name"].Value.ToString();
								if(name.Equals("_Total"))
								{
									continue;
								}
								string osName				= name.Substring(0, name.IndexOf(':'));

								VMData  vd					= (VMData)vmDict[osName];
								VMMemory mem				= (VMMemory)vd.memoryData.MemoryList[osName];
								mem.OneGPAPages             = Convert.ToUInt64(properties["Value1GGPApages"].Value.ToString());
								mem.TwoGPAPages				= Convert.ToUInt64(properties["Value2MGPApages"].Value.ToString());
								mem.FourGPAPages			= Convert.ToUInt64(properties["Value4KGPApages"].Value.ToString());
								mem.DepositedPages			= Convert.ToUInt64(properties["DepositedPages"].Value.ToString());

								Hashtable vmH			    = null;
								foreach(string key in vmDetails.Keys)
								{
									Hashtable t			    = (Hashtable)vmDetails[key];
									if(osName.Equals(t["osName"].ToString(), StringComparison.OrdinalIgnoreCase))
									{
										vmH					= t;
									}
								}

								// calculating total memory usage
								ulong used			        = 0;
								ulong free					= 0;
								ulong total					= 0;
								ulong deposited				= 0;
								ulong pages                 = 0;
								string dynamicFrom		    = "";
								string dynamicTo			= "";
								bool dynamic				= false;

								Hashtable ht				= vd.memoryData.MemoryList;
								// Within this class, entries are added only under the VM's
								// ElementName, one per VM, so the loop reads that single entry and
								// keeps its limits for the dynamic range.
								foreach(string key in ht.Keys)
								{
									VMMemory mem2			= (VMMemory)ht[key];
									used					+= mem2.TotalUsedMemory;
									total					+= mem2.TotalMemory;
									free					+= total - used;
									deposited				+= mem2.DepositedPages;
									pages					+= mem2.PhysicalPagesAllocated;
									dynamicFrom				= mem2.fromlimit;
									dynamicTo				= mem2.ToLimit;

									if(mem2.DynamicMemoryEnabled)
									{
										dynamic				= true;
									}

								}

								if(total > 0)
								{
									// Deposited pages are counted as 4 KB pages: 262,144 pages
									// make 262,144 x 4 x 1024 = 1,073,741,824 bytes, and free
									// becomes total minus that.
									ulong depPages			= deposited*4*1024;
									free					= total - depPages;

									double temp2			= ((total - free) * 100.0)/ total;
									temp2					= Math.Round(temp2, 2);
								}
								else
								{
									free				    = 0;
								}
								// A VM with dynamic memory shows its configured range as "from -
								// to" with a (MB) label. Its used figure is taken as megabytes and
								// turned into bytes; for example, used 2048 gives 2,147,483,648
								// bytes, shown as 2 with " GB".
								if(dynamic)
								{
									vmH["freeMemory"]        = (dynamicFrom + " - " + dynamicTo);
									vmH["freeMemoryUnit"]    = " (MB)";
									vmH["memUtilization"]	 = "Dynamic";
									vmH["totalMemory"]       = getDiskCounterForUnit(used * 1024 * 1024, getDiskUnit(used * 1024 * 1024));
									vmH["totalMemoryUnit"]	 = getDiskUnit(used * 1024 * 1024);
								}
								else
								{
									// A static VM sets the free memory keys to null and shows its
									// total with the matching unit.
									vmH["freeMemory"]		 = null;
									vmH["freeMemoryUnit"]    = null;
									vmH["memUtilization"]	 = "Static";
									vmH["totalMemory"]       = getDiskCounterForUnit(total, getDiskUnit(total));
									vmH["totalMemoryUnit"]   = getDiskUnit(total);
								}
							}
							catch
							{
							}
						}
					}
					catch (Exception e) 
					{
						this.updateStatus("RqCG9472: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}


					try
					{


						// An adapter instance is tied to a VM when its name contains a VM Name
						// from this pass's list. A name that contains several VM Names updates
						// each of them.
						query.QueryString				= "select * from Win32_PerfFormattedData_NvspNicStats_HyperVVirtualNetworkAdapter";
						queryPool					 = new ManagementObjectSearcher(cimv2Scope, query);
					

						foreach(ManagementObject managementObject in queryPool.Get())
						{	
							try
							{
								properties					= managementObject.Properties;
								string name					= properties["Name"].Value.ToString();

								foreach(string s in tempVmNameList)
								{
									if(name.Contains(s))
									{
										// Here vmDict and vmDetails are indexed by the VM Name,
										// not by ElementName.
										VMData  vd					= (VMData)vmDict[s];
					
										// updating the network data
										VMNetworkData vmNetworkData = vd.NetworkData;
									
										if(vd.NetworkData == null)
										{
											vd.NetworkData= new VMNetworkData();
											vmNetworkData = vd.NetworkData;
										}

										// The formatted counters are already rates, so they are
										// read as they are and not as differences of readings.
										ulong rx                = Convert.ToUInt64(properties["BytesReceivedPersec"].Value.ToString());
										ulong tx                = Convert.ToUInt64(properties["BytesSentPersec"].Value.ToString());
										ulong numNet			= rx + tx;
										// Bytes are multiplied by 8 to show bits. For example,
										// 125,000 B/s gives 1,000,000 b/s, which is above 1024 but
										// not above MB, so it shows as 976.56 with the unit "
										// Kb/s".
										rx                      = rx * 8;
										tx                      = tx * 8;
										numNet                  = numNet * 8;

										// ui update

										Hashtable vmH			= null;
										vmH						= (Hashtable)vmDetails[s];
										vmH["numNetwork"]		= getDiskCounterForUnit(numNet, getDiskUnit(numNet));
										vmH["numNetworkUnit"]	= getDiskUnitByRate(numNet, "b/s");

										vmH["rxBytes"]			= getDiskCounterForUnit(rx, getDiskUnit(rx));
										vmH["txBytes"]			= getDiskCounterForUnit(tx, getDiskUnit(tx));
										vmH["rxUnit"]			= getDiskUnitByRate(rx, "b/s");
										vmH["txUnit"]			= getDiskUnitByRate(tx, "b/s");



									}

								}


							}
							catch 
							{
							}
						}
					}
					catch (Exception e) 
					{
						// This catch uses the same status code as the IDE controller section, so
						// failures of both sections appear under one code.
						this.updateStatus("IDCE4238: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}


					try
					{
				
						// Legacy adapter counters are raw, so they get the same two-timestamp
						// treatment as the controllers. New VMs store a first timestamp, later
						// passes shift the pair, and the rates use ten million ticks per second.
						query.QueryString				= "select * from Win32_PerfRawData_EthernetPerfProvider_HyperVLegacyNetworkAdapter";
						queryPool					 = new ManagementObjectSearcher(cimv2Scope, query);

						foreach(ManagementObject managementObject in queryPool.Get())
						{	
							try
							{
								properties					= managementObject.Properties;
								string name					= properties["Name"].Value.ToString();
								string vmName				= name.Substring(0, name.IndexOf(':'));

								VMData  vd					= (VMData)vmDict[vmName];
					
								// updating the network data
								VMNetworkData vmNetworkData = vd.NetworkData;
									
								if(vd.NetworkData == null)
								{
									vd.NetworkData= new VMNetworkData();
									vmNetworkData = vd.NetworkData;
								}

								
								if(vd.firstTime)
								{
									vmNetworkData.timestamp_PerfTime1  = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
									vmNetworkData.frequency_PerfTime   = Convert.ToUInt64(properties["Frequency_PerfTime"].Value.ToString());
								}
								else
								{
									vmNetworkData.timestamp_PerfTime1  = vmNetworkData.timestamp_PerfTime2;
									vmNetworkData.timestamp_PerfTime2  = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
								}


								vmNetworkData.NetworkRx			   = Convert.ToUInt64(properties["BytesReceivedPersec"].Value.ToString());
								vmNetworkData.NetworkTx			   = Convert.ToUInt64(properties["BytesSentPersec"].Value.ToString());
								vmNetworkData.DroppedBytes             = Convert.ToUInt64(properties["BytesDropped"].Value.ToString());
								
								// Network Rx and Tx are at bytes/sec
								ulong networkTotal				= vmNetworkData.NetworkRx + vmNetworkData.NetworkTx;
								ulong rx						= getRateForPerformanceCounter(vmNetworkData.NetworkRx, vmNetworkData.timestamp_PerfTime2, 
																	vmNetworkData.timestamp_PerfTime1, 10000000);
								ulong tx						= getRateForPerformanceCounter(vmNetworkData.NetworkTx, vmNetworkData.timestamp_PerfTime2, 
																	vmNetworkData.timestamp_PerfTime1, 10000000);
								ulong numNet				= getRateForPerformanceCounter(networkTotal, vmNetworkData.timestamp_PerfTime2, 
																	vmNetworkData.timestamp_PerfTime1, 10000000);
							
								rx                              = rx * 8;
								tx                              = tx * 8;
								numNet                      = numNet * 8;

								// ui update

								Hashtable vmH			        = null;
								foreach(string key in vmDetails.Keys)
								{
									Hashtable t			        = (Hashtable)vmDetails[key];
									if(vmName.Equals(t["osName"].ToString(), StringComparison.OrdinalIgnoreCase))
									{
										vmH					= t;
									}
								}
								vmH["numNetwork"]		        = getDiskCounterForUnit(numNet, getDiskUnit(numNet));
								vmH["numNetworkUnit"]	        = getDiskUnitByRate(numNet, "b/s");

								vmH["rxBytes"]			        = getDiskCounterForUnit(rx, getDiskUnit(rx));
								vmH["txBytes"]			        = getDiskCounterForUnit(tx, getDiskUnit(tx));
								vmH["rxUnit"]			        = getDiskUnitByRate(rx, "b/s");
								vmH["txUnit"]			        = getDiskUnitByRate(tx, "b/s");
							}
							catch 
							{
							}
						}

						// On a pass with a new or started VM, the adapters are read again after
						// 300 ms. Only new and restarted VMs take the new timestamp and counters,
						// but every matched VM's report values are recomputed from what it holds.
						if(memUpdate)
						{					
							try
							{
								System.Threading.Thread.Sleep(300);
							}
							catch(System.Threading.ThreadInterruptedException)
							{
								// ignore
							}		
				
							query.QueryString			    = "select * from Win32_PerfRawData_EthernetPerfProvider_HyperVLegacyNetworkAdapter";
							queryPool					    = new ManagementObjectSearcher(cimv2Scope, query);

							foreach(ManagementObject managementObject in queryPool.Get())
							{	
								try
								{
									properties					= managementObject.Properties;
									string name					= properties["Name"].Value.ToString();
									string vmName				= name.Substring(0, name.IndexOf(':'));

									VMData  vd					= (VMData)vmDict[vmName];
					
									// updating the network data
									VMNetworkData vmNetworkData = vd.NetworkData;
									if(vd.firstTime)
									{
										vmNetworkData.timestamp_PerfTime2  = Convert.ToUInt64(properties["Timestamp_Sys100NS"].Value.ToString());
										vmNetworkData.NetworkRx			   = Convert.ToUInt64(properties["BytesReceivedPersec"].Value.ToString());
										vmNetworkData.NetworkTx			   = Convert.ToUInt64(properties["BytesSentPersec"].Value.ToString());

									}
								
									ulong networkTotal			= vmNetworkData.NetworkRx + vmNetworkData.NetworkTx;
									ulong rx					= getRateForPerformanceCounter(vmNetworkData.NetworkRx, vmNetworkData.timestamp_PerfTime2, 
																	vmNetworkData.timestamp_PerfTime1, 10000000);
									ulong tx					= getRateForPerformanceCounter(vmNetworkData.NetworkTx, vmNetworkData.timestamp_PerfTime2, 
																	vmNetworkData.timestamp_PerfTime1, 10000000);
									ulong numNet			= getRateForPerformanceCounter(networkTotal, vmNetworkData.timestamp_PerfTime2, 
																	vmNetworkData.timestamp_PerfTime1, 10000000);
								
									rx                          = rx * 8;
									tx                          = tx * 8;
									numNet                  = numNet * 8;

										// ui update

									Hashtable vmH				= null;
									foreach(string key in vmDetails.Keys)
									{
										Hashtable t				= (Hashtable)vmDetails[key];
										if(vmName.Equals(t["osName"].ToString(), StringComparison.OrdinalIgnoreCase))
										{
											vmH					= t;
										}
									}
									vmH["numNetwork"]		    = getDiskCounterForUnit(numNet, getDiskUnit(numNet));
									vmH["numNetworkUnit"]	    = getDiskUnitByRate(numNet, "b/s");

									vmH["rxBytes"]				= getDiskCounterForUnit(rx, getDiskUnit(rx));
									vmH["txBytes"]				= getDiskCounterForUnit(tx, getDiskUnit(tx));
									vmH["rxUnit"]				= getDiskUnitByRate(rx, "b/s");
									vmH["txUnit"]				= getDiskUnitByRate(tx, "b/s");
								}
								catch 
								{
								}
							}
						}
					}
					catch (Exception e) 
					{
						this.updateStatus("RqCG9672: " + e.Message);						
					
						System.Threading.Thread.Sleep(6000);
					}


					// Turns vmhd's holders into display values. A failure here ends in the catch,
					// and the keys not yet written keep their values from the last pass.
					try
					{		
						// update ui the host values

						vmHostDetails["hostName"]				= vmhd.HostName;
						vmHostDetails["osName"]					= vmhd.OsName.Trim();
						vmHostDetails["bootUpTime"]				= vmhd.UpTime.ToString("MM/dd/yyyy hh:mm:ss tt");
						vmHostDetails["vmNumber"]				= vmhd.VmList.Count.ToString();
						HostCpuData cpu							= vmhd.HostCpu;
						vmHostDetails["cpuCores"]				= cpu.CpuCount;

						double cpuUtilization					= 0;
						foreach(HostCPUCore corex in cpu.CpuList)
						{
							cpuUtilization						+= corex.getUsageValue();
						}
						// The mean of the per-core usage values is rounded to a whole number. A
						// zero CpuCount leaves the sum undivided.
						if(!cpu.CpuCount.Equals(0))
						{
							cpuUtilization						/= cpu.CpuCount;
						}
						cpuUtilization							= Math.Round(cpuUtilization, 0);

						vmHostDetails["cpuUtilization"]			= cpuUtilization;
				
						// cpu load percentage calculation
						ulong timeSpentInNonVM						  = cpu.PercentHypervisorRunTime;
						ulong timeSpentInVM							  = cpu.PercentGuestRunTime;
						// Example: a hypervisor time of 300 and a guest time of 700 give 30.0 for
						// the hypervisor and 70.0 for the guest. With no run time at all both are 0.
						double totalTimeSpentInCPU					  = (timeSpentInNonVM + timeSpentInVM) == 0 ? 0 : (timeSpentInNonVM * 100.0) / (timeSpentInNonVM + timeSpentInVM);
						totalTimeSpentInCPU							  = Math.Round(totalTimeSpentInCPU, 2);
						// The guest share is 100 minus the rounded hypervisor share, so the two
						// add to 100 whenever any run time exists.
						double hostTimeSpentInCPU					  = (timeSpentInNonVM + timeSpentInVM) == 0 ? 0 : 100.0 - totalTimeSpentInCPU;
						vmHostDetails["cpuGuest"]				= hostTimeSpentInCPU;
						vmHostDetails["cpuHyperv"]				= totalTimeSpentInCPU;


						HostDiskData disk						= vmhd.HostDisk;
						ulong readRate								= 0, writeRate = 0, space = 0, size = 0;
						// Free space and size are summed over the kept logical disks. Each disk's
						// read and write rates come from its latest counters over its stored
						// timestamp interval.
						foreach(LogicalDisk logDisk in disk.logicalDiskList)
						{
							space			= space + logDisk.FreeSpace;
							size			= size + logDisk.Size;							
							readRate		 += getRateForPerformanceCounter(logDisk.DiskReadBytes,
								logDisk.timestamp_PerfTime2,
								logDisk.timestamp_PerfTime1, 10000000);
							writeRate		 += getRateForPerformanceCounter(logDisk.DiskWriteBytes,
								logDisk.timestamp_PerfTime2,
								logDisk.timestamp_PerfTime1, 10000000);			
						}
						// For example, 536,870,912,000 free bytes are above GB but not above TB,
						// so they show as 500 with the unit " GB".
						vmHostDetails["freeStorage"]			= getDiskCounterForUnit(space, getDiskUnit(space)).ToString();
						vmHostDetails["totalStorage"]			= getDiskCounterForUnit(size, getDiskUnit(size)).ToString();
						vmHostDetails["freeStorageUnit"]		= getDiskUnit(space);
						vmHostDetails["totalStorageUnit"]		= getDiskUnit(size);
						vmHostDetails["readsPerSec"]			= getDiskCounterForUnit(readRate, getDiskUnit(readRate));
						vmHostDetails["writesPerSec"]			= getDiskCounterForUnit(writeRate, getDiskUnit(writeRate));
						vmHostDetails["readsPerSecUnit"]		= getDiskUnitByRate(readRate, "B/s");
						vmHostDetails["writesPerSecUnit"]		= getDiskUnitByRate(writeRate, "B/s");

						HostMemoryData mem						= vmhd.HostMemory;
						vmHostDetails["totalMemory"]			= getDiskCounterForUnit(mem.TotalSpace, getDiskUnit(mem.TotalSpace)).ToString();

						// FreePhysicalMemory is in kilobytes, hence the factor 1024. For example,
						// 2,097,152 KB becomes 2,147,483,648 bytes and shows as 2 with " GB".
						vmHostDetails["freeMemory"]				= getDiskCounterForUnit(mem.FreeSpace*1024, getDiskUnit(mem.FreeSpace*1024)).ToString();
						vmHostDetails["freeMemoryUnit"]			= getDiskUnit(mem.FreeSpace*1024);
						vmHostDetails["totalMemoryUnit"]		= getDiskUnit(mem.TotalSpace);
						vmHostDetails["memUtilization"]			= mem.getUsedPercentage().ToString();							
                      

						HostNetworkData net						= vmhd.HostNetwork;
						// For the host, numNetwork is the count of monitored interfaces, not a
						// rate as in the VM tables under the same key.
						vmHostDetails["numNetwork"]				= net.NetworkInterfaceCount.ToString();

						ulong rx								= 0;
						ulong tx								= 0;
						
						foreach(NetworkInterface inter in net.NetworkInterfaceList)
						{
							rx							  += getRateForPerformanceCounter(inter.BytesReceived,
								inter.timestamp_PerfTime2,
								inter.timestamp_PerfTime1, 10000000);
							tx							  += getRateForPerformanceCounter(inter.BytesSent,
								inter.timestamp_PerfTime2,
								inter.timestamp_PerfTime1, 10000000);
						}		
						// Rates are summed over the interfaces in bytes per second, then
						// multiplied by 8 for bits per second.
						rx                            = rx * 8;
						tx                            = tx * 8;
						vmHostDetails["txBytes"]		= getDiskCounterForUnit(tx, getDiskUnit(tx));
						vmHostDetails["rxBytes"]		= getDiskCounterForUnit(rx, getDiskUnit(rx));
						vmHostDetails["rxUnit"]			= getDiskUnitByRate(rx, "b/s");
						vmHostDetails["txUnit"]			= getDiskUnitByRate(tx, "b/s");
					}
					catch (Exception e) 
					{
						this.updateStatus("Updating UI: " + e.Message);	
						System.Threading.Thread.Sleep(6000);
					}				
				                    
					// update the ui 				
					if(vmhd.firstTime)
					{
						// The completion event fires only on first passes. Other passes fire
						// dataRefreshed with the same vmhd object.
						this.dataRetrCompl(vmhd);
					}
					else
					{				
						this.dataRefreshed(vmhd);
					}
					// The baselines are taken, so the next pass reuses the data holders.
					vmhd.firstTime = false;
					// Every VM still in VmList loses its firstTime flag. The VM section sets it
					// back to true for a VM that starts again.
					foreach(VMData v in vmhd.VmList) v.firstTime = false;
					
				}
				catch(NullReferenceException e)
				{
					// A NullReferenceException anywhere in the pass outside the inner catches is
					// reported without its message, and the loop goes on to the wait.
					this.updateStatus("Could not update the host : " + hostName);	
				}
				catch(System.Runtime.InteropServices.COMException e)
				{
					// A COMException is reported as a lost connection. The loop still continues to
					// the wait and tries the next pass.
					this.updateStatus("Lost Connection to Host : " + hostName);	
				}
				catch (System.Threading.ThreadInterruptedException e)
				{
					//ignore interruption			
				}
				catch (Exception e) 
				{
					this.updateStatus("Could not update the host : " + hostName + " :: " + e.Message);
				}

				
				// time interval
				try
				{
					try
					{
						// threadInWait is set before the sleep and cleared in finally, so it is
						// false again whether the sleep ends normally or by an exception.
						threadInWait = true;
						// The refresh interval is multiplied by 60,000 for the Sleep time in
						// milliseconds, so a value of 2 waits two minutes. An interrupt ends the
						// wait early without ending the loop. stopExecution is checked only after
						// the wait, so setting it lets the current pass and its wait finish first.
						System.Threading.Thread.Sleep(GeneralUtil.getRefreshInterval()*60000);
					}
					catch (System.Threading.ThreadInterruptedException e)
					{
						//ignore interruption			
					}
					catch (Exception e) 
					{
					}
				}
				finally
				{
					threadInWait = false;
				}

				// exit thread
				if(stopExecution) 
					return;

        
			}while(!stopExecution);			
		}
		/// <summary>
		/// Looks up one file through CIM_DataFile on the given scope and returns its FileSize in
		/// bytes, or 0 when there is no match or the read fails.
		/// </summary>
		private ulong getFileSize(ManagementScope scope, string filePath)
		{
			ulong value = 0;	
			try
			{
				// Backslashes are doubled for the WQL string; for example, C:\VMs\a.vhd becomes
				// C:\\VMs\\a.vhd.
				filePath = filePath.Replace("\\", "\\\\");
				ObjectQuery objectQuery = new ObjectQuery("SELECT * FROM CIM_DataFile where name=\"" + filePath + "\"");
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
				ManagementObjectCollection queryCollection = searcher.Get();
				PropertyDataCollection propertyData;
				foreach (ManagementObject managementObject in queryCollection)
				{
					try
					{
						propertyData = managementObject.Properties;
						Console.WriteLine("FileName :: " + propertyData["Caption"].Value.ToString() +
							" FileSize = " + propertyData["FileSize"].Value.ToString());
						// If several files match, the last FileSize read is returned.
						value = Convert.ToUInt64(propertyData["FileSize"].Value.ToString());
					}
					catch (Exception e)
					{
						Console.WriteLine("getFileSize :: Error " + e.Message);
					}
				}
			}
			catch (ManagementException e)
			{
				// The message box is modal and blocks this thread until it is closed.
				MessageBox.Show("Error Message in QUery :: " + e.ErrorCode + " Data :: " + e.Data);
				Console.WriteLine(e.StackTrace);
				Console.WriteLine(e.GetHashCode());
			}
			catch (Exception e)
			{
			}
			return value;
		}

		/// <summary>
		/// Adds the size of each disk file attached to the VM to vd.diskData.FreeDiskSpace. Callers
		/// reset or recreate that holder first, because the sizes are added on top of what it
		/// holds.
		/// </summary>
		public void fillDiskUsageDetails(ManagementObject vmRef, VMData vd,
			ManagementScope cimv2Scope, string version)
		{
			try
			{
				// Only the first related settings object is used, because both branches end with
				// break after handling it.
				ManagementObjectCollection collectionOne = vmRef.GetRelated("Msvm_VirtualSystemSettingData");

				
				foreach (ManagementObject managementObject in collectionOne)
				{

					// version1 reads the file path from Connection of the resource allocation
					// settings whose Resourcetype is "21". version2 reads HostResource of the
					// storage allocation settings whose Resourcetype is "31". In both, the size of
					// the first path is added.
					if (version.Equals("version1"))
					{
						ManagementObjectCollection collectionV1 = 
							managementObject.GetRelated("Msvm_ResourceAllocationSettingData");

						foreach (ManagementObject mob in collectionV1)
						{
							string elementName = mob.Properties["ElementName"].Value.ToString();
							
							if (mob.Properties["Resourcetype"].Value.ToString().Equals("21"))
							{
								PropertyDataCollection pdc = mob.Properties;
								// An empty array makes connections[0] throw. The outer catch
								// prints the message, and summing stops for this VM.
								string[] connections = (string[])pdc["Connection"].Value;
								ulong fileSize = getFileSize(cimv2Scope, connections[0]);
								vd.diskData.FreeDiskSpace = (vd.diskData.FreeDiskSpace) + fileSize;
							}
						}
						break;
					}
					ManagementObjectCollection collection = 
						managementObject.GetRelated("Msvm_StorageAllocationSettingData");

					foreach (ManagementObject mob in collection)
					{
						string elementName = mob.Properties["ElementName"].Value.ToString();
							
						if (mob.Properties["Resourcetype"].Value.ToString().Equals("31"))
						{
							PropertyDataCollection pdc = mob.Properties;
							string[] connections = (string[])pdc["HostResource"].Value;
							ulong fileSize = getFileSize(cimv2Scope, connections[0]);
							vd.diskData.FreeDiskSpace = (vd.diskData.FreeDiskSpace) + fileSize;
						}
					}
					break;
				}
			}
			catch (Exception e)
			{
				// On failure, the sizes added so far stay in FreeDiskSpace.
				Console.WriteLine(e.Message);
			}
		}
        
		/// <summary>
		/// check for new vm
		/// </summary>
		/// <param name="vmhd"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public bool isNewVM(VMHostDetails vmhd, string name)
		{
			// A linear scan by Name, so an empty VmList makes every VM new.
			foreach(VMData vd in vmhd.VmList)
			{
				if(vd.Name.Equals(name))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Used to compare adapter names with counter instance names while ignoring everything but
		/// ASCII letters and digits.
		/// </summary>
		public static string CharOnlyString(string name)
		{
			StringBuilder sb = new StringBuilder();
			// For example, "Adapter #2 (x)" becomes "Adapter2x". Letters outside ASCII are dropped
			// as well.
			for(int i=0;i<name.Length;i++){
				if((name[i] >= '0' && name[i] <= '9') ||
					(name[i] >= 'A' && name[i] <= 'Z') || 
					(name[i] >= 'a' && name[i] <= 'z'))
				{
					sb.Append(name[i]);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// escapes a value for use inside a quoted WQL string
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string escapeWqlString(string value)
		{
			// Null passes through unchanged. Backslashes are doubled before quotes get their
			// backslash, so the added escape characters are not doubled again; for example, a'b\c
			// becomes a\'b\\c.
			if(value == null)
				return value;
			return value.Replace("\\", "\\\\").Replace("'", "\\'");
		}

		/// <summary>
		/// gets the snapshot settings of a virtual machine
		/// </summary>
		/// <param name="vmhd"></param>
		/// <param name="vd"></param>
		/// <returns></returns>
		public ManagementObjectCollection getSnapshotsForVirtualMachine(
			VMHostDetails vmhd, VMData vd)
		{
			ManagementObjectCollection collection = null;

			try
			{
				// The associators query runs against virtualScope, the root\virtualization
				// namespace, whatever the host's caption. null comes back only when building or
				// running the search throws.
				ObjectQuery query = new ObjectQuery("associators of {Msvm_ComputerSystem.CreationClassName='Msvm_ComputerSystem',Name='" + escapeWqlString(vd.Name) + "'}  WHERE AssocClass=Msvm_ElementSettingData ResultClass=Msvm_VirtualSystemSettingData");

				ManagementObjectSearcher snapshotcollectionPool = new ManagementObjectSearcher(virtualScope, query);
				collection = snapshotcollectionPool.Get();
			}
			catch (Exception e) 
			{
				Console.WriteLine(e.Message);
			}
			return collection;
		}		
		/// <summary>
		/// gets the vm state change service(shutdown, etc.,)
		/// </summary>
		/// <returns></returns>
		public ManagementObject getVirtualSystemManagementService()
		{
			ObjectQuery query = new ObjectQuery("SELECT * FROM "+
				"Msvm_VirtualSystemManagementService");

			ManagementObjectSearcher queryPool = new 
				ManagementObjectSearcher(virtualScope, query);
	
			ManagementObjectCollection collectionPool = queryPool.Get();

			ManagementObject serviceObject = null;

			// The last instance enumerated from virtualScope is returned, or null if there is
			// none.
			foreach(ManagementObject managementObject in collectionPool)
			{	
				serviceObject = managementObject;
			}

			return serviceObject;
		}
		/// <summary>
		/// Get the Time Difference
		/// </summary>
		/// <param name="upTimeMillis"></param>
		/// <returns></returns>
		public DateTime getTimeDifference(ulong upTimeMillis)
		{
			// OnTimeInMilliSeconds times 10,000 gives ticks of 100 ns. For example, 60,000 ms
			// becomes 600,000,000 ticks, and the result is the current local time minus that span.
			long ul = (Convert.ToInt64(upTimeMillis*10000));
			TimeSpan span = new TimeSpan(DateTime.Now.Ticks - ul);
			DateTime startTime = new DateTime(span.Ticks);
			return startTime;
		}
		/// <summary>
		/// gets disk counter for a particular unit(bytes, KB, MB, GB)
		/// </summary>
		/// <param name="ctr"></param>
		/// <param name="unit"></param>
		/// <returns></returns>
		public string getDiskCounterForUnit(ulong ctr, string unit)
		{
			// The unit is trimmed because getDiskUnit returns labels with a leading space. KB
			// divides by 1024 in its own test, and MB, GB and TB divide by their constants. Any
			// other label, such as "bytes", leaves the value unscaled. The result is rounded to
			// two decimals and formatted with the current culture.
			unit							    = unit.Trim();
			
			double input						= Convert.ToDouble(ctr);
			
			if(unit.Equals("KB"))
			{
				input							/= 1024.0;
			}
			if(unit.Equals("MB"))
			{
				input							= input/MB;
			}
			else if(unit.Equals("GB"))
			{
				input							= input/GB;
			}
			else if(unit.Equals("TB"))
			{
				input							= input/TB;
			}
			return							Math.Round(input, 2).ToString();	
		}

		/// <summary>
		/// gets disk unit by ctr
		/// </summary>
		/// <param name="ctr"></param>
		/// <param name="rateUnit"></param>
		/// <returns></returns>
		public string getDiskUnitByRate(ulong ctr, string rateUnit)
		{
			// Uses the same strict thresholds as getDiskUnit, so a value and its rate label agree
			// in scale; for example, 2,000,000 with "B/s" gives " MB/s". A value of 1024 or less
			// keeps the plain label with a leading space.
			string unit = " " + rateUnit;
		
			if(ctr > TB)
			{
				return " T" + rateUnit;
			}
			if(ctr > GB)
			{
				return " G" + rateUnit;
			}
			else if(ctr > MB)
			{
				return " M" + rateUnit;
			}
			else if(ctr > 1024)
			{
				return " K" + rateUnit;
			}
			return unit;
		}
		/// <summary>
		/// gets rate by performance counter
		/// </summary>
		/// <param name="ctr"></param>
		/// <param name="ts2"></param>
		/// <param name="ts1"></param>
		/// <param name="fpt"></param>
		/// <returns></returns>
		public ulong getRateForPerformanceCounter(ulong ctr, ulong ts2, ulong ts1, ulong fpt)
		{
			double rate								= 0;

			try
			{
				double xn = Convert.ToDouble(ctr);
				double t2 = Convert.ToDouble(ts2);
				double t1 = Convert.ToDouble(ts1);
				double fpx = Convert.ToDouble(fpt);

				// The timestamps are in 100 ns ticks, and fpt is the ticks in a second, so the
				// divisor is the interval in seconds. Example: a counter of 50,000 over a
				// 10,000,000-tick interval with fpt 10,000,000 gives 50,000 a second.
				rate = xn/((t2 - t1)/fpx);
				// If the counter and the interval are both zero, 0/0 gives NaN and the rate
				// becomes 0.
				if(double.IsNaN(rate))
				{
					rate = 0;
				}
			}
			catch(Exception e)
			{
				rate = 0;
			}
			// Convert.ToUInt64 rounds to the nearest whole number, with halves going to the even
			// neighbour; for example, 2.5 becomes 2.
			return Convert.ToUInt64(rate);
		}
		/// <summary>
		/// gets the disk unit difference
		/// </summary>
		/// <param name="ctr"></param>
		/// <returns></returns>
		public string getDiskUnit(ulong ctr)
		{
			// Values up to and including 1024 are labelled " bytes". Because the tests are strict,
			// exactly 1,048,576 is still " KB".
			string unit = " bytes";

			if(ctr > TB)
			{
				return " TB";
			}
			if(ctr > GB)
			{
				return " GB";
			}
			else
			{
				if(ctr > MB)
				{
					return " MB";
				}
				else if(ctr > 1024)
				{
					return " KB";
				}
			}

			return unit; 
		}
      
	}
}
