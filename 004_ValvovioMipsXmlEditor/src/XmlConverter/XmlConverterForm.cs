/*
 * Lets the user pick an INI file, optionally choose its source format version, and convert it to
 * XML through Convert. btnOpen_Click fills txtpath and puts the log path, taken from the file's
 * folder, in the status label. btnConvert_Click later reads both of these: it passes the status
 * label text to Convert as the log file, and passes the combo selection as the version, or null to
 * let Convert detect it. When a conversion succeeds, txtpath is replaced with the path of the
 * written XML file.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Valvovio.Mips.Xml.Editor.XmlConverter
{
    public partial class XmlConverterForm : Form
    {
        public XmlConverterForm()
        {
            InitializeComponent();

            // The empty first entry stands for automatic detection, because btnConvert_Click
            // treats an empty or missing selection as no version.
            cmbVersion.Items.Add(string.Empty);
            cmbVersion.Items.Add("1.6.0");
            cmbVersion.Items.Add("1.7.0");

        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // openFileDialog returns string.Empty when the dialog is cancelled, which clears
                // the path and, through the else branch, the log path too.
                txtpath.Text = openFileDialog();


                if (!string.IsNullOrEmpty(txtpath.Text))
                {
                    var workingdir = Path.GetDirectoryName(txtpath.Text);
                    // The log always sits beside the chosen file: C:\data\mips.ini gives
                    // C:\data\xmlconverter.log, which Convert later creates or overwrites.
                    var logpath = Path.Combine(workingdir, "xmlconverter.log");
                    toolStripStatusLabelLogPath.Text = logpath;
                }
                else
                {
                    toolStripStatusLabelLogPath.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Resources.ErrorMsgTitle);
            }
        }

        /// <summary>
        /// Opens the filedialog and returns the filename selected.
        /// Cancelled op.. returns string.Empty
        /// </summary>
        /// <returns></returns>
        public string openFileDialog()
        {
            string path = string.Empty;

            try
            {
                using (OpenFileDialog fd = new OpenFileDialog())
                {
                    fd.Filter = "INI files (*.ini)|*.ini";
                    fd.Title = Resources.DialogOpenfileTitle;
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        path = fd.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Resources.ErrorMsgTitle);
            }

            return path;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null when nothing was picked, and the first item is the empty
                // string; both lead to version detection.
                var selectedItem = cmbVersion.SelectedItem == null ? string.Empty : cmbVersion.SelectedItem.ToString();
                if (string.IsNullOrEmpty(selectedItem))
                {
                    if (!string.IsNullOrEmpty(txtpath.Text))
                    {
                        // The using block disposes the converter, which clears the global Trace
                        // listeners and closes the log file before the next conversion opens it
                        // again.
                        using (Convert converter = new Convert(toolStripStatusLabelLogPath.Text))
                        {
                            string newFilename = string.Empty;
                            if (converter.From(txtpath.Text, null, out newFilename))
                            {
                                txtpath.Text = newFilename;
                            }
                        }
                    }
                }
                else
                {
                    // The combo texts parse directly, so "1.7.0" becomes Version 1.7.0, which
                    // Convert.From compares by its string form.
                    Version version = new Version(selectedItem);
                    using (Convert converter = new Convert(toolStripStatusLabelLogPath.Text))
                    {
                        string newFilename = string.Empty;

                        // From logs its own errors and returns false instead of throwing, so the
                        // path only changes when a file was written.
                        if (converter.From(txtpath.Text, version, out newFilename))
                        {
                            txtpath.Text = newFilename;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Resources.ErrorMsgTitle);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
