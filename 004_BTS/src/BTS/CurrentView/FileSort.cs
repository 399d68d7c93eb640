/*
 * Compares two files by creation time so an array of them can be sorted, and flips the sign when
 * descending order is chosen.
 */
using System.Collections.Generic;
using System.IO;

namespace BTS.CurrentView
{
    /// <summary>
    /// Orders files (Array.Sort) by FileOrder, ascending unless asked otherwise.
    /// </summary>
    public class FileSort : IComparer<FileInfo>
    {
        private readonly FileOrder _order;
        private readonly FileAsc _asc;

        public FileSort(FileOrder order, FileAsc asc = FileAsc.Ascending)
        {
            _order = order;
            _asc = asc;
        }

        public int Compare(FileInfo x, FileInfo y)
        {
            int result = x.CreationTime.CompareTo(y.CreationTime);
            // With Descending, a result of 1 (x newer) becomes -1, so x sorts first. Equal times
            // stay 0 in both orders.
            return _asc == FileAsc.Descending ? -result : result;
        }
    }
}
