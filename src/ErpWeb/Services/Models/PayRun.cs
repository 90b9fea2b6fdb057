/*
 * Holds one pay-run row as settable properties. _TableName is computed rather than stored, so it
 * always returns the same name. Because the class is partial, other declarations may add members.
 */
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>A pay run (table tbPayRun), with the members its notification reads (BusinessLogic.PayRun.cs).</summary>
    public partial class PayRun
    {
        public string _TableName { get { return "tbPayRun"; } }

        public int EntryID { get; set; }
        public DateTime AssesmentDate { get; set; }
        public int PayPeriodFK { get; set; }
        public string PeriodWorked { get; set; }
        public bool IncludeNetToZero { get; set; }
        public bool IsClosed { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// These are nullable, so a row may have no creating or updating user.
        /// </summary>
        public int? CreatedBy { get; set; }
        public int? UpdatedBy { get; set; }
    }
}
