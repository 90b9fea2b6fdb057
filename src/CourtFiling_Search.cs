/*
 * Collects optional bounds for searching court filings and turns them into an EXEC of the
 * procedure named by SysDataSP, headed by the current user and session IDs. Most columns have a _1
 * and a _2 value, and the _2 ones are documented as range ends. Search appends a named parameter
 * only for values that are not null, so an empty object yields just the header. Numbers go through
 * Utils.valNull with true and text with false, and dates pass through Utils.ToDateString first.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	//Model class for search input: tbCourtFiling
    /// <summary>
    /// Model name: CourtFiling_Search
    /// </summary>
    /// <remarks>
    /// tbCourtFiling: Filings of legal proceeding to the court
    /// </remarks>
    public partial class CourtFiling_Search {
	

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
	

        /// <summary>
        /// Text bound, sent through Utils.valNull with false instead of true.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _FilingRef_1;
	

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CustomerFK_1;
	

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CourtFilingTypeFK_1;
	

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _LegalProceedingFK_1;
	

        /// <summary>
        /// Start date; Search converts it with Utils.ToDateString before Utils.valNull, so its text
        /// form is set by that helper.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _FilingDate_1;
	

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CertifiedBy_1;
	

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_1;
	

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK_1;
		

		/// <summary>
		/// EntryID_2 => [EntryID] (> end) 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _FilingRef_2;
		/// <summary>
		/// CustomerFK_2 => [CourtFiling.CustomerFK] (> end) 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CustomerFK_2;
		/// <summary>
		/// CourtFilingTypeFK_2 => [CourtFiling.CourtFilingTypeFK] (> end) 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CourtFilingTypeFK_2;
		/// <summary>
		/// LegalProceedingFK_2 => [CourtFiling.LegalProceedingFK] (> end) 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _LegalProceedingFK_2;
		/// <summary>
		/// FilingDate_2 => [FilingDate] (&lt; end) 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _FilingDate_2;
		/// <summary>
		/// CertifiedBy_2 => [CourtFiling.CertifiedBy] (> end) 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CertifiedBy_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_2;
		/// <summary>
		/// BillDetailsFK_2 => [CourtFiling.BillDetailsFK] (> end) 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK_2;
		private string TableName = "tbCourtFiling";

		
		/// <summary>
		/// Leaves every bound null, so calling Search on a fresh instance returns only the EXEC
		/// header.
		/// </summary>
		public CourtFiling_Search () {
				
		}
        /// <summary>
        /// Search in tbCourtFiling
        /// </summary>
        /// <returns></returns>
        public string Search()
        { 
	    
	    // The header ends without a newline, so any parameters follow on the same line. Example:
	    // with only CustomerFK_1 = 5 set, the text is the header plus ", @CustomerFK_1 =" and
	    // whatever Utils.valNull returns for "5" with true. Every pair is named, so the order here
	    // does not have to match the procedure's declaration.
	    return "EXEC " + SysDataSP + "\n"
                + "@UserFK ='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + "\n"
                + ",@SessionFK ='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"

			
				+ (EntryID_1 == null ? "" : ", @EntryID_1 =" + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ", @EntryID_2 =" + Utils.valNull(EntryID_2.ToString(), true))
				+ (FilingRef_1 == null ? "" : ", @FilingRef_1 =" + Utils.valNull(FilingRef_1, false))
				+ (CustomerFK_1 == null ? "" : ", @CustomerFK_1 =" + Utils.valNull(CustomerFK_1.ToString(), true))
				+ (CustomerFK_2 == null ? "" : ", @CustomerFK_2 =" + Utils.valNull(CustomerFK_2.ToString(), true))
				+ (CourtFilingTypeFK_1 == null ? "" : ", @CourtFilingTypeFK_1 =" + Utils.valNull(CourtFilingTypeFK_1.ToString(), true))
				+ (CourtFilingTypeFK_2 == null ? "" : ", @CourtFilingTypeFK_2 =" + Utils.valNull(CourtFilingTypeFK_2.ToString(), true))
				+ (LegalProceedingFK_1 == null ? "" : ", @LegalProceedingFK_1 =" + Utils.valNull(LegalProceedingFK_1.ToString(), true))
				+ (LegalProceedingFK_2 == null ? "" : ", @LegalProceedingFK_2 =" + Utils.valNull(LegalProceedingFK_2.ToString(), true))
				+ (FilingDate_1 == null ? "" : ", @FilingDate_1 =" + Utils.valNull(Utils.ToDateString(FilingDate_1)))
				+ (FilingDate_2 == null ? "" : ", @FilingDate_2 =" + Utils.valNull(Utils.ToDateString(FilingDate_2)))
				+ (CertifiedBy_1 == null ? "" : ", @CertifiedBy_1 =" + Utils.valNull(CertifiedBy_1.ToString(), true))
				+ (CertifiedBy_2 == null ? "" : ", @CertifiedBy_2 =" + Utils.valNull(CertifiedBy_2.ToString(), true))
				+ (Notes_1 == null ? "" : ", @Notes_1 =" + Utils.valNull(Notes_1, false))
				+ (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 =" + Utils.valNull(BillDetailsFK_1.ToString(), true))
				+ (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 =" + Utils.valNull(BillDetailsFK_2.ToString(), true))
			;
        }
	}
}
