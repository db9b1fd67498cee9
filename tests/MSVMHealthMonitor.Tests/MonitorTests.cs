using System.Collections;
using System.Threading;
using System.Windows.Forms;
using MSVMHealthMonitor;
using Xunit;

namespace MSVMHealthMonitor.Tests
{
    public class MonitorTests
    {
        /// <summary>
        /// These ids join the per-VM rows to Web: Msvm_Processor and Msvm_LogicalDisk by
        /// SystemName, the NIC counter by its name suffix and the memory settings by InstanceID.
        /// </summary>
        const string Vm1 = "11111111-AAAA-4BBB-8CCC-000000000001";
        const string Vm2 = "22222222-AAAA-4BBB-8CCC-000000000002";

        static string Prop(string name, string value) { return "<property name='" + name + "'>" + value + "</property>"; }
        static string Rate(string name, string rate) { return "<property name='" + name + "' rate='" + rate + "' />"; }
        static string Inst(string cls, params string[] props) { return "<instance class='" + cls + "'>" + string.Concat(props) + "</instance>"; }

        /// <summary>
        /// In CIM, EnabledState 2 is enabled (running) and 3 is disabled (off); onTime is in
        /// milliseconds.
        /// </summary>
        public static string Vm(string element, string name, string state, string onTime = "60000")
        {
            return Inst("Msvm_ComputerSystem", Prop("ElementName", element), Prop("Name", name), Prop("EnabledState", state), Prop("OnTimeInMilliSeconds", onTime));
        }

        /// <summary>
        /// A host with two cores 25% busy, one disk (500 GB, 200 GB free, 5 MB/s read, 2 MB/s
        /// written), 32 GB of memory with 12 GB free, one adapter and the given VMs in
        /// root\virtualization\v2 (vmsV2) and root\virtualization (vmsV1).
        /// </summary>
        public static string HostXml(string caption, string vmsV2, string vmsV1)
        {
            // The user and password attributes match what Monitor types. Each namespace holds the
            // host's own Msvm_ComputerSystem, TESTHOST, which TwoVms' vmNumber of 2 shows is not
            // counted. The adapter's counter instance is Eth [1] for Eth (1), as Windows names
            // performance instances.
            return "<host user='admin' password='secret'><namespace name='root\\cimv2'>" +
                Inst("Win32_OperatingSystem", Prop("Caption", caption), Prop("CSName", "TESTHOST"), Prop("LastBootUpTime", "20261201083000.000000+000"), Prop("FreePhysicalMemory", "12582912")) +
                Inst("Win32_ComputerSystem", Prop("TotalPhysicalMemory", "34359738368")) +
                Inst("Win32_Processor", Prop("NumberOfCores", "2")) +
                Inst("Win32_PerfRawData_PerfOS_Processor", Prop("Name", "0"), Rate("PercentProcessorTime", "7500000")) +
                Inst("Win32_PerfRawData_PerfOS_Processor", Prop("Name", "1"), Rate("PercentProcessorTime", "7500000")) +
                Inst("Win32_PerfRawData_PerfOS_Processor", Prop("Name", "_Total"), Rate("PercentProcessorTime", "15000000")) +
                Inst("Win32_LogicalDisk", Prop("Name", "C:"), Prop("DriveType", "3"), Prop("MediaType", "12"), Prop("Size", "536870912000"), Prop("FreeSpace", "214748364800")) +
                Inst("Win32_PerfRawData_PerfDisk_LogicalDisk", Prop("Name", "C:"), Rate("DiskReadBytesPerSec", "5242880"), Rate("DiskWriteBytesPerSec", "2097152")) +
                Inst("Win32_NetworkAdapter", Prop("Name", "Eth (1)"), Prop("Caption", "Eth (1)"), Prop("AdapterType", "Ethernet 802.3")) +
                Inst("Win32_PerfRawData_Tcpip_NetworkInterface", Prop("Name", "Eth [1]"), Rate("BytesSentPerSec", "250000"), Rate("BytesReceivedPerSec", "1250000")) +
                Inst("Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor", Prop("Name", "_Total"), Rate("PercentGuestRunTime", "3000000"), Rate("PercentHypervisorRunTime", "1000000")) +
                Inst("Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor", Prop("Name", "Web:Hv VP 0"), Rate("PercentGuestRunTime", "3000000"), Rate("PercentHypervisorRunTime", "1000000")) +
                Inst("Win32_PerfRawData_IdePerfProvider_HyperVVirtualIDEControllerEmulated", Prop("Name", "Web:Ide Controller"), Rate("ReadBytesPersec", "10000000"), Rate("WriteBytesPersec", "204800")) +
                Inst("Win32_PerfRawData_HvStats_HyperVHypervisorPartition", Prop("Name", "Web:HvPt"), Prop("Value1GGPApages", "1"), Prop("Value2MGPApages", "0"), Prop("Value4KGPApages", "0"), Prop("DepositedPages", "0")) +
                Inst("Win32_PerfFormattedData_NvspNicStats_HyperVVirtualNetworkAdapter", Prop("Name", "Web_Adapter_" + Vm1), Prop("BytesReceivedPersec", "131072"), Prop("BytesSentPersec", "65536")) +
                "</namespace><namespace name='root\\virtualization'>" +
                Inst("Msvm_ComputerSystem", Prop("ElementName", "TESTHOST"), Prop("Name", "TESTHOST"), Prop("EnabledState", "2")) + vmsV1 +
                "</namespace><namespace name='root\\virtualization\\v2'>" +
                Inst("Msvm_ComputerSystem", Prop("ElementName", "TESTHOST"), Prop("Name", "TESTHOST"), Prop("EnabledState", "2")) + vmsV2 +
                Inst("Msvm_Processor", Prop("SystemName", Vm1), Prop("ElementName", "Processor"), Prop("DeviceID", "Microsoft:CPU\\0"), Prop("LoadPercentage", "40")) +
                Inst("Msvm_LogicalDisk", Prop("SystemName", Vm1), Prop("DeviceID", "Disk0"), Prop("NumberOfBlocks", "2097152"), Prop("BlockSize", "512")) +
                Inst("Msvm_Memory", Prop("Name", Vm1), Prop("SystemName", Vm1), Prop("ElementName", "Memory")) +
                Inst("Msvm_MemorySettingData", Prop("InstanceID", "Microsoft:" + Vm1 + "\\M"), Prop("DynamicMemoryEnabled", "False"), Prop("VirtualQuantity", "2048"), Prop("Limit", "1048576"), Prop("AllocationUnits", "MB")) +
                "</namespace></host>";
        }

