using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in TaxFiling.Mapped.cs
	[Table("tbTaxFiling", Schema = "dbo")]
	#endif
	public partial class TaxFiling
	{
		#if REPEAT // built in TaxFiling.Mapped.cs
		public virtual int EntryID { get; set; }
		public virtual int CustomerTaxAuthorityFK { get; set; }
		public virtual int FilingTypeFK { get; set; }
		public virtual System.DateTime PeriodCoveredStart { get; set; }
		public virtual System.DateTime PeriodCoveredEnd { get; set; }
		public virtual System.DateTime? FilingDueDate { get; set; }
		public virtual System.DateTime ActualFilingDate { get; set; }
		public virtual int? CreatedBy { get; set; }
		public virtual System.DateTime? CreatedOn { get; set; }
		public virtual int? UpdatedBy { get; set; }
		public virtual System.DateTime? UpdatedOn { get; set; }
		public virtual bool IsDeleted { get; set; }
		public virtual long SysRowVersion { get; set; }
		public virtual string SysRef { get; set; }
		public virtual int? TaxClearanceFK { get; set; }
		public virtual string AssessmentReference { get; set; }
		public virtual string Notes { get; set; }
		#endif

		private CustomerTaxAuthority _CustomerTaxAuthority;
		private FilingType _FilingType;
		private TaxClearance _TaxClearance;
		#if REPEAT // built in TaxFiling.Mapped.cs
		private static string SysDataSP = "";
		#endif

		#if REPEAT // built in TaxFiling.Mapped.cs
		public string _ModelName { get { return "TaxFiling"; } }
		public string _TableName { get { return "tbTaxFiling"; } }
		public string _SelectSQL { get { return "SELECT * FROM vTaxFiling "; } }
		#endif

		#if REPEAT // built in TaxFiling.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&op=", ":").Replace("&f=", ",").Replace("&EntryDeleted=", "");
		}
		#endif

		#if REPEAT // built in TaxFiling.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&op=", ":").Replace("&f=", ",").Replace(",{", "{").Replace("{,", "{").Replace(",,", ",");
		}
		#endif

		#if REPEAT // built in TaxFiling.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "&EntryID=" + (EntryID < 1 ? "NULL" : "" + EntryID + "")  + "" + (CustomerTaxAuthorityFK < 1 ? "" : (!withParents ? "&CustomerTaxAuthorityFK=" + CustomerTaxAuthorityFK + "" : "&CustomerTaxAuthorityCustomerTaxAuthorityFK=" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "&EntryDeleted_FK_CustomerTaxAuthority=false"))  + "" + (FilingTypeFK < 1 ? "" : (!withParents ? "&FilingTypeFK=" + FilingTypeFK + "" : "&FilingTypeFilingTypeFK=" + FilingTypeFilingTypeFK.ToStringUrlParameters(withParents) + "&EntryDeleted_FK_FilingType=false"))  + "&PeriodCoveredStart=" + PeriodCoveredStart + "&PeriodCoveredEnd=" + PeriodCoveredEnd + "" + (FilingDueDate == null ? "&FilingDueDate=NULL" : "&FilingDueDate=" + FilingDueDate + "") + "&ActualFilingDate=" + ActualFilingDate + "" + (CreatedBy == null ? "&CreatedBy=NULL" : "&CreatedBy=" + CreatedBy + "") + (CreatedOn == null ? "&CreatedOn=NULL" : "&CreatedOn=" + CreatedOn + "") + (UpdatedBy == null ? "&UpdatedBy=NULL" : "&UpdatedBy=" + UpdatedBy + "") + (UpdatedOn == null ? "&UpdatedOn=NULL" : "&UpdatedOn=" + UpdatedOn + "") + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "" + (string.IsNullOrEmpty(SysRef) ? "&SysRef=NULL" : "&SysRef=" + SysRef + "") + (TaxClearanceFK == null ? "" : (!withParents ? "&TaxClearanceFK=" + TaxClearanceFK + "" : "&TaxClearanceTaxClearanceFK=" + TaxClearanceTaxClearanceFK.ToStringUrlParameters(withParents) + "&EntryDeleted_FK_TaxClearance=false"))  + "" + (string.IsNullOrEmpty(AssessmentReference) ? "&AssessmentReference=NULL" : "&AssessmentReference=" + AssessmentReference + "") + (string.IsNullOrEmpty(Notes) ? "&Notes=NULL" : "&Notes=" + Notes + "") + "&EntryDeleted=";
		}
		#endif

		#if REPEAT // built in TaxFiling.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&EntryID=NULL", "").Replace("&EntryDeleted=", "").Replace("&op=", "");
		}
		#endif


		#if REPEAT // built in TaxFiling.Mapped.cs
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TaxFilingAttachment>> TaxFilingAttachmentTaxFilingFKs(string sqlFilter = "")
		{
			return await DataAccess.LoadDependentsFromDB< TaxFilingAttachment>(this, "vTaxFilingAttachment", "TaxFilingFK=" + EntryID, sqlFilter);
		}
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TaxFilingDetails>> TaxFilingDetailsTaxFilingFKs(string sqlFilter = "")
		{
			return await DataAccess.LoadDependentsFromDB< TaxFilingDetails>(this, "vTaxFilingDetails", "TaxFilingFK=" + EntryID, sqlFilter);
		}
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TaxFilingParties>> TaxFilingPartiesTaxFilingFKs(string sqlFilter = "")
		{
			return await DataAccess.LoadDependentsFromDB< TaxFilingParties>(this, "vTaxFilingParties", "TaxFilingFK=" + EntryID, sqlFilter);
		}
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TaxFilingProcessing>> TaxFilingProcessingTaxFilingFKs(string sqlFilter = "")
		{
			return await DataAccess.LoadDependentsFromDB< TaxFilingProcessing>(this, "vTaxFilingProcessing", "TaxFilingFK=" + EntryID, sqlFilter);
		}
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TaxFilingProcessingException>> TaxFilingProcessingExceptionTaxFilingFKs(string sqlFilter = "")
		{
			return await DataAccess.LoadDependentsFromDB< TaxFilingProcessingException>(this, "vTaxFilingProcessingException", "TaxFilingFK=" + EntryID, sqlFilter);
		}
		#endif

        #if REPEAT // built in TaxFiling.Mapped.cs
        [InverseProperty("TaxFilingCustomerTaxAuthorityFKs")]
        [ForeignKey("CustomerTaxAuthorityFK")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK { get { return CustomerTaxAuthorityFK >= 1 ? _CustomerTaxAuthority ?? (_CustomerTaxAuthority = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID=" + CustomerTaxAuthorityFK).FirstOrDefault()) : null; } }
        [InverseProperty("TaxFilingFilingTypeFKs")]
        [ForeignKey("FilingTypeFK")]
        public virtual FilingType FilingTypeFilingTypeFK { get { return FilingTypeFK >= 1 ? _FilingType ?? (_FilingType = DTO.FilingType_X("SELECT * FROM tbFilingType WHERE EntryID=" + FilingTypeFK).FirstOrDefault()) : null; } }
        [InverseProperty("TaxFilingTaxClearanceFKs")]
        [ForeignKey("TaxClearanceFK")]
        public virtual TaxClearance TaxClearanceTaxClearanceFK { get { return TaxClearanceFK == null ? null : _TaxClearance ?? (_TaxClearance = DTO.TaxClearance_X("SELECT * FROM tbTaxClearance WHERE EntryID=" + TaxClearanceFK).FirstOrDefault()); } }
        #endif



		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			var userEntryID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1");
			var sessionID = ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"));
			return "EXEC " + SysDataSP + " 'TaxFiling_Search', 1, @UserEntryID=" + userEntryID + ", @SessionID=" + sessionID + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString( System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString( System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			var userEntryID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1");
			var sessionID = ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"));
			return "EXEC " + SysDataSP + " 'TaxFiling_Search', 1, @UserEntryID=" + userEntryID + ", @SessionID=" + sessionID + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowFirstEntryID=" + id.ToString( System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			var userEntryID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1");
			var sessionID = ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"));
			return "EXEC " + SysDataSP + " 'TaxFiling_Search', 1, @UserEntryID=" + userEntryID + ", @SessionID=" + sessionID + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowLastEntryID=" + id.ToString( System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			var userEntryID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1");
			var sessionID = ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"));
			return "EXEC " + SysDataSP + " 'TaxFiling_Search', 1, @UserEntryID=" + userEntryID + ", @SessionID=" + sessionID + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowPreviousEntryID=" + id.ToString( System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			var userEntryID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1");
			var sessionID = ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"));
			return "EXEC " + SysDataSP + " 'TaxFiling_Search', 1, @UserEntryID=" + userEntryID + ", @SessionID=" + sessionID + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowNextEntryID=" + id.ToString( System.Globalization.CultureInfo.InvariantCulture);
		}

	}

	public partial class TaxFiling_Search
	{
		#if REPEAT // built in TaxFiling_Search.cs
		public virtual int? EntryID_1 { get; set; }
		public virtual int? EntryID_2 { get; set; }
		public virtual int? CustomerTaxAuthorityFK_1 { get; set; }
		public virtual int? CustomerTaxAuthorityFK_2 { get; set; }
		public virtual int? FilingTypeFK_1 { get; set; }
		public virtual int? FilingTypeFK_2 { get; set; }
		public virtual System.DateTime? PeriodCoveredStart_1 { get; set; }
		public virtual System.DateTime? PeriodCoveredStart_2 { get; set; }
		public virtual System.DateTime? PeriodCoveredEnd_1 { get; set; }
		public virtual System.DateTime? PeriodCoveredEnd_2 { get; set; }
		public virtual System.DateTime? FilingDueDate_1 { get; set; }
		public virtual System.DateTime? FilingDueDate_2 { get; set; }
		public virtual System.DateTime? ActualFilingDate_1 { get; set; }
		public virtual System.DateTime? ActualFilingDate_2 { get; set; }
		public virtual int? TaxClearanceFK_1 { get; set; }
		public virtual int? TaxClearanceFK_2 { get; set; }
		public virtual string AssessmentReference_1 { get; set; }
		public virtual string AssessmentReference_2 { get; set; }
		public virtual string Notes_1 { get; set; }
		public virtual string Notes_2 { get; set; }
		#endif

		private string SysDataSP = "";

		public TaxFiling_Search() { }

		#if REPEAT // built in TaxFiling_Search.cs
		public string Search()
		{
			var userEntryID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1");
			var sessionID = ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"));
			return "EXEC " + SysDataSP + " 'TaxFiling_Search', 1, " +
				"@UserEntryID=" + userEntryID + ", @SessionID=" + sessionID + "" + (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))  + (CustomerTaxAuthorityFK_1 == null ? "" : ", @CustomerTaxAuthorityFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true)) + (CustomerTaxAuthorityFK_2 == null ? "" : ", @CustomerTaxAuthorityFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true))  + (FilingTypeFK_1 == null ? "" : ", @FilingTypeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(FilingTypeFK_1.ToString(), true)) + (FilingTypeFK_2 == null ? "" : ", @FilingTypeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(FilingTypeFK_2.ToString(), true))  + (PeriodCoveredStart_1 == null ? "" : ", @PeriodCoveredStart_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredStart_1))) + (PeriodCoveredStart_2 == null ? "" : ", @PeriodCoveredStart_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredStart_2))) + (PeriodCoveredEnd_1 == null ? "" : ", @PeriodCoveredEnd_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredEnd_1))) + (PeriodCoveredEnd_2 == null ? "" : ", @PeriodCoveredEnd_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredEnd_2))) + (FilingDueDate_1 == null ? "" : ", @FilingDueDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDueDate_1))) + (FilingDueDate_2 == null ? "" : ", @FilingDueDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDueDate_2))) + (ActualFilingDate_1 == null ? "" : ", @ActualFilingDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualFilingDate_1))) + (ActualFilingDate_2 == null ? "" : ", @ActualFilingDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualFilingDate_2))) + (TaxClearanceFK_1 == null ? "" : ", @TaxClearanceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TaxClearanceFK_1.ToString(), true)) + (TaxClearanceFK_2 == null ? "" : ", @TaxClearanceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TaxClearanceFK_2.ToString(), true))  + (AssessmentReference_1 == null ? "" : ", @AssessmentReference_1=" + ErpWeb.Services.MyCode.Utils.valNull(AssessmentReference_1)) + (Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1));
		}
		#endif

	}
}
