/*
 * Maps one row of dbo.tbPatientAdmission to a model that MVC forms validate and display, and
 * builds the text the data layer runs against it. Each foreign key has a matching navigation
 * property that, on first read, fetches the parent row through DTO with a SELECT by EntryID and
 * keeps it in a private field. ToStringUrlParameters is the single serializer: ToString,
 * ToStringJson and ToStringUrl only rewrite its '|' and '^' delimited output. The static SysDataSP
 * holds one procedure name shared by every instance, which ALL and the Row builders splice with
 * session values into EXEC text.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Web.SessionState;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbPatientAdmission", Schema = "dbo")]
	public class PatientAdmission
	{
		/// <summary>
		/// The database assigns EntryID on insert; ToStringUrlParameters treats any value below 1
		/// as unsaved and leaves the pair out.
		/// </summary>
		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int EntryID { get; set; }

		/// <summary>
		/// The ForeignKey attribute here names the navigation property
		/// PatientRegistrationPatientFK, not a column; because the key is non-nullable, a value
		/// below 1 is the only case the getter and the serializer treat as having no patient.
		/// </summary>
		[Display(Name = "Patient")]
		[ForeignKey("PatientRegistrationPatientFK")]
		[Required]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int PatientFK { get; set; }

		[Display(Name = "In Patient?")]
		[Required]
		public bool IsInPatient { get; set; }

		/// <summary>
		/// Always serialized, using DateTime.ToString() with the current culture rather than the
		/// dd-MMM-yyyy display format declared here.
		/// </summary>
		[Display(Name = "Admission Started")]
		[DataType(DataType.Date)]
		[Required]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime AdmissionStarted { get; set; }

		/// <summary>
		/// Left out of the serialized text while null.
		/// </summary>
		[Display(Name = "Admission Stopped")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? AdmissionStopped { get; set; }

		[Display(Name = "Admission Stop Reason")]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? AdmissionStopReasonFK { get; set; }

		[Display(Name = "Health Insurance Subscription")]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? HealthInsuranceSubscriptionFK { get; set; }

		[Display(Name = "Retainership")]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? RetainershipFK { get; set; }

		/// <summary>
		/// Each of the three next-of-kin keys has its own NoncorporateRelatives navigation property
		/// and its own cache field, so they load independently.
		/// </summary>
		[Display(Name = "Next Of Kin01")]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? NextOfKin01 { get; set; }

		[Display(Name = "Next Of Kin02")]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? NextOfKin02 { get; set; }

		[Display(Name = "Next Of Kin03")]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? NextOfKin03 { get; set; }

		/// <summary>
		/// An ampersand or comma typed here becomes '*' in the ToString and ToStringJson output,
		/// since those replace the characters across the whole string.
		/// </summary>
		[Display(Name = "Notes")]
		[DataType(DataType.MultilineText)]
		[MaxLength(800)]
		public string Notes { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// HiddenInput lets the value travel through edit forms unseen; unlike the nullable fields
		/// it is serialized even when zero.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public Int64 SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		[Display(Name = "Billing Service Item")]
		[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? BillingServiceItemFK { get; set; }


		public string _ModelName { get { return "PatientAdmission"; } }
		public string _TableName { get { return "[dbo].[tbPatientAdmission]"; } }
		public string _SelectSQL { get
		{
			// The columns follow property order and there is no WHERE clause, so the text returns
			// every row, including those with IsDeleted set.
			return "SELECT EntryID, PatientFK, IsInPatient, AdmissionStarted, AdmissionStopped, AdmissionStopReasonFK, HealthInsuranceSubscriptionFK, RetainershipFK, NextOfKin01, NextOfKin02, NextOfKin03, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, BillingServiceItemFK FROM " + _TableName;
		} }
		public override string ToString()
		{
			// For EntryID 5 and PatientFK 12 this turns "?EntryID|5^PatientFK|12^..." into
			// "EntryID|5^PatientFK|12^...", with any '&' or ',' replaced by '*'.
			string rc = this.ToStringUrlParameters();
			rc = rc.Replace("&", "*");
			rc = rc.Replace(",", "*");
			rc = rc.Replace("?", "");
			return rc;
		}
		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, unlike ToStringUrlParameters, so each set foreign
			// key triggers its navigation getter and may run a database lookup.
			string rc = ToStringUrlParameters(withParents);
			rc = rc.Replace("&", "*");
			rc = rc.Replace(",", "*");
			rc = rc.Replace("~", ":\"");
			rc = rc.Replace("|", "\",");
			rc = rc.Replace("^", "}");
			return rc;
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each field becomes "Name|value^" after a leading "?". Unsaved or non-positive keys,
			// null nullables, and empty Notes or SysRef are skipped, while IsInPatient,
			// AdmissionStarted, IsDeleted and SysRowVersion are always written.
			string rc = "?"
				+ (EntryID < 1 ? "" : "EntryID" + "|" + EntryID.ToString() + "^")
				+ (PatientFK < 1 ? "" : (withParents == true ? "PatientRegistrationPatientFK" + "|" + PatientRegistrationPatientFK.ToStringUrlParameters(withParents) + "^" : "PatientFK" + "|" + PatientFK.ToString() + "^"))
				+ ("IsInPatient" + "|" + IsInPatient.ToString() + "^")
				+ ("AdmissionStarted" + "|" + AdmissionStarted.ToString() + "^")
				+ (AdmissionStopped == null ? "" : "AdmissionStopped" + "|" + AdmissionStopped.ToString() + "^")
				+ (AdmissionStopReasonFK == null ? "" : (withParents == true ? "AdmissionStopReasonAdmissionStopReasonFK" + "|" + AdmissionStopReasonAdmissionStopReasonFK.ToStringUrlParameters(withParents) + "^" : "AdmissionStopReasonFK" + "|" + AdmissionStopReasonFK.ToString() + "^"))
				+ (HealthInsuranceSubscriptionFK == null ? "" : (withParents == true ? "HealthInsuranceSubscriptionHealthInsuranceSubscriptionFK" + "|" + HealthInsuranceSubscriptionHealthInsuranceSubscriptionFK.ToStringUrlParameters(withParents) + "^" : "HealthInsuranceSubscriptionFK" + "|" + HealthInsuranceSubscriptionFK.ToString() + "^"))
				+ (RetainershipFK == null ? "" : (withParents == true ? "MedicalHospitalRetainershipFK" + "|" + MedicalHospitalRetainershipFK.ToStringUrlParameters(withParents) + "^" : "RetainershipFK" + "|" + RetainershipFK.ToString() + "^"))
				+ (NextOfKin01 == null ? "" : (withParents == true ? "NoncorporateRelativesNextOfKin01" + "|" + NoncorporateRelativesNextOfKin01.ToStringUrlParameters(withParents) + "^" : "NextOfKin01" + "|" + NextOfKin01.ToString() + "^"))
				+ (NextOfKin02 == null ? "" : (withParents == true ? "NoncorporateRelativesNextOfKin02" + "|" + NoncorporateRelativesNextOfKin02.ToStringUrlParameters(withParents) + "^" : "NextOfKin02" + "|" + NextOfKin02.ToString() + "^"))
				+ (NextOfKin03 == null ? "" : (withParents == true ? "NoncorporateRelativesNextOfKin03" + "|" + NoncorporateRelativesNextOfKin03.ToStringUrlParameters(withParents) + "^" : "NextOfKin03" + "|" + NextOfKin03.ToString() + "^"))
				+ (String.IsNullOrEmpty(Notes) ? "" : "Notes" + "|" + Notes + "^")
				+ (CreatedBy == null ? "" : "CreatedBy" + "|" + CreatedBy.ToString() + "^")
				+ (CreatedOn == null ? "" : "CreatedOn" + "|" + CreatedOn.ToString() + "^")
				+ (UpdatedBy == null ? "" : "UpdatedBy" + "|" + UpdatedBy.ToString() + "^")
				+ (UpdatedOn == null ? "" : "UpdatedOn" + "|" + UpdatedOn.ToString() + "^")
				+ ("IsDeleted" + "|" + IsDeleted.ToString() + "^")
				+ ("SysRowVersion" + "|" + SysRowVersion.ToString() + "^")
				+ (String.IsNullOrEmpty(SysRef) ? "" : "SysRef" + "|" + SysRef + "^")
				+ (BillingServiceItemFK == null ? "" : (withParents == true ? "BillingServiceItemBillingServiceItemFK" + "|" + BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "^" : "BillingServiceItemFK" + "|" + BillingServiceItemFK.ToString() + "^"))
				+ "";
			return rc;
		}
		public string ToStringUrl()
		{
			// The delimiters are simply dropped, so "?EntryID|5^IsInPatient|True^" becomes
			// "EntryID5IsInPatientTrue", one run of names and values.
			string rc = this.ToStringUrlParameters();
			rc = rc.Replace("?", "");
			rc = rc.Replace("^", "");
			rc = rc.Replace("|", "");
			return rc;
		}
		public virtual async System.Threading.Tasks.Task<ICollection<ErpWeb.Services.Models.PatientCare>> PatientCarePatientFKs
			(string sqlFilter = "")
		{
			// Builds a dotted key for DTO.PatientCare: EntryID 7 with no filter gives
			// "PatientCarePatientFK.7", and filter "x" gives "PatientCarePatientFK.7.x".
			return await DTO.PatientCare("PatientCarePatientFK." + EntryID.ToString() + (sqlFilter == "" ? "" : ("." + sqlFilter)));
		}
		[ForeignKey("PatientFK")]
		[InverseProperty("PatientAdmissionPatientFKs")]
		public virtual PatientRegistration PatientRegistrationPatientFK
		{
			get
			{
				// The lookup runs only while the cache field is null. A row that is not found
				// leaves it null, so the next read queries again. Once filled, the field is
				// returned without being checked against the current PatientFK.
				return this.PatientFK < 1 ? null : (_PatientRegistrationPatientFK != null ? _PatientRegistrationPatientFK : (_PatientRegistrationPatientFK = DTO.PatientRegistration_X("SELECT * FROM tbPatientRegistration WHERE EntryID=" + this.PatientFK.ToString()).FirstOrDefault()));
			}
		}
		[ForeignKey("AdmissionStopReasonFK")]
		[InverseProperty("PatientAdmissionAdmissionStopReasonFKs")]
		public virtual AdmissionStopReason AdmissionStopReasonAdmissionStopReasonFK
		{
			get
			{
				// Same lazy pattern as the patient lookup, but a null key is the only case that
				// returns null without querying.
				return this.AdmissionStopReasonFK == null ? null : (_AdmissionStopReasonAdmissionStopReasonFK != null ? _AdmissionStopReasonAdmissionStopReasonFK : (_AdmissionStopReasonAdmissionStopReasonFK = DTO.AdmissionStopReason_X("SELECT * FROM tbAdmissionStopReason WHERE EntryID=" + this.AdmissionStopReasonFK.ToString()).FirstOrDefault()));
			}
		}
		[ForeignKey("HealthInsuranceSubscriptionFK")]
		[InverseProperty("PatientAdmissionHealthInsuranceSubscriptionFKs")]
		public virtual HealthInsuranceSubscription HealthInsuranceSubscriptionHealthInsuranceSubscriptionFK
		{
			get
			{
				return this.HealthInsuranceSubscriptionFK == null ? null : (_HealthInsuranceSubscriptionHealthInsuranceSubscriptionFK != null ? _HealthInsuranceSubscriptionHealthInsuranceSubscriptionFK : (_HealthInsuranceSubscriptionHealthInsuranceSubscriptionFK = DTO.HealthInsuranceSubscription_X("SELECT * FROM tbHealthInsuranceSubscription WHERE EntryID=" + this.HealthInsuranceSubscriptionFK.ToString()).FirstOrDefault()));
			}
		}
		[ForeignKey("RetainershipFK")]
		[InverseProperty("PatientAdmissionRetainershipFKs")]
		public virtual MedicalHospital MedicalHospitalRetainershipFK
		{
			get
			{
				return this.RetainershipFK == null ? null : (_MedicalHospitalRetainershipFK != null ? _MedicalHospitalRetainershipFK : (_MedicalHospitalRetainershipFK = DTO.MedicalHospital_X("SELECT * FROM tbMedicalHospital WHERE EntryID=" + this.RetainershipFK.ToString()).FirstOrDefault()));
			}
		}
		[ForeignKey("NextOfKin01")]
		[InverseProperty("PatientAdmissionNextOfKin01s")]
		public virtual NoncorporateRelatives NoncorporateRelativesNextOfKin01
		{
			get
			{
				return this.NextOfKin01 == null ? null : (_NoncorporateRelativesNextOfKin01 != null ? _NoncorporateRelativesNextOfKin01 : (_NoncorporateRelativesNextOfKin01 = DTO.NoncorporateRelatives_X("SELECT * FROM tbNoncorporateRelatives WHERE EntryID=" + this.NextOfKin01.ToString()).FirstOrDefault()));
			}
		}
		[ForeignKey("NextOfKin02")]
		[InverseProperty("PatientAdmissionNextOfKin02s")]
		public virtual NoncorporateRelatives NoncorporateRelativesNextOfKin02
		{
			get
			{
				return this.NextOfKin02 == null ? null : (_NoncorporateRelativesNextOfKin02 != null ? _NoncorporateRelativesNextOfKin02 : (_NoncorporateRelativesNextOfKin02 = DTO.NoncorporateRelatives_X("SELECT * FROM tbNoncorporateRelatives WHERE EntryID=" + this.NextOfKin02.ToString()).FirstOrDefault()));
			}
		}
		[ForeignKey("NextOfKin03")]
		[InverseProperty("PatientAdmissionNextOfKin03s")]
		public virtual NoncorporateRelatives NoncorporateRelativesNextOfKin03
		{
			get
			{
				return this.NextOfKin03 == null ? null : (_NoncorporateRelativesNextOfKin03 != null ? _NoncorporateRelativesNextOfKin03 : (_NoncorporateRelativesNextOfKin03 = DTO.NoncorporateRelatives_X("SELECT * FROM tbNoncorporateRelatives WHERE EntryID=" + this.NextOfKin03.ToString()).FirstOrDefault()));
			}
		}
		[ForeignKey("BillingServiceItemFK")]
		[InverseProperty("PatientAdmissionBillingServiceItemFKs")]
		public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK
		{
			get
			{
				return this.BillingServiceItemFK == null ? null : (_BillingServiceItemBillingServiceItemFK != null ? _BillingServiceItemBillingServiceItemFK : (_BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID=" + this.BillingServiceItemFK.ToString()).FirstOrDefault()));
			}
		}

		/// <summary>
		/// Cache fields for the navigation getters; only those getters ever assign them.
		/// </summary>
		private PatientRegistration _PatientRegistrationPatientFK;
		private AdmissionStopReason _AdmissionStopReasonAdmissionStopReasonFK;
		private HealthInsuranceSubscription _HealthInsuranceSubscriptionHealthInsuranceSubscriptionFK;
		private MedicalHospital _MedicalHospitalRetainershipFK;
		private NoncorporateRelatives _NoncorporateRelativesNextOfKin01;
		private NoncorporateRelatives _NoncorporateRelativesNextOfKin02;
		private NoncorporateRelatives _NoncorporateRelativesNextOfKin03;
		private BillingServiceItem _BillingServiceItemBillingServiceItemFK;

		/// <summary>
		/// Static, so one value is shared by all instances and requests; the getter is private, so
		/// only this class's builders read it. It must be set before ALL or the Row builders are
		/// used.
		/// </summary>
		static string _SysDataSP = "";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Doubles single quotes so a value placed between quotes stays one T-SQL literal, for
		/// example "it's" becomes "it''s"; null is passed through unchanged.
		/// </summary>
		private static string SqlLiteralText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Arguments in order are the session user id and session id, each quoted, then the
			// search text after quote doubling and MyCode.Utils.valNull, then the page number and
			// page size. For pageNo 2 and pageSize 25 the text ends in ", 2, 25".
			return $"EXEC {SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(SqlLiteralText(search))}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "")
		{
			// The first three arguments match ALL, and the row id takes the place of the two
			// paging numbers; invariant culture keeps it as plain digits.
			return $"EXEC {SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(SqlLiteralText(search))}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "")
		{
			// Builds exactly the same text as RowFirst for the same id and search.
			return $"EXEC {SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(SqlLiteralText(search))}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "")
		{
			// Builds exactly the same text as RowFirst for the same id and search.
			return $"EXEC {SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(SqlLiteralText(search))}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "")
		{
			// Builds exactly the same text as RowFirst for the same id and search.
			return $"EXEC {SysDataSP} '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(SqlLiteralText(search))}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
	}
}
