/*
 * Searches one log file for a word and keeps the matching rows, along with the file path and a
 * last-write time that the caller supplies and that is never read from disk. The three-argument
 * constructor searches at once, while the two-argument one leaves the match list empty until
 * Search is called. Search streams the file through LogEnumerator and tests each non-empty row
 * with Find. Matches build up over repeated Search calls because the list is never cleared.
 */
using System;
using System.IO;

namespace Valvovio.Mips.Xml.Editor.SearchLogs
{
    class SearchFiles
    {
        private readonly DateTime lastWriteTime;
        /// <summary>
        /// GetMatches hands out this same list, so any change a caller makes to it also changes
        /// MatchCount.
        /// </summary>
        private System.Collections.Generic.List<LogRow> searchmatches = new System.Collections.Generic.List<LogRow>();
        private readonly string path = string.Empty;

        public SearchFiles(string path, DateTime lastWriteTime)
        {
            this.path = path;
            this.lastWriteTime = lastWriteTime;
        }

        /// <summary>
        /// Search opens the file without catching errors, so a missing or locked file throws out of
        /// this constructor.
        /// </summary>
        public SearchFiles(string path, DateTime lastWriteTime, string search)
        {
            this.path = path;
            this.lastWriteTime = lastWriteTime;
            Search(search);
        }

        public int MatchCount
        {
            get
            {
                return this.searchmatches.Count;
            }
        }

        public System.Collections.Generic.List<LogRow> GetMatches()
        {
            return this.searchmatches;
        }

        public string Path
        {
            get
            {
                return this.path;
            }
        }

        public DateTime LastWriteTime
        {
            get
            {
                return this.lastWriteTime;
            }
        }

        /// <summary>
        /// A term that is null, empty or one character long returns without opening the file; "ab"
        /// is searched, "a" is not.
        /// </summary>
        public void Search(string search)
        {
            if (!string.IsNullOrEmpty(search))
            {
                if (search.Length > 1)
                {

                    // Open the file to read from.
                    using (var items = new LogEnumerator(this.path))
                    {
                        foreach (LogRow item in items)
                        {
                            // LogEnumerator yields null for empty lines, so they are skipped here.
                            if (item != null && this.Find(item.Row, search))
                                this.searchmatches.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any exception inside is swallowed and counted as no match; the term is cleaned again for
        /// every row.
        /// </summary>
        private bool Find(string text, string searchword)
        {
            try
            {
                string cleanedKey = this.CleanNonAlphabets(searchword);

                // The cleaned key holds only word characters, so it matches literally and ignores
                // case: "err-42" becomes "err42", which matches "ERR42" but not "err-42", and "--"
                // cleans to nothing and never matches.
                return cleanedKey.Length > 0 && System.Text.RegularExpressions.Regex.Match(text, cleanedKey, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success;
            }
            catch (Exception)
            {
                // Silent
            }

            return false;
        }


        private string CleanNonAlphabets(string searchword)
        {
            var rgx = new System.Text.RegularExpressions.Regex("[^\\w]");
            return rgx.Replace(searchword, string.Empty);
        }


    }
}
