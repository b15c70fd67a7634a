/*
 * Holds parsed FTP listing entries and adds name lookups on top of the standard collection.
 * Contains(name) delegates to the two-argument overload with case-insensitive ordinal matching,
 * while the string indexer matches names exactly and case-sensitively, so a name found by
 * Contains(name) can still be rejected by the indexer when only its case differs. Both reject a
 * null or empty name with ArgumentNullException before searching.
 */
using System;
using System.Collections.ObjectModel;
using Valvovio.Net.Properties;

namespace Valvovio.Net.Ftp
{
    /// <summary>
    /// Represents a collection of FTP items.
    /// </summary>
    public class FtpItemCollection : Collection<FtpItem>
    {
        /// <summary>
        /// Checks to see if this collection contains the FTP item.
        /// </summary>
        /// <param name="name">The name of the item to check.</param>
        /// <returns>A value indicating whether the item name was contained in the collection.</returns>
        public bool Contains(string name)
        {
            // Check name.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            // Check if the FTP item is contained.
            return this.Contains(name, true);
        }

        /// <summary>
        /// Checks to see if this collection contains the FTP item.
        /// </summary>
        /// <param name="name">The name of the item to check.</param>
        /// <param name="ignoreCase">Whether the search string comparison should ignore case.</param>
        /// <returns>A value indicating whether the item name was contained in the collection.</returns>
        public bool Contains(string name, bool ignoreCase)
        {
            // Check name.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            // Create the string comparison method.
            StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

            // Check if the FTP item is contained.
            foreach (FtpItem item in this)
            {
                // Linear scan that returns on the first match; with ignoreCase true, "Report.TXT"
                // matches an item named "report.txt", and with false it does not.
                if (string.Compare(item.Name, name, comparison) == 0)
                    return true;
            }

            // Nothing was found.
            return false;
        }

        /// <summary>
        /// Returns the item in the collection.
        /// </summary>
        /// <param name="name">The name of the item to return.</param>
        /// <returns>The item of the specified name. If the name is not found, a <see cref="T:System.ArgumentException"/> is thrown.</returns>
        public FtpItem this[string name]
        {
            // Lookup is a linear scan using string equality, so it is ordinal and case-sensitive
            // and returns the first of any duplicate names.
            get
            {
                // Check empty.
                if (string.IsNullOrEmpty(name))
                    throw new ArgumentNullException("name");

                // Search the collection.
                int index = -1;
                for (int i = 0; i < Count; i++)
                {
                    // Match found.
                    if (this[i].Name == name)
                    {
                        // Keeping the first match and breaking means that when several items share
                        // a name, the earliest added one is returned; a missing name leaves index
                        // at -1 and throws ArgumentException.
                        index = i;
                        break;
                    }
                }

                // Failed to find item.
                if (index < 0)
                    throw new ArgumentException(Resources.NameNotFound, "name");

                // Return item.
                return this[index];
            }
        }
    }
}