        public static readonly string TwoVms = Vm("Web", Vm1, "2") + Vm("Backup", Vm2, "3", "0");

        /// <summary>Connects the main window to the host and waits for the first pass.</summary>
        public static MainForm Monitor(string host)
        {
            MainForm form = new MainForm();
            form.Show();
            ServerSettingsNew panel = Gui.Field<ServerSettingsNew>(form, "serverSettings");
            Gui.Type(panel, "hostTextBox1", host);
            Gui.Type(panel, "userTextBox1", "admin");
            Gui.Type(panel, "passwdTextBox1", "secret");
            // An empty list means connecting raised no message box.
            Assert.Empty(Gui.Click(panel, "connectButton"));
            // vmNumber stays null in the host details until the first pass has reached the view.
            Assert.True(Gui.Pump(() => View(form).getVmHostDetails()["vmNumber"] != null, 30));
            return form;
        }

        public static HostGUIComponent View(MainForm form)
        {
            // Returns the first entry only. With one host connected, the order of the Hashtable
            // does not matter; here the views are the values, while in workers the threads are the
            // keys.
            foreach (DictionaryEntry de in Gui.Field<Hashtable>(form, "hostViews"))
                return (HostGUIComponent)de.Value;
            return null;
        }

        internal static WorkerThread Worker(MainForm form)
        {
            foreach (DictionaryEntry de in Gui.Field<Hashtable>(form, "workers"))
                return (WorkerThread)de.Key;
            return null;
        }

        /// <summary>Presses Refresh once the worker waits, and waits for the pass it starts.</summary>
        static void RefreshOnce(MainForm form)
        {
            WorkerThread worker = Worker(form);
            // The worker must be idle before the click, so the pass observed below is the one the
            // click starts.
            Assert.True(Gui.Pump(() => worker.isThreadWaiting(), 30));
            VMHostDetails refreshed = null;
            // Subscribing before the click means the event cannot be missed. The handler is never
            // removed, so each call adds another one.
            worker.dataRefreshed += delegate (VMHostDetails vmhd) { refreshed = vmhd; };
            Gui.Find<Button>(form, "refreshButton").PerformClick();
            Assert.True(Gui.Pump(() => refreshed != null && worker.isThreadWaiting(), 30));
        }

