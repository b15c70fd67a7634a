/*
 * Reads a text file one line at a time and pairs each non-empty line with its 1-based line number.
 * LogEnumerator is both the enumerable and its own enumerator: GetEnumerator opens a StreamReader
 * and returns the same object. The reader, the counter and the current row are therefore shared
 * state, and GetEnumerator must run before MoveNext or Reset. Empty lines still advance the
 * counter but appear as a null Current, and Dispose closes the reader.
 */
using System;
using System.IO;

namespace Valvovio.Mips.Xml.Editor.SearchLogs
{
    internal class LogRow
    {
        private int currentRowNumber;
        private string currentRow;

        public LogRow(int rownumber, string currentRow)
        {
            this.currentRowNumber = rownumber;
            this.currentRow = currentRow;
        }

        /// <summary>
        /// For row 3 holding "abc" this gives "r:3 abc".
        /// </summary>
        public override string ToString()
        {
            return (string.Format("r:{0} {1}", this.currentRowNumber, this.currentRow));
        }

        public int Number
        {
            get
            {
                return this.currentRowNumber;
            }
        }

        public string Row
        {
            get
            {
                return this.currentRow;
            }
        }

    }

    /// <summary>
    /// Enumerator
    /// </summary>
    internal class LogEnumerator : System.Collections.IEnumerator, System.Collections.IEnumerable, System.IDisposable
    {
        private LogRow currentRow;
        private TextReader fileStream;
        private bool disposed = false;

        private string filename;

        /// <summary>
        /// Counts the lines read so far, blank ones included, which makes it the number of the
        /// current line.
        /// </summary>
        private int linesCount;

        public LogEnumerator(string filename)
        {
            this.filename = filename;
        }


        public System.Collections.IEnumerator GetEnumerator()
        {
            // Opening the reader throws here if the file is missing or cannot be read.
            this.fileStream = new StreamReader(this.filename);
            this.linesCount = 0;
            return this;
        }


        #region IEnumerator Members

        public System.Collections.IEnumerator GetEnumerator1()
        {
            return GetEnumerator();
        }

        public object Current
        {
            get
            {
                return this.currentRow;
            }
        }

        public object Current1
        {
            get { return this.Current; }
        }

        /// <summary>
        /// Each call reads exactly one line and returns true, even when the line is blank, and
        /// returns false only at end of file. A file with the lines "a", "" and "b" yields row 1
        /// "a", then null, then row 3 "b", then false.
        /// </summary>
        public bool MoveNext()
        {
            string currentline;
            while ((currentline = this.fileStream.ReadLine()) != null)
            {
                if (currentline.Length > 0)
                {
                    this.currentRow = new LogRow(++this.linesCount, currentline);
                }
                else
                {
                    ++this.linesCount;
                    this.currentRow = null;
                }

                return true;
            }

            return false;
        }

        public void Reset()
        {
            this.fileStream.Close();
            this.linesCount = 0;
            GetEnumerator();
        }


        #endregion

        #region Disposable


        /// <summary>
        /// Finalization only clears the current row; the reader is released only through an
        /// explicit Dispose call.
        /// </summary>
        ~LogEnumerator()
        {
            Dispose(false);
        }


        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing. The reader is null here if
        /// GetEnumerator never ran.
        /// </summary>
        private void Dispose(bool disposing)
        {

            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources; the reader is missing when the file could not be opened.
                    if (this.fileStream != null)
                        this.fileStream.Dispose();
                }

                this.currentRow = null;
            }
            disposed = true;
        }
        #endregion
    }
}
