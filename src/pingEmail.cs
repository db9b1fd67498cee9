/*
 * Index i ties together a caption, a text field and a settings key, so readValuesFromFile,
 * writeValuesToFile and sendButton_Click address fields by position. Send checks the recipient,
 * saves the fields, then builds the message with each collected attachment path and sends it. The
 * window closes only after a successful send.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;

namespace MSVMHealthMonitor
{
    /// <summary>
    /// The mail window: sends the report PDF by SMTP. Its fields are read from MailSettings.txt
    /// beside the program (one key=value a line) and what the user typed is written back on Send.
    /// </summary>
    public class pingEmail : Form
    {
        /// <summary>
        /// This order fixes the field indexes used in sendButton_Click: 0 server, 1 port, 2 from, 3
        /// to, 4 subject.
        /// </summary>
        private static readonly string[] keys = { "SmtpServer", "Port", "From", "To", "Subject" };

        private TextBox[] fields = new TextBox[keys.Length];
        private Label attachmentLabel;
        private Button sendButton;
        private Button cancelButton;
        private List<string> attachments = new List<string>();

        public pingEmail()
        {
            InitializeComponent();
        }

        public static string SettingsFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MailSettings.txt"); }
        }

        public void readValuesFromFile()
        {
            if (!File.Exists(SettingsFile))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(SettingsFile))
            {
                // The key is the trimmed text before the first '=' and the value is everything
                // after it, so a value may itself hold '='. Unknown keys are skipped and a
                // repeated key keeps its last value. "Port = 25" puts 25 in field 1.
                int i = Array.IndexOf(keys, line.Split('=')[0].Trim());
                if (i >= 0)
                {
                    fields[i].Text = line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
        }

        private void writeValuesToFile()
        {
            string[] lines = new string[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                lines[i] = keys[i] + "=" + fields[i].Text.Trim();
            }
            // Rewrites the whole file with the five keys in fixed order, dropping any other lines
            // it held.
            File.WriteAllLines(SettingsFile, lines);
        }

        public void addAttachments(string path)
        {
            attachments.Add(path);
            attachmentLabel.Text = "Attached: " + String.Join(", ", attachments.ConvertAll(Path.GetFileName).ToArray());
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            if (fields[3].Text.Trim().Length == 0)
            {
                GeneralUtil.CustomMessage("Please enter the recipient's mail address.");
                return;
            }
            // Saved before sending, so typed values are kept even when the send fails.
            writeValuesToFile();
            try
            {
                // An empty or non-numeric port makes Convert.ToInt32 in the next using throw,
                // which the catch below reports like a send failure.
                using (MailMessage message = new MailMessage(fields[2].Text.Trim(), fields[3].Text.Trim()))
                using (SmtpClient client = new SmtpClient(fields[0].Text.Trim(), Convert.ToInt32(fields[1].Text.Trim())))
                {
                    message.Subject = fields[4].Text.Trim();
                    message.Body = "Please find the Hyper-V host report attached.";
                    foreach (string path in attachments)
                    {
                        message.Attachments.Add(new Attachment(path));
                    }
                    client.Send(message);
                }
            }
            catch (Exception ex)
            {
                GeneralUtil.CustomMessage("The mail could not be sent: " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message));
                return;
            }
            GeneralUtil.CustomMessage("The report was sent to " + fields[3].Text.Trim() + ".");
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            string[] captions = { "SMTP Server", "Port", "From", "To", "Subject" };
            this.SuspendLayout();
            for (int i = 0; i < keys.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                label.Location = new Point(12, 18 + i * 30);
                label.Text = captions[i];
                this.Controls.Add(label);
                this.fields[i] = new TextBox();
                this.fields[i].Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.fields[i].Location = new Point(95, 15 + i * 30);
                this.fields[i].Name = "txt_" + keys[i];
                this.fields[i].Size = new Size(260, 20);
                this.Controls.Add(this.fields[i]);
            }
            // 
            // attachmentLabel
            // 
            this.attachmentLabel = new Label();
            this.attachmentLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.attachmentLabel.Location = new Point(12, 168);
            this.attachmentLabel.Name = "attachmentLabel";
            this.attachmentLabel.Size = new Size(343, 30);
            this.attachmentLabel.Text = "No attachment";
            // 
            // sendButton
            // 
            this.sendButton = new Button();
            this.sendButton.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.sendButton.FlatStyle = FlatStyle.Flat;
            this.sendButton.Location = new Point(199, 205);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new Size(75, 25);
            this.sendButton.Text = "Send";
            this.sendButton.Click += new EventHandler(this.sendButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton = new Button();
            this.cancelButton.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.Location = new Point(280, 205);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 25);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // pingEmail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.ClientSize = new Size(367, 242);
            this.Controls.Add(this.attachmentLabel);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = Properties.Resources.favicon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "pingEmail";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Mail the Report";
            this.ResumeLayout(false);
        }
    }
}
