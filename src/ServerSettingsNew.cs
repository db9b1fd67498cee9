/*
 * A settings panel that collects up to two host entries (host name or IP, domain, user name,
 * password), CPU warning and critical percentages, and a refresh interval in minutes. Connect
 * checks these in a fixed order: thresholds, then interval, then for each host its credentials,
 * reachability and a WMI connection to the host's virtualization namespace. A host group that
 * fails any check is cleared. Connect then raises raise_ReConnect, and the owner reads the
 * accepted values back through getVMHostList and the threshold and interval getters.
 * populateDetails fills the fields from a saved host table beforehand, and both buttons fire
 * enableRefresh and send the panel to the back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;
using System.Collections;

namespace MSVMHealthMonitor
{
    public class ServerSettingsNew : UserControl
    {
        /// <summary>
        /// Invoked first by both the Connect and Cancel handlers, before any validation runs.
        /// </summary>
        public event EnableRefresh enableRefresh;
        public delegate void EnableRefresh();
        /// <summary>
        /// Raised once Connect's checks have run and neither duplicate-host check returned early.
        /// It fires even when both host groups ended in error.
        /// </summary>
        public event EventHandler raise_ReConnect;

        private IContainer components;
        private Panel panel1;
        private Label refreshLabel1;
        private MyGroupBox host1;
        private TextBoxUserControl tbuc_Domain1;
        private ToolTip toolTip1;
        private Label lbl_Domain1;
        private TextBoxUserControl passwdTextBox1;
        private TextBoxUserControl userTextBox1;
        private TextBoxUserControl hostTextBox1;
        private Label passwdLabel1;
        private Label userLabel1;
        private Label hostLabel1;
        private TextBoxUserControl refreshTextBox;
        private Label minuteLabel;
        private Button cancelButton;
        private MyGroupBox cpuThreshold;
        private TextBoxUserControl txt_CpuCrit;
        private TextBoxUserControl txt_CpuWarn;
        private Label cpuLabel2;
        private Label cpuLabel1;
        private Button connectButton;
        private MyGroupBox host2;
        private TextBoxUserControl tbuc_Domain2;
        private Label lbl_Domain2;
        private TextBoxUserControl passwdTextBox2;
        private TextBoxUserControl userTextBox2;
        private TextBoxUserControl hostTextBox2;
        private Label passwdLabel2;
        private Label userLabel2;
        private Label hostLabel2;

        /// <summary>
        /// Resolved IPv4 text for Host-1 from the last Connect. It is reset to empty by
        /// clearHost1Settings and compared with ipAddr2 to reject two entries that reach the same
        /// machine.
        /// </summary>
        private String ipAddr1 = "";
        private String ipAddr2 = "";

        public ServerSettingsNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// IP literals pass through unchanged, and names are resolved through GeneralUtil.
        /// Resolution failures are not handled here; the Connect handler catches any exception and
        /// reports the host as not existing.
        /// </summary>
        private String getIPAddress(String hostName)
        {
            if (GeneralUtil.isIPAddress(hostName))
            {
                return (hostName);
            }
            else
            {
                return (GeneralUtil.getIpAddress(hostName));
            }
        }

        /// <summary>
        /// Blanks every Host-1 field and the cached address. A blank host box is what later code
        /// reads as "no Host-1", so getVMHostList then leaves this host out.
        /// </summary>
        public void clearHost1Settings()
        {
            hostTextBox1.TextBoxText = "";
            userTextBox1.TextBoxText = "";
            passwdTextBox1.TextBoxText = "";
            tbuc_Domain1.TextBoxText = "";
            ipAddr1 = "";
        }

        public void clearHost2Settings()
        {
            hostTextBox2.TextBoxText = "";
            userTextBox2.TextBoxText = "";
            passwdTextBox2.TextBoxText = "";
            tbuc_Domain2.TextBoxText = "";
            ipAddr2 = "";
        }

        public void FirstFocus()
        {
            hostTextBox1.Focus();
        }

        /// <summary>
        /// Returns the first IPv4 address in the local machine's DNS host entry, or "" when it has
        /// none. Connect uses it to recognise a local host typed as an IP, which may then omit
        /// credentials.
        /// </summary>
        public String LocalIPAddress()
        {
            IPHostEntry host;
            String localIP = "";
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    localIP = ip.ToString();
                    break;
                }
            }
            return localIP;
        }

        /// <summary>
        /// Validation is switched on for the three numeric boxes here, because the designer creates
        /// every box with CausesValidation false and Cancel turns it back off.
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e) 
        {
            enableRefresh();
            txt_CpuWarn.CausesValidation = true;
            txt_CpuCrit.CausesValidation = true;
            refreshTextBox.CausesValidation = true;

            // Blank thresholds are rejected before the comparison below, which would otherwise
            // pass empty text to Convert.ToInt32.
            if (txt_CpuWarn.TextBoxText.Trim().Length == 0 || txt_CpuCrit.TextBoxText.Trim().Length == 0)
            {
                GeneralUtil.CustomMessage("Please provide all CPU thresholds.");
                txt_CpuWarn.Focus();
                return;
            }

            // Warning must be strictly below critical: the defaults 60 and 80 pass, but 80 and 80
            // are rejected.
            if (Convert.ToInt32(txt_CpuWarn.TextBoxText.Trim()) >= Convert.ToInt32(txt_CpuCrit.TextBoxText.Trim()))
            {
                GeneralUtil.CustomMessage("CPU Warning threshold should be lesser than CPU Critical Threshold.");
                txt_CpuWarn.Focus();
                return;
            }

            // The range is inclusive, so 5 and 60 are both accepted. The box takes at most two
            // digits, and a blank box is out of range.
            if (refreshTextBox.TextBoxText.Trim().Length == 0 ||
                (Convert.ToInt32(refreshTextBox.TextBoxText.Trim()) < 5) ||
                (Convert.ToInt32(refreshTextBox.TextBoxText.Trim()) > 60))
            {
                GeneralUtil.CustomMessage("The Refresh Interval must be in the range 5 to 60 minutes.");
                this.Invalidate(true);
                refreshTextBox.Focus();
                refreshTextBox.textSelect();
                return;
            }

            // After the explicit checks, each box's own child validation gets a final say; a
            // failure returns silently with no message.
            if (!txt_CpuWarn.ValidateChildren()      ||
                !txt_CpuCrit.ValidateChildren()      ||
                !refreshTextBox.ValidateChildren() )
            {
                return;
            }


            // Host names are written back trimmed, so every later length test, comparison and WMI
            // path uses the trimmed text.
            hostTextBox1.TextBoxText = hostTextBox1.TextBoxText.Trim();
            hostTextBox2.TextBoxText = hostTextBox2.TextBoxText.Trim();

            if (hostTextBox1.TextBoxText.Trim().Length == 0 && hostTextBox2.TextBoxText.Trim().Length == 0)
            {
                hostTextBox1.Focus();
                GeneralUtil.CustomMessage("Enter the Host details.");
                this.Invalidate(true);
                return;
            }

            Boolean error1 = false;

            // Any failure in this block leaves error1 true, and every such path ends with the
            // whole Host-1 group cleared.
            if (hostTextBox1.TextBoxText.Length > 0)
            {
                if ((userTextBox1.TextBoxText.Trim().Length == 0) ||
                    (passwdTextBox1.TextBoxText.Trim().Length == 0))
                {
                    // Missing credentials are only allowed for the local machine: "localhost",
                    // this machine's name, or its first IPv4 address, all compared
                    // case-insensitively. The empty user and password then reach
                    // checkWMIConnection, which connects with the current identity.
                    if (!(String.Equals(hostTextBox1.TextBoxText, "localhost", StringComparison.OrdinalIgnoreCase) ||
                        (String.Equals(hostTextBox1.TextBoxText, Environment.MachineName, StringComparison.OrdinalIgnoreCase)) ||
                        (String.Equals(LocalIPAddress(), hostTextBox1.TextBoxText, StringComparison.OrdinalIgnoreCase))))
                    {
                        if (userTextBox1.TextBoxText.Trim().Length == 0)
                        {
                            userTextBox1.Focus();
                        }
                        else
                        {
                            passwdTextBox1.Focus();
                        }
                        GeneralUtil.CustomMessage("Host-1 UserName or Password not provided.");
                        this.Invalidate(true);
                        error1 = true;
                    }
                }
                if (!error1)
                {
                    try
                    {
                        // Any exception from resolution or the reachability probe lands in the
                        // catch below and is reported as a host that does not exist.
                        ipAddr1 = getIPAddress(hostTextBox1.TextBoxText);
                        GeneralUtil.isHostReachable(ipAddr1);
                        if (!GeneralUtil.isHostReachable(ipAddr1))
                        {
                            GeneralUtil.CustomMessage("Host " + hostTextBox1.TextBoxText + " is not reachable.");
                            this.Invalidate(true);
                            hostTextBox1.Focus();
                            hostTextBox1.textSelect();
                            error1 = true;
                        }
                    }
                    catch (System.Exception)
                    {
                        GeneralUtil.CustomMessage("Host " + hostTextBox1.TextBoxText + " does not exist.");
                        this.Invalidate(true);
                        hostTextBox1.Focus();
                        hostTextBox1.textSelect();
                        error1 = true;
                    }
                }
                if (!error1)
                {
                    if (tbuc_Domain1.TextBoxText.Trim().Length > 0)
                    {
                        // Only the first character is tested. "1corp" is rejected, while "corp1"
                        // passes on to the WMI check.
                        char ch = tbuc_Domain1.TextBoxText[0];
                        if (Char.IsDigit(ch))
                        {
                            MessageBox.Show("Domain Name cannot start with a number.  Please enter a correct value");
                            tbuc_Domain1.Focus();
                            error1 = true;
                            this.clearHost1Settings();
                        }
                    }
                    if (!error1 && !checkWMIConnection(hostTextBox1.TextBoxText, tbuc_Domain1.TextBoxText,
                        userTextBox1.TextBoxText.Trim(), passwdTextBox1.TextBoxText))
                    {
                        hostTextBox1.Focus();
                        hostTextBox1.textSelect();
                        error1 = true;
                        this.clearHost1Settings();
                    }
                }
                else
                {
                    // Reached after a credential or reachability failure; the group is cleared
                    // here so no stale entry survives into getVMHostList.
                    this.clearHost1Settings();   
                }
            }
            else if (hostTextBox1.TextBoxText.Length == 0)
            {
                error1 = true;
                this.clearHost1Settings();
            }

            Boolean error2 = false;

            // Host-2 follows the same steps as Host-1, except that no leading-digit test is made
            // on its domain.
            if (hostTextBox2.TextBoxText.Length > 0)
            {
                if ((userTextBox2.TextBoxText.Trim().Length == 0) ||
                    (passwdTextBox2.TextBoxText.Trim().Length == 0))
                {
                    if (!(String.Equals(hostTextBox2.TextBoxText, "localhost", StringComparison.OrdinalIgnoreCase) ||
                        (String.Equals(hostTextBox2.TextBoxText, Environment.MachineName, StringComparison.OrdinalIgnoreCase)) ||
                        (String.Equals(LocalIPAddress(), hostTextBox2.TextBoxText, StringComparison.OrdinalIgnoreCase))))
                    {
                        if (userTextBox2.TextBoxText.Trim().Length == 0)
                        {
                            userTextBox2.Focus();
                        }
                        else
                        {
                            passwdTextBox2.Focus();
                        }
                        GeneralUtil.CustomMessage("Host-2 UserName or Password not provided.");
                        this.Invalidate(true);
                        error2 = true;
                    }
                }
                if (!error2)
                {
                    try
                    {
                        ipAddr2 = getIPAddress(hostTextBox2.TextBoxText);
                        GeneralUtil.isHostReachable(ipAddr2);
                        if (!GeneralUtil.isHostReachable(ipAddr2))
                        {
                            GeneralUtil.CustomMessage("Host " + hostTextBox2.TextBoxText + " is not reachable.");
                            this.Invalidate(true);
                            hostTextBox2.Focus();
                            hostTextBox2.textSelect();
                            error2 = true;
                        }
                    }
                    catch (System.Exception)
                    {
                        GeneralUtil.CustomMessage("Host " + hostTextBox2.TextBoxText + " does not exist.");
                        this.Invalidate(true);
                        hostTextBox2.Focus();
                        hostTextBox2.textSelect();
                        error2 = true;
                    }
                }
                if (!error2)
                {
                    if (!checkWMIConnection(hostTextBox2.TextBoxText, tbuc_Domain2.TextBoxText,
                        userTextBox2.TextBoxText.Trim(), passwdTextBox2.TextBoxText))
                    {
                        hostTextBox2.Focus();
                        hostTextBox2.textSelect();
                        error2 = true;
                        this.clearHost2Settings();
                    }
                }
                else
                {
                    this.clearHost2Settings();
                }
            }
            else if (hostTextBox2.TextBoxText.Length == 0)
            {
                error2 = true;
                this.clearHost2Settings();
            }

            // This block only runs when Host-1 survived. It drops Host-2 if Host-2 has the same
            // trimmed name or resolved to the same address, and returns before raise_ReConnect
            // fires.
            if (hostTextBox1.TextBoxText.Length != 0)
            {
                if (hostTextBox1.TextBoxText.Trim().Equals(hostTextBox2.TextBoxText.Trim()))
                {
                    MessageBox.Show("Both the host names are the same.");
                    this.clearHost2Settings();
                    this.Invalidate(true);
                    return;
                }

                // When Host-2 was empty or failed, clearHost2Settings has already set ipAddr2 to
                // "", so this only matches a genuinely shared address.
                if (ipAddr1.Equals(ipAddr2))
                {
                    MessageBox.Show("The IPAddress of both the entries are the same.");
                    this.clearHost2Settings();
                    this.Invalidate(true);
                    return;
                }
            }

            raise_ReConnect(new Object(), new EventArgs());
            // The panel is sent to the back when at least one host passed every check; if both
            // failed it stays in front for correction.
            if (!error1 || !error2)
            {
                this.SendToBack();
            }
           
        }

        /// <summary>
        /// Validation is switched off before the panel is sent back, so the numeric boxes do not
        /// block leaving with invalid text. The field values are left as they are.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            enableRefresh();
            txt_CpuWarn.CausesValidation = false;
            txt_CpuCrit.CausesValidation = false;
            refreshTextBox.CausesValidation = false;
            this.SendToBack();
        }

        /// <summary>
        /// Returns true once a WMI scope for the host connects, and false after showing a message.
        /// Empty user name and password become null, so ConnectionOptions uses the caller's own
        /// identity; a non-blank domain becomes the NTLMDomain authority.
        /// </summary>
        public Boolean checkWMIConnection(String host, String domainName, String userName, String password)
        {
            ManagementScope managementScope = null;
            try
            {
                ConnectionOptions conOptions = new ConnectionOptions();
                
                if (userName == "")
                {
                    userName = null;
                }
                
                if (password == "")
                {
                    password = null;
                }

                conOptions.Username = userName;
                conOptions.Password = password;

                if (domainName.Trim().Length != 0)
                {
                    conOptions.Authority = "NTLMDomain:" + domainName;
                }


                // For host "hv01" the path is \\hv01\root\virtualization. Hosts after 2012 R2
                // have only \\hv01\root\virtualization\v2.
                managementScope = new ManagementScope("\\\\" + host + "\\root\\virtualization", conOptions);
                try
                {
                    // A ManagementException from the first namespace triggers one retry on the v2
                    // namespace. A failure there, or any other exception, goes to the outer catch.
                    managementScope.Connect();
                }
                catch (ManagementException)
                {
                    managementScope = new ManagementScope("\\\\" + host + "\\root\\virtualization\\v2", conOptions);
                    managementScope.Connect();
                }
            }
            catch (System.Exception err)
            {
                String errorMessage = err.Message;
                String msgAppend = "";

                // Two known WMI errors get a friendlier text. For host "hv01" with access denied,
                // the user sees "Access is denied for hv01." followed by a hint about the domain,
                // user name and password. Other errors show their own message with the host name
                // appended.
                if (err.Message.Contains("Invalid namespace"))
                {
                    errorMessage = "HyperV may not be enabled for ";
                    msgAppend = "";
                }
                else if (err.Message.Contains("Access is denied"))
                {
                    errorMessage = "Access is denied for ";
                    msgAppend = ".\nCheck your domain and user name, then type your password again.";
                }
                GeneralUtil.CustomMessage(errorMessage + host + msgAppend);
                this.Invalidate(true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A blank box yields the default of 5. Any other text goes through Convert.ToInt32, so
        /// non-numeric text raises a format exception to the caller.
        /// </summary>
        public int getRefreshInterval()
        {
            int refreshInterval = 5;
            if (refreshTextBox.TextBoxText.Trim().Equals(""))
                return refreshInterval;
            return (Convert.ToInt32(refreshTextBox.TextBoxText.Trim()));
        }

        public int getCpuWarning()
        {
            return (Convert.ToInt32(txt_CpuWarn.TextBoxText.Trim()));
        }

        public int getCpuCritical()
        {
            return (Convert.ToInt32(txt_CpuCrit.TextBoxText.Trim()));
        }

        /// <summary>
        /// Hashtable enumeration order is unspecified, so which saved host lands in Host-1 is not
        /// fixed. The first entry fills Host-1 and each later entry overwrites Host-2. A null or
        /// empty table returns before the thresholds and interval are loaded.
        /// </summary>
        public void populateDetails(Hashtable vmhArr)
        {
            if (vmhArr == null || vmhArr.Count == 0)
            {
                return;
            }

            int count = 1;
            foreach (DictionaryEntry de in vmhArr)
            {
                String hostName = de.Key.ToString();
                VMHostDetails vmhd = (VMHostDetails)de.Value;
                if (count == 1)
                {
                    hostTextBox1.TextBoxText = vmhd.HostName;
                    tbuc_Domain1.TextBoxText = vmhd.DomainName;
                    userTextBox1.TextBoxText = vmhd.UserName;
                    passwdTextBox1.TextBoxText = vmhd.Password;
                }
                else
                {
                    hostTextBox2.TextBoxText = vmhd.HostName;
                    tbuc_Domain2.TextBoxText = vmhd.DomainName;
                    userTextBox2.TextBoxText = vmhd.UserName;
                    passwdTextBox2.TextBoxText = vmhd.Password;
                }
                count++;
            }

            // Thresholds and interval come from GeneralUtil's stored values rather than from the
            // host table.
            txt_CpuWarn.TextBoxText = GeneralUtil.getCpuWarning().ToString();
            txt_CpuCrit.TextBoxText = GeneralUtil.getCpuCritical().ToString();
            refreshTextBox.TextBoxText = GeneralUtil.getRefreshInterval().ToString();

            // If both groups end up with the same trimmed name, Host-2 is cleared so the pair is
            // not loaded twice.
            if (hostTextBox1.TextBoxText.Trim().Equals(hostTextBox2.TextBoxText.Trim()))
            {
                clearHost2Settings();
            }
        }

        /// <summary>
        /// Builds a table keyed by trimmed host name with one VMHostDetails per non-blank host
        /// group. The address is resolved again through GeneralUtil.getIpAddress instead of reusing
        /// the cached ipAddr fields. Hashtable.Add throws on a duplicate key, which the duplicate
        /// checks in Connect and populateDetails keep from arising.
        /// </summary>
        public Hashtable getVMHostList()
        {
            Hashtable vmhList = new Hashtable();
            if (hostTextBox1.TextBoxText.Trim().Length != 0)
            {
                VMHostDetails vmhd = new VMHostDetails();
                vmhd.HostName = hostTextBox1.TextBoxText.Trim();
                vmhd.IPAddress = GeneralUtil.getIpAddress(hostTextBox1.TextBoxText.Trim());
                vmhd.UserName = userTextBox1.TextBoxText.Trim();
                vmhd.Password = passwdTextBox1.TextBoxText;
                // The domain is assigned only when the box has text; otherwise the VMHostDetails
                // domain keeps whatever value it was constructed with.
                if (tbuc_Domain1.TextBoxText.Length > 0)
                    vmhd.DomainName = tbuc_Domain1.TextBoxText;
                vmhList.Add(vmhd.HostName, vmhd);
            }
            if (hostTextBox2.TextBoxText.Trim().Length != 0)
            {
                VMHostDetails vmhd = new VMHostDetails();
                vmhd.HostName = hostTextBox2.TextBoxText.Trim();
                vmhd.IPAddress = GeneralUtil.getIpAddress(hostTextBox2.TextBoxText.Trim());
                vmhd.UserName = userTextBox2.TextBoxText.Trim();
                vmhd.Password = passwdTextBox2.TextBoxText;
                if (tbuc_Domain2.TextBoxText.Length > 0)
                    vmhd.DomainName = tbuc_Domain2.TextBoxText;
                vmhList.Add(vmhd.HostName, vmhd);
            }
            return vmhList;
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls between Suspend/ResumeLayout calls and wires both
        /// button clicks. It sets the defaults 5 minutes, 60% warning and 80% critical, limits the
        /// refresh box to 2 characters and the CPU boxes to 3, and creates every box with
        /// CausesValidation false.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.refreshLabel1 = new Label();
            this.minuteLabel = new Label();
            this.cancelButton = new Button();
            this.connectButton = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.host1 = new MyGroupBox();
            this.tbuc_Domain1 = new TextBoxUserControl();
            this.lbl_Domain1 = new Label();
            this.passwdTextBox1 = new TextBoxUserControl();
            this.userTextBox1 = new TextBoxUserControl();
            this.hostTextBox1 = new TextBoxUserControl();
            this.passwdLabel1 = new Label();
            this.userLabel1 = new Label();
            this.hostLabel1 = new Label();
            this.refreshTextBox = new TextBoxUserControl();
            this.cpuThreshold = new MyGroupBox();
            this.txt_CpuCrit = new TextBoxUserControl();
            this.txt_CpuWarn = new TextBoxUserControl();
            this.cpuLabel2 = new Label();
            this.cpuLabel1 = new Label();
            this.host2 = new MyGroupBox();
            this.tbuc_Domain2 = new TextBoxUserControl();
            this.lbl_Domain2 = new Label();
            this.passwdTextBox2 = new TextBoxUserControl();
            this.userTextBox2 = new TextBoxUserControl();
            this.hostTextBox2 = new TextBoxUserControl();
            this.passwdLabel2 = new Label();
            this.userLabel2 = new Label();
            this.hostLabel2 = new Label();
            this.panel1.SuspendLayout();
            this.host1.SuspendLayout();
            this.cpuThreshold.SuspendLayout();
            this.host2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.WhiteSmoke;
            this.panel1.Controls.Add(this.refreshLabel1);
            this.panel1.Controls.Add(this.host1);
            this.panel1.Controls.Add(this.refreshTextBox);
            this.panel1.Controls.Add(this.minuteLabel);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.cpuThreshold);
            this.panel1.Controls.Add(this.connectButton);
            this.panel1.Controls.Add(this.host2);
            this.panel1.Location = new Point(10, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(487, 375);
            this.panel1.TabIndex = 0;
            // 
            // refreshLabel1
            // 
            this.refreshLabel1.AutoSize = true;
            this.refreshLabel1.BackColor = Color.WhiteSmoke;
            this.refreshLabel1.ForeColor = Color.Black;
            this.refreshLabel1.Location = new Point(16, 325);
            this.refreshLabel1.Name = "refreshLabel1";
            this.refreshLabel1.Size = new Size(81, 13);
            this.refreshLabel1.TabIndex = 8;
            this.refreshLabel1.Text = "Refresh interval";
            // 
            // minuteLabel
            // 
            this.minuteLabel.AutoSize = true;
            this.minuteLabel.BackColor = Color.WhiteSmoke;
            this.minuteLabel.ForeColor = Color.Black;
            this.minuteLabel.Location = new Point(203, 326);
            this.minuteLabel.Name = "minuteLabel";
            this.minuteLabel.Size = new Size(28, 13);
            this.minuteLabel.TabIndex = 7;
            this.minuteLabel.Text = "mins";
            this.minuteLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = Color.FromArgb(233, 233, 233);
            this.cancelButton.Cursor = Cursors.Default;
            this.cancelButton.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.cancelButton.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.cancelButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(176, 176, 176);
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.ForeColor = Color.Black;
            this.cancelButton.Location = new Point(390, 320);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 25);
            this.cancelButton.TabIndex = 14;
            this.cancelButton.Text = "Cancel";
            this.toolTip1.SetToolTip(this.cancelButton, "Click to cancel the recent changes and close the settings screen");
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // connectButton
            // 
            this.connectButton.BackColor = Color.FromArgb(233, 233, 233);
            this.connectButton.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.connectButton.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.connectButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(176, 176, 176);
            this.connectButton.FlatStyle = FlatStyle.Flat;
            this.connectButton.ForeColor = Color.Black;
            this.connectButton.Location = new Point(302, 320);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new Size(75, 25);
            this.connectButton.TabIndex = 13;
            this.connectButton.Text = "Connect";
            this.toolTip1.SetToolTip(this.connectButton, "Click to apply the settings and connect to the Host(s)");
            this.connectButton.UseVisualStyleBackColor = false;
            this.connectButton.Click += new EventHandler(this.connectButton_Click);
            // 
            // host1
            // 
            this.host1.BackColor = Color.WhiteSmoke;
            this.host1.BorderColor = Color.WhiteSmoke;
            this.host1.Controls.Add(this.tbuc_Domain1);
            this.host1.Controls.Add(this.lbl_Domain1);
            this.host1.Controls.Add(this.passwdTextBox1);
            this.host1.Controls.Add(this.userTextBox1);
            this.host1.Controls.Add(this.hostTextBox1);
            this.host1.Controls.Add(this.passwdLabel1);
            this.host1.Controls.Add(this.userLabel1);
            this.host1.Controls.Add(this.hostLabel1);
            this.host1.FlatStyle = FlatStyle.Flat;
            this.host1.Font = new Font("Trebuchet MS", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.host1.ForeColor = Color.Black;
            this.host1.Location = new Point(11, 25);
            this.host1.Name = "host1";
            this.host1.Size = new Size(230, 185);
            this.host1.TabIndex = 9;
            this.host1.TabStop = false;
            this.host1.Text = "Host-1 Details";
            // 
            // tbuc_Domain1
            // 
            this.tbuc_Domain1.BackColor = Color.White;
            this.tbuc_Domain1.BorderColor = Color.FromArgb(240, 240, 240);
            this.tbuc_Domain1.CausesValidation = false;
            this.tbuc_Domain1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbuc_Domain1.ForeColor = Color.Black;
            this.tbuc_Domain1.Location = new Point(70, 72);
            this.tbuc_Domain1.Margin = new Padding(0);
            this.tbuc_Domain1.Name = "tbuc_Domain1";
            this.tbuc_Domain1.PasswordChar = '\0';
            this.tbuc_Domain1.Size = new Size(150, 18);
            this.tbuc_Domain1.TabIndex = 2;
            this.tbuc_Domain1.TextBoxText = "";
            this.tbuc_Domain1.TextType = "Normal";
            this.toolTip1.SetToolTip(this.tbuc_Domain1, "Please enter the Hostname / IP Address of the Host-1");
            // 
            // lbl_Domain1
            // 
            this.lbl_Domain1.AutoSize = true;
            this.lbl_Domain1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Domain1.ForeColor = Color.Black;
            this.lbl_Domain1.Location = new Point(5, 75);
            this.lbl_Domain1.Name = "lbl_Domain1";
            this.lbl_Domain1.Size = new Size(43, 13);
            this.lbl_Domain1.TabIndex = 4;
            this.lbl_Domain1.Text = "Domain";
            // 
            // passwdTextBox1
            // 
            this.passwdTextBox1.BackColor = Color.White;
            this.passwdTextBox1.BorderColor = Color.FromArgb(240, 240, 240);
            this.passwdTextBox1.CausesValidation = false;
            this.passwdTextBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.passwdTextBox1.ForeColor = Color.Black;
            this.passwdTextBox1.Location = new Point(70, 142);
            this.passwdTextBox1.Margin = new Padding(0);
            this.passwdTextBox1.Name = "passwdTextBox1";
            this.passwdTextBox1.PasswordChar = '*';
            this.passwdTextBox1.Size = new Size(150, 18);
            this.passwdTextBox1.TabIndex = 4;
            this.passwdTextBox1.TextBoxText = "";
            this.passwdTextBox1.TextType = "Normal";
            this.toolTip1.SetToolTip(this.passwdTextBox1, "Please enter the Password of the Host 1");
            // 
            // userTextBox1
            // 
            this.userTextBox1.BackColor = Color.White;
            this.userTextBox1.BorderColor = Color.FromArgb(240, 240, 240);
            this.userTextBox1.CausesValidation = false;
            this.userTextBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.userTextBox1.ForeColor = Color.Black;
            this.userTextBox1.Location = new Point(70, 107);
            this.userTextBox1.Margin = new Padding(0);
            this.userTextBox1.Name = "userTextBox1";
            this.userTextBox1.PasswordChar = '\0';
            this.userTextBox1.Size = new Size(150, 18);
            this.userTextBox1.TabIndex = 3;
            this.userTextBox1.TextBoxText = "";
            this.userTextBox1.TextType = "Normal";
            this.toolTip1.SetToolTip(this.userTextBox1, "Please enter the Username of the Host 1");
            // 
            // hostTextBox1
            // 
            this.hostTextBox1.BackColor = Color.White;
            this.hostTextBox1.BorderColor = Color.FromArgb(240, 240, 240);
            this.hostTextBox1.CausesValidation = false;
            this.hostTextBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.hostTextBox1.ForeColor = Color.Black;
            this.hostTextBox1.Location = new Point(70, 37);
            this.hostTextBox1.Margin = new Padding(0);
            this.hostTextBox1.Name = "hostTextBox1";
            this.hostTextBox1.PasswordChar = '\0';
            this.hostTextBox1.Size = new Size(150, 18);
            this.hostTextBox1.TabIndex = 1;
            this.hostTextBox1.TextBoxText = "";
            this.hostTextBox1.TextType = "Normal";
            this.toolTip1.SetToolTip(this.hostTextBox1, "Please enter the Hostname / IP Address of the Host-1");
            // 
            // passwdLabel1
            // 
            this.passwdLabel1.AutoSize = true;
            this.passwdLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.passwdLabel1.ForeColor = Color.Black;
            this.passwdLabel1.Location = new Point(5, 145);
            this.passwdLabel1.Name = "passwdLabel1";
            this.passwdLabel1.Size = new Size(53, 13);
            this.passwdLabel1.TabIndex = 0;
            this.passwdLabel1.Text = "Password";
            // 
            // userLabel1
            // 
            this.userLabel1.AutoSize = true;
            this.userLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.userLabel1.ForeColor = Color.Black;
            this.userLabel1.Location = new Point(5, 110);
            this.userLabel1.Name = "userLabel1";
            this.userLabel1.Size = new Size(57, 13);
            this.userLabel1.TabIndex = 0;
            this.userLabel1.Text = "UserName";
            // 
            // hostLabel1
            // 
            this.hostLabel1.AutoSize = true;
            this.hostLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.hostLabel1.ForeColor = Color.Black;
            this.hostLabel1.Location = new Point(5, 40);
            this.hostLabel1.Name = "hostLabel1";
            this.hostLabel1.Size = new Size(50, 13);
            this.hostLabel1.TabIndex = 0;
            this.hostLabel1.Text = "Host / IP";
            // 
            // refreshTextBox
            // 
            this.refreshTextBox.BackColor = Color.White;
            this.refreshTextBox.BorderColor = Color.FromArgb(240, 240, 240);
            this.refreshTextBox.CausesValidation = false;
            this.refreshTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.refreshTextBox.ForeColor = Color.Black;
            this.refreshTextBox.Location = new Point(101, 322);
            this.refreshTextBox.Margin = new Padding(0);
            this.refreshTextBox.Name = "refreshTextBox";
            this.refreshTextBox.PasswordChar = '\0';
            this.refreshTextBox.MaxLength = 2;
            this.refreshTextBox.Size = new Size(100, 18);
            this.refreshTextBox.TabIndex = 12;
            this.refreshTextBox.TextBoxText = "5";
            this.refreshTextBox.TextType = "Numerical";
            this.toolTip1.SetToolTip(this.refreshTextBox, "Please enter the Refresh interval value in minutes");
            // 
            // cpuThreshold
            // 
            this.cpuThreshold.BackColor = Color.WhiteSmoke;
            this.cpuThreshold.BorderColor = Color.WhiteSmoke;
            this.cpuThreshold.Controls.Add(this.txt_CpuCrit);
            this.cpuThreshold.Controls.Add(this.txt_CpuWarn);
            this.cpuThreshold.Controls.Add(this.cpuLabel2);
            this.cpuThreshold.Controls.Add(this.cpuLabel1);
            this.cpuThreshold.FlatStyle = FlatStyle.Flat;
            this.cpuThreshold.Font = new Font("Trebuchet MS", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cpuThreshold.ForeColor = Color.Black;
            this.cpuThreshold.Location = new Point(11, 230);
            this.cpuThreshold.Name = "cpuThreshold";
            this.cpuThreshold.Size = new Size(465, 60);
            this.cpuThreshold.TabIndex = 11;
            this.cpuThreshold.TabStop = false;
            this.cpuThreshold.Text = "CPU Threshold (%)";
            // 
            // txt_CpuCrit
            // 
            this.txt_CpuCrit.BackColor = Color.White;
            this.txt_CpuCrit.BorderColor = Color.FromArgb(240, 240, 240);
            this.txt_CpuCrit.CausesValidation = false;
            this.txt_CpuCrit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_CpuCrit.ForeColor = Color.Black;
            this.txt_CpuCrit.Location = new Point(310, 28);
            this.txt_CpuCrit.Margin = new Padding(0);
            this.txt_CpuCrit.Name = "txt_CpuCrit";
            this.txt_CpuCrit.PasswordChar = '\0';
            this.txt_CpuCrit.MaxLength = 3;
            this.txt_CpuCrit.Size = new Size(125, 18);
            this.txt_CpuCrit.TabIndex = 2;
            this.txt_CpuCrit.TextBoxText = "80";
            this.txt_CpuCrit.TextType = "Percentage";
            this.toolTip1.SetToolTip(this.txt_CpuCrit, "Please enter the Critical threshold Percentage of CPU");
            // 
            // txt_CpuWarn
            // 
            this.txt_CpuWarn.BackColor = Color.White;
            this.txt_CpuWarn.BorderColor = Color.FromArgb(240, 240, 240);
            this.txt_CpuWarn.CausesValidation = false;
            this.txt_CpuWarn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_CpuWarn.ForeColor = Color.Black;
            this.txt_CpuWarn.Location = new Point(80, 28);
            this.txt_CpuWarn.Margin = new Padding(0);
            this.txt_CpuWarn.Name = "txt_CpuWarn";
            this.txt_CpuWarn.PasswordChar = '\0';
            this.txt_CpuWarn.MaxLength = 3;
            this.txt_CpuWarn.Size = new Size(125, 18);
            this.txt_CpuWarn.TabIndex = 1;
            this.txt_CpuWarn.TextBoxText = "60";
            this.txt_CpuWarn.TextType = "Percentage";
            this.toolTip1.SetToolTip(this.txt_CpuWarn, "Please enter the warning threshold Percentage of CPU");
            // 
            // cpuLabel2
            // 
            this.cpuLabel2.AutoSize = true;
            this.cpuLabel2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cpuLabel2.ForeColor = Color.Black;
            this.cpuLabel2.Location = new Point(250, 30);
            this.cpuLabel2.Name = "cpuLabel2";
            this.cpuLabel2.Size = new Size(55, 13);
            this.cpuLabel2.TabIndex = 0;
            this.cpuLabel2.Text = "Critical (%)";
            // 
            // cpuLabel1
            // 
            this.cpuLabel1.AutoSize = true;
            this.cpuLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cpuLabel1.ForeColor = Color.Black;
            this.cpuLabel1.Location = new Point(5, 30);
            this.cpuLabel1.Name = "cpuLabel1";
            this.cpuLabel1.Size = new Size(64, 13);
            this.cpuLabel1.TabIndex = 0;
            this.cpuLabel1.Text = "Warning (%)";
            // 
            // host2
            // 
            this.host2.BackColor = Color.WhiteSmoke;
            this.host2.BorderColor = Color.WhiteSmoke;
            this.host2.Controls.Add(this.tbuc_Domain2);
            this.host2.Controls.Add(this.lbl_Domain2);
            this.host2.Controls.Add(this.passwdTextBox2);
            this.host2.Controls.Add(this.userTextBox2);
            this.host2.Controls.Add(this.hostTextBox2);
            this.host2.Controls.Add(this.passwdLabel2);
            this.host2.Controls.Add(this.userLabel2);
            this.host2.Controls.Add(this.hostLabel2);
            this.host2.FlatStyle = FlatStyle.Flat;
            this.host2.Font = new Font("Trebuchet MS", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.host2.ForeColor = Color.Black;
            this.host2.Location = new Point(246, 25);
            this.host2.Name = "host2";
            this.host2.Size = new Size(230, 185);
            this.host2.TabIndex = 10;
            this.host2.TabStop = false;
            this.host2.Text = "Host-2 Details";
            // 
            // tbuc_Domain2
            // 
            this.tbuc_Domain2.BackColor = Color.White;
            this.tbuc_Domain2.BorderColor = Color.FromArgb(240, 240, 240);
            this.tbuc_Domain2.CausesValidation = false;
            this.tbuc_Domain2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbuc_Domain2.ForeColor = Color.Black;
            this.tbuc_Domain2.Location = new Point(70, 72);
            this.tbuc_Domain2.Margin = new Padding(0);
            this.tbuc_Domain2.Name = "tbuc_Domain2";
            this.tbuc_Domain2.PasswordChar = '\0';
            this.tbuc_Domain2.Size = new Size(150, 18);
            this.tbuc_Domain2.TabIndex = 2;
            this.tbuc_Domain2.TextBoxText = "";
            this.tbuc_Domain2.TextType = "Normal";
            this.toolTip1.SetToolTip(this.tbuc_Domain2, "Please enter the Hostname / IP Address of the Host-2");
            // 
            // lbl_Domain2
            // 
            this.lbl_Domain2.AutoSize = true;
            this.lbl_Domain2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Domain2.Location = new Point(6, 75);
            this.lbl_Domain2.Name = "lbl_Domain2";
            this.lbl_Domain2.Size = new Size(43, 13);
            this.lbl_Domain2.TabIndex = 5;
            this.lbl_Domain2.Text = "Domain";
            // 
            // passwdTextBox2
            // 
            this.passwdTextBox2.BackColor = Color.White;
            this.passwdTextBox2.BorderColor = Color.FromArgb(240, 240, 240);
            this.passwdTextBox2.CausesValidation = false;
            this.passwdTextBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.passwdTextBox2.ForeColor = Color.Black;
            this.passwdTextBox2.Location = new Point(70, 142);
            this.passwdTextBox2.Margin = new Padding(0);
            this.passwdTextBox2.Name = "passwdTextBox2";
            this.passwdTextBox2.PasswordChar = '*';
            this.passwdTextBox2.Size = new Size(150, 18);
            this.passwdTextBox2.TabIndex = 4;
            this.passwdTextBox2.TextBoxText = "";
            this.passwdTextBox2.TextType = "Normal";
            this.toolTip1.SetToolTip(this.passwdTextBox2, "Please enter the Password of the Host-2");
            // 
            // userTextBox2
            // 
            this.userTextBox2.BackColor = Color.White;
            this.userTextBox2.BorderColor = Color.FromArgb(240, 240, 240);
            this.userTextBox2.CausesValidation = false;
            this.userTextBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.userTextBox2.ForeColor = Color.Black;
            this.userTextBox2.Location = new Point(70, 107);
            this.userTextBox2.Margin = new Padding(0);
            this.userTextBox2.Name = "userTextBox2";
            this.userTextBox2.PasswordChar = '\0';
            this.userTextBox2.Size = new Size(150, 18);
            this.userTextBox2.TabIndex = 3;
            this.userTextBox2.TextBoxText = "";
            this.userTextBox2.TextType = "Normal";
            this.toolTip1.SetToolTip(this.userTextBox2, "Please enter the Username of the Host-2");
            // 
            // hostTextBox2
            // 
            this.hostTextBox2.BackColor = Color.White;
            this.hostTextBox2.BorderColor = Color.FromArgb(240, 240, 240);
            this.hostTextBox2.CausesValidation = false;
            this.hostTextBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.hostTextBox2.ForeColor = Color.Black;
            this.hostTextBox2.Location = new Point(70, 37);
            this.hostTextBox2.Margin = new Padding(0);
            this.hostTextBox2.Name = "hostTextBox2";
            this.hostTextBox2.PasswordChar = '\0';
            this.hostTextBox2.Size = new Size(150, 18);
            this.hostTextBox2.TabIndex = 1;
            this.hostTextBox2.TextBoxText = "";
            this.hostTextBox2.TextType = "Normal";
            this.toolTip1.SetToolTip(this.hostTextBox2, "Please enter the Hostname / IP Address of the Host-2");
            // 
            // passwdLabel2
            // 
            this.passwdLabel2.AutoSize = true;
            this.passwdLabel2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.passwdLabel2.ForeColor = Color.Black;
            this.passwdLabel2.Location = new Point(5, 145);
            this.passwdLabel2.Name = "passwdLabel2";
            this.passwdLabel2.Size = new Size(53, 13);
            this.passwdLabel2.TabIndex = 0;
            this.passwdLabel2.Text = "Password";
            // 
            // userLabel2
            // 
            this.userLabel2.AutoSize = true;
            this.userLabel2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.userLabel2.ForeColor = Color.Black;
            this.userLabel2.Location = new Point(5, 110);
            this.userLabel2.Name = "userLabel2";
            this.userLabel2.Size = new Size(57, 13);
            this.userLabel2.TabIndex = 0;
            this.userLabel2.Text = "UserName";
            // 
            // hostLabel2
            // 
            this.hostLabel2.AutoSize = true;
            this.hostLabel2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.hostLabel2.ForeColor = Color.Black;
            this.hostLabel2.Location = new Point(5, 40);
            this.hostLabel2.Name = "hostLabel2";
            this.hostLabel2.Size = new Size(50, 13);
            this.hostLabel2.TabIndex = 0;
            this.hostLabel2.Text = "Host / IP";
            // 
            // ServerSettingsNew
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.panel1);
            this.Margin = new Padding(0);
            this.Name = "ServerSettingsNew";
            this.Size = new Size(507, 480);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.host1.ResumeLayout(false);
            this.host1.PerformLayout();
            this.cpuThreshold.ResumeLayout(false);
            this.cpuThreshold.PerformLayout();
            this.host2.ResumeLayout(false);
            this.host2.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
