/*
 * Helpers that let tests drive the windows on the UI thread. The static constructor gives each
 * test process its own host folder, seeded with a copy of localhost.xml, and points
 * WMI_STANDIN_HOSTS at it. Tests can then add hosts with Host, set text boxes, and click buttons
 * through Answering, which closes the message boxes an action opens and returns their text. Pump
 * keeps the message loop running until a condition holds or time runs out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MSVMHealthMonitor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MSVMHealthMonitor.Tests
{
    /// <summary>
    /// Drives the windows as a user would: fills boxes, clicks buttons, closes the modal message
    /// boxes that open and reads their text, and pumps messages while the workers report.
    /// </summary>
    static class Gui
    {
        /// <summary>The host files the WMI stand-in reads in these tests.</summary>
        public static readonly string Hosts = Path.Combine(Path.GetTempPath(), "wmi-hosts-" + System.Diagnostics.Process.GetCurrentProcess().Id);

        /// <summary>
        /// Naming the folder by process id keeps test runs that happen at the same time from
        /// sharing host files.
        /// </summary>
        static Gui()
        {
            Directory.CreateDirectory(Hosts);
            Environment.SetEnvironmentVariable("WMI_STANDIN_HOSTS", Hosts);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WmiHosts", "localhost.xml"), Path.Combine(Hosts, "localhost.xml"), true);
        }

        public static void Host(string name, string xml)
        {
            File.WriteAllText(Path.Combine(Hosts, name + ".xml"), xml);
        }

        public static T Field<T>(object owner, string name)
        {
            // Only fields declared on the owner's runtime type are found. A missing name makes
            // GetField return null, which then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // The search covers all descendants. When nothing matches, indexing the empty array
            // throws.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void Type(Control parent, string box, string text)
        {
            Find<TextBoxUserControl>(parent, box).TextBoxText = text;
        }

        /// <summary>
        /// Runs the action while a timer closes every message box it opens; returns their texts.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> onOtherForm = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            // ShowDialog inside the action pumps messages, so this tick still runs while a modal
            // box is open. The open forms are copied first because Close changes
            // Application.OpenForms.
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (f is CustomMessageBox)
                    {
                        texts.Add(Find<Label>(f, "MessageLabel").Text);
                        f.Close();
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                    }
                    else if (onOtherForm != null && f.Modal && seen.Add(f))
                    {
                        // Run after this tick, so the timer goes on closing the boxes it opens.
                        f.BeginInvoke(onOtherForm, f);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        public static List<string> Click(Control parent, string button)
        {
            return Answering(delegate { Find<Button>(parent, button).PerformClick(); });
        }

        public static bool Pump(Func<bool> until, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // until is checked once more after the loop, so a condition met at the deadline still
            // counts as success.
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms)
                yield return f;
        }
    }
}