        [Fact]
        public void ConnectShowsTheHostFiguresAndItsVms()
        {
            Gui.Host("127.0.0.5", HostXml("Microsoft Windows Server 2012 R2 Standard", TwoVms, ""));
            using (MainForm form = Monitor("127.0.0.5"))
            {
                HostGUIComponent view = View(form);
                Assert.True(view.Visible);
                Assert.Equal("Microsoft Windows Server 2012 R2 Standard", Gui.Find<Label>(view, "osName").Text);
                Assert.Equal("2", Gui.Find<Label>(view, "vmNumber").Text);
                Assert.Equal("CPU (2 Cores):", Gui.Find<Label>(view, "cpuLabel").Text);
                // The inverse 100 ns timer grows 7,500,000 a second against 10,000,000 ticks,
                // which is 75% idle, so 25% busy.
                Assert.Equal("25% Utilization", Gui.Find<Label>(view, "cpuUtilization").Text);
                // 536870912000 and 214748364800 are 500 and 200 × 1024³. The double space is part
                // of the label.
                Assert.Equal("200  GB Free of 500  GB", Gui.Find<Label>(view, "numDisk").Text);
                Assert.Equal("5 MB/s", Gui.Find<Label>(view, "readsPerSec").Text);
                Assert.Equal("2 MB/s", Gui.Find<Label>(view, "writesPerSec").Text);
                Assert.Equal("32  GB in Total", Gui.Find<Label>(view, "totalMemory").Text);
                // FreePhysicalMemory is in KB: 12582912 KB is 12 GB of 32, and (32 − 12) / 32 =
                // 62.5%.
                Assert.Equal("62.5 %", Gui.Find<Label>(view, "memUtilization").Text);
                // 1250000 B/s × 8 / 1048576 = 9.54 Mb/s, and 250000 × 8 / 1048576 = 1.91.
                Assert.Equal("9.54 Mb/s", Gui.Find<Label>(view, "rxBytes").Text);
                Assert.Equal("1.91 Mb/s", Gui.Find<Label>(view, "txBytes").Text);
                Assert.Equal(75.0, view.getVmHostDetails()["cpuGuest"]);
                foreach (VMData vm in Worker(form).vmhd.VmList)
                    Assert.Equal(vm.Name == Vm1, vm.PowerOn);

                TreeNode hostNode = Gui.Find<CustomTreeView>(form, "hostTree").Nodes["127.0.0.5"];
                Assert.Equal(new[] { "Web", "Backup" }, new[] { hostNode.Nodes[0].Text, hostNode.Nodes[1].Text });
                form.Close();
            }
        }

        [Fact]
        public void RefreshKeepsTheVmFiguresAndFollowsAVmThatStartsLeavesAndComesBack()
        {
            const string R2 = "Microsoft Windows Server 2012 R2 Standard";
            Gui.Host("127.0.0.6", HostXml(R2, TwoVms, ""));
            using (MainForm form = Monitor("127.0.0.6"))
            {
                Label status = Gui.Find<Label>(form, "statusLabel");
                RefreshOnce(form);
                Assert.StartsWith("Updated", status.Text);
                Assert.Equal(2, Worker(form).vmhd.VmList.Count);
                Hashtable web = (Hashtable)Worker(form).vmDetails[Vm1];
                // Web's IDE reads at 10,000,000 / 1048576 = 9.54 MB/s, and its formatted 131072
                // B/s × 8 / 1024 = 1024 Kb/s.
                Assert.Equal("40", web["cpuUsage"].ToString());
                Assert.Equal("9.54 MB/s", web["readsPerSec"] + "" + web["readsPerSecUnit"]);
                Assert.Equal("1024 Kb/s", web["rxBytes"] + "" + web["rxUnit"]);

                // Backup, off at the first pass, is started with a processor of its own.
                Gui.Host("127.0.0.6", HostXml(R2, Vm("Web", Vm1, "2") + Vm("Backup", Vm2, "2", "3600000") +
                    Inst("Msvm_Processor", Prop("SystemName", Vm2), Prop("ElementName", "Processor"), Prop("DeviceID", "Microsoft:CPU\\0"), Prop("LoadPercentage", "50")), ""));
                RefreshOnce(form);
                Hashtable backup = (Hashtable)Worker(form).vmDetails[Vm2];
                Assert.Equal("1 cores at 50", backup["cpuCores"] + " cores at " + backup["cpuUsage"]);

                // With Backup gone, its tree node and vmDetails entry must go, and anyRemovedNodes
                // must be back to false after the pass.
                Gui.Host("127.0.0.6", HostXml(R2, Vm("Web", Vm1, "2"), ""));
                RefreshOnce(form);
                Assert.StartsWith("Updated", status.Text);
                TreeNode hostNode = Gui.Find<CustomTreeView>(form, "hostTree").Nodes["127.0.0.6"];
                Assert.Single(hostNode.Nodes);
                Assert.Equal("1", Gui.Find<Label>(View(form), "vmNumber").Text);
                Assert.False(Worker(form).vmhd.anyRemovedNodes);
                Assert.False(Worker(form).vmDetails.ContainsKey(Vm2));

                // Backup returns with EnabledState 3 and gets a fresh entry, shown as Powered Off.
                Gui.Host("127.0.0.6", HostXml(R2, TwoVms, ""));
                RefreshOnce(form);
                Assert.StartsWith("Updated", status.Text);
                Assert.Equal(2, hostNode.Nodes.Count);
                Assert.Equal("2", Gui.Find<Label>(View(form), "vmNumber").Text);
                Assert.Equal("Powered Off", ((Hashtable)Worker(form).vmDetails[Vm2])["powerStatus"]);
                form.Close();
            }
        }

