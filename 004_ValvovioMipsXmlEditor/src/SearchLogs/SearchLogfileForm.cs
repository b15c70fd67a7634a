/*
 * Lets the user search every file under a chosen directory for a word, browse the matching files
 * newest first, open one in Notepad and save all matches to a file. The constructor takes
 * space-separated patterns that fill the filter combo and decide which extensions are searched. A
 * search needs both a word and a directory in the status label. It fills searchFilesList, whose
 * files feed cmbStatistics, and choosing an entry there loads that file's matches into listBox1
 * and remembers its path for opening. Clearing and closing reset the shared list and selection
 * state.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;


namespace Valvovio.Mips.Xml.Editor.SearchLogs
{
    public partial class SearchLogfileForm : Form 
    {
        /// <summary>
        /// Path of the file chosen in cmbStatistics. Both the Open menu item and Enter in the list
        /// open this file, not the row selected in listBox1.
        /// </summary>
        private string SelectedLogfilePath { get; set; }
        /// <summary>
        /// Pattern passed to GetFiles. The filter combo handler sets it, first to "*.*" when
        /// setFilter selects index 0 during construction.
        /// </summary>
        private string selectedFilterExtension { get; set; }
        /// <summary>
        /// Patterns split from the constructor argument. isAllowed compares file extensions against
        /// them with the asterisks removed. Stays null when the argument was empty.
        /// </summary>
        private string[ ] allowedFilesFilter;
        /// <summary>
        /// Results of the last search, holding only files with at least one match. Cleared at the
        /// start of each search and by clearall.
        /// </summary>
        private List<SearchFiles> searchFilesList = new List<SearchFiles>();
        /// <summary>
        /// True once a non-empty row is selected in listBox1. It gates opening with the Enter key.
        /// </summary>
        private bool isListSelected { get; set; }
        
        /// <summary>
        /// allowedFiles is a space-separated pattern list such as "*.log *.txt".
        /// InitializeComponent must run first because setFilter fills cmbFilters.
        /// </summary>
        public SearchLogfileForm(string allowedFiles)
        {
            InitializeComponent();

            setFilter(allowedFiles);
        }

        /// <summary>
        /// Returns the chosen folder, or an empty string when the dialog is cancelled or throws, so
        /// callers test for empty before using it.
        /// </summary>
        private string selectDirectory()
        {
            string selectedDirectory = string.Empty;
            try
            {
                using (FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
                {
                    folderBrowserDialog1.ShowNewFolderButton = false;
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        selectedDirectory = folderBrowserDialog1.SelectedPath;
                    }
                }
            }catch(Exception e)
            {
                MessageBox.Show(e.ToString() ,"");
            }
            return selectedDirectory;
        }

        private void menuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The label text is the search root. A cancelled dialog leaves the previous directory in
        /// place.
        /// </summary>
        private void directoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string selectedDirectory = selectDirectory();
                if (!string.IsNullOrEmpty(selectedDirectory))
                {
                    toolStripStatusLabelDirectory.Text = selectedDirectory;
                }
            }catch(Exception ex)
            {
                MessageBox.Show(ex.ToString(), Resources.ErrorMsgTitle);
            }
        }

        private void clearSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clearall();
        }

        /// <summary>
        /// Does nothing until a directory is set and a file has been chosen in cmbStatistics.
        /// </summary>
        private void openLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(toolStripStatusLabelDirectory.Text)
                && !string.IsNullOrEmpty(this.SelectedLogfilePath))
            {
                openfile(this.SelectedLogfilePath);
            }
        }

        #region search
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A search runs only with both a word and a directory. Otherwise the click is ignored
            // and earlier results stay.
            if (!string.IsNullOrEmpty(txtSearchword.Text)
                && !string.IsNullOrEmpty(toolStripStatusLabelDirectory.Text))
            {
                search();
            }
        }

        private void search()
        {
            try
            {
                // Shows a wait cursor and disables the button during the scan, which runs on the
                // UI thread. Both are restored on the success path and in the catch.
                Cursor.Current = Cursors.WaitCursor;
                btnSearch.Enabled = false;

                // Previous results are dropped first, so a search that finds nothing leaves both
                // lists empty. isListSelected is reset so Enter opens nothing until a new row is
                // picked.
                listBox1.DataSource = null;
                cmbStatistics.DataSource = null;
                searchFilesList.Clear();
                isListSelected = false;

                //search
                if (!string.IsNullOrEmpty(txtSearchword.Text)
                    && txtSearchword.Text.Length > 0)
                {
                    DirectoryInfo myDirectory = new DirectoryInfo(toolStripStatusLabelDirectory.Text);
                    // Subdirectories are searched too. With the "*.*" pattern every file is listed
                    // and isAllowed narrows them to the allowed extensions. A nonexistent
                    // directory throws here and is reported by the catch.
                    foreach (FileInfo file in myDirectory.GetFiles(selectedFilterExtension, SearchOption.AllDirectories))
                    {
                        // Example: with patterns "*.log *.txt", a file "a.LOG" has Extension
                        // ".LOG", which equals ".log" ignoring case, so it is searched; "a.xml" is
                        // skipped.
                        if (isAllowed(file.Extension))
                        { 
                            SearchFiles searchFiles = new SearchFiles(file.FullName, file.LastWriteTime, txtSearchword.Text);

                            // Files without matches are not kept, so every entry in
                            // searchFilesList has MatchCount above zero.
                            if (searchFiles.MatchCount > 0)
                            {
                                this.searchFilesList.Add(searchFiles);
                            }
                            searchFiles = null;
                        }
                    }
                }
                //make combo box statistique
                
                if (searchFilesList.Count > 0)
                {
                    // Builds one combo entry per matching file, most recently written first, each
                    // carrying its write time, match count and path.
                    List<ComboSearchItem> itemlist = (from s in searchFilesList
                                           orderby s.LastWriteTime descending 
                                           select new ComboSearchItem(s.LastWriteTime,s.MatchCount,s.Path)
                                           ).ToList();

                    if (itemlist.Count > 0)
                    {
                        this.cmbStatistics.DataSource = itemlist;
                        // Selects the newest file, whose matches the cmbStatistics handler shows
                        // in listBox1.
                        this.cmbStatistics.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cmbStatistics.Items.Clear();
                    }
                }
                btnSearch.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception e)
            {
                // Restores the button and cursor that the try block would have reset, so the form
                // stays usable after a failed scan.
                btnSearch.Enabled = true;
                Cursor.Current = Cursors.Default;
                MessageBox.Show(e.ToString(), "search");
            }
        }
        #endregion
        #region filters

        private void setFilter(string filter)
        {
            try
            {
                // "*.*" is always the first entry. Selecting it raises
                // cmbFilters_SelectedIndexChanged, which gives selectedFilterExtension its
                // starting value before any search.
                this.cmbFilters.Items.Add("*.*");
                this.cmbFilters.SelectedIndex = 0;
                if (filter.Length > 0)
                {
                    // Example: "*.log *.txt" yields two entries, which are added after "*.*" as
                    // indexes 1 and 2.
                    allowedFilesFilter = filter.Split(' ');

                    foreach (string allowedFile in allowedFilesFilter)
                    {
                        this.cmbFilters.Items.Add(allowedFile);
                    }
                }
                else
                {
                    // An empty argument is reported in a message box and allowedFilesFilter stays
                    // null, so isAllowed rejects every file. A null argument throws at Length and
                    // is reported the same way.
                    throw new ArgumentException("filter:" + filter); 
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "");
            }
        }

        /// <summary>
        /// Returns true when the extension, including its dot, matches an allowed pattern with "*"
        /// removed, ignoring case. Any exception, such as one from a null filter array, yields
        /// false.
        /// </summary>
        private bool isAllowed(string fileextension)
        {
            bool allowed = false;
            try
            {
                string tmp;
                foreach (string file in allowedFilesFilter)
                {
                    tmp = file.Replace("*", string.Empty);
                    if (fileextension.Equals(tmp, StringComparison.OrdinalIgnoreCase))
                    {
                        allowed = true;
                        break;
                    }
                }
            }
            catch
            {
                allowed = false;
            }
            return allowed;
        }

        private void cmbFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cb = sender as ComboBox;
                if (cb != null)
                {
                    // Keeps the previous pattern when the item text is empty. An exception, for
                    // example when no item is selected, resets it to "*.*".
                    if (!string.IsNullOrEmpty(cb.SelectedItem.ToString()))
                    {
                        this.selectedFilterExtension = cb.SelectedItem.ToString();
                    }
                }
            }
            catch
            {
                this.selectedFilterExtension = "*.*";
            }
        }

        private void cmbStatistics_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbStatistics.Items.Count > 0)
                {
                    // The combo's items are the ComboSearchItem objects built by search, so the
                    // cast yields null only when nothing usable is selected.
                    ComboSearchItem item = cmbStatistics.SelectedItem as ComboSearchItem;
                    if (item != null)
                    {
                        // If the file was deleted since the search, SelectedLogfilePath is cleared
                        // so nothing opens, while listBox1 keeps its earlier rows.
                        if (File.Exists(item.Path))
                        {
                            this.SelectedLogfilePath = item.Path;
                            // Paths in searchFilesList come from distinct files, so at most one
                            // entry matches and SingleOrDefault returns its matches or null.
                            this.listBox1.DataSource = (from p in searchFilesList
                                                       where p.Path.Equals(item.Path)
                                                       select p.GetMatches())
                                                       .SingleOrDefault();
                        }
                        else
                        {
                            this.SelectedLogfilePath = string.Empty;
                        }
                    }
                }
            }catch
            {
            }
        }
        #endregion
        #region openfile
        /// <summary>
        /// Opens an existing file in Notepad. A missing file shows its path in a message box, and a
        /// failure to start the process is shown as an error.
        /// </summary>
        private void openfile(string logfilepath)
        {
            try
            {
                if (File.Exists(logfilepath))
                {
                    Process.Start("notepad.exe", logfilepath);
                }
                else
                {
                    MessageBox.Show(logfilepath, Resources.msgfileNotFoundTitle);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), Resources.ErrorMsgTitle);
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ListBox lb = sender as ListBox;
                if (lb != null)
                {
                    if (lb.DataSource != null)
                    {
                        // SelectedItem is null when the selection is cleared. The resulting
                        // exception lands in the catch and sets isListSelected to false.
                        if (!string.IsNullOrEmpty(lb.SelectedItem.ToString()))
                        {
                            isListSelected = true;
                        }
                    }
                     
                }
            }catch
            {
                isListSelected = false;
            }
        }

        private void listBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (isListSelected)
            {
                // Enter opens the file chosen in cmbStatistics, whatever row is selected in the
                // list.
                if (e.KeyChar == '\r')
                {
                    openfile(this.SelectedLogfilePath);
                }
            }
        }
        #endregion
        #region Save
        /// <summary>
        /// An empty path from saveFileDialog means the dialog was cancelled, so nothing is written.
        /// Errors thrown by writefile are shown here.
        /// </summary>
        private void saveAsFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string selectedFile = saveFileDialog();
                if (!string.IsNullOrEmpty(selectedFile))
                {
                    writefile(selectedFile, formatText());
                }
            }
            catch (Exception reason)
            {
                MessageBox.Show(reason.ToString(), "Error");
            }
        }


        private void writefile(string filePath, List<string> list)
        {
            // FileMode.Create replaces an existing file of the same name.
            using (FileStream aFile = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter logSw = new StreamWriter(aFile))
                {
                    foreach (string line in list)
                    {
                        logSw.WriteLine(line);
                    }
                    logSw.Flush();
                }
            }
        }

        /// <summary>
        /// Builds the saved text: for each file, newest first, a header line with its path and
        /// LastWriteTime in parentheses, then one tab-indented line per match. Returns an empty
        /// list when there are no results, which writes an empty file.
        /// </summary>
        private List<string> formatText()
        {
            List<string> formatedList = new List<string>();
            if (this.searchFilesList.Count > 0)
            {
                List<SearchFiles> sf = (from s in this.searchFilesList
                                        where s.MatchCount > 0
                                        orderby s.LastWriteTime descending
                                        select s)
                                        .ToList();
                foreach (SearchFiles file in sf)
                {
                    formatedList.Add(file.Path + " (" + file.LastWriteTime + ")");
                    foreach (LogRow line in file.GetMatches())
                    {
                        formatedList.Add("\t" + line.ToString());
                    }
                }
            }
            return formatedList;
        }

        private string saveFileDialog()
        {
            string selectedFile = string.Empty;
            try
            {
                using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                {
                    // The dialog offers only the .csv filter. The written lines are the plain text
                    // built by formatText.
                    saveFileDialog1.Filter = "CSV files (*.csv)|*.csv";
                    saveFileDialog1.Title = Resources.DialogSavefileTitle;

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                        {
                            selectedFile = saveFileDialog1.FileName;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "Save");
            }
            return selectedFile;
        }
        #endregion


        /// <summary>
        /// Resets the results, the selected file, the search word and the filter, which its change
        /// handler sets back to "*.*". The directory label is kept, so a new search can start
        /// immediately. Exceptions are ignored.
        /// </summary>
        private void clearall()
        {
            try
            {
                listBox1.DataSource = null;
                cmbStatistics.DataSource = null;
                searchFilesList.Clear();
                SelectedLogfilePath = string.Empty;
                cmbFilters.SelectedIndex = 0;
                txtSearchword.Text = string.Empty;
                isListSelected = false;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs clearall, then drops the references to the result list and the filter array.
        /// </summary>
        private void SearchLogfileForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            clearall();
            this.searchFilesList.Clear();
            this.searchFilesList = null;
            this.allowedFilesFilter = null;
        }
    }
}
