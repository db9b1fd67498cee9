/*
 * Applying settings rebuilds the monitoring: running workers are stopped and their views and tree
 * nodes removed. Then, for each configured host, a WorkerThread starts on a background thread with
 * a hidden HostGUIComponent and a tree node, both keyed by host name. Worker events reach the
 * window only through onWindowThread, which drops those from workers no longer in the workers
 * table. Selecting a node shows just that host's view, Report opens the selected host's report,
 * and closing the window stops the workers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    /// <summary>
    /// The main window: a tree of the hosts and their VMs, the selected host's figures, the
    /// settings panel in front at start, and a status line for the workers' messages. One
    /// WorkerThread per host polls WMI on a background thread; its events are handed to this
    /// window's thread.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// The window's size, read by CustomMessageBox to scale its layout.
        /// </summary>
        public static int formWidth = 507;
        public static int formHeight = 619;

        private Panel toolPanel;
        private Button settingsButton;
        private Button refreshButton;
        private Button reportButton;
        private CustomTreeView hostTree;
        private ServerSettingsNew serverSettings;
        private AnimationControl animationControl;
        private Label statusLabel;

        /// <summary>
        /// Hosts from the last applied settings, as getVMHostList returns them with VMHostDetails
        /// values; settingsButton_Click hands this table back to the panel.
        /// </summary>
        private Hashtable hostList = new Hashtable();
        /// <summary>
        /// Maps a WorkerThread to its Thread; being a key here is what marks a worker as current,
        /// so onWindowThread drops events from workers that were removed.
        /// </summary>
        private Hashtable workers = new Hashtable();
        /// <summary>
        /// Maps a host name to its HostGUIComponent; the same name is the key of the host's
        /// top-level tree node.
        /// </summary>
        private Hashtable hostViews = new Hashtable();
        private string selectedHost;

        public MainForm()
        {
            InitializeComponent();
            this.animationControl.t.IsBackground = true;
            this.animationControl.stop();
            // The settings panel shares the tree's location (0,40), so bringing it forward covers
            // the tree at start.
            this.serverSettings.BringToFront();
        }

        /// <summary>
        /// Thresholds and interval go into GeneralUtil before any new worker starts. stopWorkers
        /// runs before the rebuild, so the old views and tree nodes are gone and the new ones are
        /// not added twice. Selecting the first node fires hostTree_AfterSelect, which shows that
        /// host's view.
        /// </summary>
        private void serverSettings_raise_ReConnect(object sender, EventArgs e)
        {
            GeneralUtil.setCpuWarning(serverSettings.getCpuWarning());
            GeneralUtil.setCpuCritical(serverSettings.getCpuCritical());
            GeneralUtil.setRefreshInterval(serverSettings.getRefreshInterval());

            stopWorkers();
            hostList = serverSettings.getVMHostList();
            foreach (DictionaryEntry de in hostList)
            {
                startWorker((VMHostDetails)de.Value);
            }
            if (hostTree.Nodes.Count > 0)
            {
                hostTree.SelectedNode = hostTree.Nodes[0];
            }
        }

        private void startWorker(VMHostDetails vmhd)
        {
            WorkerThread worker = new WorkerThread();
            worker.setHostName(vmhd.HostName);
            worker.setUserCredentials(vmhd.UserName, vmhd.Password);
            worker.setDomainName(vmhd.DomainName);
            // Each handler captures this worker, so onWindowThread can tell whether it is still
            // current when the event arrives.
            worker.connectionInit += delegate(string host) { onWindowThread(worker, delegate { showConnecting(host); }); };
            worker.connSucc += delegate(string host) { onWindowThread(worker, delegate { showConnected("Connected to " + host); }); };
            worker.connFail += delegate(string message) { onWindowThread(worker, delegate { showConnected(message); }); };
            worker.updateStatus += delegate(string message) { onWindowThread(worker, delegate { statusLabel.Text = message; }); };
            worker.dataRetrStart += delegate(VMHostDetails details) { onWindowThread(worker, delegate { statusLabel.Text = "Collecting data from " + details.HostName; }); };
            worker.dataRetrCompl += delegate(VMHostDetails details) { onWindowThread(worker, delegate { showHostData(details); }); };
            worker.dataRefreshed += delegate(VMHostDetails details) { onWindowThread(worker, delegate { showHostData(details); }); };

            HostGUIComponent hostView = new HostGUIComponent();
            // Views start hidden at the tree's top-right corner; hostTree_AfterSelect decides
            // which one is visible.
            hostView.Location = new Point(hostTree.Right, hostTree.Top);
            hostView.Visible = false;
            this.Controls.Add(hostView);
            hostViews[vmhd.HostName] = hostView;
            hostTree.Nodes.Add(vmhd.HostName, vmhd.HostName);

            // The thread is a background thread, so it does not keep the process alive. The
            // workers entry is made before Start, so events raised at once pass onWindowThread's
            // check.
            Thread thread = new Thread(new ThreadStart(worker.startBackgroundWork));
            thread.IsBackground = true;
            workers[worker] = thread;
            thread.Start();
        }

        private void stopWorkers()
        {
            foreach (DictionaryEntry de in workers)
            {
                // A worker in the middle of a pass ends it and stops; only a waiting one is woken.
                ((WorkerThread)de.Key).stopExecution = true;
                if (((WorkerThread)de.Key).isThreadWaiting())
                {
                    ((Thread)de.Value).Interrupt();
                }
            }
            // Emptying the table makes onWindowThread ignore later events from these workers,
            // including one that is finishing a pass.
            workers.Clear();
            foreach (HostGUIComponent hostView in hostViews.Values)
            {
                this.Controls.Remove(hostView);
                hostView.Dispose();
            }
            hostViews.Clear();
            hostTree.Nodes.Clear();
            selectedHost = null;
        }

        /// <summary>
        /// Runs a worker's event on this window's thread, and drops it once that worker has been
        /// replaced or the window has closed.
        /// </summary>
        private void onWindowThread(WorkerThread worker, MethodInvoker action)
        {
            // Invoke on a window that is being disposed or has no handle throws; those two
            // exceptions are swallowed so the worker's event call returns normally.
            try
            {
                // Invoke blocks the worker until the action has run on the window thread.
                if (!IsDisposed && workers.ContainsKey(worker))
                {
                    Invoke((MethodInvoker)delegate
                    {
                        // Checked again on the window thread because stopWorkers may have run
                        // between the first check and this call.
                        if (workers.ContainsKey(worker))
                        {
                            action();
                        }
                    });
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void showConnecting(string host)
        {
            statusLabel.Text = "Connecting to " + host + " ...";
            animationControl.Visible = true;
            animationControl.start();
        }

        private void showConnected(string message)
        {
            statusLabel.Text = message;
            animationControl.stop();
            animationControl.Visible = false;
        }

        private void showHostData(VMHostDetails vmhd)
        {
            ((HostGUIComponent)hostViews[vmhd.HostName]).populateDataInGUI(vmhd);

            TreeNode hostNode = hostTree.Nodes[vmhd.HostName];
            // Child nodes are rebuilt only when the worker flagged removed VMs or the count
            // differs, e.g. 3 nodes against 4 VMs. With 3 and 3 and no flag, the nodes and any VM
            // selection stay. Nodes are keyed by VM name and show the guest OS name.
            if (vmhd.anyRemovedNodes || hostNode.Nodes.Count != vmhd.VmList.Count)
            {
                hostNode.Nodes.Clear();
                foreach (VMData vd in vmhd.VmList)
                {
                    hostNode.Nodes.Add(vd.Name, vd.GuestOSName);
                }
                // Cleared so the next refresh does not rebuild the nodes again without cause.
                vmhd.anyRemovedNodes = false;
                hostNode.Expand();
            }
            statusLabel.Text = "Updated " + vmhd.HostName + " at " + DateTime.Now.ToString("hh:mm:ss tt");
        }

        private void hostTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A VM node selects its parent host; the loop shows the one view whose key equals that
            // name and hides the rest.
            TreeNode hostNode = e.Node.Parent == null ? e.Node : e.Node.Parent;
            selectedHost = hostNode.Name;
            foreach (DictionaryEntry de in hostViews)
            {
                ((HostGUIComponent)de.Value).Visible = de.Key.Equals(selectedHost);
            }
        }

        /// <summary>
        /// Opens the report of the selected host from its worker's tables.
        /// </summary>
        private void reportButton_Click(object sender, EventArgs e)
        {
            foreach (WorkerThread worker in workers.Keys)
            {
                // Nothing opens when no host is selected, the worker's vmhd is still null, or its
                // firstTime flag is set.
                if (worker.hostName == selectedHost && worker.vmhd != null && !worker.vmhd.firstTime)
                {
                    new ReportForm(worker.vmHostDetails, worker.vmDetails).Show();
                }
            }
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            serverSettings.populateDetails(hostList);
            serverSettings.BringToFront();
            serverSettings.FirstFocus();
            // Refresh and Report stay disabled until the panel raises enableRefresh.
            refreshButton.Enabled = false;
            reportButton.Enabled = false;
        }

        private void serverSettings_enableRefresh()
        {
            refreshButton.Enabled = true;
            reportButton.Enabled = true;
        }

        /// <summary>
        /// Wakes each worker that is waiting for its next pass.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            foreach (DictionaryEntry de in workers)
            {
                // A worker in the middle of a pass is left alone and gets no status message.
                if (((WorkerThread)de.Key).isThreadWaiting())
                {
                    ((Thread)de.Value).Interrupt();
                    statusLabel.Text = "Refreshing " + ((WorkerThread)de.Key).hostName + " ...";
                }
            }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            formWidth = this.ClientSize.Width;
            formHeight = this.ClientSize.Height;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping here empties workers, so events still arriving from running threads are
            // dropped by onWindowThread.
            stopWorkers();
        }

        /// <summary>
        /// With 75-pixel buttons at x 8, 89 and 170, each gap is 6 pixels.
        /// </summary>
        private Button toolButton(string text, int x)
        {
            Button button = new Button();
            button.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            button.Location = new Point(x, 7);
            button.Size = new Size(75, 25);
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            return button;
        }

        private void InitializeComponent()
        {
            this.toolPanel = new Panel();
            this.settingsButton = toolButton("Settings", 8);
            this.refreshButton = toolButton("Refresh", 89);
            this.reportButton = toolButton("Report", 170);
            this.hostTree = new CustomTreeView();
            this.serverSettings = new ServerSettingsNew();
            this.animationControl = new AnimationControl();
            this.statusLabel = new Label();
            this.toolPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolPanel
            // 
            this.toolPanel.BackColor = Color.FromArgb(240, 240, 240);
            this.toolPanel.Controls.Add(this.settingsButton);
            this.toolPanel.Controls.Add(this.refreshButton);
            this.toolPanel.Controls.Add(this.reportButton);
            this.toolPanel.Location = new Point(0, 0);
            this.toolPanel.Name = "toolPanel";
            this.toolPanel.Size = new Size(507, 40);
            // 
            // settingsButton, refreshButton, reportButton
            // 
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.Click += new EventHandler(this.settingsButton_Click);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Enabled = false;
            this.refreshButton.Click += new EventHandler(this.refreshButton_Click);
            this.reportButton.Name = "reportButton";
            this.reportButton.Enabled = false;
            this.reportButton.Click += new EventHandler(this.reportButton_Click);
            // 
            // hostTree
            // 
            this.hostTree.BorderStyle = BorderStyle.None;
            this.hostTree.HideSelection = false;
            this.hostTree.Location = new Point(0, 40);
            this.hostTree.Name = "hostTree";
            this.hostTree.Size = new Size(207, 480);
            this.hostTree.AfterSelect += new TreeViewEventHandler(this.hostTree_AfterSelect);
            // 
            // serverSettings
            // 
            this.serverSettings.Location = new Point(0, 40);
            this.serverSettings.Name = "serverSettings";
            this.serverSettings.raise_ReConnect += new EventHandler(this.serverSettings_raise_ReConnect);
            this.serverSettings.enableRefresh += new ServerSettingsNew.EnableRefresh(this.serverSettings_enableRefresh);
            // 
            // animationControl
            // 
            this.animationControl.Location = new Point(8, 528);
            this.animationControl.Name = "animationControl";
            this.animationControl.Size = new Size(24, 24);
            this.animationControl.Visible = false;
            // 
            // statusLabel
            // 
            this.statusLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.Location = new Point(40, 528);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(459, 80);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(507, 619);
            this.Controls.Add(this.serverSettings);
            this.Controls.Add(this.hostTree);
            this.Controls.Add(this.toolPanel);
            this.Controls.Add(this.animationControl);
            this.Controls.Add(this.statusLabel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = Properties.Resources.favicon;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Hyper-V Health Monitor";
            this.Resize += new EventHandler(this.MainForm_Resize);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.toolPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
