/*
 * Plain record holding a fix ID and formation name with a start time.
 */
using System;


namespace Interface.History
{
    public class HisDate
    {
        public int fixID { get; set; }
        public string formationName { get; set; }
        public DateTime startTime { get; set; }
    }
}
