using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbMergeRequestEmployee", Schema = "dbo")]
	public partial class MergeRequestEmployee
	{
        public MergeRequestEmployee() { }

        private static string _SysDataSP = "staffing.Proc_CRUD_MergeRequestEmployee";

        public string _ModelName { get { return "MergeRequestEmployee"; } }
        public string _TableName { get { return "tbMergeRequestEmployee"; } }
        public string _SelectSQL { get { return "Select * From tbMergeRequestEmployee"; } }

        /// <summary>
        /// Returns only the parameters in the 'key=value' format seperated by commas. Will use this function will the sp/fn allows only parameters, but not the query params : sp_xyz(@x=@X)
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
			return ToStringUrlParameters(withParents: false).Replace("&", ",").Replace("=", ":").Replace("[", "");
        }

        /// <summary>
        /// Returns the parameters in 'key:value' format seperated by commas.
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(Boolean withParents = true)
        {
			return ToStringUrlParameters(withParents).Replace("&", ",").Replace("=", ":").Replace("[", "").Replace("'", "\"").Replace("|", "\\");
        }

        /// <summary>
        /// Returns the encoded values of the parameters in 'key=value' format seperated by '&'
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
			return "" + ((EntryID < 1) ? "" : "[EntryID]=" + EntryID.ToString() + "&") + ((string .IsNullOrEmpty(OldEmployeeFullName)) ? "" : "[OldEmployeeFullName]=" + OldEmployeeFullName + "&")+ ((string .IsNullOrEmpty(NewEmployeeFullName)) ? "" : "[NewEmployeeFullName]=" + NewEmployeeFullName + "&")+ ((OldEntryId < 1) ? "" : "[OldEntryId]=" + OldEntryId.ToString() + "&") + ((NewEntryId < 1) ? "" : "[NewEntryId]=" + NewEntryId.ToString() + "&")+ ((string .IsNullOrEmpty(ReasonForMerge)) ? "" : "[ReasonForMerge]=" + ReasonForMerge + "&") + ((!ReviewedBy.HasValue) ? "" : (withParents? "[ReviewedBy]" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + "&" : "[ReviewedBy]=" + ReviewedBy.ToString() + "&")) + ((!ReviewedOn.HasValue) ? "" : "[ReviewedOn]=" + ReviewedOn.ToString() + "&") + ((!ApprovedBy.HasValue) ? "" : (withParents? "[ApprovedBy]" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + "&" : "[ApprovedBy]=" + ApprovedBy.ToString() + "&")) + ((!ApprovedOn.HasValue) ? "" : "[ApprovedOn]=" + ApprovedOn.ToString() + "&") + ((!CreatedBy.HasValue) ? "" : "[CreatedBy]=" + CreatedBy.ToString() + "&") + ((!CreatedOn.HasValue) ? "" : "[CreatedOn]=" + CreatedOn.ToString() + "&") + ((!UpdatedBy.HasValue) ? "" : "[UpdatedBy]=" + UpdatedBy.ToString() + "&") + ((!UpdatedOn.HasValue) ? "" : "[UpdatedOn]=" + UpdatedOn.ToString() + "&") + "[IsDeleted]=" + IsDeleted.ToString() + "&"+ "[SysRowVersion]=" + SysRowVersion.ToString() + "&"+ ((string .IsNullOrEmpty(SysRef)) ? "" : "[SysRef]=" + SysRef + "&") + ((!EmployeeQueriesFK.HasValue) ? "" : (withParents? "[EmployeeQueriesFK]" + EmployeeQueriesEmployeeQueriesFK.ToStringUrlParameters(withParents) + "&" : "[EmployeeQueriesFK]=" + EmployeeQueriesFK.ToString() + "&")) + "";
        }

        /// <summary>
        /// Returns the parameters with their separators removed
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
			return ToStringUrlParameters(withParents: false).Replace("&", "");
        }

        #region StoredProc - CRUD
            public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

            public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " @Op='All',@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }

            public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @Op='R.First',@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + ",@id=" + id.ToString(CultureInfo.InvariantCulture); }

            public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @Op='R.Last',@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + ",@id=" + id.ToString(CultureInfo.InvariantCulture); }

            public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @Op='R.Previous',@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + ",@id=" + id.ToString(CultureInfo.InvariantCulture); }

            public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @Op='R.Next',@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + Utils.valNull(search) + ",@id=" + id.ToString(CultureInfo.InvariantCulture); }

        #endregion

        #region ParentObjects

        private Noncorporate _NoncorporateReviewedBy;
			/// <summary>
			/// Parent Noncorporate by [ReviewedBy]=>[EntryID]
			/// </summary>
			[ForeignKey("ReviewedBy")]
			[InverseProperty("MergeRequestEmployeeReviewedBys")]
			public virtual Noncorporate NoncorporateReviewedBy { get { return ReviewedBy == null ? null : _NoncorporateReviewedBy ?? (_NoncorporateReviewedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ReviewedBy.ToString()).FirstOrDefault()); } }
			private Noncorporate _NoncorporateApprovedBy;
			/// <summary>
			/// Parent Noncorporate by [ApprovedBy]=>[EntryID]
			/// </summary>
			[ForeignKey("ApprovedBy")]
			[InverseProperty("MergeRequestEmployeeApprovedBys")]
			public virtual Noncorporate NoncorporateApprovedBy { get { return ApprovedBy == null ? null : _NoncorporateApprovedBy ?? (_NoncorporateApprovedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ApprovedBy.ToString()).FirstOrDefault()); } }
			private EmployeeQueries _EmployeeQueriesEmployeeQueriesFK;
			/// <summary>
			/// Parent EmployeeQueries by [EmployeeQueriesFK]=>[EmployeeQueriesPK]
			/// </summary>
			[ForeignKey("EmployeeQueriesFK")]
			[InverseProperty("MergeRequestEmployeeEmployeeQueriesFKs")]
			public virtual EmployeeQueries EmployeeQueriesEmployeeQueriesFK { get { return EmployeeQueriesFK == null ? null : _EmployeeQueriesEmployeeQueriesFK ?? (_EmployeeQueriesEmployeeQueriesFK = DTO.EmployeeQueries_X("SELECT * FROM tbEmployeeQueries WHERE EntryID=" + EmployeeQueriesFK.ToString()).FirstOrDefault()); } }
		#endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? EmployeeQueriesFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string NewEmployeeFullName { get; set; }
        public int NewEntryId { get; set; }
        public string OldEmployeeFullName { get; set; }
        public int OldEntryId { get; set; }
        public string ReasonForMerge { get; set; }
        public int? ReviewedBy { get; set; }
        public DateTime? ReviewedOn { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns BusinessLogic.TaxTransBillsPayments-MergeRequestEmployee.cs reads on MergeRequestEmployee.
        public string NewValue { get; set; }
        public string OldValue { get; set; }
        // The singular name of the record that BusinessLogic.TaxTransBillsPayments-MergeRequestEmployee.cs heads its mails with: a hidden string of the program,
        // declared only so that its callers compile; it throws when read (as A.OTWB does).
        public static string _SingularName { get { throw global::A.OTWB.Hidden(); } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MergeRequestEmployee_Search
    {
        #if REPEAT // built in MergeRequestEmployee_Search.cs
        public MergeRequestEmployee_Search(){}
        #endif

        private string _SysDataSP = "staffing.Proc_CRUD_MergeRequestEmployee";

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in MergeRequestEmployee_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @Op='Search',@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ((EntryID_1 == null) ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), addComma: true)) + ((EntryID_2 == null) ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), addComma: true)) + ((OldEmployeeFullName_1 == null) ? "" : ",@OldEmployeeFullName_1=" + Utils.valNull(OldEmployeeFullName_1, addComma: false)) + ((NewEmployeeFullName_1 == null) ? "" : ",@NewEmployeeFullName_1=" + Utils.valNull(NewEmployeeFullName_1, addComma: false)) + ((OldEntryId_1 == null) ? "" : ",@OldEntryId_1=" + Utils.valNull(OldEntryId_1.ToString(), addComma: true)) + ((OldEntryId_2 == null) ? "" : ",@OldEntryId_2=" + Utils.valNull(OldEntryId_2.ToString(), addComma: true)) + ((NewEntryId_1 == null) ? "" : ",@NewEntryId_1=" + Utils.valNull(NewEntryId_1.ToString(), addComma: true)) + ((NewEntryId_2 == null) ? "" : ",@NewEntryId_2=" + Utils.valNull(NewEntryId_2.ToString(), addComma: true)) + ((ReasonForMerge_1 == null) ? "" : ",@ReasonForMerge_1=" + Utils.valNull(ReasonForMerge_1, addComma: false)) + ((ReviewedBy_1 == null) ? "" : ",@ReviewedBy_1=" + Utils.valNull(ReviewedBy_1.ToString(), addComma: true)) + ((ReviewedBy_2 == null) ? "" : ",@ReviewedBy_2=" + Utils.valNull(ReviewedBy_2.ToString(), addComma: true)) + ((ReviewedOn_1 == null) ? "" : ",@ReviewedOn_1=" + Utils.valNull(Utils.ToDateString(ReviewedOn_1))) + ((ReviewedOn_2 == null) ? "" : ",@ReviewedOn_2=" + Utils.valNull(Utils.ToDateString(ReviewedOn_2))) + ((ApprovedBy_1 == null) ? "" : ",@ApprovedBy_1=" + Utils.valNull(ApprovedBy_1.ToString(), addComma: true)) + ((ApprovedBy_2 == null) ? "" : ",@ApprovedBy_2=" + Utils.valNull(ApprovedBy_2.ToString(), addComma: true)) + ((ApprovedOn_1 == null) ? "" : ",@ApprovedOn_1=" + Utils.valNull(Utils.ToDateString(ApprovedOn_1))) + ((ApprovedOn_2 == null) ? "" : ",@ApprovedOn_2=" + Utils.valNull(Utils.ToDateString(ApprovedOn_2))) + ((EmployeeQueriesFK_1 == null) ? "" : ",@EmployeeQueriesFK_1=" + Utils.valNull(EmployeeQueriesFK_1.ToString(), addComma: true)) + ((EmployeeQueriesFK_2 == null) ? "" : ",@EmployeeQueriesFK_2=" + Utils.valNull(EmployeeQueriesFK_2.ToString(), addComma: true))+"";
        }
        #endif
	}
}
