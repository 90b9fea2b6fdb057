/*
 * Maps one row of dbo.tbJobVehicleLicense and builds the command strings that read it through a
 * stored procedure. The paging and row-navigation methods all share one argument prefix: a route
 * name, the session user, the quoted session id and the search text. The string methods all start
 * from ToStringUrlParameters and only strip or swap characters in its output. Parent properties
 * load the linked Job, VehicleLicense and Currency rows on first access and keep them in private
 * fields, and they always name spMasterFile rather than SysDataSP.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbJobVehicleLicense", Schema="dbo")]
    public class JobVehicleLicense
    {
    
        public JobVehicleLicense() {}

        /// <summary>
        /// Values below 1 count as unset in ToStringUrlParameters, which then writes "EntryID="
        /// with no value.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Values below 1 mean there is no job, so both the parameter string and JobJobFK skip it.
        /// </summary>
        public int JobFK { get; set; }
        public int VehicleLicenseFK { get; set; }
        /// <summary>
        /// A zero amount is written as a bare "Amount=", not "Amount=0".
        /// </summary>
        public decimal Amount { get; set; }
        public int? CurrencyFK { get; set; }
        public DateTime TransDate { get; set; }
        public string Reference { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// A second Job reference, resolved through JobCostAllocation by the same Job/RowEntryID
        /// route as JobFK.
        /// </summary>
        public int? CostAllocation { get; set; }
        public int? ItemCount { get; set; }
		
		public string _ModelName 
		{
			get
			{
				return "JobVehicleLicense";
			}
		}
		
		public string _TableName 
		{
			get
			{
				return "tbJobVehicleLicense";
			}
		}
		
		public string _SelectSQL 
		{
			get
			{
				return "SELECT * FROM tbJobVehicleLicense";
			}
		}
		
        /// <summary>
        /// Static, so one value is shared by every instance and every later call.
        /// </summary>
        static string _SysDataSP = "spMasterFile";
        /// <summary>
        /// The setter is public but the getter is private, so outside code can redirect the
        /// procedure name while only this class reads it.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        /// <summary>
        /// Paging numbers use the invariant culture so the command text does not follow the server
        /// culture; for example, ALL("x", 2, 10) ends with ", 2, 10".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " 'JobVehicleLicense/ALL', "
                + GetSessionValue(Sessions.UserEntryID, "1") + ", "
                + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ", "
                + valNull(search) + ", "
                + pageNo.ToString(CultureInfo.InvariantCulture) + ", "
                + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the route name and end with
        /// the current id instead of paging values, leaving the procedure to choose the row
        /// relative to that id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 'JobVehicleLicense/RowFirst', "
                + GetSessionValue(Sessions.UserEntryID, "1") + ", "
                + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ", "
                + valNull(search) + ", "
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 'JobVehicleLicense/RowLast', "
                + GetSessionValue(Sessions.UserEntryID, "1") + ", "
                + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ", "
                + valNull(search) + ", "
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 'JobVehicleLicense/RowPrevious', "
                + GetSessionValue(Sessions.UserEntryID, "1") + ", "
                + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ", "
                + valNull(search) + ", "
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 'JobVehicleLicense/RowNext', "
                + GetSessionValue(Sessions.UserEntryID, "1") + ", "
                + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ", "
                + valNull(search) + ", "
                + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Strips "?" and every "&amp;", so pairs run together, for example
        /// "EntryID=5JobFK=3Amount=", and any "&amp;" or "?" inside Reference or Notes is lost as
        /// well.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
              .Replace("?", "")
              .Replace("&amp;", "&")
              .Replace("&", "");
        }
        /// <summary>
        /// Parents are expanded by default, so each key is replaced by the parent's own nested
        /// parameter string, which may query the database; double quotes become single quotes and
        /// spaces after colons and commas are dropped.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
              .Replace("?", "")
              .Replace("&amp;", "&")
              .Replace("\"", "'")
              .Replace(": ", ":")
              .Replace(", ", ",");
        }
        /// <summary>
        /// With withParents true, each present key calls its parent property and recurses into that
        /// parent's string. Dates and Amount use the current culture's default format, and the
        /// string always ends with "&amp;ParentPK=1". For example, EntryID 5, JobFK 3, Amount 0 and
        /// withParents false start with "?EntryID=5&amp;JobFK=3&amp;Amount=".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + (JobFK < 1 ? "" : "&JobFK" + (withParents ? ("=" + JobJobFK.ToStringUrlParameters(withParents) + "") : "=" + JobFK.ToString() + "")) + (VehicleLicenseFK < 1 ? "" : "&VehicleLicenseFK" + (withParents ? ("=" + VehicleLicenseVehicleLicenseFK.ToStringUrlParameters(withParents) + "") : "=" + VehicleLicenseFK.ToString() + "")) + "&Amount" + (Amount == 0 ? "=" : "=" + Amount.ToString() + "") + (CurrencyFK == null ? "" : "&CurrencyFK" + (withParents ? ("=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "") : "=" + CurrencyFK.ToString() + "")) + "&TransDate=" + TransDate + "&Reference" + (string.IsNullOrEmpty(Reference) ? "" : "=" + Reference + "") + "&Notes" + (string.IsNullOrEmpty(Notes) ? "" : "=" + Notes + "") + "&CreatedBy" + (CreatedBy == null ? "" : "=" + CreatedBy.ToString() + "") + "&CreatedOn" + (CreatedOn == null ? "" : "=" + CreatedOn.ToString() + "") + "&UpdatedBy" + (UpdatedBy == null ? "" : "=" + UpdatedBy.ToString() + "") + "&UpdatedOn" + (UpdatedOn == null ? "" : "=" + UpdatedOn.ToString() + "") + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&SysRef" + (string.IsNullOrEmpty(SysRef) ? "" : "=" + SysRef + "") + (CostAllocation == null ? "" : "&CostAllocation" + (withParents ? ("=" + JobCostAllocation.ToStringUrlParameters(withParents) + "") : "=" + CostAllocation.ToString() + "")) + "&ItemCount" + (ItemCount == null ? "" : "=" + ItemCount.ToString() + "") + "&ParentPK=1";
        }
        /// <summary>
        /// Removes the leading "?", the ParentPK marker and any literal "&amp;amp;" text, but keeps
        /// the "&amp;" separators.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
             .Replace("?", "")
             .Replace("&ParentPK=1", "")
             .Replace("&amp;", "");
        }

        /// <summary>
        /// Loads once through DTO.Job_X with fixed arguments 1, 1 and ''. A lookup that finds no
        /// row leaves the cache null, so the next access queries again.
        /// </summary>
        [ForeignKey("JobFK")]
        [InverseProperty("JobVehicleLicenseJobFKs")]
        public virtual Job JobJobFK => JobFK >= 1 ? (_JobJobFK ?? (_JobJobFK = DTO.Job_X("Exec spMasterFile 'Job/RowEntryID', 1, 1, '', " + JobFK.ToString()).FirstOrDefault())) : null;
        /// <summary>
        /// Never cleared when JobFK changes, so the first Job loaded stays in use for this
        /// instance.
        /// </summary>
        Job _JobJobFK;

        [ForeignKey("VehicleLicenseFK")]
        [InverseProperty("JobVehicleLicenseVehicleLicenseFKs")]
        public virtual VehicleLicense VehicleLicenseVehicleLicenseFK => VehicleLicenseFK >= 1 ? (_VehicleLicenseVehicleLicenseFK ?? (_VehicleLicenseVehicleLicenseFK = DTO.VehicleLicense_X("Exec spMasterFile 'VehicleLicense/RowEntryID', 1, 1, '', " + VehicleLicenseFK.ToString()).FirstOrDefault())) : null;
        VehicleLicense _VehicleLicenseVehicleLicenseFK;

        /// <summary>
        /// Tests HasValue rather than "&gt;= 1", so a zero or negative CurrencyFK still runs a
        /// lookup.
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobVehicleLicenseCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK => CurrencyFK.HasValue ? (_CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("Exec spMasterFile 'Currency/RowEntryID', 1, 1, '', " + CurrencyFK.ToString()).FirstOrDefault())) : null;
        Currency _CurrencyCurrencyFK;

        /// <summary>
        /// Uses HasValue like the currency lookup, so any non-null CostAllocation is looked up as a
        /// Job entry id.
        /// </summary>
        [ForeignKey("CostAllocation")]
        [InverseProperty("JobVehicleLicenseCostAllocations")]
        public virtual Job JobCostAllocation => CostAllocation.HasValue ? (_JobCostAllocation ?? (_JobCostAllocation = DTO.Job_X("Exec spMasterFile 'Job/RowEntryID', 1, 1, '', " + CostAllocation.ToString()).FirstOrDefault())) : null;
        Job _JobCostAllocation;
    }
}
