/*
 * Runs the license dialog: on load it looks for an encrypted license file beside the executable
 * and, if one is found, shows its user and key with input locked; otherwise it leaves the fields
 * open for entry. Validate checks the typed key against the first 12 characters of the encrypted
 * user name. On a match it locks the form, writes and encrypts a license file, then calls the
 * parent form's loadLicense. The attempt counter lives on the form instance, so a new dialog
 * starts again from zero.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security;
using System.IO;
using System.Reflection;

namespace N_Vision
{
    public partial class FrmLicense : Form
    {
        /// <summary>
        /// Counts Validate clicks on this instance, including clicks rejected for blank fields.
        /// </summary>
        private int attempCount;
        /// <summary>
        /// Main form that is told to reload once validation succeeds; it must not be null, or the
        /// success path throws inside the try and shows the validation error.
        /// </summary>
        private frmMain frmparent;

        public FrmLicense(frmMain frm)
        {
            frmparent = frm;
            InitializeComponent();
        }

        #region Perform

        /// <summary>
        /// launches purchase link
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.mirira.com/store/purchase.aspx");
        }

        /// <summary>
        /// performs license validation
        /// </summary>
        private void buttonValidate_Click(object sender, EventArgs e)
        {
            // The counter is raised before any other check, so the first four clicks are processed
            // and the fifth and later ones only show the limit message; for example, the fifth
            // click makes the count 5, and 5 >= 5 is true.
            this.attempCount++;
            if (this.attempCount >= 5)
            {
                MessageBox.Show("Validation attempt limit has been reached. Please consult the documentation or visit www.mirira.com for more information.",
                    "N-Vision License Server Message -  attempts threshold exceeded (" + this.attempCount.ToString() + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The non-short-circuit | evaluates both comparisons; either field being empty rejects
            // the attempt without calling the encryption code.
            if (this.textBoxUser.Text == "" | this.textBoxKey.Text == "")
            {
                MessageBox.Show("Missing User and/or Key. User and Key fields cannot be blank.", "N-Vision Validation - Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                Encryption eC = new Encryption();
                string user = eC.EncryptText(this.textBoxUser.Text);
                // Substring(0, 12) throws if the encrypted text is shorter than 12 characters, and
                // the catch below reports that as a validation error; the string comparison is
                // case-sensitive.
                if (user.Substring(0, 12) == this.textBoxKey.Text)
                {
                    MessageBox.Show("Thank you for purchasing N-Vision.", "Key Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Validate and Close share one position in the designer, so hiding one and
                    // showing the other swaps them in place.
                    this.pictureBoxValidate.Visible = true;
                    this.labelValidated.Visible = true;
                    this.textBoxUser.ReadOnly = true;
                    this.textBoxKey.ReadOnly = true;
                    this.buttonValidate.Enabled = false;
                    this.buttonValidate.Visible = false;
                    this.buttonClose.Visible = true;
                    this.buttonClose.Enabled = true;

                    // The file is created before the parent is notified, and createLicFile reports
                    // its own errors, so loadLicense still runs if writing the file fails.
                    createLicFile(this.textBoxUser.Text, this.textBoxKey.Text);
                    eC = null;
                    frmparent.loadLicense();
                    
                }
                else
                {
                    MessageBox.Show("Invalid Key. Users and Keys are case sensitive, please make sure you've entered them correctly. \r\n \r\n Visit www.mirira.com for more information.",
               "N-Vision Validation - INVALID KEY", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception exErr)
            {
                MessageBox.Show("Error in validation. Please contact MIRIRA.com support with the following error: \r\n" + exErr.Message,
                    "N-Vision Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// creates the license file after succesful validation
        /// </summary>
        private void createLicFile(string user, string key)
        {
            // Writes user, key and machine name as three lines to a plain NVu.lic, encrypts it
            // into NV.lic, which is the file the load handler looks for, then deletes the plain
            // copy. It reads the text boxes rather than its parameters.
            try
            {
                // File.CreateText overwrites any existing file of that name.
                StreamWriter writer = File.CreateText(Application.StartupPath + "\\NVu.lic");
                writer.WriteLine(this.textBoxUser.Text);
                writer.WriteLine(this.textBoxKey.Text);
                writer.WriteLine(Environment.MachineName.ToString());
                
                writer.Close();
                writer.Dispose();
                Encryption encFile = new Encryption();
                encFile.EncryptFile(Application.StartupPath + "\\NVu.lic", Application.StartupPath + "\\NV.lic");
                encFile = null;
                File.Delete(Application.StartupPath + "\\NVu.lic");
                
            }
            catch (Exception exErr)
            {
                MessageBox.Show("Error in license creation. Please contact MIRIRA.com support with the following error: \r\n" + exErr.Message,
                    "N-Vision License Creation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// performs validation checks upon form load
        /// </summary>
        private void FrmLicense_Load(object sender, EventArgs e)
        {
            try
            {

                // The designer leaves the validated picture and label visible, so only the branch
                // with no license file hides them.
                if (File.Exists(Application.StartupPath + "\\NV.lic"))
                {
                    Encryption eC = new Encryption();
                    string encodedLic = eC.DecryptLic(Application.StartupPath + "\\NV.lic");
                    String[] splitter = Regex.Split(encodedLic, "\r\n");

                    this.textBoxUser.Text = splitter.GetValue(0).ToString();
                    this.textBoxKey.Text = splitter.GetValue(1).ToString();
                    // Fields are disabled here, whereas after a fresh validation they are only
                    // made read-only.
                    this.textBoxKey.Enabled = false;
                    this.textBoxUser.Enabled = false;
                    this.buttonValidate.Enabled = false;
                    this.buttonValidate.Visible = false;
                    this.buttonClose.Visible = true;
                    this.buttonClose.Enabled = true;
                    splitter = null;
                    encodedLic = null;
                    eC = null;
                }
                else
                {
                    this.pictureBoxValidate.Visible = false;
                    this.labelValidated.Visible = false;
                    this.textBoxKey.Enabled = true;
                    this.textBoxUser.Enabled = true;
                    this.buttonValidate.Enabled = true;
                    this.buttonClose.Visible = false;
                    this.buttonClose.Enabled = false;
                }
            }
            catch (Exception exErr)
            {
                MessageBox.Show("Error reading license. Please contact MIRIRA.com support with the following error: \r\n" + exErr.Message,
                    "N-Vision License Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        //closes form
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }      
    }
}
