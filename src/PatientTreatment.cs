/*
 * Maps one row of the dbo.tbPatientTreatment table to a model with MVC validation and display
 * attributes, and turns that row into several kinds of string. ToStringUrlParameters builds a
 * "?key=value&" string, and ToString, ToStringJson and ToStringUrl each rewrite its output into
 * their own form. Each navigation property reads its referenced row on first access by passing a
 * SELECT by EntryID to a DTO method, then keeps the row in a private field.
 * PatientCarePharmacyPatientFKs runs a child lookup keyed by EntryID on a worker thread through
 * Task.Run. The static builders produce call strings for the procedure named in the shared
 * SysDataSP, adding session, search and paging or row values.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Web;
	using System.Web.Mvc;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using ErpWeb.Services.MyCode;

	[Table("tbPatientTreatment", Schema = "dbo")]
	public partial class PatientTreatment
	{
		
		/// <summary>
		/// This field is static, so every instance and every static builder below shares it, and
		/// setting SysDataSP changes the procedure name for all later calls.
		/// </summary>
		static string sysDataSP="spPatientTreatment_Sys";
		/// <summary>
		/// The getter is private, so outside code can replace the procedure name but only this
		/// class can read it.
		/// </summary>
		public static string SysDataSP {
		       private get { return sysDataSP; }
		       set { sysDataSP = value; }
		}
		// create default constructor  

		public PatientTreatment() 
		{

	    }
		 
		/// <summary>
		/// The database assigns this value on insert. ToStringUrlParameters skips any value below
		/// 1, so the default 0 never appears in the parameter string.
		/// </summary>
		[Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID {get; set;}

        /// <summary>
        /// This names the PatientDiagnosisPatientFK navigation property, so the referenced row has
        /// type PatientDiagnosis even though the display name says Patient.
        /// </summary>
        [ForeignKey("PatientDiagnosisPatientFK")]
        [Display(Name = "Patient")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Required]
		public int PatientFK {get; set;}

		[Display(Name = "Diagnosis Treatment")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Required]
		public int DiagnosisTreatmentFK {get; set;}

		[Display(Name = "Administered By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Required]
		public int AdministeredBy {get; set;}

		/// <summary>
		/// Nullable keys like this one are left out of the parameter string only when null, so a
		/// value of 0 is still written. The required int keys above instead drop anything below 1.
		/// </summary>
		[Display(Name = "Drug")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DrugFK {get; set;}

		/// <summary>
		/// The digits-only pattern rejects a leading minus sign, so input that passes validation
		/// cannot be negative.
		/// </summary>
		[Display(Name = "Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Quantity {get; set;}

		[Display(Name = "Units Of Measure")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UnitsOfMeasureFK {get; set;}

		[Display(Name = "Dosage Instruction")]
        [DataType(DataType.MultilineText), MaxLength(800)]
		public string DosageInstruction {get; set;}

		[Display(Name = "Frequency")]
        [DataType(DataType.MultilineText), MaxLength(400)]
		public string Frequency {get; set;}

		[Display(Name = "Duration")]
        [DataType(DataType.MultilineText), MaxLength(400)]
		public string Duration {get; set;}

		[Display(Name = "Billing Service Item")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillingServiceItemFK {get; set;}

		[Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy {get; set;}

		/// <summary>
		/// The dd-MMM-yyyy format only affects display and editing. ToStringUrlParameters writes
		/// this value with the default DateTime.ToString, which follows the current culture and
		/// includes the time.
		/// </summary>
		[DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display (Name = "Created On"), DataType(DataType.Date)]
		public DateTime? CreatedOn {get; set;}

		[Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy {get; set;}

		[DisplayFormat (DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display (Name = "Updated On"), DataType(DataType.Date)]
		public DateTime? UpdatedOn {get; set;}

		/// <summary>
		/// ToStringUrlParameters always writes this flag, as True or False, whatever its value.
		/// </summary>
		[Display(Name = "Deleted?"), Required]
		public bool IsDeleted {get; set;}

		/// <summary>
		/// HiddenInput makes MVC editors render this as a hidden field. The parameter string always
		/// includes it, even when it is zero.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion {get; set;}

		[Display(Name = "Sys Ref"), MaxLength(150)]
		public string SysRef {get; set;}




		/// <summary>
		/// These three properties return fixed text for this model and read no instance data.
		/// _SelectSQL selects every row with no filter.
		/// </summary>
		public string _ModelName { get { return "PatientTreatment";} }

		public string _TableName { get { return "tbPatientTreatment"; } }

		public string _SelectSQL {get { return "SELECT * FROM tbPatientTreatment";} }


		public override string ToString()
        {
			// Uses the form without parents and turns both & and = into slashes. For example,
			// EntryID 5, PatientFK 3, DiagnosisTreatmentFK 7 and AdministeredBy 2, with the other
			// fields null, give
			// "EntryID/5/PatientFK/3/DiagnosisTreatmentFK/7/AdministeredBy/2/IsDeleted/False/SysRowVersion/0/".
			return ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "/");
        }

		public string ToStringJson(bool withParents = true)
        {
			// withParents defaults to true here, so each set key loads its navigation row and
			// nests that row's parameters. Unlike ToString, the = signs stay. Braces become %7B
			// and %7D, and every "@PatientTreatment_" text is removed, including text inside
			// nested parents.
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "/").Replace("{","%7B").Replace("}","%7D").Replace("@PatientTreatment_","");
        }
		/// <summary>
		/// Each pair ends with &amp;, so the result keeps a trailing &amp;. With withParents, a set
		/// key writes "Key.EntryID=" followed by the parent's own parameter string, which starts
		/// with its own "?". If no row matches a set key, the navigation property returns null and
		/// the nested call throws NullReferenceException.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
        {
			return "?" +
				(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
			    (PatientFK < 1 ? "" : withParents ? "PatientFK.EntryID=" + PatientDiagnosisPatientFK.ToStringUrlParameters(withParents) + "&" : "PatientFK=" + PatientFK.ToString() + "&") +
			    (DiagnosisTreatmentFK < 1 ? "" : withParents ? "DiagnosisTreatmentFK.EntryID=" + DiagnosisTreatmentDiagnosisTreatmentFK.ToStringUrlParameters(withParents) + "&" : "DiagnosisTreatmentFK=" + DiagnosisTreatmentFK.ToString() + "&") +
			    (AdministeredBy < 1 ? "" : withParents ? "AdministeredBy.EntryID=" + EmployeeAdministeredBy.ToStringUrlParameters(withParents) + "&" : "AdministeredBy=" + AdministeredBy.ToString() + "&") +
			    (DrugFK == null ? "" : withParents ? "DrugFK.EntryID=" + InvoiceItemDrugFK.ToStringUrlParameters(withParents) + "&" : "DrugFK=" + DrugFK.ToString() + "&") +
			    (Quantity == null ? "" : "Quantity=" + Quantity.ToString() + "&") +
			    (UnitsOfMeasureFK == null ? "" : withParents ? "UnitsOfMeasureFK.EntryID=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "&" : "UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + "&") +
			    (String.IsNullOrEmpty(DosageInstruction) ? "" : "DosageInstruction=" + DosageInstruction + "&") +
			    (String.IsNullOrEmpty(Frequency) ? "" : "Frequency=" + Frequency + "&") +
			    (String.IsNullOrEmpty(Duration) ? "" : "Duration=" + Duration + "&") +
			    (BillingServiceItemFK == null ? "" : withParents ? "BillingServiceItemFK.EntryID=" + BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "&" : "BillingServiceItemFK=" + BillingServiceItemFK.ToString() + "&") +
			    (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
			    (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
			    (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
			    (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
			    ("IsDeleted=") + IsDeleted + "&" +
			    ("SysRowVersion=") + SysRowVersion + "&" +
			    (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
			    "";
		}
		/// <summary>
		/// Removes the ? and every &amp;, so the pairs run together with no separator, for example
		/// "EntryID=5PatientFK=3IsDeleted=False...".
		/// </summary>
		public string ToStringUrl()
        {
			return ToStringUrlParameters().Replace("?", "").Replace("&","");
        }

	    // START: Navigation Properties based on ForeignKey Attribute
		[InverseProperty("PatientTreatmentPatientFKs")]
		[ForeignKey("PatientFK")]
        public virtual PatientDiagnosis PatientDiagnosisPatientFK { get { return (PatientFK < 1) ? null : _PatientDiagnosisPatientFK ?? (_PatientDiagnosisPatientFK = DTO.PatientDiagnosis_X("SELECT * FROM tbPatientDiagnosis WHERE EntryID = " + PatientFK.ToString()).FirstOrDefault()); } }
		/// <summary>
		/// The cache is filled only when a row is found. A null result leaves it null, so the next
		/// read queries again. Once filled, it is not reloaded if PatientFK later changes.
		/// </summary>
		private PatientDiagnosis _PatientDiagnosisPatientFK;

		/// <summary>
		/// Like the patient link, this reads nothing while the key is below 1 and reuses its cached
		/// row on later reads.
		/// </summary>
		[InverseProperty("PatientTreatmentDiagnosisTreatmentFKs")]
		[ForeignKey("DiagnosisTreatmentFK")]
        public virtual DiagnosisTreatment DiagnosisTreatmentDiagnosisTreatmentFK { get { return (DiagnosisTreatmentFK < 1) ? null : _DiagnosisTreatmentDiagnosisTreatmentFK ?? (_DiagnosisTreatmentDiagnosisTreatmentFK = DTO.DiagnosisTreatment_X("SELECT * FROM tbDiagnosisTreatment WHERE EntryID = " + DiagnosisTreatmentFK.ToString()).FirstOrDefault()); } }
		private DiagnosisTreatment _DiagnosisTreatmentDiagnosisTreatmentFK;

		[InverseProperty("PatientTreatmentAdministeredBys")]
		[ForeignKey("AdministeredBy")]
        public virtual Employee EmployeeAdministeredBy { get { return (AdministeredBy < 1) ? null : _EmployeeAdministeredBy ?? (_EmployeeAdministeredBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + AdministeredBy.ToString()).FirstOrDefault()); } }
		private Employee _EmployeeAdministeredBy;

		/// <summary>
		/// DrugFK loads an InvoiceItem row. Nullable keys are tested with HasValue, so a value of 0
		/// still runs the query.
		/// </summary>
		[InverseProperty("PatientTreatmentDrugFKs")]
		[ForeignKey("DrugFK")]
        public virtual InvoiceItem InvoiceItemDrugFK { get { return (!DrugFK.HasValue) ? null : _InvoiceItemDrugFK ?? (_InvoiceItemDrugFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID = " + DrugFK.ToString()).FirstOrDefault()); } }
		private InvoiceItem _InvoiceItemDrugFK;

		[InverseProperty("PatientTreatmentUnitsOfMeasureFKs")]
		[ForeignKey("UnitsOfMeasureFK")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK { get { return (!UnitsOfMeasureFK.HasValue) ? null : _UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID = " + UnitsOfMeasureFK.ToString()).FirstOrDefault()); } }
		private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;

		[InverseProperty("PatientTreatmentBillingServiceItemFKs")]
		[ForeignKey("BillingServiceItemFK")]
        public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK { get { return (!BillingServiceItemFK.HasValue) ? null : _BillingServiceItemBillingServiceItemFK ?? (_BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID = " + BillingServiceItemFK.ToString()).FirstOrDefault()); } }
		/// <summary>
		/// The same cache rule as the patient link holds for all five navigation properties: a
		/// not-found result is not cached, and a stored row is not tied to later key changes.
		/// </summary>
		private BillingServiceItem _BillingServiceItemBillingServiceItemFK;

		// END: Navigation Properties based on ForeignKey Attribute

	    // START: Child Lists
		public virtual async Task<ICollection<PatientCarePharmacy>> PatientCarePharmacyPatientFKs(string sqlFilter = "") 
            => await Task.Run(() => DTO.PatientCarePharmacy_X("?PatientCarePharmacy_PatientFK=" + EntryID + sqlFilter));
		
		// END: Child Lists
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			// The session user and session values are each read with "1" as the second argument.
			// The search text is passed through valNull, then URL-encoded. Paging numbers use the
			// invariant culture, so pageNo 2 and pageSize 25 always give "&PageNo=2&Limit=25" with
			// no culture-specific digits; neither value is range-checked.
			return $"{SysDataSP}?Mode=ALL&UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")}&SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")}&SearchText={HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))}&PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}&Limit={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

		public static string RowFirst(int id, string search = "")
        {
			// This has the same session and search parts as ALL, but sends EntryID instead of
			// paging and sets Mode to ROW-FIRST.
			return $"{SysDataSP}?Mode=ROW-FIRST&UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")}&SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")}&SearchText={HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))}&EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
		public static string RowLast(int id, string search = "")
        {
			// This is the same as RowFirst except that Mode is ROW-LAST.
			return $"{SysDataSP}?Mode=ROW-LAST&UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")}&SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")}&SearchText={HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))}&EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "")
        {
			// This is the same as RowFirst except that Mode is ROW-PREVIOUS, with id formatted in
			// the invariant culture.
			return $"{SysDataSP}?Mode=ROW-PREVIOUS&UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")}&SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")}&SearchText={HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))}&EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

		public static string RowNext(int id, string search = "")
        {
			// This is the same as RowFirst except that Mode is ROW-NEXT. All four row builders
			// read SysDataSP, so a changed procedure name applies to them too.
			return $"{SysDataSP}?Mode=ROW-NEXT&UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")}&SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")}&SearchText={HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))}&EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
	}
}
