/*
 * Maps a row of tbPatientHospitality, with validation and display attributes on each column, and
 * loads its parent rows only when first read, through DTO query helpers, keeping each in a private
 * field. ToStringUrlParameters builds a query-string form of the row, and ToString, ToStringJson
 * and ToStringUrl reshape that string by text replacement. The static methods build exec
 * statements for the stored procedure named by SysDataSP. Each statement passes the session user
 * and session id from the current session, an escaped search text and one paging or navigation
 * argument.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[Table("tbPatientHospitality",Schema="dbo")]
	public class PatientHospitality {
		/// <summary>
		/// The key is generated by the database as an identity, so a new unsaved row holds 0 here.
		/// </summary>
		[
		RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"),
		System.ComponentModel.DataAnnotations.Key,
		DatabaseGenerated(DatabaseGeneratedOption.Identity),
		Display(Name="Id")
		]
		public int EntryID { get; set; }
		
		/// <summary>
		/// ForeignKey names the navigation property PatientCarePatientFK, which names this column
		/// back, so the two must be renamed together.
		/// </summary>
		[
		Required,
		RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"),
		Display(Name="Patient"),
		ForeignKey("PatientCarePatientFK")]
		public int PatientFK { get; set; }
		
		[
		RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"),
		Display(Name="Hospitality Type"), System.ComponentModel.DataAnnotations.Required]
		public int HospitalityTypeFK { get; set; }

		/// <summary>
		/// Required and not nullable, so it is always written by ToStringUrlParameters, quoted.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), 
  System.ComponentModel.DataAnnotations.Required, 
  Display(Name="Date Started"), 
  System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		public DateTime DateStarted { get; set; }

		/// <summary>
		/// A null value is written as an empty "DateStopped=" pair rather than being left out.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)
, Display(Name="Date Stopped")
, System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		public DateTime? DateStopped { get; set; }
		
		[
		RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"),
		Display(Name="Billing Service Item")]
		public int? BillingServiceItemFK { get; set; }
		
		[
		RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"),
		Display(Name="Created By")]
		public int? CreatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)
, Display(Name="Created On")
, System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		public DateTime? CreatedOn { get; set; }
		
		[
		RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"),
		Display(Name="Updated By")]
		public int? UpdatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)
, Display(Name="Updated On")
, System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		public DateTime? UpdatedOn { get; set; }
		
		[Required,
		Display(Name="Deleted?")]
		public bool IsDeleted { get; set; }
		
		/// <summary>
		/// HiddenInput keeps this value in MVC edit forms without showing it, so it comes back on
		/// post.
		/// </summary>
		[
		Display(Name="Sys Row Version"),
		System.Web.Mvc.HiddenInput]
		public long SysRowVersion { get; set; }
		
		/// <summary>
		/// Empty and null are treated alike and are written as the literal "SysRef=null" in the URL
		/// form.
		/// </summary>
		[MaxLength(150),
		Display(Name="Sys Ref")]
		public string SysRef { get; set; }

			
		//PatientHospitality is child of PatientCare
		[ForeignKey("PatientFK")]
		[InverseProperty("PatientHospitalityPatientFKs")]
		public virtual PatientCare PatientCarePatientFK {
			// A key below 1 counts as unset and returns null without a query. Once a parent is
			// cached, it is kept even if PatientFK is changed later.
			get {
				if (PatientFK < 1) return null;
				// FirstOrDefault returns null when no row matches; a null result is not cached, so
				// a missing parent is queried again on every read.
				return _PatientCarePatientFK != null ? _PatientCarePatientFK : _PatientCarePatientFK = DTO.PatientCare_X("SELECT * FROM tbPatientCare WHERE EntryID=" + PatientFK).FirstOrDefault();
			}
		} PatientCare _PatientCarePatientFK;
		//PatientHospitality is child of HospitalityType
		[ForeignKey("HospitalityTypeFK")]
		[InverseProperty("PatientHospitalityHospitalityTypeFKs")]
		public virtual HospitalityType HospitalityTypeHospitalityTypeFK {
			get {
				if (HospitalityTypeFK < 1) return null;
				return _HospitalityTypeHospitalityTypeFK != null ? _HospitalityTypeHospitalityTypeFK : _HospitalityTypeHospitalityTypeFK = DTO.HospitalityType_X("SELECT * FROM tbHospitalityType WHERE EntryID=" + HospitalityTypeFK).FirstOrDefault();
			}
		} HospitalityType _HospitalityTypeHospitalityTypeFK;

		//PatientHospitality is child of BillingServiceItem
		[ForeignKey("BillingServiceItemFK")]
		[InverseProperty("PatientHospitalityBillingServiceItemFKs")]
		public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK {
			get {
				// This nullable key is tested with HasValue rather than below 1, so a stored 0
				// still runs a query.
				if (!BillingServiceItemFK.HasValue) {
					return null;
				}
				return _BillingServiceItemBillingServiceItemFK != null ? _BillingServiceItemBillingServiceItemFK : _BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID=" + BillingServiceItemFK).FirstOrDefault();
			}
		} BillingServiceItem _BillingServiceItemBillingServiceItemFK;
		public string _ModelName   { get { return "Services/PatientHospitality"; } }
		public string _TableName   { get { return "tbPatientHospitality"; } }
		/// <summary>
		/// The text ends in WHERE, so callers must append a condition.
		/// </summary>
		public string _SelectSQL   { get { return "SELECT * FROM dbo.tbPatientHospitality WHERE "; } }
		
		
		/// <summary>
		/// Strips the prefix and every ampersand, so pairs run together, e.g.
		/// "EntryID=5PatientFK=3HospitalityTypeFK=2DateStarted='…'".
		/// </summary>
		public override string ToString() {
			return ToStringUrlParameters().Replace("PatientHospitality?","").Replace("PatientHospitality","").Replace("&","");
		}
		
		/// <summary>
		/// withParents defaults to true here, so each set parent's own parameter string is inlined
		/// in place of its id. "&amp;" becomes ",", "=" becomes ":" and quotes are
		/// backslash-escaped; "EntryID=5&amp;" turns into "EntryID:5,".
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("PatientHospitality?","").Replace("PatientHospitality","")
				.Replace("&",",")
				.Replace("=",":")
				.Replace("'","\\'")
			;	
		}
		/// <summary>
		/// Emits "PatientHospitality?" followed by name=value&amp; pairs in column order. An
		/// EntryID below 1 gives "EntryID=&amp;", while parent keys that are below 1 or null are
		/// left out entirely. Dates, booleans and SysRowVersion are single-quoted, and dates use
		/// DateTime.ToString with the current culture.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return "PatientHospitality?"
				+ (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID + "&")
				+ (PatientFK < 1 ? "" : (withParents ? "PatientCarePatientFK=" + PatientCarePatientFK.ToStringUrlParameters(withParents) + "&" : "PatientFK=" + PatientFK + "&" ))
				+ (HospitalityTypeFK < 1 ? "" : (withParents ? "HospitalityTypeHospitalityTypeFK=" + HospitalityTypeHospitalityTypeFK.ToStringUrlParameters(withParents) + "&" : "HospitalityTypeFK=" + HospitalityTypeFK + "&" ))
				+ "DateStarted='" + DateStarted.ToString() + "'&"
				+ (!DateStopped.HasValue ? "DateStopped=&" : "DateStopped='" + DateStopped.ToString() + "'&")
				+ (!BillingServiceItemFK.HasValue ? "" : (withParents ? "BillingServiceItemBillingServiceItemFK=" + BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "&" : "BillingServiceItemFK=" + BillingServiceItemFK + "&" ))
				+ (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&")			
				+ (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn='" + CreatedOn.ToString() + "'&")
				+ (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&")			
				+ (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn='" + UpdatedOn.ToString() + "'&")
				+ "IsDeleted='" + IsDeleted + "'&"
				+ "SysRowVersion='" + SysRowVersion + "'&"
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef='" + SysRef + "'&")
				+ ""
			;
		}
		/// <summary>
		/// Same result as ToString, since both drop the prefix and all ampersands from the
		/// parent-free form.
		/// </summary>
		public string ToStringUrl() {
			return ToStringUrlParameters()
				.Replace("PatientHospitality?","")
				.Replace("&","")
			;
		}

		//
		// SysData Sql Server
		//
		
		public static string SysDataSP { private get; set; } = "spPatientHospitality";
		/// <summary>
		/// Doubles single quotes so the value stays inside the N'…' literal it is placed in; null
		/// becomes empty.
		/// </summary>
		static string SqlText(string value) {
			return (value ?? "").Replace("'", "''");
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "exec [dbo]." + SysDataSP + " @SessionUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @parameters=N'" + SqlText(search) + "', @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
		}
		public static string RowFirst(int id, string search = "") {
			return "exec [dbo]." + SysDataSP + " @SessionUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @parameters=N'" + SqlText(search) + "', @first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "exec [dbo]." + SysDataSP + " @SessionUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @parameters=N'" + SqlText(search) + "', @last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "exec [dbo]." + SysDataSP + " @SessionUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @parameters=N'" + SqlText(search) + "', @previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "exec [dbo]." + SysDataSP + " @SessionUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @parameters=N'" + SqlText(search) + "', @next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