        [Theory]
        [InlineData("Microsoft Windows Server 2012 R2 Standard", true, "2")]
        [InlineData("Microsoft Windows Server 2016 Datacenter", false, "2")]
        [InlineData("Microsoft Windows Server 2012 Standard", true, "1")]
        [InlineData("Microsoft Windows Server 2008 R2 Enterprise", true, "1")]
        public void HostsFrom2012R2OnAreReadFromTheV2Namespace(string caption, bool oldNamespace, string vmCount)
        {
            // Hosts after 2012 R2 have no root\virtualization namespace.
            string xml = HostXml(caption, TwoVms, Vm("Web", Vm1, "2"));
            // The replace changes only the old namespace's tag, because the v2 tag ends in \v2'>.
            // The v2 namespace holds both VMs and the old one holds only Web, so a count of 2
            // shows v2 was read and a count of 1 the old namespace.
            Gui.Host("127.0.0.7", oldNamespace ? xml : xml.Replace("root\\virtualization'>", "root\\removed'>"));
            using (MainForm form = Monitor("127.0.0.7"))
            {
                Assert.Equal(vmCount, Gui.Find<Label>(View(form), "vmNumber").Text);
                form.Close();
            }
        }

        [Fact]
        public void AHostViewThatFailsToShowAPassReleasesItsLock()
        {
            using (HostGUIComponent view = new HostGUIComponent())
            {
                Assert.Throws<System.NullReferenceException>(() => view.populateDataInGUI(new VMHostDetails()));
                bool taken = false;
                // The mutex is tried on another thread because a Mutex is reentrant for its owner:
                // WaitOne here would succeed even if the failed call still held it.
                Thread other = new Thread(() => { taken = HostGUIComponent.hostMutex.WaitOne(5000); if (taken) HostGUIComponent.hostMutex.ReleaseMutex(); });
                other.Start();
                other.Join();
                Assert.True(taken);
            }
        }

        [Theory]
        [InlineData(0UL, " bytes", "0")]
        [InlineData(1024UL, " bytes", "1024")]
        [InlineData(1025UL, " KB", "1")]
        [InlineData(5000000UL, " MB", "4.77")]
        [InlineData(3221225472UL, " GB", "3")]
        [InlineData(2199023255552UL, " TB", "2")]
        public void AFigureTakesTheLargestUnitItExceeds(ulong bytes, string unit, string value)
        {
            WorkerThread worker = new WorkerThread();
            // 1024 stays in bytes and 1025 becomes KB, so a figure moves up a unit only when it is
            // above 1024. 5000000 / 1048576 = 4.77, 3221225472 is 3 × 1024³ and 2199023255552 is 2
            // × 1024⁴.
            Assert.Equal(unit, worker.getDiskUnit(bytes));
            Assert.Equal(value, worker.getDiskCounterForUnit(bytes, worker.getDiskUnit(bytes)));
        }
    }
}
