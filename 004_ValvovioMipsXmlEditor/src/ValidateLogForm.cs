/*
 * Shows log lines in a window titled with the given file name, numbering each line from zero as
 * the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Valvovio.Mips.Xml.Editor
{
    public partial class ValidateLogForm : Form
    {
        /// <summary>
        /// Holds the caller's list itself, so lines added to it before Load are shown too.
        /// </summary>
        List<string> logs;
        public ValidateLogForm(List<string> log, string filename)
        {
            InitializeComponent();
            this.logs = log;
            this.Text = filename;
        }

        private void ValidateLogForm_Load(object sender, EventArgs e)
        {
            int i = 0;
            foreach (var item in logs)
            {
                // The padding shrinks as the index grows: index 5 gives "[    5] ", 42 gives "[
                // 42] " and 123 gives "[123] ".
                if (i < 10)
                {
                    this.richTextBox1.Text += "[    " + i + "] " + item + Environment.NewLine;
                }
                else if (i < 100)
                {
                    this.richTextBox1.Text += "[  " + i + "] " + item + Environment.NewLine;
                }
                else
                {
                    this.richTextBox1.Text += "[" + i + "] " + item + Environment.NewLine;
                }
                i++;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
