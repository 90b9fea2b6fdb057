/*
 * Maps one row of tbPatientAccommodation to an entity and turns it into URL-style, flat and
 * JSON-like strings. Three navigation properties load the related PatientCare, HospitalBeds and
 * BillingServiceItem records through DTO calls and keep them in private fields, so each one is
 * fetched at most once per instance once a lookup finds a row. Static methods build EXEC commands
 * for the procedure named by SysDataSP. They always pass the session's user and session values, a
 * search string, and one paging or row-navigation argument. ToString, ToStringJson and ToStringUrl
 * all start from ToStringUrlParameters and reshape its output with Replace calls.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;


namespace ErpWeb.Services.Models {
#pragma warning disable 1591

	[Table("tbPatientAccommodation", Schema = @"dbo")]
	public class PatientAccommodation
	{
		/// <summary>
		/// These caches are filled on the first successful read and are never cleared. If PatientFK
		/// changes after PatientCarePatientFK has been read, the earlier record is still returned.
		/// </summary>
		private PatientCare _PatientCarePatientFK;
		private HospitalBeds _HospitalBedsHospitalBedsFK;
		private BillingServiceItem _BillingServiceItemBillingServiceItemFK;

		public PatientAccommodation()
		{
		}

		/// <summary>
		/// An EntryID below 1, as on a new unsaved object, is written as EntryID=0 in the parameter
		/// string.
		/// </summary>
		[Display(Name = @"Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int EntryID { get; set; }

		/// <summary>
		/// This ForeignKey pairs the column with PatientCarePatientFK. A value below 1 makes that
		/// navigation return null and drops the parameter from ToStringUrlParameters.
		/// </summary>
		[Display(Name = @"Patient")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("PatientCarePatientFK")]
		public int PatientFK { get; set; }

		/// <summary>
		/// The same rule applies here: values below 1 give a null HospitalBedsHospitalBedsFK and no
		/// parameter.
		/// </summary>
		[Display(Name = @"Hospital Beds")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int HospitalBedsFK { get; set; }

		[Display(Name = @"Date Started")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		public DateTime DateStarted { get; set; }

		[Display(Name = @"Date Stopped")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStopped { get; set; }

		[Display(Name = @"Billing Service Item")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillingServiceItemFK { get; set; }

		[Display(Name = @"Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = @"Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = @"Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = @"Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = @"Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// HiddenInput keeps the value out of visible editing while still posting it back with the
		/// form.
		/// </summary>
		[Display(Name = @"Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		[Display(Name = @"Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		/// <summary>
		/// These fixed names give the model, the table (matching the Table attribute), and the
		/// select procedure.
		/// </summary>
		public string _ModelName { get {return "PatientAccommodation";} }
		public string _TableName { get {return "tbPatientAccommodation";} }
		public string _SelectSQL { get {return "spPatientAccommodation_Select";} }

		/// <summary>
		/// Return entity as a flat string without parent entities.
		/// </summary>
		public override string ToString()
		{
			// For example, "?EntryID=5&PatientFK=3&...#" becomes "EntryID=5PatientFK=3...#". The
			// leading "?" goes, every "&" is removed so fields run together, and the closing "#"
			// stays.
			return ToStringUrlParameters(withParents:false).Replace("?", "").Replace("&amp;", "?").Replace("&", "");
		}

		/// <summary>
		/// Return entity as a Json-like string
		/// <param name="withParents">Include parent entities as parameters</param>
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// "EntryID=5&" becomes "EntryID:5&". Quoted 'null' becomes bare null and single quotes
			// turn into double quotes. The "&" separators and the closing "#" are kept, and nested
			// parent strings lose their "?" too.
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&amp;", "?")
				.Replace("=", ":").Replace("'null'", "null").Replace("'", "\"");
		}

		/// <summary>
		/// Return entity as url parameters.
		/// <param name="withParents">Include parent entities as parameters</param>
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Every segment ends with "&" and the whole string ends with "#". With withParents
			// set, each key is replaced by that parent's own parameter string, which loads it
			// through the navigation property; the lookup must find a row, because the nested call
			// is made on the returned object. DateTime values use the current culture's default
			// format.
			return "?"
				+ (EntryID < 1 ? "EntryID=0&" : "EntryID=" + EntryID.ToString() + "&")
				+ (PatientFK < 1 ? "" : withParents ? "PatientCarePatientFK=" + PatientCarePatientFK.ToStringUrlParameters(withParents) + "&" : "PatientFK=" + PatientFK.ToString()  + "&")
				+ (HospitalBedsFK < 1 ? "" : withParents ? "HospitalBedsHospitalBedsFK=" + HospitalBedsHospitalBedsFK.ToStringUrlParameters(withParents) + "&" : "HospitalBedsFK=" + HospitalBedsFK.ToString()  + "&")
				+ "DateStarted=" + DateStarted.ToString() + "&"
				+ (DateStopped == null ? "DateStopped=null&" : "DateStopped=" + DateStopped.ToString() + "&")
				+ (BillingServiceItemFK == null ? "" : withParents ? "BillingServiceItemBillingServiceItemFK=" + BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "&" : "BillingServiceItemFK=" + BillingServiceItemFK.ToString()  + "&")
				+ (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + "&"
				+ IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef='" + SysRef + "&")
				+ "#";
		}
		/// <summary>
		/// Removes "?", "#" and every "&amp;", so the fields are joined with no separator. Unlike
		/// ToString, it does not map "&amp;amp;".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(withParents:false).Replace("?", "").Replace("#", "").Replace("&", "");
		}

		/// <summary>
		/// InverseProperty links this reference to the PatientAccommodationPatientFKs collection on
		/// PatientCare. The property is read-only and is filled only by the getter below.
		/// </summary>
		[InverseProperty("PatientAccommodationPatientFKs")]
		[ForeignKey("PatientFK")]
		public virtual PatientCare PatientCarePatientFK { 
			get  {
				// For PatientFK 3 the command is "spPatientCare_Select ,@EntryID_1 = 3". When no
				// row is found, FirstOrDefault yields null, which is not cached, so the next read
				// queries again.
				return PatientFK > 0 ? _PatientCarePatientFK ?? (_PatientCarePatientFK = DTO.PatientCare_X(@"spPatientCare_Select ,@EntryID_1 = " + PatientFK).FirstOrDefault()) : null;
			}
		}

		[InverseProperty("PatientAccommodationHospitalBedsFKs")]
		[ForeignKey("HospitalBedsFK")]
		public virtual HospitalBeds HospitalBedsHospitalBedsFK { 
			get  {
				// This works like the patient lookup, using HospitalBedsFK against
				// spHospitalBeds_Select.
				return HospitalBedsFK > 0 ? _HospitalBedsHospitalBedsFK ?? (_HospitalBedsHospitalBedsFK = DTO.HospitalBeds_X(@"spHospitalBeds_Select, @EntryID_1 = " + HospitalBedsFK).FirstOrDefault()) : null;
			}
		}

		[InverseProperty("PatientAccommodationBillingServiceItemFKs")]
		[ForeignKey("BillingServiceItemFK")]
		public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK { 
			get  {
				// This works like the patient lookup, but the check is != null, so only a missing
				// BillingServiceItemFK skips the query.
				return BillingServiceItemFK != null ? _BillingServiceItemBillingServiceItemFK ?? (_BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X(@"spBillingServiceItem_Select, @EntryID_1 = " + BillingServiceItemFK).FirstOrDefault()) : null;
			}
		}

		/// <summary>
		/// Name of stored procedure to use for dynamic return dataset structure
		/// </summary>
		public static string SysDataSP { private get; set; } = "spPatientAccommodation_X";

		/// <summary>
		/// Get rows in db table
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
		{
			// SysDataSP is static, so changing it redirects every call here for all instances.
			// Page numbers are formatted with InvariantCulture; for example, page 2 of size 25
			// appends "@PageNo = 2, @PageSize = 25".
			return "EXEC " + SysDataSP + " "
				+ "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
				+ ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
				;
		}
		/// <summary>
		/// Get first row using paging
		/// </summary>
		public static string RowFirst(int id, string search = "") 
		{
			// This shares the session and search prefix with ALL but sends @RowFirst = id instead
			// of the paging pair.
			return "EXEC " + SysDataSP + " "
				+ "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) 
				+ ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture)
				;
		}
		/// <summary>
		/// Get last row using paging
		/// </summary>
		public static string RowLast(int id, string search = "") 
		{
			// The only change from RowFirst is the parameter name @RowLast.
			return "EXEC " + SysDataSP + " "
				+ "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture)
				;
		}
		/// <summary>
		/// Get previous row using paging
		/// </summary>
		public static string RowPrevious(int id, string search = "") 
		{
			// Sends @RowPrevious with the given id alongside the same search filter.
			return "EXEC " + SysDataSP + " "
				+ "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture)
				;
		}
		/// <summary>
		/// Get next row using paging
		/// </summary>
		public static string RowNext(int id, string search = "") 
		{
			// Sends @RowNext with the given id; the search string is passed the same way as in the
			// other navigation methods.
			return "EXEC " + SysDataSP + " "
				+ "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture)
				;
		}
	}
#pragma warning restore 1591
}
