/*
 * Maps one row of tbCaseRulingDetails, a ruling's penal amount and incarceration term, for Entity
 * Framework and MVC forms, and turns it into query-string style text. ToString, ToStringJson and
 * ToStringUrl all rework the "key=value&" string from ToStringUrlParameters, which can reach into
 * the lazily loaded CaseRuling and RulingType parents. The static methods only build "Exec"
 * command text for the procedure named in SysDataSP; they run nothing themselves.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	#region CaseRulingDetails

	[Table("tbCaseRulingDetails", Schema = "dbo")]
	public class CaseRulingDetails
	{
		#region Model

		[Key,DatabaseGenerated(DatabaseGeneratedOption.Identity),Display(Name = "Id"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		/// <summary>
		/// Non-nullable, so 0 means no parent; the serialisers and CaseRulingCaseRulingFK treat any
		/// value below 1 as absent.
		/// </summary>
		[Required, Display(Name="Case Ruling"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), ForeignKey("CaseRulingCaseRulingFK")]
		public int CaseRulingFK { get; set; }

		[Display(Name="Ruling Type"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RulingTypeFK { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency), Display(Name="Penal Amount")]
		public decimal? PenalAmount { get; set; }

		[Display(Name="Incarceration Years"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IncarcerationYears { get; set; }

		[Display(Name="Incarceration Months"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IncarcerationMonths { get; set; }

		[Display(Name="Incarceration Days"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IncarcerationDays { get; set; }

		[Display(Name="Created By"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name="Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name="Updated By"),RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name="Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Required, Display(Name="Deleted?")]
		public bool IsDeleted { get; set; }

		[Display(Name="Sys Row Version"),HiddenInput]
		public long SysRowVersion { get; set; }

		[Display(Name="Sys Ref"),MaxLength(150)]
		public string SysRef { get; set; }

		#endregion Model
	
		#region Extend

		public string _ModelName { get { return "CaseRulingDetails"; } }
		public string _TableName { get { return "tbCaseRulingDetails"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbCaseRulingDetails"; } }
		/// <summary>
		/// Drops "id=new" and then every "&amp;". Example: EntryID 5, CaseRulingFK 3, IsDeleted
		/// false and SysRowVersion 7 give
		/// "id=5&amp;crID=3&amp;isDeleted=False&amp;recVersion=7&amp;", which becomes
		/// "id=5crID=3isDeleted=FalserecVersion=7".
		/// </summary>
		public override string ToString()
		{
		   return ToStringUrlParameters().Replace("; ", "&").Replace("id=new", "").Replace("&", "");
		}

		/// <summary>
		/// Defaults to withParents true, so parent values are inlined, then braces and double
		/// quotes are percent-encoded as %7B, %7D and %22.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
		   return ToStringUrlParameters(withParents).Replace("; ", "&").Replace("id=new", "").Replace("{", "%7B").Replace("}", "%7D").Replace("\"", "%22");
		}

		/// <summary>
		/// Each present field adds "key=value&amp;", so the result always ends in "&amp;" and
		/// always holds isDeleted and recVersion. With withParents, the CaseRuling part is the
		/// parent's own string with no crID key, while RulingType keeps its rtID= prefix; both
		/// trigger the lazy loads below.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ""
				+ (EntryID < 1 ? "" : "id=" + EntryID.ToString() + "&")
				+ (CaseRulingFK < 1 ? "" : !withParents ? "crID=" + CaseRulingFK.ToString() + "&" : "" + CaseRulingCaseRulingFK.ToStringUrlParameters(withParents) + "&")
				+ (!RulingTypeFK.HasValue ? "" : withParents ? "rtID=" + RulingTypeRulingTypeFK.ToStringUrlParameters(withParents) + "&" : "rtID=" + RulingTypeFK.ToString() + "&")
				+ (!PenalAmount.HasValue ? "" : "prcntTotAmount=" + PenalAmount.ToString() + "&")
				+ (!IncarcerationYears.HasValue ? "" : "incTermYears=" + IncarcerationYears.ToString() + "&")
				+ (!IncarcerationMonths.HasValue ? "" : "incTermMonths=" + IncarcerationMonths.ToString() + "&")
				+ (!IncarcerationDays.HasValue ? "" : "incTermDays=" + IncarcerationDays.ToString() + "&")
				+ (!CreatedBy.HasValue ? "" : "createdBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "" : "createdOn=" + CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "" : "updatedBy=" + UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "" : "updatedOn=" + UpdatedOn.ToString() + "&")
				+ "isDeleted=" + IsDeleted.ToString() + "&"
				+ "recVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "recRef=" + SysRef + "&")
				+ "";
		}

		/// <summary>
		/// Strips every "id=" and "&amp;"; keys with upper-case ID such as crID stay, because
		/// Replace is case-sensitive.
		/// </summary>
		public string ToStringUrl()
		{
		   return ToStringUrlParameters().Replace("id=", "").Replace("&", "").Replace("&", "");
		}

		#endregion Extend

		#region Get Options

		/// <summary>
		/// Per-instance caches for the two parent lookups, filled on the first access that finds a
		/// row and never cleared.
		/// </summary>
		private CaseRuling caseRulingCaseRulingFK;
		private RulingType rulingTypeRulingTypeFK;

		#region Options: CaseRuling

		[ForeignKey("CaseRulingFK"), InverseProperty("CaseRulingDetailsCaseRulingFKs")]
		public virtual CaseRuling CaseRulingCaseRulingFK
		{
			// Returns null for a key below 1 without querying. Otherwise the first row found is
			// cached; a null result is not cached, so later reads query again, and a cached parent
			// stays even if CaseRulingFK changes to another value of 1 or more.
			get { return CaseRulingFK < 1 ? null : caseRulingCaseRulingFK ?? (caseRulingCaseRulingFK = DTO.CaseRuling_X("SELECT * FROM tbCaseRuling WHERE EntryID=" + CaseRulingFK.ToString()).FirstOrDefault() ); }
		}

		#endregion Options: CaseRuling
	
		#region Options: RulingType

		[ForeignKey("RulingTypeFK"), InverseProperty("CaseRulingDetailsRulingTypeFKs")]
		public virtual RulingType RulingTypeRulingTypeFK
		{
			// Same pattern, but it tests for null rather than below 1, so a RulingTypeFK of 0
			// still issues a query.
			get { return RulingTypeFK == null ? null : rulingTypeRulingTypeFK ?? (rulingTypeRulingTypeFK = DTO.RulingType_X("SELECT * FROM tbRulingType WHERE EntryID=" + RulingTypeFK.ToString()).FirstOrDefault() ); }
		}

		#endregion Options: RulingType
	
		#endregion Get Options

		#region Get SP

		/// <summary>
		/// Static, so one procedure name is shared by every caller in the process; it can be set
		/// from outside but read only inside this class.
		/// </summary>
		public static string SysDataSP { private get; set; } = "SystemDataRead";

		private static string SearchLiteral(string search)
		{
			return (search + "").Replace("'", "''");
		}

		/// <summary>
		/// Missing session values fall back to "0", and the page values are written with the
		/// invariant culture so they stay plain digits.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " 
				+ SysDataSP + " "
				+ "@Mode='CaseRulingDetailsALL', "
				+ "@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
				+ "@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
				+ "@Search='" + SearchLiteral(search) + "', "
				+ "@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
				+ "@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowFirst(int id, string search = "")
		{
			return "Exec " 
				+ SysDataSP + " "
				+ "@Mode='CaseRulingDetailsROW', "
				+ "@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
				+ "@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
				+ "@Search='" + SearchLiteral(search) + "', "
				+ "@RowReturn='First', "
				+ "@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "Exec " 
				+ SysDataSP + " "
				+ "@Mode='CaseRulingDetailsROW', "
				+ "@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
				+ "@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
				+ "@Search='" + SearchLiteral(search) + "', "
				+ "@RowReturn='Last', "
				+ "@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " 
				+ SysDataSP + " "
				+ "@Mode='CaseRulingDetailsROW', "
				+ "@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
				+ "@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
				+ "@Search='" + SearchLiteral(search) + "', "
				+ "@RowReturn='Previous', "
				+ "@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "Exec " 
				+ SysDataSP + " "
				+ "@Mode='CaseRulingDetailsROW', "
				+ "@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
				+ "@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
				+ "@Search='" + SearchLiteral(search) + "', "
				+ "@RowReturn='Next', "
				+ "@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion Get SP
	}

	#endregion CaseRulingDetails
}
