/*
 * Runs the editing session for a promotional graphic. The layout settings live in this form's
 * fields, which come from random draws in buttonGenerate_Click, from user edits or from a recalled
 * history row, and each change starts backgroundWorkerProcess. backgroundWorkerProcess_DoWork
 * passes those fields to iL's paint calls in a fixed order: base, decor, headline, subline, body,
 * then the watermark when unlicensed. It then copies the result into a new displayImage and, through
 * Invoke, records the settings and a thumbnail with insertHistory. panelImage_Paint, export and
 * printing all read displayImage or the panel. The historyChangeInProcess and setHistoryback flags
 * keep a recalled render from being recorded again, and the worker's completion clears them.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Resources;

namespace N_Vision
{
	public partial class frmMain : Form
	{
        /// <summary>
        /// Signature used with Invoke in backgroundWorkerProcess_DoWork, so that insertHistory runs
        /// on the UI thread that owns listViewHistory and imagelist.
        /// </summary>
        delegate void updateHistoryDelegate();
        /// <summary>
        /// Path of the background source. It is the user's file after loadImage, or a numbered file
        /// in the Mix folder after Generate. It is stored as history column 0, and recall reloads
        /// from it.
        /// </summary>
        string curFileName;
        Image curImage;
        /// <summary>
        /// Base and decor file names inside the chosen module folder. DoWork prefixes them with
        /// curModuleLocation, and Generate redraws them as "1b.nvi" to "15b.nvi" and "1d.nvi" to
        /// "8d.nvi".
        /// </summary>
        string curModuleBaseFile = "1b.nvi";
        string curModuleDecorFile = "1d.nvi";
        string curModuleLocation;
        /// <summary>
        /// Decor offsets. Generate redraws them on every run, and they are saved and recalled as
        /// history columns 4 and 5.
        /// </summary>
        int decorLocationW;
        int decorLocationH;
        /// <summary>
        /// Font file names for the three text blocks. Like the module files, they are joined to
        /// curModuleLocation at render time, and Generate picks each from "1f.nvt" to "6f.nvt".
        /// </summary>
        string headerFontFile = "1f.nvt";
        Color headerFontColor = Color.White;
        float headerFontSize = 40;
        float headerLocationW;
        float headerLocationH;
        string subFontFile = "1f.nvt";
        Color subFontColor = Color.Red;
        float subFontSize = 20;
        float subLocationW;
        float subLocationH;
        string bodyFontFile = "1f.nvt";
        Color bodyFontColor = Color.SteelBlue;
        float bodyFontSize = 10;
        /// <summary>
        /// Body text start position. These defaults only apply until the first Generate or recall
        /// overwrites them.
        /// </summary>
        float bodyLocationW = 50;
        float bodyLocationH = 500;
        /// <summary>
        /// Per-block rotation flags, drawn at random in Generate. The headline flag also changes
        /// how headerLocationH is bounded.
        /// </summary>
        bool bodyTextRotation;
        bool headerTextRotation;
        bool subTextRotation;
        string headerText = "N-VISION";
        string subText = "Click and create";
        string bodyText = "Revolutionary\r\n\r\nCreative\r\n\r\nSimple and effective\r\n\r\nYour text here *********\r\n";
        /// <summary>
        /// Image that panelImage_Paint stretches over the panel and printDocument_PrintPage prints.
        /// It starts as the splash file loaded in frmMain_Load, and every render replaces it, on the
        /// UI thread, with a new image of the panel's size.
        /// </summary>
        Image displayImage;
        /// <summary>
        /// Blend mode number passed to iL.paintBaseImage. Generate only ever produces 1 or 8 to 23.
        /// </summary>
        int blendOps = 7;
        int brightness;
        int decorBrightness;
        int userImageBrightness;
        /// <summary>
        /// Mirrors checkBoxDuplicateImage. It is passed to the base paint call and saved in history
        /// column 30.
        /// </summary>
        bool duplicateImage;
        /// <summary>
        /// Tint selector passed to the base paint call. Generate leaves it 0 most of the time; see
        /// the draw below.
        /// </summary>
        int tint;
        Random random = new Random();
        /// <summary>
        /// Selector passed to the base paint call. Generate keeps it in 0 to 3, weighted towards 0.
        /// </summary>
        int recSelection;
        /// <summary>
        /// When set, the rectangle fields below are passed to iL.paintHeaderText together with
        /// recColor. Generate places the band at the left edge or the bottom edge.
        /// </summary>
        bool drawRec;
        int recPosH;
        int recPosW;
        int recW;
        int recH;
        Color recColor = Color.Black;
        /// <summary>
        /// 115 by 80 copy of the last render, the same size as imagelist, so insertHistory can
        /// store it without scaling.
        /// </summary>
        Bitmap thumbNail;
        /// <summary>
        /// True while a history row is being re-rendered. It blocks insertHistory in DoWork and
        /// keeps comboBoxResolutions_SelectedIndexChanged from starting its own render.
        /// </summary>
        bool historyChangeInProcess;
        /// <summary>
        /// Bounds of the three text blocks from the last render, copied out of iL after painting.
        /// The reposition buttons size panelRepositionText to them.
        /// </summary>
        Rectangle recHeader;
        Rectangle recSub;
        Rectangle recBody;
        /// <summary>
        /// Mouse position inside panelRepositionText at the moment of MouseDown. MouseMove measures
        /// its deltas from this point.
        /// </summary>
        int reposTextNewX;
        int reposTextNewY;
        bool mouseDownReposText;
        /// <summary>
        /// Text block currently being dragged: 1 headline, 2 subline, 3 body. MouseUp uses it to
        /// decide which location fields receive the new position.
        /// </summary>
        int reposTextControl;
        /// <summary>
        /// Default export name, built as month_day_year_ followed by a running number.
        /// </summary>
        string SaveFileName;
        /// <summary>
        /// Export counter. Each export adds 0.01 and the dot is stripped, so 0.01 becomes "001",
        /// 0.10 becomes "010" and 1.00 becomes "100".
        /// </summary>
        decimal SaveFileNumber = 0.00M;
        /// <summary>
        /// True when Generate should pick a random Mix file as the background. loadImage and
        /// history recall set it false when a user image is in use.
        /// </summary>
        bool mixImage = true;
        History hS = new History();
        ImageLayers iL = new ImageLayers();
        /// <summary>
        /// Result of loadLicense. It gates export and decides whether DoWork adds the watermark.
        /// </summary>
        bool LicensedBool;
        Encryption eC = new Encryption();
        /// <summary>
        /// Timestamps taken at the start and end of DoWork. ProgressChanged subtracts them at 100
        /// percent to report the render time.
        /// </summary>
        DateTime renderStart = new DateTime();
        DateTime renderEnd = new DateTime();
        TimeSpan renderSpan = new TimeSpan();
        /// <summary>
        /// Marks a render started by history recall. RunWorkerCompleted uses it to clear both
        /// recall flags once that render ends.
        /// </summary>
        bool setHistoryback;
        /// <summary>
        /// Set when a change asks for a render while one is still running. RunWorkerCompleted then
        /// starts the render again, so the change is drawn once the running render has ended.
        /// </summary>
        bool renderAgain;
        /// <summary>
        /// Text shown in the About box: the licensed name, or the trial notice.
        /// </summary>
        string licTo;

		#region intialize Form
		
		public frmMain()
		{
			InitializeComponent();
		}
		#endregion

        #region Load/Export/histroy/download methods
        /// <summary>
        /// Adds the latest render to the thumbnail list and to hS. Up to 10 entries are appended;
        /// after that, the entry at hS.availableHistorySlot is overwritten in place. Subitem 1 of
        /// each list item holds the slot number, which is the row index that listViewHistory_Click
        /// later reads back from hS.historyItems. Any exception is shown in a message box.
        /// </summary>
        private void insertHistory()
        {
            try
            {
                ListViewColumnSorter sorter = new ListViewColumnSorter();

                // Append branch. The thumbnail's image index and the slot number must be equal,
                // because recall and thumbnail display both rely on that slot number.
                if (imagelist.Images.Count < 10)
                {
                    imagelist.ImageSize = new Size(115, 80);
                    imagelist.Images.Add(thumbNail);
                    ListViewItem itm = new ListViewItem(DateTime.Now.ToString());
                    itm.SubItems.Add(hS.availableHistorySlot.ToString());
                    itm.ImageIndex = hS.availableHistorySlot;
                    listViewHistory.Items.Add(itm);
                }
                else
                {
                    // Full-list branch. It replaces the image and timestamp of the item that
                    // holds the free slot instead of adding one, so the list never grows past 10.
                    imagelist.ImageSize = new Size(115, 80);
                    imagelist.Images[hS.availableHistorySlot] = thumbNail;
                    foreach (ListViewItem slotItem in listViewHistory.Items)
                    {
                        if (slotItem.SubItems[1].Text != hS.availableHistorySlot.ToString()) continue;
                        slotItem.Text = DateTime.Now.ToString();
                        slotItem.ImageIndex = hS.availableHistorySlot;
                    }
                }
                

                // The argument order here defines the column order in hS.historyItems.
                // listViewHistory_Click reads columns 0 to 36 and 40 to 43 by position, so adding
                // or reordering arguments requires matching changes there.
                hS.addtoHistory(curFileName, curModuleLocation, curModuleBaseFile, curModuleDecorFile, decorLocationW, decorLocationH,
                        headerFontFile, headerFontColor, headerFontSize, headerLocationW, headerLocationH,
                        subFontFile, subFontColor, subFontSize, subLocationW, subLocationH,
                        bodyFontFile, bodyFontColor, bodyFontSize, bodyLocationW, bodyLocationH,
                        headerText, subText, bodyText,bodyTextRotation,headerTextRotation,subTextRotation,
                        blendOps, brightness, decorBrightness, duplicateImage, drawRec, recPosH, recPosW, recW, recH, recColor,
                        panelImage.Height, panelImage.Width, DateTime.Now,tint,recSelection,userImageBrightness,mixImage);
                // Sorts by the timestamp text in column 0, in descending order, using
                // ListViewColumnSorter's comparison of that text.
                listViewHistory.ListViewItemSorter = sorter;
                sorter.Order = SortOrder.Descending;
                sorter.SortColumn = 0;
                listViewHistory.Sort();
                sorter = null;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "N-Vision History Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Paints the panel black and stretches displayImage over its full size. Nothing is drawn
        /// until frmMain_Load or a render has set displayImage.
        /// </summary>
        private void panelImage_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (displayImage != null)
                {
                    Graphics g = e.Graphics;
                    g.Clear(Color.Black);
                    g.DrawImage(displayImage, 0, 0, panelImage.Width, panelImage.Height);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Paint Display Image Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnImage_Click(object sender, EventArgs e)
        {
            loadImage();
        }

        /// <summary>
        /// Lets the user choose a background picture. The chosen path becomes curFileName and
        /// mixImage is turned off, so later renders use this image instead of a random Mix file.
        /// The image is scaled to 800 by 600 with iL.resizeImage before it is previewed in
        /// pictureBoxMain. A cancelled dialog changes nothing, and a file that fails to load shows
        /// an error after curFileName and mixImage have already changed.
        /// </summary>
        private void loadImage()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "All Image files|*.vmo;*.bmp;*.gif;*.jpg;*.png;*.emf;*.wmf|Bitmap Files(*.bmp;*.gif;*.jpg;*.png)" +
                         "|*.bmp;*.gif;*.jpg;*.png|Meta Files(*.emf;*.wmf;*.png)|*.emf;*.wmf;*.png";
            ofd.Title = "N-Vision Load Image: Import Image File";
            ofd.ShowHelp = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                curFileName = ofd.FileName;
                // Switching to a user image is what enables the duplicate option;
                // buttonClearImage_Click disables it again.
                mixImage = false;
                checkBoxDuplicateImage.Enabled = true;
                try
                {
                    Image fileImage = Image.FromFile(curFileName);
                    curImage = iL.resizeImage(fileImage, new Size(800, 600));
                    fileImage.Dispose();
                    pictureBoxMain.SizeMode = PictureBoxSizeMode.StretchImage;
                    pictureBoxMain.Image = curImage;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "N-Vision Import/Load Image Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            ofd.Dispose();
            ofd = null;
        }
        #endregion

        #region License methods
        public void loadLicense()
        {
            try
            {
                if (File.Exists(Application.StartupPath + "\\NV.lic"))
                {
                    string curLic = eC.DecryptLic(Application.StartupPath + "\\NV.lic");
                    string[] licSplit = System.Text.RegularExpressions.Regex.Split(curLic, "\r\n");
                    string sKey = eC.EncryptText(licSplit.GetValue(0).ToString());
                    // The non-short-circuit & evaluates both comparisons, and both must be true. A
                    // file with fewer than three lines makes GetValue throw, and the exception
                    // reaches the catch below.
                    if (sKey.Substring(0, 12) == licSplit.GetValue(1).ToString() & Environment.MachineName.ToString() == licSplit.GetValue(2).ToString())
                    {
                        LicensedBool = true;
                        this.Text = "N-Vision - Licensed to " + licSplit.GetValue(0).ToString();
                        licTo = licSplit.GetValue(0).ToString(); ;
                    }
                    else
                    {
                        LicensedBool = false;
                        MessageBox.Show("Invalid license", "N-Vision License Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Text = "N-Vision - TRIAL MODE";
                        licTo = "No license (Trial mode)";
                    }
                    licSplit = null;
                    curLic = null; 
                    
                }
                else
                {
                    this.Text = "N-Vision - TRIAL MODE";
                    LicensedBool = false;
                    licTo = "No license (Trial mode)";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region Misc methods

        /// <summary>
        /// Startup order matters here. readModules selects the first module, which fills
        /// curModuleLocation through its change handler. Selecting resolution 0 sizes the panel,
        /// and with curImage still null that handler only invalidates the panel. The size lists
        /// must be filled before their index is set to 0, and index 0 is "Auto", which their
        /// handlers ignore. The splash image gives panelImage_Paint something to draw before the
        /// first render.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                loadLicense();
                // Program.isConNet is only reported in the status bar here; nothing else in this
                // form reads it.
                if (Program.isConNet == false) StripStatusLabel.Text = "Check for update failed... (NO INTERNET CONNECTION)";
                readModules();
                comboBoxResolutions.SelectedIndex = 0;
                loadtextSizeSelections();
                comboBoxHeadlineTextSize.SelectedIndex = 0;
                comboBoxSubTextSize.SelectedIndex = 0;
                comboBoxBodyTextSize.SelectedIndex = 0;
                // Default export name prefix. For example, the fifth of March 2024 gives
                // "3_5_2024_". Export rebuilds it with the same pattern.
                SaveFileName = DateTime.Today.Month.ToString()+"_"+DateTime.Today.Day.ToString()+"_"+DateTime.Today.Year.ToString()+"_";
                labelHeadTextColor.BackColor = headerFontColor;
                labelSubTextColor.BackColor = subFontColor;
                labelBodyTextColor.BackColor = bodyFontColor;
                displayImage = Image.FromFile(Path.Combine(Application.StartupPath, "N_Vis.nvi"));
                // Stays disabled until a user image is loaded, because duplication only applies to
                // a loaded picture.
                checkBoxDuplicateImage.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Load Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the three size lists, each starting with "Auto". The headline list has 30 to 100
        /// in steps of 5 (15 sizes), the subline list 10 to 20, and the body list 8 to 20.
        /// Exceptions are swallowed.
        /// </summary>
        private void loadtextSizeSelections()
        {
            try
            {
                comboBoxHeadlineTextSize.Items.Add("Auto");
                for (int i = 30; i <= 100; i+=5)
                {
                    comboBoxHeadlineTextSize.Items.Add(i.ToString());
                }
                comboBoxSubTextSize.Items.Add("Auto");
                for (int i = 10; i <= 20; i++)
                {
                    comboBoxSubTextSize.Items.Add(i.ToString());
                }
                comboBoxBodyTextSize.Items.Add("Auto");
                for (int i = 8; i <= 20; i++)
                {
                    comboBoxBodyTextSize.Items.Add(i.ToString());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lists each subfolder of the Modules folder by name, keeping only the folder name itself,
        /// and then selects the first one. If there are no subfolders, selecting index 0
        /// throws and the message box appears, which leaves curModuleLocation unset.
        /// </summary>
        private void readModules()
        {
            try
            {
                string[] ModuleFolders = Directory.GetDirectories(Application.StartupPath + "\\Modules\\");
                foreach (string dir in ModuleFolders)
                {
                    comboBoxModules.Items.Add(Path.GetFileName(dir));
                }
                // Setting the index fires comboBoxModules_SelectedIndexChanged, which builds
                // curModuleLocation from the name.
                comboBoxModules.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "/r /r Unable to read module folders. Either they've been moved, deleted or you do not have permissions to read them.", "N-Vision Read Module Structure Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resizes panelImage to the chosen preset and keeps the three View menu checks in step
        /// with the combo. A re-render starts only when an image exists and no history recall is in
        /// progress; otherwise the panel is just repainted. During a recall, listViewHistory_Click
        /// sets the index itself and then starts the render.
        /// </summary>
        private void comboBoxResolutions_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                switch (comboBoxResolutions.SelectedIndex)
                {
                    case 0:
                        panelImage.Width = 800;
                        panelImage.Height = 600;
                        x600ToolStripMenuItem.Checked = true;
                        x768ToolStripMenuItem.Checked = false;
                        x1024ToolStripMenuItem.Checked = false;
                        break;
                    case 1:
                        panelImage.Width = 1024;
                        panelImage.Height = 768;
                        x600ToolStripMenuItem.Checked = false;
                        x768ToolStripMenuItem.Checked = true;
                        x1024ToolStripMenuItem.Checked = false;
                        break;
                    case 2:
                        panelImage.Width = 1280;
                        panelImage.Height = 1024;
                        x600ToolStripMenuItem.Checked = false;
                        x768ToolStripMenuItem.Checked = false;
                        x1024ToolStripMenuItem.Checked = true;
                        break;
                    // The combo only has three items, so this branch is reached only if the index
                    // is -1 or some other value outside 0 to 2; it falls back to 1024 by 768.
                    default:
                        panelImage.Width = 1024;
                        panelImage.Height = 768;
                        x600ToolStripMenuItem.Checked = false;
                        x768ToolStripMenuItem.Checked = true;
                        x1024ToolStripMenuItem.Checked = false;
                        break;
                }

                if (historyChangeInProcess == false & curImage!=null)
                {
                    if (backgroundWorkerProcess.IsBusy) { renderAgain = true; return; }
                    backgroundWorkerProcess.RunWorkerAsync();
                }
				else 
				{
					panelImage.Invalidate();
				}
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Resolution Select Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the module folder path with a trailing backslash. All module file and font names
        /// are appended to this path directly, so they must not start with a separator.
        /// </summary>
        private void comboBoxModules_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                curModuleLocation = Application.StartupPath + "\\Modules\\" + comboBoxModules.Text + '\\';
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Module Select Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Randomizes every layout field and then starts a render. Nothing happens while a render
        /// is running. Fixed sizes chosen in the size combos are kept; "Auto" draws a size.
        /// Positions are derived from the current panel size and the text lengths, so the same text
        /// lays out differently at each resolution.
        /// </summary>
        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                if (backgroundWorkerProcess.IsBusy) return;
                // With no user image, a random file from "1.nvi" to "20.nvi" in the Mix folder
                // becomes both curFileName and, through eC.DecryptImage, curImage.
                if (mixImage == true)
                {
                    curFileName = Application.StartupPath + "\\Mix\\" + RandomNumber(1, 20) + ".nvi";
                    curImage = eC.DecryptImage(curFileName);
                }

                // A draw of 8 to 24 in which 24 becomes 1, so blend 1 and each of 8 to 23 have the
                // same 1-in-17 chance.
                blendOps = RandomNumber(8, 24);
                if (blendOps == 24) blendOps = 1;
                
                // Even results decide each rotation. For 1 to 25 that is 12 of 25 values; for 1 to
                // 54 it is exactly half; for 1 to 83 it is 41 of 83.
                if ((RandomNumber(1, 25)) % 2 == 0) bodyTextRotation = true;
                else bodyTextRotation = false;

                if ((RandomNumber(1, 54)) % 2 == 0) headerTextRotation = true;
                else headerTextRotation = false;

                if ((RandomNumber(1, 83)) % 2 == 0) subTextRotation = true;
                else subTextRotation = false;

                headerText = textBoxHead.Text;
                // Index 0 is "Auto" and gives a random size from 40 to 100; any other entry is
                // parsed as the size.
                if (comboBoxHeadlineTextSize.SelectedIndex != 0) headerFontSize = Convert.ToSingle(comboBoxHeadlineTextSize.SelectedItem.ToString());
                else headerFontSize = RandomNumber(40, 100);
                // For example, at 800 wide with the 8-character "N-Vision", the range is -12 to
                // 400 - 32 = 368.
                headerLocationW = RandomNumber(-12, (panelImage.Width / 2) - (textBoxHead.Text.Length * 4));
                if (headerTextRotation == true)
                {
                    // Rotated headlines are bounded by font size times character count. For
                    // example, 600 - 60 × 8 = 120 gives 0 to 120, while an 80-point headline (640)
                    // does not fit and falls back to 0 to 100. An upright headline only needs one
                    // font height: 0 to 600 - size.
                    if (panelImage.Height - ((int)headerFontSize * (textBoxHead.Text.Length)) <= 0) headerLocationH = RandomNumber(0, 100);
                    else
                    headerLocationH = RandomNumber(0, panelImage.Height - ((int)headerFontSize * (textBoxHead.Text.Length)));
                }
                else headerLocationH = RandomNumber(0, panelImage.Height - ((int)headerFontSize));

                subText = textBoxSub.Text;
                if (comboBoxSubTextSize.SelectedIndex != 0) subFontSize = Convert.ToSingle(comboBoxSubTextSize.SelectedItem.ToString());
                else subFontSize = RandomNumber(10, 20);
                // The subline follows the headline. It is shifted right by its own character count
                // and placed below by both font sizes plus 5. For example, a headline at y = 100
                // with size 60 and a subline of size 15 puts the subline at y = 180.
                subLocationW = headerLocationW + (textBoxSub.Text.Length);
                subLocationH = headerLocationH + (Convert.ToInt32(subFontSize) + Convert.ToInt32(headerFontSize)) + 5;

                bodyText = textBoxBody.Text;
                if (comboBoxBodyTextSize.SelectedIndex != 0) bodyFontSize = Convert.ToSingle(comboBoxBodyTextSize.SelectedItem.ToString());
                else bodyFontSize = RandomNumber(8, 12);
                // Body ranges shrink by twice the body text length. The default body text is 79
                // characters, which takes 158 off each upper bound. When the upper bound falls
                // below the lower, RandomNumber widens it to lower + 5. For example, at 800 by 600
                // a body longer than 100 characters gets y in 400 to 405.
                bodyLocationW = RandomNumber(10, panelImage.Width - textBoxBody.Text.Length*2);
                bodyLocationH = RandomNumber((panelImage.Width / 2), panelImage.Height - textBoxBody.Text.Length*2);

                // Decides, with 41 of 83 odds, whether a colored band is drawn behind the
                // headline.
                if ((RandomNumber(1, 83)) % 2 == 0)
                {
                    drawRec = true;
                    if ((RandomNumber(1, 53)) % 2 == 0)
                    {
                        // Left band: full height and a quarter of the width at the origin. At 800
                        // by 600 that is 200 by 600.
                        recH = panelImage.Height;
                        recW = panelImage.Width / 4;
                        recPosH = 0;
                        recPosW = 0;
                    }
                    else
                    {
                        // Bottom band: full width and a quarter of the height, placed at the
                        // bottom edge. At 800 by 600 that is 800 by 150 at y = 450.
                        recH = panelImage.Height / 4;
                        recW = panelImage.Width;
                        recPosH = panelImage.Height - (panelImage.Height / 4);
                        recPosW = 0;
                    }
                }
                else
                {
                    drawRec = false;
                }

                brightness = RandomNumber(50,125);
                decorBrightness = RandomNumber(20, 125);
                userImageBrightness = RandomNumber(45, 125);

                // When the user image brightness equals the base brightness, it is drawn once more
                // from 65 to 125, which can still give the same value.
                if (userImageBrightness == brightness) userImageBrightness = RandomNumber(65, 125);
                
                // Picks numbered files that must exist in every module folder: base 1 to 15, decor
                // 1 to 8 and fonts 1 to 6.
                curModuleBaseFile = Convert.ToString(RandomNumber(1, 15)) + "b.nvi";
                curModuleDecorFile = Convert.ToString(RandomNumber(1, 8)) + "d.nvi";
                headerFontFile = Convert.ToString(RandomNumber(1, 6)) + "f.nvt";
                subFontFile = Convert.ToString(RandomNumber(1, 6)) + "f.nvt";
                bodyFontFile = Convert.ToString(RandomNumber(1, 6)) + "f.nvt";

                //Not controllable by user
                decorLocationH = RandomNumber(0, panelImage.Height);
                decorLocationW = RandomNumber(0, panelImage.Width);
                // Values above 6 collapse to 0, so 25 of the 31 outcomes give 0 and each of 1 to 6
                // has a 1-in-31 chance.
                tint = RandomNumber(0, 30);
                if (tint > 6) tint = 0;
                // Values above 3 collapse to 0, so 0 comes up 13 times in 16 and each of 1 to 3
                // once in 16.
                recSelection = RandomNumber(0, 15);
                if (recSelection > 3) recSelection = 0;

                if (backgroundWorkerProcess.IsBusy) backgroundWorkerProcess.CancelAsync();
                backgroundWorkerProcess.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Generate Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Returns an integer from min to max inclusive, because Random.Next excludes its upper
        /// bound and max + 1 is passed. For example, (1, 20) gives 1 to 20. If max is below min,
        /// the range becomes min to min + 5, so (10, 5) gives 10 to 15. On an exception it shows a
        /// message and returns 0.
        /// </summary>
        private int RandomNumber(int min, int max)
        {
            try
            {
                if (max < min) max = min + 5;
                return random.Next(min, max + 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision RN method Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return 0;
        }

        /// <summary>
        /// Picks one value of the KnownColor enumeration through RandomNumber and converts it to a
        /// Color. After an error it shows a message and returns black.
        /// </summary>
        private Color RandomColor()
        {
            try
            {
                Array colors = Enum.GetValues(typeof(KnownColor));
                return Color.FromKnownColor((KnownColor)colors.GetValue(RandomNumber(0, colors.Length - 1)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision RC method Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return Color.Black;
        }

        /// <summary>
        /// Saves the panel as an image file. Export is refused in trial mode, and the method
        /// returns quietly when the first cell of hS.historyItems is empty, which this form treats
        /// as "nothing rendered yet". The suggested name is the date prefix plus the next counter
        /// value. Cancelling gives the counter value back. The panel is captured with DrawToBitmap
        /// at its current size, so the file matches the chosen resolution.
        /// </summary>
        private void expToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try 
            {
                if (LicensedBool == false)
                {
                    MessageBox.Show("Cannot export or save images in Trial mode. Licenses can be purchased from WWW.MIRIRA.com",
                        "N-Vision Export/Save Image Locked In Trial Mode:",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (hS.historyItems.GetValue(0, 0) == null) return;
                string userSaveFile;
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "JPeg Image|*.jpg|Bitmap Image|*.bmp|Gif Image|*.gif|PNG Image|*.png";
                sfd.Title = "N-Vision: Export/Save Image";
                SaveFileName = DateTime.Today.Month.ToString() + "_" + DateTime.Today.Day.ToString() + "_" + DateTime.Today.Year.ToString() + "_";
                SaveFileNumber += 0.01M;
                SaveFileName = SaveFileName + SaveFileNumber.ToString().Replace(".", "");
                sfd.FileName = SaveFileName;
                if (sfd.ShowDialog() != DialogResult.Cancel)
                {
                    if (sfd.FileName != "")
                    {
                        userSaveFile = sfd.FileName;
                        // FilterIndex is 1-based and follows the filter string's order: JPEG, BMP,
                        // GIF, PNG. The image is encoded into the StreamWriter's underlying
                        // stream, which creates or overwrites the file.
                        switch (sfd.FilterIndex)
                        {
                            case 1:
                                using (Bitmap bmp = new Bitmap(panelImage.Width, panelImage.Height))
                                {
                                    using (StreamWriter sw = new StreamWriter(userSaveFile))
                                    {
                                        panelImage.DrawToBitmap(bmp, new Rectangle(0, 0, panelImage.Width, panelImage.Height));
                                        bmp.Save(sw.BaseStream, ImageFormat.Jpeg);
                                    }
                                }
                                break;
                            case 2:
                                using (Bitmap bmp = new Bitmap(panelImage.Width, panelImage.Height))
                                {
                                    using (StreamWriter sw = new StreamWriter(userSaveFile))
                                    {
                                        panelImage.DrawToBitmap(bmp, new Rectangle(0, 0, panelImage.Width, panelImage.Height));
                                        bmp.Save(sw.BaseStream, ImageFormat.Bmp);
                                    }
                                }
                                break;
                            case 3:
                                using (Bitmap bmp = new Bitmap(panelImage.Width, panelImage.Height))
                                {
                                    using (StreamWriter sw = new StreamWriter(userSaveFile))
                                    {
                                        panelImage.DrawToBitmap(bmp, new Rectangle(0, 0, panelImage.Width, panelImage.Height));
                                        bmp.Save(sw.BaseStream, ImageFormat.Gif);
                                    }
                                }
                                break;
                            case 4:
                                using (Bitmap bmp = new Bitmap(panelImage.Width, panelImage.Height))
                                {
                                    using (StreamWriter sw = new StreamWriter(userSaveFile))
                                    {
                                        panelImage.DrawToBitmap(bmp, new Rectangle(0, 0, panelImage.Width, panelImage.Height));
                                        bmp.Save(sw.BaseStream, ImageFormat.Png);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                else SaveFileNumber -= 0.01M;
                sfd.Dispose();
                sfd = null;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Export/Save Image Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The three color buttons share one pattern. A confirmed color choice updates the text
        /// color field and its swatch label, then re-renders with the current layout, so nothing is
        /// re-randomized.
        /// </summary>
        private void buttonHeaderTextColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    headerFontColor = colorDialog.Color;
                    labelHeadTextColor.BackColor = colorDialog.Color;

                    if (backgroundWorkerProcess.IsBusy) { renderAgain = true; return; }
                    backgroundWorkerProcess.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Select Header Text Color Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonSubTextColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    subFontColor = colorDialog.Color;
                    labelSubTextColor.BackColor = colorDialog.Color;
                    if (backgroundWorkerProcess.IsBusy) { renderAgain = true; return; }
                    backgroundWorkerProcess.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Select Sub Text Color Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonBodyTextColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (colorDialog.ShowDialog() != DialogResult.Cancel)
                {
                    bodyFontColor = colorDialog.Color;
                    labelBodyTextColor.BackColor = colorDialog.Color;
                    if (backgroundWorkerProcess.IsBusy) { renderAgain = true; return; }
                    backgroundWorkerProcess.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Select Body Text Color Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Releases the images this form holds on close and drops its helper objects. Any exception
        /// is ignored so that closing always goes ahead.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (displayImage != null) displayImage.Dispose();
                if (displayImage != null) displayImage = null;
                if (thumbNail != null) thumbNail.Dispose();
                if (thumbNail != null) thumbNail = null;
                if (curImage != null) curImage.Dispose();
                if (curImage != null) curImage = null;
                if (iL != null) iL = null;
                random = null;
                hS = null;
                eC = null;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Only records the choice; it takes effect on the next render and is saved in history
        /// column 30.
        /// </summary>
        private void checkBoxDuplicateImage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                duplicateImage = checkBoxDuplicateImage.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Duplicate Image Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Restores a history entry and re-renders it without recording a new entry. The clicked
        /// item's subitem 1 holds the slot number, which is used as the row index into
        /// hS.historyItems; columns are read by position in the order insertHistory wrote them.
        /// Colors come back through FromArgb, so they are read as ARGB integers. Nothing happens
        /// while a render is running.
        /// </summary>
        private void listViewHistory_Click(object sender, EventArgs e)
        {
            DialogResult mbRes = new DialogResult();
            try
            {
                if (backgroundWorkerProcess.IsBusy) return;
                // Must be set before anything below changes the resolution combo. With the flag
                // set, that combo's handler only repaints, and DoWork skips insertHistory, so a
                // recall does not add a duplicate thumbnail.
                historyChangeInProcess = true;
                curFileName = hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 0).ToString();
                curModuleLocation = hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 1).ToString();
                curModuleBaseFile = hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 2).ToString();
                curModuleDecorFile = hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 3).ToString();
                decorLocationW = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 4));
                decorLocationH = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 5));
                headerFontFile = hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 6).ToString();
                headerFontColor = Color.FromArgb(Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 7)));
                headerFontSize = (float)Convert.ToDouble(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 8));
                headerLocationW = (float)Convert.ToDouble(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 9));
                headerLocationH = (float)Convert.ToDouble(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 10));
                subFontFile = hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 11).ToString();
                subFontColor = Color.FromArgb(Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 12)));
                subFontSize = Convert.ToSingle(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 13));
                subLocationW = (float)Convert.ToDouble(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 14));
                subLocationH = (float)Convert.ToDouble(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 15));
                bodyFontFile = hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 16).ToString();
                bodyFontColor = Color.FromArgb(Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 17)));
                bodyFontSize = (float)Convert.ToDouble(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 18));
                bodyLocationW = (float)Convert.ToDouble(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 19));
                bodyLocationH = (float)Convert.ToDouble(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 20));
                headerText = hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 21).ToString();
                subText = hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 22).ToString();
                bodyText = hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 23).ToString();
                bodyTextRotation = Convert.ToBoolean(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 24));
                headerTextRotation = Convert.ToBoolean(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 25));
                subTextRotation = Convert.ToBoolean(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 26));
                blendOps = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 27));
                brightness = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 28));
                decorBrightness = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 29));
                duplicateImage = Convert.ToBoolean(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 30));
                drawRec = Convert.ToBoolean(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 31));
                recPosH = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 32));
                recPosW = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 33));
                recW = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 34));
                recH = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 35));
                recColor = Color.FromArgb(Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 36)));
                // Columns 37 to 39 are not read into fields here. Column 37 is only used below for
                // the resolution comparison.
                tint = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 40));
                recSelection = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 41));
                userImageBrightness = Convert.ToInt32(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 42));
                mixImage = Convert.ToBoolean(hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 43));
                // For a user image, the file is reloaded from disk and scaled to 800 by 600 as
                // loadImage does, and the duplicate checkbox is set to the saved choice. For a mix
                // background, the Mix file is passed to eC.DecryptImage and the preview and
                // duplicate option are cleared.
                if (mixImage == false)
                {
                    Image fileImage = Image.FromFile(curFileName);
                    curImage = iL.resizeImage(fileImage, new Size(800, 600));
                    fileImage.Dispose();
                    pictureBoxMain.Image = curImage;
                    checkBoxDuplicateImage.Enabled = true;

                    if (duplicateImage) checkBoxDuplicateImage.Checked = true;
                    else checkBoxDuplicateImage.Checked = false;
                }
                else
                {
                    curImage = eC.DecryptImage(curFileName);
                    pictureBoxMain.Image = null;
                    checkBoxDuplicateImage.Checked = false;
                    checkBoxDuplicateImage.Enabled = false;
                } 
                // Asks only when column 37 differs from the panel width as text. mbRes starts as
                // DialogResult.None, so with no question asked the resolution is left as it is.
                if (hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 37).ToString() != panelImage.Width.ToString())
                {
                    mbRes = MessageBox.Show("The image you've recalled from your history has a different resolution setting than the current setting."
                        + "\r\n\r\n Do you want to use the resolution setting from the image in history?\r\n\r\n",
                    "N-Vision history resolution conflict...",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }

                if (mbRes == DialogResult.Yes)
                {
                    // Only the three preset widths are recognised. Any other stored value leaves
                    // the panel unchanged even after the user answers Yes.
                    switch (hS.historyItems.GetValue(Convert.ToInt64(listViewHistory.SelectedItems[0].SubItems[1].Text), 37).ToString())
                    {
                        case "800":
                            comboBoxResolutions.SelectedIndex = 0;
                            panelImage.Width = 800;
                            panelImage.Height = 600;
                            break;
                        case "1024":
                            comboBoxResolutions.SelectedIndex = 1;
                            panelImage.Width = 1024;
                            panelImage.Height = 768;
                            break;
                        case "1280":
                            comboBoxResolutions.SelectedIndex = 2;
                            panelImage.Width = 1280;
                            panelImage.Height = 1024;
                            break;
                        default: break;
                    }
                }
                // Tells RunWorkerCompleted to clear both recall flags once this render ends.
                setHistoryback = true;
                if (backgroundWorkerProcess.IsBusy) backgroundWorkerProcess.CancelAsync();
                backgroundWorkerProcess.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // No recall render runs after a failed recall, so the next render is recorded again.
                historyChangeInProcess = false;
                MessageBox.Show(ex.Message, "N-Vision Returning History Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        
        /// <summary>
        /// Shows panelRepositionText as a drag handle over the headline. It is sized to the
        /// headline bounds from the last render and placed at the stored headline position. Nothing
        /// happens until something has been rendered.
        /// </summary>
        private void buttonheaderTextPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (hS.historyItems.GetValue(0, 0) == null) return;
                reposTextControl = 1;
                // An alpha of 128 makes the handle a half-transparent black overlay, so the text
                // stays visible underneath.
                panelRepositionText.BackColor = Color.FromArgb(128, Color.Black);
                panelRepositionText.Width = recHeader.Width;
                panelRepositionText.Height = recHeader.Height;
                panelRepositionText.Location = new Point((int)headerLocationW, (int)headerLocationH);
                panelRepositionText.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Repositioning Header Text Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Records the grab point inside the handle and starts the drag.
        /// </summary>
        private void panelRepositionText_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                reposTextNewX = e.X;
                reposTextNewY = e.Y;
                mouseDownReposText = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Mouse Down Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves the handle by the mouse offset from the grab point. Each axis moves only if the
        /// new edge stays between 0 and the panel size minus 25. For example, at 800 wide a step
        /// that would put Left at 776 is rejected, while 775 is allowed.
        /// </summary>
        private void panelRepositionText_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (mouseDownReposText == true)
                {
                    int newPosLeft = panelRepositionText.Left + (e.X - reposTextNewX);
                    int newPosTop = panelRepositionText.Top + (e.Y - reposTextNewY);
                    if (newPosLeft <= panelImage.Width - 25 & newPosLeft >= 0) panelRepositionText.Left += e.X - reposTextNewX;
                    if (newPosTop <= panelImage.Height - 25 & newPosTop >= 0) panelRepositionText.Top += e.Y - reposTextNewY;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Moving The Text Edit Window Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ends the drag, copies the handle's top-left corner into the location fields of the block
        /// chosen by reposTextControl, hides the handle and re-renders. Any other value of
        /// reposTextControl leaves the handle in place without changes.
        /// </summary>
        private void panelRepositionText_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                mouseDownReposText = false;
                switch (reposTextControl)
                {
                    case 1:
                        headerLocationW = panelRepositionText.Location.X;
                        headerLocationH = panelRepositionText.Location.Y;
                        panelRepositionText.Visible = false;
                        if (backgroundWorkerProcess.IsBusy) { renderAgain = true; return; }
                        backgroundWorkerProcess.RunWorkerAsync();
                        break;
                    case 2:
                        subLocationW = panelRepositionText.Location.X;
                        subLocationH = panelRepositionText.Location.Y;
                        panelRepositionText.Visible = false;
                        if (backgroundWorkerProcess.IsBusy) { renderAgain = true; return; }
                        backgroundWorkerProcess.RunWorkerAsync();
                        break;
                    case 3:
                        bodyLocationW = panelRepositionText.Location.X;
                        bodyLocationH = panelRepositionText.Location.Y;
                        panelRepositionText.Visible = false;
                        if (backgroundWorkerProcess.IsBusy) { renderAgain = true; return; }
                        backgroundWorkerProcess.RunWorkerAsync();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Mouse Up Detection Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the headline handle, but for the subline bounds and position; MouseUp writes
        /// back to the subline fields.
        /// </summary>
        private void buttonSubTextPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (hS.historyItems.GetValue(0, 0) == null) return;
                reposTextControl = 2;
                panelRepositionText.BackColor = Color.FromArgb(128, Color.Black);
                panelRepositionText.Width = recSub.Width;
                panelRepositionText.Height = recSub.Height;
                panelRepositionText.Location = new Point((int)subLocationW, (int)subLocationH);
                panelRepositionText.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Sub Text Repositioning Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the headline handle, but for the body text bounds and position; MouseUp writes
        /// back to the body fields.
        /// </summary>
        private void buttonBodytextPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (hS.historyItems.GetValue(0, 0) == null) return;
                reposTextControl = 3;
                panelRepositionText.BackColor = Color.FromArgb(128, Color.Black);
                panelRepositionText.Width = recBody.Width;
                panelRepositionText.Height = recBody.Height;
                panelRepositionText.Location = new Point((int)bodyLocationW, (int)bodyLocationH);
                panelRepositionText.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Body Text Repositioning Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies edited text without re-randomizing the layout: only the three text fields change
        /// before the re-render. It does nothing before the first render.
        /// </summary>
        private void buttonUpdatetext_Click(object sender, EventArgs e)
        {
            try
            {
                if (hS.historyItems.GetValue(0, 0) == null) return;
                headerText = textBoxHead.Text;
                subText = textBoxSub.Text;
                bodyText = textBoxBody.Text;

                if (backgroundWorkerProcess.IsBusy) { renderAgain = true; return; }
                backgroundWorkerProcess.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Update Text Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disposes the form, which ends the main window.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Closing Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the product version and licTo in an information box; any exception is ignored.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Product: N-Vision " + 
                    "\r\nVersion: " + Application.ProductVersion + "\r\n" + 
                    "\r \rLicensed to: " + licTo +
                    " \r \r \r \rWarning: This computer program is protected by copyright law and international " +
                    "treaties. Unauthorized reproduction or distribution of this program, or any part of it, may " +
                    "result in severe civil and criminal penalties, and will be prosecuted to the maximum extent " +
                    "possible under the law. \r \r©2009 MIRIRA.com",
                    "N-Vision Program Information:", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {

            }
        }

        #endregion

        /// <summary>
        /// Prints once the user confirms the printer dialog; the page itself is drawn in
        /// printDocument_PrintPage.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                printDialog1.Document = printDocument;
                if (printDialog1.ShowDialog() == DialogResult.OK) printDocument.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Printing Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws displayImage at the top-left of the page at the image's own size. HasMorePages is
        /// never set, so exactly one page is printed.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(displayImage, 0, 0);
        }

        /// <summary>
        /// Opens the license window modally, passing this form to it, and disposes it once it
        /// closes.
        /// </summary>
        private void licenseKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FrmLicense fL = new FrmLicense(this);
                fL.ShowDialog();
                fL.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error opening license window. Please contact MIRIRA.com support with the following error: \r\n" + ex.Message,
                "N-Vision License Window Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hands the help document address to the shell, which opens it with the default handler.
        /// There is no error handling here.
        /// </summary>
        private void helpDocToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.mirira.com/help/Help.pdf");
        }

        /// <summary>
        /// The menu items only set the combo index; the actual resize, menu check update and
        /// re-render happen in comboBoxResolutions_SelectedIndexChanged.
        /// </summary>
        private void x600ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                comboBoxResolutions.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void x768ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                comboBoxResolutions.SelectedIndex = 1;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void x1024ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                comboBoxResolutions.SelectedIndex = 2;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadImage();
        }

        /// <summary>
        /// Switches back to random Mix backgrounds. curImage keeps the loaded picture until the
        /// next Generate replaces it with a Mix file, so renders started before then still use it.
        /// </summary>
        private void buttonClearImage_Click(object sender, EventArgs e)
        {
            mixImage = true;
            pictureBoxMain.Image = null;
            checkBoxDuplicateImage.Enabled = false;
            checkBoxDuplicateImage.Checked = false;
        }

        /// <summary>
        /// Builds the image off the UI thread and reports progress in steps of 10. It returns at
        /// once with no image. Otherwise it paints all layers into a new panel-sized bitmap, copies
        /// the text bounds from iL for the reposition handles, draws a new display image from the
        /// bitmap, makes a 115 by 80 thumbnail and, unless a recall is running, records history on
        /// the UI thread.
        /// </summary>
        private void backgroundWorkerProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            renderStart = DateTime.Now;
            backgroundWorkerProcess.ReportProgress(0);
            // Without a background there is nothing to compose; RunWorkerCompleted still runs and
            // clears any recall flags.
            if (curImage == null) return;
            backgroundWorkerProcess.ReportProgress(10);
            Bitmap bmp = new Bitmap(panelImage.Width, panelImage.Height);
            Graphics graph = Graphics.FromImage(bmp);
            Size sz = new Size(panelImage.Width, panelImage.Height);
            // Anti-aliased text for all three text layers drawn through this Graphics.
            graph.TextRenderingHint = TextRenderingHint.AntiAlias;
            backgroundWorkerProcess.ReportProgress(20);
            // The call order is the layer order: each later call draws over the earlier ones on
            // the same Graphics.
            if (curImage != null) iL.paintBaseImage(curImage,
                                   graph, panelImage.Width, panelImage.Height, curModuleLocation + curModuleBaseFile, true,
                                    curFileName, blendOps, brightness, duplicateImage, tint, recSelection, userImageBrightness);
            else iL.paintBaseImage(null, graph, panelImage.Width, panelImage.Height, curModuleLocation + curModuleBaseFile, false,
                                    null, blendOps, brightness, duplicateImage, tint, recSelection, userImageBrightness);
            backgroundWorkerProcess.ReportProgress(30);
            iL.paintDecorImage(graph, curModuleLocation + curModuleDecorFile, decorLocationW, decorLocationH, null, null,
                                decorBrightness, panelImage.Width, panelImage.Height);
            backgroundWorkerProcess.ReportProgress(40);
            iL.paintHeaderText(graph, headerText, curModuleLocation + headerFontFile, headerLocationW, headerLocationH,
                                headerFontColor, headerFontSize, headerTextRotation,drawRec,recPosW,recPosH,recW,recH,recColor);
            backgroundWorkerProcess.ReportProgress(50);
            iL.paintSubText(graph, subText, curModuleLocation + subFontFile, subLocationW, subLocationH, 
                                subFontColor, subFontSize, subTextRotation);
            backgroundWorkerProcess.ReportProgress(60);
            iL.paintBodyText(graph, bodyText, curModuleLocation + bodyFontFile, bodyLocationW, bodyLocationH, 
                                bodyFontColor, bodyFontSize, bodyTextRotation);
            backgroundWorkerProcess.ReportProgress(70);
            // The watermark goes on last so it lies over all text.
            if (LicensedBool == false) iL.paintWatermark(graph, panelImage.Width, panelImage.Height);
            // The new display image has the current panel size, so a change of resolution also
            // changes the displayed and printed image size. The UI thread paints and prints
            // displayImage, so it is only swapped in there, once the new image is drawn.
            Image renderedImage = new Bitmap(sz.Width, sz.Height);
            // Read only after the text paint calls, so the bounds belong to this render.
            recHeader = iL.headerRectangle;
            recSub = iL.subRectangle;
            recBody = iL.bodyRectangle;
            backgroundWorkerProcess.ReportProgress(80);
            // The bitmap's own Graphics is disposed before the variable points at the new image.
            graph.Dispose();
            graph = Graphics.FromImage(renderedImage);
            graph.Clear(Color.Black);
            graph.DrawImage(bmp, 0, 0, panelImage.Width, panelImage.Height);
            sz.Height = 80;
            sz.Width = 115;
            // The thumbnail must exist before insertHistory runs, because insertHistory stores
            // this field.
            thumbNail = (Bitmap)iL.resizeImage(bmp, sz);
            backgroundWorkerProcess.ReportProgress(95);
            if (historyChangeInProcess == false)
            {
                // Invoke blocks until insertHistory has finished on the UI thread, so the bitmap
                // is only disposed after the thumbnail has been stored.
                Invoke(new updateHistoryDelegate(insertHistory));
            }
            
            bmp.Dispose();
            bmp = null;
            graph.Dispose();
            graph = null;
            Invoke((MethodInvoker)delegate
            {
                if (displayImage != null) displayImage.Dispose();
                displayImage = renderedImage;
            });
            panelImage.Invalidate();
            // renderEnd is set before the final report so the 100 percent handler can compute the
            // elapsed time.
            renderEnd = DateTime.Now;
            backgroundWorkerProcess.ReportProgress(100);
        }
        
        /// <summary>
        /// Shows the percentage in the status bar. At 100 it replaces that text with the render
        /// time split into its minute, second and millisecond parts. For example, 1.25 seconds
        /// shows as 0 minutes, 1 seconds, 250 milliseconds.
        /// </summary>
        private void backgroundWorkerProcess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            StripStatusLabel.Text = "Rendering Image: " + e.ProgressPercentage.ToString() +"%";
            if (e.ProgressPercentage == 100)
            {
                renderSpan = renderEnd.Subtract(renderStart);
                StripStatusLabel.Text = "Render Complete!  [" + renderSpan.Minutes.ToString() + " minutes , " + renderSpan.Seconds.ToString() + " seconds , " + renderSpan.Milliseconds + " milliseconds]";
            }
        }


        /// <summary>
        /// Shows any render exception in a box and appends it to the status text. After a recall
        /// render it clears both recall flags, so the next render is recorded in history again.
        /// A render asked for while this one ran is started now.
        /// </summary>
        private void backgroundWorkerProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, "N-Vision Image Processing Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                StripStatusLabel.Text = StripStatusLabel.Text + "   ERROR IN PROCESSING: " + e.Error.Message;
            }
            if (setHistoryback == true)
            {
                setHistoryback =  false;
                historyChangeInProcess = false;
            }
            if (renderAgain == true)
            {
                renderAgain = false;
                backgroundWorkerProcess.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The three size combos share one pattern. "Auto" at index 0 leaves the current size
        /// alone, so Generate draws one later. Any other entry is parsed into the font size and the
        /// image is re-rendered, but only after something has been rendered.
        /// </summary>
        private void comboBoxHeadlineTextSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxHeadlineTextSize.SelectedIndex != 0)
                {
                    this.headerFontSize = Convert.ToSingle(comboBoxHeadlineTextSize.SelectedItem.ToString());
                    // The size is stored before this check, so a size picked before the first
                    // render is still used by the first Generate.
                    if (hS.historyItems.GetValue(0, 0) == null) return;
                    if (backgroundWorkerProcess.IsBusy) { renderAgain = true; return; }
                    backgroundWorkerProcess.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Update Text Size Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Subline version of the size handler; Generate's "Auto" range for it is 10 to 20.
        /// </summary>
        private void comboBoxSubTextSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxSubTextSize.SelectedIndex != 0)
                {
                    this.subFontSize = Convert.ToSingle(comboBoxSubTextSize.SelectedItem.ToString());
                    if (hS.historyItems.GetValue(0, 0) == null) return;
                    if (backgroundWorkerProcess.IsBusy) { renderAgain = true; return; }
                    backgroundWorkerProcess.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Update Text Size Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Body version of the size handler; Generate's "Auto" range for it is 8 to 12.
        /// </summary>
        private void comboBoxBodyTextSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxBodyTextSize.SelectedIndex != 0)
                {
                    this.bodyFontSize = Convert.ToSingle(comboBoxBodyTextSize.SelectedItem.ToString());
                    if (hS.historyItems.GetValue(0, 0) == null) return;
                    if (backgroundWorkerProcess.IsBusy) { renderAgain = true; return; }
                    backgroundWorkerProcess.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "N-Vision Update Text Size Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
