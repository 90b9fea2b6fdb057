/*
 * Maps a patient registration row of dbo.tbPatientRegistration to an entity carrying validation,
 * display and key attributes, and loads its four parent records on demand through cached
 * navigation getters. ToStringUrlParameters builds a query-string-like text of every field.
 * ToString, ToStringJson and ToStringUrl derive their output from that text by plain character
 * replacements. With withParents set, each foreign key's number is replaced by the parent's own
 * serialization, fetched through the navigation getters. The static builders compose Exec
 * statements for the stored procedure named in SysDataSP, and PatientAdmissionPatientFKs queries
 * child admissions by this row's EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Web;
using System.Web.Mvc;
using System.Linq;
using System.Threading.Tasks;
using System.Collections;
using ErpWeb;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>Database table <b>tbPatientRegistration</b> Patient registration and Contact Details</summary>
    [Table("tbPatientRegistration", Schema = "dbo")]
	public class PatientRegistration
	{
		// Inverse navigations named by [InverseProperty] on the child classes.
		public virtual ICollection<TreatmentProgram> TreatmentProgramPatientFKs { get; set; }
		// Parameterless constructor
		public PatientRegistration() {} 

		// Fields
		[Key(), Display(Name="Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public  int EntryID { get; set; }

		/// <summary>
		/// PatientFK drives the NoncorporatePatientFK getter. Both that getter and the serializer
		/// treat values below 1 as unset.
		/// </summary>
		[Display(Name="Patient"), Required()]
		[ForeignKey("NoncorporatePatientFK")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public  int PatientFK { get; set; }

		[Display(Name="Address Location"), Required()]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public  int AddressLocationFK { get; set; }

		[Display(Name="Medical Hospital"), Required()]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public  int MedicalHospitalFK { get; set; }

		/// <summary>
		/// Non-nullable, so it is always serialized, even when left at the default DateTime value.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name="Date Registered"), Required()]
		public  DateTime DateRegistered { get; set; }

		/// <summary>
		/// Null means no billing item. The navigation getter then returns null, and the serializer
		/// leaves this key out entirely.
		/// </summary>
		[Display(Name="Billing Service Item")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public  int? BillingServiceItemFK { get; set; }

		[Display(Name="Created By")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public  int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name="Created On")]
		public  DateTime? CreatedOn { get; set; }

		[Display(Name="Updated By")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public  int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[Display(Name="Updated On")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public  DateTime? UpdatedOn { get; set; }

		[Display(Name="Deleted?"), Required()]
		public  bool IsDeleted { get; set; }

		/// <summary>
		/// Hidden in MVC forms but still part of every serialized string.
		/// </summary>
		[Display(Name="Sys Row Version")]
		[HiddenInput()]
		public  long SysRowVersion { get; set; }

		[Display(Name="Sys Ref")]
		[MaxLength(150)]
		public  string SysRef { get; set; }

		public string _ModelName { get { return "PatientRegistration"; } }

		public string _TableName { get { return "tbPatientRegistration"; } }

		/// <summary>
		/// Built from _TableName, so it yields "SELECT * FROM dbo.tbPatientRegistration".
		/// </summary>
		public string _SelectSQL 
		{
			get { return "SELECT * FROM dbo." +  _TableName; } 
		}
		
		//ToString()
		public override string ToString()
		{
			// Only characters are swapped, so a fragment "&PatientFK=7&" becomes ", \"PatientFK\":
			// 7, \"". Parents are never included here because the default withParents is false.
			return this.ToStringUrlParameters().Replace("=", "\": ").Replace("&", ", \"").Replace("?", "") ;
		}
		
		//ToStringJson()
		public string ToStringJson(bool withParents = true)
		{
			// Unlike ToString, this defaults to withParents true, so calling it can trigger parent
			// loads. "?" opens a brace, any doubled quote becomes 0, and "%20" is turned back into
			// a space.
			return this.ToStringUrlParameters(withParents).Replace("=", "\": ").Replace("&", ", \"").Replace("?", "{\"").Replace("\"\"", "0").Replace("%20", " "); 
		}

		/// <summary>
		/// Each field contributes "Name=value&amp;". Keys below 1, or a null billing key, are
		/// dropped altogether, while null audit fields and an empty SysRef keep the name with an
		/// empty value. When withParents is true, the parent's own ToStringUrlParameters output is
		/// spliced in, and it recurses with the same flag.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// The value is written only for EntryID 1 or above. An unsaved row, with EntryID 0,
			// gets just the bare name.
			string sEntryID ="?EntryID" + (this.EntryID >= 1 ? "=" + this.EntryID.ToString() + "&" : "");
			string sPatientFK = (this.PatientFK < 1 ? "" : withParents ? "PatientFK=" + NoncorporatePatientFK.ToStringUrlParameters(withParents) + "&" : "PatientFK=" + this.PatientFK.ToString() + "&");
			string sAddressLocationFK = (this.AddressLocationFK < 1 ? "" : withParents ? "AddressLocationFK=" + NoncorporateLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK=" + this.AddressLocationFK.ToString() + "&");
			string sMedicalHospitalFK = (this.MedicalHospitalFK < 1 ? "" : withParents ? "MedicalHospitalFK=" + MedicalHospitalMedicalHospitalFK.ToStringUrlParameters(withParents) + "&" : "MedicalHospitalFK=" + this.MedicalHospitalFK.ToString() + "&");
			// DateTime.ToString without a format follows the current culture, so this text differs
			// between server locales.
			string sDateRegistered = "DateRegistered=" + this.DateRegistered.ToString() + "&";
			string sBillingServiceItemFK = (!this.BillingServiceItemFK.HasValue ? "" : withParents ? "BillingServiceItemFK=" + BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "&" : "BillingServiceItemFK=" + this.BillingServiceItemFK.ToString() + "&");
			string sCreatedBy = (!this.CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + this.CreatedBy.ToString() + "&");
			string sCreatedOn = (!this.CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn.ToString() + "&");
			string sUpdatedBy = (!this.UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&");
			string sUpdatedOn = (!this.UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&");
			string sIsDeleted = "IsDeleted=" + this.IsDeleted .ToString() + "&";
			string sSysRowVersion = "SysRowVersion=" + this.SysRowVersion .ToString() + "&";
			// SysRef is appended as is, so an "=" or "&" inside it changes how the derived strings
			// split.
			string sSysRef = (string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" :  "SysRef=" + this.SysRef + "&");
			return "?" + sEntryID + sPatientFK + sAddressLocationFK + sMedicalHospitalFK + sDateRegistered + sBillingServiceItemFK + sCreatedBy + sCreatedOn + sUpdatedBy + sUpdatedOn + sIsDeleted + sSysRowVersion + sSysRef + "&"; 
		}

		public string ToStringUrl()
		{
			// Removing every "?" and "&" runs the fields together. For example, EntryID 5 and
			// PatientFK 7 give "EntryID=5PatientFK=7DateRegistered=...".
			return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		// PatientAdmissionPatientFK
		public virtual async Task<ICollection<PatientAdmission>> PatientAdmissionPatientFKs(string sqlFilter = "")
		{	
			// A non-empty filter rejected by CRUD.IsFilterCondition throws before any query is
			// made. An accepted filter is joined with AND after the PatientFK condition, and
			// EntryID is passed as a SQL parameter.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
		    return DTO.PatientAdmission(await MyCode.Utils.V("SELECT * FROM [dbo].[tbPatientAdmission] WHERE [PatientFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}

	    /// <summary>
	    /// The cache is filled on first access and never cleared. If PatientFK changes later, the
	    /// getter keeps returning the old parent; if the lookup finds nothing, it repeats the
	    /// lookup on every access.
	    /// </summary>
	    private Noncorporate _NoncorporatePatientFK;

		[ForeignKey("PatientFK")]
		[InverseProperty("PatientRegistrationPatientFKs")]
		public virtual Noncorporate NoncorporatePatientFK
		{
			get {
				if (this.PatientFK < 1) return null;

				if(_NoncorporatePatientFK == null) {
					// For PatientFK 12 this is "Noncorporate_X?filter=EntryID=12". The first match
					// is kept, or null if there is none.
					string q = "Noncorporate_X?filter=EntryID=" + this.PatientFK.ToString();
					_NoncorporatePatientFK = DTO.Noncorporate_X(q).FirstOrDefault(); 
				}
				return _NoncorporatePatientFK;
			}
		}

		////NoncorporateLocationAddressLocationFK
		private NoncorporateLocation _NoncorporateLocationAddressLocationFK;

		[ForeignKey("AddressLocationFK")]
		[InverseProperty("PatientRegistrationAddressLocationFKs")]
		public virtual NoncorporateLocation NoncorporateLocationAddressLocationFK
		{
			get {	
				// The same pattern applies here: no lookup for keys below 1, then the first match
				// is cached.
				if (this.AddressLocationFK < 1) return null;

				if(_NoncorporateLocationAddressLocationFK == null) {
					string q = "NoncorporateLocation_X?filter=EntryID=" + this.AddressLocationFK.ToString();
					_NoncorporateLocationAddressLocationFK = DTO.NoncorporateLocation_X(q).FirstOrDefault(); 
				}
				return _NoncorporateLocationAddressLocationFK;
			}
		}

		////MedicalHospitalMedicalHospitalFK
		private MedicalHospital _MedicalHospitalMedicalHospitalFK;

		[ForeignKey("MedicalHospitalFK")]
		[InverseProperty("PatientRegistrationMedicalHospitalFKs")]
		public virtual MedicalHospital MedicalHospitalMedicalHospitalFK
		{
			get {
				// Keys below 1 return null without touching the cache.
				if (this.MedicalHospitalFK < 1) return null;
				
				if(_MedicalHospitalMedicalHospitalFK == null) {
					string q = "MedicalHospital_X?filter=EntryID=" + this.MedicalHospitalFK.ToString();
					_MedicalHospitalMedicalHospitalFK = DTO.MedicalHospital_X(q).FirstOrDefault(); 
				}
				return _MedicalHospitalMedicalHospitalFK;
			}
		}

		private BillingServiceItem _BillingServiceItemBillingServiceItemFK;

		[ForeignKey("BillingServiceItemFK")]
		[InverseProperty("PatientRegistrationBillingServiceItemFKs")]
		public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK
		{
			get {
				// This key is nullable, so HasValue is the test here rather than the below-1
				// check.
				if (!this.BillingServiceItemFK.HasValue) return null;

				if(_BillingServiceItemBillingServiceItemFK == null) {
					string q = "BillingServiceItem_X?filter=EntryID=" + this.BillingServiceItemFK.ToString();
					_BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X(q).FirstOrDefault(); 
				}
				return _BillingServiceItemBillingServiceItemFK;
			}
		}

		/// <summary>
		/// The getter is private, so only these builders read it. Assigning a new name redirects
		/// all five statements for every instance, since the property is static.
		/// </summary>
		public static string SysDataSP { private get; set; } = "erp_PatientRegistration_B";

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
		    // Each statement begins with the procedure name, an operation code and two session
		    // values. Here the search text follows, with single quotes doubled so "O'Brien"
		    // becomes "O''Brien", then the page number and page size. Numbers use the invariant
		    // culture so they never pick up locale digit grouping.
		    return $"Exec {SysDataSP} 'RWA', {Utils.GetSessionValue(Sessions.UserEntryID, "2")}, {Utils.GetSessionValue(Sessions.SessionID, "2")}, {Utils.valNull(search?.Replace("'", "''"))}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "") {
		    // This follows the same layout as ALL with code 'RWF', but the final argument is the
		    // row id instead of paging values.
		    return $"Exec {SysDataSP} 'RWF', {Utils.GetSessionValue(Sessions.UserEntryID, "2")}, {Utils.GetSessionValue(Sessions.SessionID, "2")}, {Utils.valNull(search?.Replace("'", "''"))}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "") {
		    // Code 'RWL', with the same argument order as RowFirst.
		    return $"Exec {SysDataSP} 'RWL', {Utils.GetSessionValue(Sessions.UserEntryID, "2")}, {Utils.GetSessionValue(Sessions.SessionID, "2")}, {Utils.valNull(search?.Replace("'", "''"))}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "") {
		    // Code 'RWP'. The id is passed so the procedure can position relative to that row.
		    return $"Exec {SysDataSP} 'RWP', {Utils.GetSessionValue(Sessions.UserEntryID, "2")}, {Utils.GetSessionValue(Sessions.SessionID, "2")}, {Utils.valNull(search?.Replace("'", "''"))}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "") {
		    // Code 'RWN', the counterpart of RowPrevious, with the id in the same final position.
		    return $"Exec {SysDataSP} 'RWN', {Utils.GetSessionValue(Sessions.UserEntryID, "2")}, {Utils.GetSessionValue(Sessions.SessionID, "2")}, {Utils.valNull(search?.Replace("'", "''"))}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		   
    }
} 
