using System.Linq;
using System.Globalization;
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[Table("tbJobTradingLicensePermits", Schema = "dbo")]
	public partial class JobTradingLicensePermits
	{
		public JobTradingLicensePermits()
		{
		}

		public string _ModelName
		{
			get { return "JobTradingLicensePermits"; }
		}
		public string _TableName
		{
			get { return "tbJobTradingLicensePermits"; }
		}
		public string _SelectSQL
		{
			get { return "spJobTradingLicensePermits_Select"; }
		}

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("\r\n", "<br />").Replace(",\"", ",<br />\"").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("\r\n", "<br />").Replace(",\"", ",<br />\"").Replace("{", "%7B").Replace("}", "%7D").Replace("&quot", "%22");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" +
					"Id=" + (this.EntryID < 1 ? "" : this.EntryID + "") + "&"
				+ (this.JobFK < 1 ? "" : (withParents ? "JobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "&" : "JobFK=" + this.JobFK + "&"))
				+ (this.LicenseTypeFK < 1 ? "" : (withParents ? "LicenseTypeFK=" + LicenseTypeLicenseTypeFK.ToStringUrlParameters(withParents) + "&" : "LicenseTypeFK=" + this.LicenseTypeFK + "&"))
				+ "ExpirationDate=" + this.ExpirationDate + "" + "&"
				+ "Amount=" + (this.Amount == 0 ? "" : this.Amount + "") + "&"
				+ (this.CurrencyFK == null ? "" : (withParents ? "CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + this.CurrencyFK + "&"))
				+ "TransDate=" + this.TransDate + "" + "&"
				+ "Reference=" + (string.IsNullOrEmpty(this.Reference) ? "" : this.Reference + "") + "&"
				+ "Notes=" + (string.IsNullOrEmpty(this.Notes) ? "" : this.Notes + "") + "&"
				+ "CreatedBy=" + (this.CreatedBy == null ? "" : this.CreatedBy + "") + "&"
				+ "CreatedOn=" + (this.CreatedOn == null ? "" : this.CreatedOn + "") + "&"
				+ "UpdatedBy=" + (this.UpdatedBy == null ? "" : this.UpdatedBy + "") + "&"
				+ "UpdatedOn=" + (this.UpdatedOn == null ? "" : this.UpdatedOn + "") + "&"
				+ "IsDeleted=" + this.IsDeleted + "" + "&"
				+ "SysRowVersion=" + this.SysRowVersion + "" + "&"
				+ "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef + "") + "&"
				+ (this.CostAllocation == null ? "" : (withParents ? "CostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "&" : "CostAllocation=" + this.CostAllocation + "&"))
				+ "ItemCount=" + (this.ItemCount == null ? "" : this.ItemCount + "") + "&"
				+ "";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("Id=", "").Replace("&", "");
		}

		/* ---- FKs Relations ---- */
		[InverseProperty("JobTradingLicensePermitsJobFKs")] //--> Field == nameof(JobFK)
		[ForeignKey("JobFK")]
		public virtual Job JobJobFK
		{
			get {
				return this.JobFK < 1 ? null : _JobJobFK != null ? _JobJobFK : _JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryId=" + this.JobFK).FirstOrDefault();
			}
		}
		private Job _JobJobFK;

		[InverseProperty("JobTradingLicensePermitsLicenseTypeFKs")] //--> Field == nameof(LicenseTypeFK)
		[ForeignKey("LicenseTypeFK")]
		public virtual LicenseType LicenseTypeLicenseTypeFK
		{
			get {
				return this.LicenseTypeFK < 1 ? null : _LicenseTypeLicenseTypeFK != null ? _LicenseTypeLicenseTypeFK : _LicenseTypeLicenseTypeFK = DTO.LicenseType_X("SELECT * FROM tbLicenseType WHERE EntryId=" + this.LicenseTypeFK).FirstOrDefault();
			}
		}
		private LicenseType _LicenseTypeLicenseTypeFK;

		[InverseProperty("JobTradingLicensePermitsCurrencyFKs")] //--> Field == nameof(CurrencyFK)
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK
		{
			get {
				return !this.CurrencyFK.HasValue ? null : _CurrencyCurrencyFK != null ? _CurrencyCurrencyFK : _CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryId=" + this.CurrencyFK).FirstOrDefault();
			}
		}
		private Currency _CurrencyCurrencyFK;

		[InverseProperty("JobTradingLicensePermitsCostAllocations")] //--> Field == nameof(CostAllocation)
		[ForeignKey("CostAllocation")]
		public virtual Job JobCostAllocation
		{
			get {
				return !this.CostAllocation.HasValue ? null : _JobCostAllocation != null ? _JobCostAllocation : _JobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryId=" + this.CostAllocation).FirstOrDefault();
			}
		}
		private Job _JobCostAllocation;

        /* ---- Stored Procedures ---- */

        static string _sysDataSP = "spJobTradingLicensePermits_Select";
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        /* ---- Static Functions ---- */
        /// <summary>
        /// Retrieve Search of JobTradingLicensePermits.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                + " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + MyCode.Utils.valNull(search)
                + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Retrieve Search of JobTradingLicensePermits.
        /// </summary>
        public static string RowFirst(int id,string search = "")
        {
            return "exec " + SysDataSP
                + " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + MyCode.Utils.valNull(search) + ",@FirstRowId="+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Retrieve Search of JobTradingLicensePermits.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + MyCode.Utils.valNull(search) + ",@LastRowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Retrieve Search of JobTradingLicensePermits.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + MyCode.Utils.valNull(search) + ",@PreviousRowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Retrieve Search of JobTradingLicensePermits.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + MyCode.Utils.valNull(search) + ",@NextRowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public decimal Amount { get; set; }
        public int? CostAllocation { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public int EntryID { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public bool IsDeleted { get; set; }
        public int? ItemCount { get; set; }
        public int JobFK { get; set; }
        public int LicenseTypeFK { get; set; }
        public string Notes { get; set; }
        public string Reference { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public DateTime? TransDate { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    /* ---- _Search Class ---- */
    public partial class JobTradingLicensePermits_Search
    {
        /* ---- Stored Procedures ---- */
        private string _sysDataSP = "spJobTradingLicensePermits_Select";
        #if REPEAT // built in JobTradingLicensePermits_Search.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        /* ---- Search Functions ---- */
        public string Search()
        {
            string search = "exec " + SysDataSP
                + " @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (this.EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
                + (this.EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
                + (this.JobFK_1 == null ? "" : ",@JobFK_1=" + MyCode.Utils.valNull(this.JobFK_1.ToString(), true))
                + (this.JobFK_2 == null ? "" : ",@JobFK_2=" + MyCode.Utils.valNull(this.JobFK_2.ToString(), true))
                + (this.LicenseTypeFK_1 == null ? "" : ",@LicenseTypeFK_1=" + MyCode.Utils.valNull(this.LicenseTypeFK_1.ToString(), true))
                + (this.LicenseTypeFK_2 == null ? "" : ",@LicenseTypeFK_2=" + MyCode.Utils.valNull(this.LicenseTypeFK_2.ToString(), true))
                + (this.ExpirationDate_1 == null ? "" : ",@ExpirationDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ExpirationDate_1)))
                + (this.ExpirationDate_2 == null ? "" : ",@ExpirationDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ExpirationDate_2)))
                + (this.Amount_1 == null ? "" : ",@Amount_1=" + MyCode.Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (this.Amount_2 == null ? "" : ",@Amount_2=" + MyCode.Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (this.CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" + MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true))
                + (this.CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" + MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true))
                + (this.TransDate_1 == null ? "" : ",@TransDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransDate_1)))
                + (this.TransDate_2 == null ? "" : ",@TransDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransDate_2)))
                + (this.Reference_1 == null ? "" : ",@Reference_1=" + MyCode.Utils.valNull(this.Reference_1))
                + (this.Notes_1 == null ? "" : ",@Notes_1=" + MyCode.Utils.valNull(this.Notes_1))
                + (this.CostAllocation_1 == null ? "" : ",@CostAllocation_1=" + MyCode.Utils.valNull(this.CostAllocation_1.ToString(), true))
                + (this.CostAllocation_2 == null ? "" : ",@CostAllocation_2=" + MyCode.Utils.valNull(this.CostAllocation_2.ToString(), true))
                + (this.ItemCount_1 == null ? "" : ",@ItemCount_1=" + MyCode.Utils.valNull(this.ItemCount_1.ToString(), true))
                + (this.ItemCount_2 == null ? "" : ",@ItemCount_2=" + MyCode.Utils.valNull(this.ItemCount_2.ToString(), true))
                + "";

            return search;
        }
    }
}
