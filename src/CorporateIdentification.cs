using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbCorporateIdentification", Schema="dbo")]
	public partial class CorporateIdentification
	{
		private Corporate _corporateCorporateFK;
		private IdentificationType _identificationTypeIdentificationTypeFK;
		private Corporate _corporateIssuedBy;
		private AddressState _addressStateStateOfIssue;
		private static string _sysDataSP = "";

		public string _ModelName { get { return "CorporateIdentification"; } }
		public string _TableName { get { return "tbCorporateIdentification"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbCorporateIdentification"; } }

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("%", "*").Replace("^", "~").Replace("|", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("%", "*").Replace("^", "~")
				.Replace("'", @"\'").Replace("True", "true").Replace("False", "false");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "|"
				+ (EntryID < 1 ? "EntryID.equals.--null--"
					: "EntryID.equals." + EntryID.ToString() + "|")
				+ (CorporateFK < 1 ? ""
					: withParents ? "CorporateFK.equals.{" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "}|"
					: "CorporateFK.equals." + CorporateFK.ToString() + "|")
				+ (IdentificationTypeFK < 1 ? ""
					: withParents ? "IdentificationTypeFK.equals.{" + IdentificationTypeIdentificationTypeFK.ToStringUrlParameters(withParents) + "}|"
					: "IdentificationTypeFK.equals." + IdentificationTypeFK.ToString() + "|")
				+ (!IssuedBy.HasValue ? ""
					: withParents ? "IssuedBy.equals.{" + CorporateIssuedBy.ToStringUrlParameters(withParents) + "}|"
					: "IssuedBy.equals." + IssuedBy.ToString() + "|")
				+ (string.IsNullOrEmpty(RefCode) ? "RefCode.equals.--null--"
					: "RefCode.equals." + RefCode + "|")
				+ "IssuedDate.equals." + IssuedDate.ToString() + "|" 
				+ "ExpiryDate.equals." + ExpiryDate.ToString() + "|" 
				+ (!StateOfIssue.HasValue ? ""
					: withParents ? "StateOfIssue.equals.{" + AddressStateStateOfIssue.ToStringUrlParameters(withParents) + "}|"
					: "StateOfIssue.equals." + StateOfIssue.ToString() + "|")
				+ (!CreatedBy.HasValue ? "CreatedBy.equals.--null--"
					: "CreatedBy.equals." + CreatedBy.ToString() + "|")
				+ (!CreatedOn.HasValue ? "CreatedOn.equals.--null--"
					: "CreatedOn.equals." + CreatedOn.ToString() + "|")
				+ (!UpdatedBy.HasValue ? "UpdatedBy.equals.--null--"
					: "UpdatedBy.equals." + UpdatedBy.ToString() + "|")
				+ (!UpdatedOn.HasValue ? "UpdatedOn.equals.--null--"
					: "UpdatedOn.equals." + UpdatedOn.ToString() + "|")
				+ "IsDeleted.equals." + IsDeleted.ToString() + "|" 
				+ "SysRowVersion.equals." + SysRowVersion.ToString() + "|" 
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef.equals.--null--"
					: "SysRef.equals." + SysRef + "|")
				+ "";
		}

		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("|", "").Replace("|", "");
		}

		public virtual async Task<ICollection<CorporateIdentificationAttachment>> CorporateIdentificationAttachmentCorporateIdentificationFKs(string sqlFilter = "")
		{
			return await Task.Run(() => { return DTO.CorporateIdentificationAttachment_X(sqlFilter + " AND CorporateIdentificationFK=" + EntryID); });
		}

		/// <summary>Parent table relation property</summary>
		[ForeignKey("CorporateFK"), InverseProperty("CorporateIdentificationCorporateFKs")]
		public virtual Corporate CorporateCorporateFK { get { return CorporateFK < 1 ? null
						: _corporateCorporateFK ?? (_corporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + CorporateFK).FirstOrDefault()); } }

		/// <summary>Parent table relation property</summary>
		[ForeignKey("IdentificationTypeFK"), InverseProperty("CorporateIdentificationIdentificationTypeFKs")]
		public virtual IdentificationType IdentificationTypeIdentificationTypeFK { get { return IdentificationTypeFK < 1 ? null
						: _identificationTypeIdentificationTypeFK ?? (_identificationTypeIdentificationTypeFK = DTO.IdentificationType_X("SELECT * FROM tbIdentificationType WHERE EntryID=" + IdentificationTypeFK).FirstOrDefault()); } }

		/// <summary>Parent table relation property</summary>
		[ForeignKey("IssuedBy"), InverseProperty("CorporateIdentificationIssuedBys")]
		public virtual Corporate CorporateIssuedBy { get { return !IssuedBy.HasValue ? null
						: _corporateIssuedBy ?? (_corporateIssuedBy = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + IssuedBy).FirstOrDefault()); } }

		/// <summary>Parent table relation property</summary>
		[ForeignKey("StateOfIssue"), InverseProperty("CorporateIdentificationStateOfIssues")]
		public virtual AddressState AddressStateStateOfIssue { get { return !StateOfIssue.HasValue ? null
						: _addressStateStateOfIssue ?? (_addressStateStateOfIssue = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID=" + StateOfIssue).FirstOrDefault()); } }

		#region Advanced
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "SELECT * FROM " + SysDataSP
				+ "dbo._CorporateIdentification_Page(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ "," + MyCode.Utils.valNull(search) + ",'--withRowCount,--orderby:EntryID DESC" 
				+ "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
				+ "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "')";
		}

		public static string RowFirst(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP
				+ "dbo._CorporateIdentification_Page(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ "," + MyCode.Utils.valNull(search) 
				+ ",first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}

		public static string RowLast(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP
				+ "dbo._CorporateIdentification_Page(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ "," + MyCode.Utils.valNull(search) 
				+ ",last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP
				+ "dbo._CorporateIdentification_Page(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ "," + MyCode.Utils.valNull(search) 
				+ ",previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}

		public static string RowNext(int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP
				+ "dbo._CorporateIdentification_Page(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ "," + MyCode.Utils.valNull(search) 
				+ ",next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}

		#endregion Advanced
		public int CorporateFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? DateEstablished { get; set; }
		public DateTime? DateRegistered { get; set; }
		public int EntryID { get; set; }
		public DateTime? ExpiryDate { get; set; }
		public int IdentificationTypeFK { get; set; }
		public DateTime? IdentityValidityDate { get; set; }
		public string IdstatusCode { get; set; }
		public string InterpolQueryFillInDescription { get; set; }
		public bool IsDeleted { get; set; }
		public bool? IsStamped { get; set; }
		public int? IssuedBy { get; set; }
		public DateTime? IssuedDate { get; set; }
		public string RccCategoryCode { get; set; }
		public string RefCode { get; set; }
		public int? StateOfIssue { get; set; }
		public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int? CbamaRegNo { get; set; }
		public string CorporateCountryCodeFkCountry { get; set; }
		public int? NationalityOrRegistrationNo { get; set; }
		public int? RccNo { get; set; }
		public int? TinNo { get; set; }
		public string CountryCodeFk { get; set; }
		public string IncorporationTypeFk { get; set; }
		public string JurisdictionFk { get; set; }
	}
}

//Helper Classes -----------------------
namespace ErpWeb.Services.Models
{
	public partial class CorporateIdentification_Search
	{
		private string _sysDataSP = "";

		public CorporateIdentification_Search()
		{
		}

		public string Search()
		{
			return "SELECT * FROM " + SysDataSP
				+ "dbo._CorporateIdentification_Page(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ "" + (!EntryID_1.HasValue ? "" : ",EntryID>=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ "" + (!EntryID_2.HasValue ? "" : ",EntryID<=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ "" + (!CorporateFK_1.HasValue ? "" : ",CorporateFK>=" + MyCode.Utils.valNull(CorporateFK_1.ToString(), true))
				+ "" + (!CorporateFK_2.HasValue ? "" : ",CorporateFK<=" + MyCode.Utils.valNull(CorporateFK_2.ToString(), true))
				+ "" + (!IdentificationTypeFK_1.HasValue ? "" : ",IdentificationTypeFK>=" + MyCode.Utils.valNull(IdentificationTypeFK_1.ToString(), true))
				+ "" + (!IdentificationTypeFK_2.HasValue ? "" : ",IdentificationTypeFK<=" + MyCode.Utils.valNull(IdentificationTypeFK_2.ToString(), true))
				+ "" + (!IssuedBy_1.HasValue ? "" : ",IssuedBy>=" + MyCode.Utils.valNull(IssuedBy_1.ToString(), true))
				+ "" + (!IssuedBy_2.HasValue ? "" : ",IssuedBy<=" + MyCode.Utils.valNull(IssuedBy_2.ToString(), true))
				+ "" + (RefCode_1 == null ? "" : ",RefCode=" + MyCode.Utils.valNull(RefCode_1))
				+ "" + (!IssuedDate_1.HasValue ? "" : ",IssuedDate>=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(IssuedDate_1)))
				+ "" + (!IssuedDate_2.HasValue ? "" : ",IssuedDate<=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(IssuedDate_2)))
				+ "" + (!ExpiryDate_1.HasValue ? "" : ",ExpiryDate>=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_1)))
				+ "" + (!ExpiryDate_2.HasValue ? "" : ",ExpiryDate<=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_2)))
				+ "" + (!StateOfIssue_1.HasValue ? "" : ",StateOfIssue>=" + MyCode.Utils.valNull(StateOfIssue_1.ToString(), true))
				+ "" + (!StateOfIssue_2.HasValue ? "" : ",StateOfIssue<=" + MyCode.Utils.valNull(StateOfIssue_2.ToString(), true))
				;
		}
		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? EntryID_1;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? EntryID_2;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? CorporateFK_1;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? CorporateFK_2;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? IdentificationTypeFK_1;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? IdentificationTypeFK_2;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? IssuedBy_1;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? IssuedBy_2;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string RefCode_1;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string RefCode_2;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? IssuedDate_1;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? IssuedDate_2;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? ExpiryDate_1;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? ExpiryDate_2;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? StateOfIssue_1;
		#endif

		#if REPEAT // built in CorporateIdentification_Search.cs
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? StateOfIssue_2;
		#endif

	}
}
