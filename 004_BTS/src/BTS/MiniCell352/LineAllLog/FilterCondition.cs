/*
 * Holds the criteria that N2LineLog.Parse checks each entry against; a blank string field means
 * that field is not filtered.
 */
using System;
using System.Collections.Generic;

namespace BTS.MiniCell352.LineAllLog
{
    public class FilterCondition
    {
        public string Resource { get; set; }

        public string LayerNo { get; set; }
        public string ChlID { get; set; }

        /// <summary>
        /// Starts empty, and Parse keeps only grades in this list, so every entry is dropped until
        /// a grade is added.
        /// </summary>
        private List<LineAllLog.GradeType> _grade = new List<LineAllLog.GradeType>();
        public List<LineAllLog.GradeType> Grade { get => _grade; set => _grade = value; }

        public string TrayNo { get; set; }
        public string Barcode { get; set; }
        public string Event { get; set; }

        private DateTime _startTime = DateTime.MinValue;

        public DateTime StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                // Widens the range to whole days: a value at 14:30 is stored as 00:00:00 that day
                // and EndTime stores 23:59:59, while the MinValue and MaxValue defaults accept any
                // time.
                _startTime = new DateTime(value.Year,value.Month,value.Day,00,00,00);
            }
        }

        private DateTime _endTime = DateTime.MaxValue;

        public DateTime EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                _endTime = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59);
            }
        }

    }
}
