/*
 * Shows the main window through Ui, which also answers any modal dialog, and checks start-up in
 * three cases: no licence file, a licence file that fails validation, and an update check against
 * a local version document. The tests share NV.lic in the startup path and the static settings, so
 * a test that changes them restores them in a finally block. The assembly attribute puts all tests
 * in one collection, so they do not run in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace N_Vision.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensInTrialModeWithModulesAndSplash()
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal("N-Vision - TRIAL MODE", ui.Main.Text);
                Assert.Equal(new object[] { "Default" }, ui.Get<ComboBox>("comboBoxModules").Items.Cast<object>());
                Assert.EndsWith("\\Modules\\Default\\", ui.Get<string>("curModuleLocation"));
                Assert.Equal(new System.Drawing.Size(800, 600), ui.Get<Panel>("panelImage").Size);
                Assert.NotNull(ui.Get<System.Drawing.Image>("displayImage"));
                // Seen records every dialog answered, so empty means start-up raised no message
                // box.
                Assert.Empty(ui.Seen);
            }
        }

        [Fact]
        public void LicenceWhoseKeyDoesNotMatchItsUserLeavesTrialMode()
        {
            string plain = Path.GetTempFileName(), lic = Path.Combine(Application.StartupPath, "NV.lic");
            // The licence holds three lines: user name, key and machine name. The key does not
            // match this user, so validation fails at start-up.
            File.WriteAllText(plain, "Some User\r\nNOTTHEKEY123\r\n" + Environment.MachineName);
            new Encryption().EncryptFile(plain, lic);
            try
            {
                using (Ui ui = new Ui())
                {
                    Assert.Equal(new[] { "N-Vision License Error:|Invalid license" }, ui.Seen);
                    Assert.Equal("N-Vision - TRIAL MODE", ui.Main.Text);
                    Assert.False(ui.Get<bool>("LicensedBool"));

                    // the licence window shows the existing licence read-only
                    string[] shown = null;
                    // This queued answer runs when the licence window opens modally from the menu
                    // click below, so shown is filled before PerformClick returns.
                    ui.Then(f =>
                    {
                        TextBox user = (TextBox)Ui.Field(f.GetType(), "textBoxUser").GetValue(f);
                        Button validate = (Button)Ui.Field(f.GetType(), "buttonValidate").GetValue(f);
                        shown = new[] { user.Text, user.Enabled.ToString(), validate.Visible.ToString() };
                        Ui.Click(f, "Close");
                    });
                    ui.Get<ToolStripMenuItem>("licenseKeyToolStripMenuItem").PerformClick();
                    Assert.Equal(new[] { "Some User", "False", "False" }, shown);
                }
            }
            finally
            {
                // Removing NV.lic lets later tests start without a licence.
                File.Delete(lic);
            }
        }

        [Fact]
        public void UpdateCheckComparesTheVersionDocumentWithTheProduct()
        {
            string doc = Path.GetTempFileName();
            MethodInfo check = typeof(Program).GetMethod("checkforUpdates", BindingFlags.NonPublic | BindingFlags.Static);
            // Pointing the setting at a local file lets the private static check read the version
            // document without a network.
            Properties.Settings.Default["UpdateUrl"] = doc;
            try
            {
                using (Ui ui = new Ui())
                {
                    File.WriteAllText(doc, "<assembly><version>" + Application.ProductVersion + "</version></assembly>");
                    Assert.False((bool)check.Invoke(null, null));
                    File.WriteAllText(doc, "<assembly><version>1.0.1.0</version></assembly>");
                    Assert.True((bool)check.Invoke(null, null));
                    Assert.Empty(ui.Seen);
                }
            }
            finally
            {
                // Resetting the static flag and reloading the settings discards in-memory state
                // the check and the test may have changed.
                Program.needToUpdate = false;
                Properties.Settings.Default.Reload();
            }
        }
    }
}
