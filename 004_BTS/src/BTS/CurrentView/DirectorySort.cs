/*
 * Compares two folders by creation time so an array of them can be sorted, and flips the sign when
 * descending order is chosen.
 */
using System.Collections.Generic;
using System.IO;

namespace BTS.CurrentView
{
    /// <summary>
    /// Orders folders (Array.Sort) by FileOrder, ascending unless asked otherwise.
    /// </summary>
    public class DirectorySort : IComparer<DirectoryInfo>
    {
        private readonly FileOrder _order;
        private readonly FileAsc _asc;

        public DirectorySort(FileOrder order, FileAsc asc = FileAsc.Ascending)
        {
            _order = order;
            _asc = asc;
        }

        public int Compare(DirectoryInfo x, DirectoryInfo y)
        {
            int result = x.CreationTime.CompareTo(y.CreationTime);
            // Negating swaps the order. For example, a result of -1 (x created before y) becomes
            // 1, so x sorts after y and the newest folder comes first.
            return _asc == FileAsc.Descending ? -result : result;
        }
    }
}
