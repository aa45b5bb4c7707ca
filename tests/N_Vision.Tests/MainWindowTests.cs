/*
 * Drives the main window through its buttons, menu items, combo boxes and handlers, then checks
 * the fields, controls, rendered image and history that each task leaves. Most tests start from
 * Generated, which clicks Generate once so the history holds one entry, or from LoadPicture, which
 * writes and loads a two-colour picture. The expected sizes assume a starting panel of 800 x 600,
 * and the history expectations assume one new entry per finished render.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace N_Vision.Tests
{
    /// <summary>
    /// One test for each task a user does in the main window, each through its own controls and handlers.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Every finished render is expected to add exactly one row here, until the list is full.
        /// </summary>
        static int HistoryCount(Ui ui)
        {
            return ui.Get<ListView>("listViewHistory").Items.Count;
        }

        /// <summary>
        /// The caller owns the returned object and disposes it in a using block.
        /// </summary>
        static Ui Generated()
        {
            Ui ui = new Ui();
            ui.Get<Button>("buttonGenerate").PerformClick();
            ui.WaitRender();
            return ui;
        }

        /// <summary>Loads a 400 x 300 picture, red in its left half and blue in its right, with "Load Image".</summary>
        static string LoadPicture(Ui ui)
        {
            // A fixed name means every call overwrites the same temp file; the left 200 of the 400
            // columns are red.
            string file = Path.Combine(Path.GetTempPath(), "nv-picture.png");
            using (Bitmap b = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.Blue);
                g.FillRectangle(Brushes.Red, 0, 0, 200, 300);
                b.Save(file, ImageFormat.Png);
            }
            ui.Then(Ui.OpenFile(file));
            ui.Get<Button>("btnImage").PerformClick();
            return file;
        }

        /// <summary>
        /// A fresh window renders at the 800 x 600 panel size, records one entry, reports
        /// completion and shows no message.
        /// </summary>
        [Fact]
        public void GenerateRendersAtPanelSizeAndAddsOneHistoryEntry()
        {
            using (Ui ui = Generated())
            {
                Assert.Equal(new Size(800, 600), ui.Get<Image>("displayImage").Size);
                Assert.Equal(1, HistoryCount(ui));
                Assert.StartsWith("Render Complete!", ui.Get<StatusStrip>("statusStrip").Items[0].Text);
                Assert.Empty(ui.Seen);
            }
        }

        [Fact]
        public void LoadImageSetsTheBackgroundAndRefusesAFileThatIsNoImage()
        {
            string notImage = Path.GetTempFileName();
            File.WriteAllText(notImage, "not a picture");
            using (Ui ui = new Ui())
            {
                LoadPicture(ui);
                // Loading a picture turns mixImage off and enables the duplicate checkbox.
                Assert.False(ui.Get<bool>("mixImage"));
                Assert.True(ui.Get<CheckBox>("checkBoxDuplicateImage").Enabled);
                // The 400 x 300 picture is expected to be shown at the 800 x 600 panel size.
                Assert.Equal(new Size(800, 600), ui.Get<PictureBox>("pictureBoxMain").Image.Size);

                ui.Then(Ui.OpenFile(notImage)).ThenClick("OK");
                ui.Get<ToolStripMenuItem>("importToolStripMenuItem").PerformClick();
                // The import error is the latest message; the text before '|' is its title.
                Assert.StartsWith("N-Vision Import/Load Image Error:|", ui.Seen.Last());
            }
        }

        [Fact]
        public void ClearImageGoesBackToMixBackgrounds()
        {
            using (Ui ui = new Ui())
            {
                LoadPicture(ui);
                // The checkbox is checked first so that the test shows Clear also turns
                // duplicateImage off.
                ui.Get<CheckBox>("checkBoxDuplicateImage").Checked = true;
                ui.Get<Button>("buttonClearImage").PerformClick();
                Assert.True(ui.Get<bool>("mixImage"));
                Assert.Null(ui.Get<PictureBox>("pictureBoxMain").Image);
                Assert.False(ui.Get<CheckBox>("checkBoxDuplicateImage").Enabled);
                Assert.False(ui.Get<bool>("duplicateImage"));
            }
        }

        /// <summary>
        /// With duplication the 800 x 600 render holds 4 x 4 tiles of 200 x 150. In each tile the
        /// left 100 columns are red and the right 100 are blue, so at y = 500 the points x = 50,
        /// 150 and 250 fall on red, blue and red.
        /// </summary>
        [Fact]
        public void DuplicateImageTilesTheLoadedPictureFourByFour()
        {
            using (Ui ui = new Ui())
            {
                LoadPicture(ui);
                ui.Get<CheckBox>("checkBoxDuplicateImage").Checked = true;
                ui.Get<Button>("buttonGenerate").PerformClick();
                ui.WaitRender();
                // a plain layer: normal blend, no tint, zoom or brightness change, texts and decor kept clear
                ui.Set("blendOps", 0); ui.Set("tint", 0); ui.Set("recSelection", 0); ui.Set("userImageBrightness", 100);
                ui.Set("drawRec", false); ui.Set("decorLocationW", 0); ui.Set("decorLocationH", 0);
                foreach (string text in new[] { "header", "sub", "body" })
                {
                    // Every text is moved to W 600, H 0, away from the sampled points at x 50 to
                    // 250, y 500.
                    ui.Set(text + "LocationW", 600f); ui.Set(text + "LocationH", 0f);
                }
                // Apply Text re-renders with the fields set above, without choosing new ones.
                ui.Get<Button>("buttonUpdatetext").PerformClick();
                ui.WaitRender();
                Bitmap shown = (Bitmap)ui.Get<Image>("displayImage");
                // each tile is 200 wide: red in its left half, blue in its right half
                Assert.Equal(new[] { true, false, true }, new[] { 50, 150, 250 }.Select(x => shown.GetPixel(x, 500).R > 200));
                Assert.Equal(new[] { false, true, false }, new[] { 50, 150, 250 }.Select(x => shown.GetPixel(x, 500).B > 200));
            }
        }

        [Fact]
        public void ModuleChoiceSetsWhereTheNextRenderReads()
        {
            string modules = Path.Combine(Application.StartupPath, "Modules");
            string second = Path.Combine(modules, "Second");
            Directory.CreateDirectory(second);
            // Overwriting lets a Second folder left over from an aborted run be reused.
            foreach (string file in Directory.GetFiles(Path.Combine(modules, "Default"))) File.Copy(file, Path.Combine(second, Path.GetFileName(file)), true);
            try
            {
                using (Ui ui = new Ui())
                {
                    ComboBox list = ui.Get<ComboBox>("comboBoxModules");
                    // The list is sorted before comparing because only the set of names is
                    // checked, not the combo's order.
                    Assert.Equal(new[] { "Default", "Second" }, list.Items.Cast<string>().OrderBy(n => n));
                    list.SelectedItem = "Second";
                    ui.Get<Button>("buttonGenerate").PerformClick();
                    ui.WaitRender();
                    // Column 1 of the newest entry (slot 0 after the first render) records the
                    // module folder that the render read.
                    Assert.EndsWith("\\Modules\\Second\\", ui.Get<History>("hS").historyItems[0, 1]);
                    Assert.StartsWith("Render Complete!", ui.Get<StatusStrip>("statusStrip").Items[0].Text);
                }
            }
            finally
            {
                // Removing the copy keeps the module list at just Default for the other tests.
                Directory.Delete(second, true);
            }
        }

        /// <summary>
        /// The x768 item resizes the panel, is the only resolution item left checked, and triggers
        /// a second render at the new size.
        /// </summary>
        [Fact]
        public void ResolutionMenuItemResizesChecksAndRerenders()
        {
            using (Ui ui = Generated())
            {
                ui.Get<ToolStripMenuItem>("x768ToolStripMenuItem").PerformClick();
                ui.WaitRender();
                Assert.Equal(new Size(1024, 768), ui.Get<Panel>("panelImage").Size);
                Assert.Equal(new[] { false, true, false }, new[] { "x600", "x768", "x1024" }.Select(n => ui.Get<ToolStripMenuItem>(n + "ToolStripMenuItem").Checked));
                Assert.Equal(new Size(1024, 768), ui.Get<Image>("displayImage").Size);
                Assert.Equal(2, HistoryCount(ui));
            }
        }

        [Fact]
        public void ChosenTextSizeIsUsedAndRerendered()
        {
            using (Ui ui = Generated())
            {
                // Choosing a size is enough to start a render; no button is clicked.
                ui.Get<ComboBox>("comboBoxHeadlineTextSize").SelectedItem = "60";
                ui.WaitRender();
                Assert.Equal(60f, ui.Get<float>("headerFontSize"));
                Assert.Equal(2, HistoryCount(ui));
                // The first render went to slot 0, so this one is in slot 1; column 8 holds the
                // header size as text.
                Assert.Equal("60", ui.Get<History>("hS").historyItems[1, 8]);
            }
        }

        [Fact]
        public void TextColourAnsweredInTheDialogReachesFieldSwatchAndRender()
        {
            using (Ui ui = Generated())
            {
                // The dialog's colour is preset before the button is clicked, so accepting it
                // returns pure green.
                ui.Get<ColorDialog>("colorDialog").Color = Color.FromArgb(0, 255, 0);
                ui.ThenClick("OK");
                ui.Get<Button>("buttonSubTextColor").PerformClick();
                ui.WaitRender();
                // Colours are compared through ToArgb because Color equality also compares names,
                // and a named colour would not equal a FromArgb value.
                Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), ui.Get<Color>("subFontColor").ToArgb());
                Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), ui.Get<Label>("labelSubTextColor").BackColor.ToArgb());
                Assert.Equal(2, HistoryCount(ui));
            }
        }

        [Fact]
        public void ApplyTextRerendersTheEditedTextsInTheSameLayout()
        {
            using (Ui ui = Generated())
            {
                float headerX = ui.Get<float>("headerLocationW");
                ui.Get<TextBox>("textBoxHead").Text = "Edited";
                ui.Get<Button>("buttonUpdatetext").PerformClick();
                ui.WaitRender();
                Assert.Equal("Edited", ui.Get<string>("headerText"));
                // Apply Text keeps the header position that the first render chose.
                Assert.Equal(headerX, ui.Get<float>("headerLocationW"));
                // Column 21 holds the header text.
                Assert.Equal("Edited", ui.Get<History>("hS").historyItems[1, 21]);

                // applied while a render is still running: drawn once that render has ended
                ui.Get<Button>("buttonGenerate").PerformClick();
                ui.Get<TextBox>("textBoxHead").Text = "While busy";
                ui.Get<Button>("buttonUpdatetext").PerformClick();
                ui.WaitRender();
                Assert.Empty(ui.Seen);
                // No message is shown and both renders are recorded, so the history goes from 2 to
                // 4 entries, with the applied text in slot 3.
                Assert.Equal(4, HistoryCount(ui));
                Assert.Equal("While busy", ui.Get<History>("hS").historyItems[3, 21]);
            }
        }

        /// <summary>
        /// The mouse moves from (5, 5) to (35, -15), a change of +30 and -20, so the sub text goes
        /// from (100, 120) to (130, 100).
        /// </summary>
        [Fact]
        public void DraggingTheHandleMovesTheTextByTheSameAmount()
        {
            using (Ui ui = Generated())
            {
                ui.Set("subLocationW", 100f);
                ui.Set("subLocationH", 120f);
                // libgdiplus can measure private-font text hundreds of thousands of pixels high, and Mono cannot paint such a handle
                ui.Set("recSub", new Rectangle(0, 0, 200, 30));
                ui.Get<Button>("buttonSubTextPosition").PerformClick();
                Panel handle = ui.Get<Panel>("panelRepositionText");
                Assert.True(handle.Visible);
                Ui.Pump(300);
                // The handlers are invoked by name with explicit MouseEventArgs.
                ui.Call("panelRepositionText_MouseDown", handle, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                ui.Call("panelRepositionText_MouseMove", handle, new MouseEventArgs(MouseButtons.Left, 0, 35, -15, 0));
                ui.Call("panelRepositionText_MouseUp", handle, new MouseEventArgs(MouseButtons.Left, 1, 35, -15, 0));
                ui.WaitRender();
                Assert.Equal(new[] { 130f, 100f }, new[] { ui.Get<float>("subLocationW"), ui.Get<float>("subLocationH") });
                Assert.False(handle.Visible);
                Assert.Equal(2, HistoryCount(ui));
            }
        }

        /// <summary>
        /// Render i goes to slot (i - 1) % 10, so H1 to H10 fill slots 0 to 9, and H11 replaces H1
        /// in slot 0 while slot 2 still holds H3.
        /// </summary>
        [Fact]
        public void HistoryKeepsTenNewestFirstAndRecallAddsNoEntry()
        {
            using (Ui ui = new Ui())
            {
                // Mono's ListView sorts only once its handle exists
                ui.Get<TabControl>("tabControl").SelectedIndex = 1;
                Ui.Pump(200);
                ui.Get<TabControl>("tabControl").SelectedIndex = 0;
                for (int i = 1; i <= 11; i++)
                {
                    // Renders 10 and 11 are spaced more than a second apart, so their time stamps
                    // differ even at one-second resolution.
                    if (i >= 10) Ui.Pump(1100);
                    ui.Get<TextBox>("textBoxHead").Text = "H" + i;
                    ui.Get<Button>("buttonGenerate").PerformClick();
                    ui.WaitRender();
                }
                ListView list = ui.Get<ListView>("listViewHistory");
                Assert.Equal(10, list.Items.Count);
                // Column 1 shows the slot number, and after 11 renders every slot 0..9 appears
                // exactly once.
                Assert.Equal(Enumerable.Range(0, 10).Select(n => n.ToString()), list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).OrderBy(n => int.Parse(n)));
                // Slot 0 holds the newest render, H11, and is expected at the top of the list.
                Assert.Equal("0", list.Items[0].SubItems[1].Text);

                ui.Get<TabControl>("tabControl").SelectedIndex = 1;
                // the switch re-renders into slot 1, so slot 2 still holds the third render at 800 x 600
                ui.Get<ToolStripMenuItem>("x1024ToolStripMenuItem").PerformClick();
                ui.WaitRender();
                // Slot 2 was rendered at 800 x 600 but the panel is now 1024 x 768, so recalling
                // it raises the resolution conflict, which is answered Yes.
                list.Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == "2").Selected = true;
                ui.ThenClick("Yes");
                ui.Call("listViewHistory_Click", list, EventArgs.Empty);
                ui.WaitRender();
                Assert.Equal("H3", ui.Get<string>("headerText"));
                Assert.Equal(ui.Get<History>("hS").historyItems[2, 8], ui.Get<float>("headerFontSize").ToString());
                Assert.StartsWith("N-Vision history resolution conflict...|", ui.Seen.Single());
                // After the recall the panel is back at 800 x 600, the header is H3 with slot 2's
                // size, the list still has 10 entries and slot 0 still holds H11, so recalling
                // adds nothing.
                Assert.Equal(new Size(800, 600), ui.Get<Panel>("panelImage").Size);
                Assert.Equal(10, list.Items.Count);
                Assert.Equal("H11", ui.Get<History>("hS").historyItems[0, 21]);

                // a recall whose picture is gone shows the error, and the next render is recorded again
                ui.Get<TabControl>("tabControl").SelectedIndex = 0;
                // The picture is deleted after loading, so the next render records a picture path
                // that no longer exists.
                File.Delete(LoadPicture(ui));
                // Recalling added no entry, so this render lands in slot 2, the slot that is
                // recalled next.
                ui.Get<Button>("buttonGenerate").PerformClick();
                ui.WaitRender();
                list.Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == "2").Selected = true;
                ui.Call("listViewHistory_Click", list, EventArgs.Empty);
                Ui.Pump(300);
                Assert.StartsWith("N-Vision Returning History Error:|", ui.Seen.Last());
                ui.Get<TextBox>("textBoxHead").Text = "H13";
                ui.Get<Button>("buttonGenerate").PerformClick();
                ui.WaitRender();
                // After the failed recall the next render is still recorded, in slot 3.
                Assert.Equal("H13", ui.Get<History>("hS").historyItems[3, 21]);
            }
        }

        /// <summary>
        /// In trial mode the export menu shows one refusal message and nothing else.
        /// </summary>
        [Fact]
        public void ExportIsRefusedInTrialMode()
        {
            using (Ui ui = Generated())
            {
                ui.Get<ToolStripMenuItem>("expToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "N-Vision Export/Save Image Locked In Trial Mode:|Cannot export or save images in Trial mode. Licenses can be purchased from WWW.MIRIRA.com" }, ui.Seen);
            }
        }

        [Fact]
        public void PrintWritesTheDisplayedImageToAFile()
        {
            string printed = Path.Combine(Path.GetTempPath(), "nv-printed.ps");
            // Deleting first stops a file left by an earlier run from passing the size check.
            File.Delete(printed);
            using (Ui ui = Generated())
            {
                ui.Then(f =>
                {
                    // The print dialog is set to print to a file, and the Save As answer gives the
                    // target path.
                    Ui.All(f).OfType<CheckBox>().First(c => c.Text == "Print to fil&e").Checked = true;
                    Ui.Click(f, "OK");
                }).Then(progress => { }).Then(Ui.OpenFile(printed, "Save"));
                ui.Get<ToolStripMenuItem>("printToolStripMenuItem").PerformClick();
                // Exactly three windows are expected, in order: the print dialog, the progress
                // window and the save dialog.
                Assert.Equal(new[] { "Print|", "Printing|", "Save As|" }, ui.Seen);
                Assert.True(new FileInfo(printed).Length > 1000);
            }
        }

        /// <summary>
        /// Validate with empty fields gives Missing Information. Four more tries with a wrong key
        /// give three INVALID KEY messages, and the fifth attempt in total gives the threshold
        /// message.
        /// </summary>
        [Fact]
        public void LicenceWindowWarnsRefusesAndStopsAtTheFifthAttempt()
        {
            using (Ui ui = new Ui())
            {
                ui.Then(f =>
                {
                    TextBox user = (TextBox)Ui.Field(f.GetType(), "textBoxUser").GetValue(f);
                    TextBox key = (TextBox)Ui.Field(f.GetType(), "textBoxKey").GetValue(f);
                    Ui.Click(f, "Validate");
                    user.Text = "Some User";
                    key.Text = "NOTTHEKEY123";
                    for (int i = 2; i <= 5; i++) Ui.Click(f, "Validate");
                    f.Close();
                });
                ui.Get<ToolStripMenuItem>("licenseKeyToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "N-Vision License", "N-Vision Validation - Missing Information", "N-Vision Validation - INVALID KEY",
                    "N-Vision Validation - INVALID KEY", "N-Vision Validation - INVALID KEY", "N-Vision License Server Message -  attempts threshold exceeded (5)" },
                    ui.Seen.Select(s => s.Split('|')[0]));
                // The window stays in trial mode, and no licence file is written.
                Assert.Equal("N-Vision - TRIAL MODE", ui.Main.Text);
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "NV.lic")));
            }
        }

        [Fact]
        public void AboutShowsVersionAndTrialLicence()
        {
            using (Ui ui = new Ui())
            {
                ui.Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();
                // The single About message contains both the version and the trial licence line.
                Assert.Contains("Version: " + Application.ProductVersion, ui.Seen.Single());
                Assert.Contains("Licensed to: No license (Trial mode)", ui.Seen.Single());
            }
        }

        [Fact]
        public void ExitDisposesTheMainWindow()
        {
            using (Ui ui = new Ui())
            {
                ui.Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
                Assert.True(ui.Main.IsDisposed);
            }
        }
    }
}
