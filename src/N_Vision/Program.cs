/*
 * Decides at startup whether to open the main form or hand off to an updater. Main calls
 * checkforUpdates, which first sets isConNet through checkConnection. When a network is available,
 * it loads an XML manifest from the configured update URL and compares its version with the
 * running product version, keeping the result in needToUpdate. Failures are shown in a message
 * box, and the check then returns false.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Net.NetworkInformation;
using System.Diagnostics;

namespace N_Vision
{
    static class Program
    {
        //check for internet connection
        public static bool isConNet;

        public static bool needToUpdate;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (checkforUpdates() == false)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMain());
            }
            else
            {
                // The updater is started from the application's own folder, and Main returns
                // without showing the form.
                Process.Start(Application.StartupPath + "\\Update.exe");
            }
        }

        //check for internet connection
        private static void checkConnection()
        {
            try
            {
                // This only reports that some network interface is up, not that the update host
                // can be reached; a failed load lands in the catch below.
                isConNet = NetworkInterface.GetIsNetworkAvailable();
            }
            catch
            {
                //don't need to do anything because isConNet is false by default
            }
        }

        //check for updates
        private static bool checkforUpdates()
        {
            try
            {
                checkConnection();

                if (isConNet == true)
                {
                    string tempVerNum = "";

                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(Properties.Settings.Default.UpdateUrl);
                    XmlElement root = doc.DocumentElement;
                    // The absolute path matches only a root element named assembly, so at most one
                    // node is read; with no match tempVerNum stays empty and no update is flagged.
                    XmlNodeList nodes = root.SelectNodes("/assembly");
                    foreach (XmlNode node in nodes)
                    {
                        tempVerNum = node["version"].InnerText;
                    }

                    //only a published version newer than this one is an update
                    if (tempVerNum != "" && new Version(tempVerNum) > new Version(Application.ProductVersion))
                    {
                        // For example, manifest 1.2.0 against product 1.1.5 sets this; equal
                        // versions leave it false, and an unparsable version string throws into
                        // the catch.
                        needToUpdate = true;
                    }

                    doc = null;
                    root = null;
                    nodes = null;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("Error starting the Auto update process. Error: " + e1.Message, "N-Vision Start Up Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return needToUpdate;
        }
    }
}
