using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	/// <summary>
	///  Affiliates/Zoom
	/// </summary>
	[Table(
		"tbCacAffiliates"
	, Schema = "dbo")]
	public partial class CacAffiliates
	{
		#region Attributes
		public CacAffiliates()
		{
		 }

		private static string _SysDataSP =
			"SysDataSP";
		public string _ModelName =>
			"CacAffiliates";
		public string _TableName =>
			"tbCacAffiliates";
		public string _SelectSQL
		{
			get
			{
			 return "Select * " +
			  " from tbCacAffiliates";
			}
		}
		#endregion

		#region ToString
        public override string ToString() {
			return ToStringUrlParameters()
				.Replace(@"=", @":")
				.Replace(@"&", @",")
				.Replace(@"*", @"");
		}

        public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents)
				.Replace(@"=", @":")
				.Replace(@"&", @",")
				.Replace(@"DateTime(", @"")
				.Replace(@")", @"")
				.Replace(@"CDate(", @"");
		}

		public string ToStringUrlParameters(bool withParents = false) {
			return
			"*" + 
				(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "&") +
				( CacCompanyFK < 1 ? "" : (
				 withParents ? 
				 ("CacCompanyCacCompanyFK." + CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) + "&" ) :
				 "CacCompanyFK=" + CacCompanyFK.ToString() + "&")
				) + 
				 (string.IsNullOrEmpty(DirectorName) ? "" : "DirectorName=" + DirectorName + "&") + 
				(! FilingYear.HasValue ? "" : "FilingYear=" + FilingYear.ToString() + "&") + 
				( ! DirectorFK.HasValue ? "" : (
				 withParents ? 
				 ("CustomerDirectorFK." + CustomerDirectorFK.ToStringUrlParameters(withParents) + "&" ) :
				 "DirectorFK=" + DirectorFK.ToString() + "&")
				) + 
				 "FilingDate=" + FilingDate.ToString() + "&" + 
				( FiledBy < 1 ? "" : (
				 withParents ? 
				 ("CustomerFiledBy." + CustomerFiledBy.ToStringUrlParameters(withParents) + "&" ) :
				 "FiledBy=" + FiledBy.ToString() + "&")
				) + 
				(! DateConfirmed.HasValue ? "" : "DateConfirmed=" + DateConfirmed.ToString() + "&") + 
				( ! ConfirmedBy.HasValue ? "" : (
				 withParents ? 
				 ("NoncorporateConfirmedBy." + NoncorporateConfirmedBy.ToStringUrlParameters(withParents) + "&" ) :
				 "ConfirmedBy=" + ConfirmedBy.ToString() + "&")
				) + 
				( ! BillDetailsFK.HasValue ? "" : (
				 withParents ? 
				 ("BillDetailsBillDetailsFK." + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" ) :
				 "BillDetailsFK=" + BillDetailsFK.ToString() + "&")
				) + 
				(! CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
				(! CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
				(! UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
				(! UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + 
				"IsDeleted=" + IsDeleted.ToString() + "&" + 
				"SysRowVersion=" + SysRowVersion.ToString() + "&" + 
				(string.IsNullOrEmpty(SysRef) ? "SysRef!&" : "SysRef=" + SysRef + "&") + 
				( ! AffiliateTypeFK.HasValue ? "" : (
				 withParents ? 
				 ("AffiliateTypeAffiliateTypeFK." + AffiliateTypeAffiliateTypeFK.ToStringUrlParameters(withParents) + "&" ) :
				 "AffiliateTypeFK=" + AffiliateTypeFK.ToString() + "&")
				) + 
				"*";
		}

		public string ToStringUrl() {
			return ToStringUrlParameters()
				.Replace(@"*", "")
				.Replace(@"*", "")
				.Replace(@"&", "");
		}
        #endregion

        #region Foreign properties
		public virtual async Task<ICollection<CacAffiliatesRemoved>> CacAffiliatesRemovedDirectorRemovedFKs(string sqlFilter = "") {
			return DTO.CacAffiliatesRemoved(await MyCode.Utils.V("SELECT * FROM [dbo].[tbCacAffiliatesRemoved] WHERE" +
				
				" DirectorRemovedFK = " + this.EntryID.ToString() + " " +
				(sqlFilter != "" ? sqlFilter : "")));
		}

		public virtual async Task<ICollection<CacBodMeetingAttendance>> CacBodMeetingAttendanceCacAffiliatesFKs(string sqlFilter = "") {
			return await DTO.CacBodMeetingAttendance("SELECT * FROM [dbo].[tbCacBodMeetingAttendance] WHERE" +
				
				" CacAffiliatesFK = " + this.EntryID.ToString() + " " +
				(sqlFilter != "" ? sqlFilter : ""));
		}
        #endregion

        #region Parent properties
		private CacCompany _CacCompanyCacCompanyFK;
		private Customer _CustomerDirectorFK;
		private Customer _CustomerFiledBy;
		private Noncorporate _NoncorporateConfirmedBy;
		private BillDetails _BillDetailsBillDetailsFK;
		private AffiliateType _AffiliateTypeAffiliateTypeFK;

        [ForeignKey("CacCompanyFK")]
		[InverseProperty("CacAffiliatesCacCompanyFKs")]
		public virtual CacCompany CacCompanyCacCompanyFK {
			get {
				return (this.CacCompanyFK >= 1 ? 
					_CacCompanyCacCompanyFK ??
					(_CacCompanyCacCompanyFK = DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE EntryID = " + this.CacCompanyFK.ToString()).FirstOrDefault()) : null );
			}
		}

		[ForeignKey("DirectorFK")]
		[InverseProperty("CacAffiliatesDirectorFKs")]
		public virtual Customer CustomerDirectorFK {
			get {
				return (this.DirectorFK.HasValue ? 
					_CustomerDirectorFK ??
					(_CustomerDirectorFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.DirectorFK.ToString()).FirstOrDefault()) : null );
			}
		}

		[ForeignKey("FiledBy")]
		[InverseProperty("CacAffiliatesFiledBys")]
		public virtual Customer CustomerFiledBy {
			get {
				return (this.FiledBy >= 1 ? 
					_CustomerFiledBy ??
					(_CustomerFiledBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.FiledBy.ToString()).FirstOrDefault()) : null );
			}
		}

		[ForeignKey("ConfirmedBy")]
		[InverseProperty("CacAffiliatesConfirmedBys")]
		public virtual Noncorporate NoncorporateConfirmedBy {
			get {
				return (this.ConfirmedBy.HasValue ? 
					_NoncorporateConfirmedBy ??
					(_NoncorporateConfirmedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.ConfirmedBy.ToString()).FirstOrDefault()) : null );
			}
		}

		[ForeignKey("BillDetailsFK")]
		[InverseProperty("CacAffiliatesBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK {
			get {
				return (this.BillDetailsFK.HasValue ? 
					_BillDetailsBillDetailsFK ??
					(_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + this.BillDetailsFK.ToString()).FirstOrDefault()) : null );
			}
		}

		[ForeignKey("AffiliateTypeFK")]
		[InverseProperty("CacAffiliatesAffiliateTypeFKs")]
		public virtual AffiliateType AffiliateTypeAffiliateTypeFK {
			get {
				return (this.AffiliateTypeFK.HasValue ? 
					_AffiliateTypeAffiliateTypeFK ??
					(_AffiliateTypeAffiliateTypeFK = DTO.AffiliateType_X("SELECT * FROM tbAffiliateType WHERE EntryID = " + this.AffiliateTypeFK.ToString()).FirstOrDefault()) : null );
			}
		}
		#endregion Parent properties


		#region ListSQL
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		public static String ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP + " @Action='Zoom', @ObjectName='CacAffiliates', @ReportTitle='Affiliates', " +
			"@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
			"@AndQuery=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
			", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static String RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP + " @Action='Zoom', @ObjectName='CacAffiliates', @ReportTitle='Affiliates', " +
			"@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
			"@AndQuery=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
			", @MoveNo=-2, @LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static String RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP + " @Action='Zoom', @ObjectName='CacAffiliates', @ReportTitle='Affiliates', " +
			"@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
			"@AndQuery=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
			", @MoveNo=2, @LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static String RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP + " @Action='Zoom', @ObjectName='CacAffiliates', @ReportTitle='Affiliates', " +
			"@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
			"@AndQuery=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
			", @MoveNo=-1, @LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static String RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP + " @Action='Zoom', @ObjectName='CacAffiliates', @ReportTitle='Affiliates', " +
			"@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
			"@AndQuery=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
			", @MoveNo=1, @LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		public int? AffiliateTypeFK { get; set; }
		public int? BillDetailsFK { get; set; }
		public int CacCompanyFK { get; set; }
		public bool CanCollect { get; set; }
		public bool CanInvoice { get; set; }
		public int? CompanyFK { get; set; }
		public int? ConfirmedBy { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public int? DirectorFK { get; set; }
		public string DirectorName { get; set; }
		public int? EmployeeFK { get; set; }
		public EntityType EntityTypeEntityTypeFK { get; set; }
		public int? EntityTypeFK { get; set; }
		public int EntryID { get; set; }
		public int FiledBy { get; set; }
		public DateTime FilingDate { get; set; }
		public short? FilingYear { get; set; }
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns BusinessLogic.WsZbCibUploadService-CacAffiliates.cs reads on CacAffiliates.
		public Companies CompanyFKCompanies { get; set; }
		public virtual Employee EmployeeEmployeeFK => EmployeeFK == null ? null : global::System.Linq.Enumerable.FirstOrDefault(DTO.Employee(global::ErpWeb.Services.MyCode.Utils.V("SELECT * FROM " + new Employee()._TableName + " WHERE EntryID = @id", new global::System.Data.SqlClient.SqlParameter("@id", EmployeeFK)).GetAwaiter().GetResult()));
	}

	/// <summary>
	///  Affiliates/Search
	/// </summary>
	public partial class CacAffiliates_Search {
		#region ListSQL
		private string _SysDataSP = "SysDataSP";
		#if REPEAT // built in CacAffiliates_Search.cs
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endif

		public String Search() {
			return "EXEC " + SysDataSP + " @Action='Search', @ObjectName='CacAffiliates', @ReportTitle='Affiliates', " +
				"@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
				(EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2.HasValue ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
				(CacCompanyFK_1.HasValue ? ", @CacCompanyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyFK_1.ToString(), true) : "") +
				(CacCompanyFK_2.HasValue ? ", @CacCompanyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyFK_2.ToString(), true) : "") +
				(DirectorName_1 != null ? ", @DirectorName_1=" + ErpWeb.Services.MyCode.Utils.valNull(DirectorName_1, false) : "") +
				(FilingYear_1.HasValue ? ", @FilingYear_1=" + ErpWeb.Services.MyCode.Utils.valNull(FilingYear_1.ToString(), true) : "") +
				(FilingYear_2.HasValue ? ", @FilingYear_2=" + ErpWeb.Services.MyCode.Utils.valNull(FilingYear_2.ToString(), true) : "") +
				(DirectorFK_1.HasValue ? ", @DirectorFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(DirectorFK_1.ToString(), true) : "") +
				(DirectorFK_2.HasValue ? ", @DirectorFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(DirectorFK_2.ToString(), true) : "") +
				(FilingDate_1.HasValue ? ", @FilingDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_1)) : "") +
				(FilingDate_2.HasValue ? ", @FilingDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_2)) : "") +
				(FiledBy_1.HasValue ? ", @FiledBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(FiledBy_1.ToString(), true) : "") +
				(FiledBy_2.HasValue ? ", @FiledBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(FiledBy_2.ToString(), true) : "") +
				(DateConfirmed_1.HasValue ? ", @DateConfirmed_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)) : "") +
				(DateConfirmed_2.HasValue ? ", @DateConfirmed_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)) : "") +
				(ConfirmedBy_1.HasValue ? ", @ConfirmedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_1.ToString(), true) : "") +
				(ConfirmedBy_2.HasValue ? ", @ConfirmedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_2.ToString(), true) : "") +
				(BillDetailsFK_1.HasValue ? ", @BillDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
				(BillDetailsFK_2.HasValue ? ", @BillDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true) : "") +
				(AffiliateTypeFK_1.HasValue ? ", @AffiliateTypeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AffiliateTypeFK_1.ToString(), true) : "") +
				(AffiliateTypeFK_2.HasValue ? ", @AffiliateTypeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AffiliateTypeFK_2.ToString(), true) : "");
		}
		#endregion
	}
}
