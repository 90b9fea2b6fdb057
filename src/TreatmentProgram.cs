/*
 * Maps one row of the dbo.tbTreatmentProgram table onto a model. Its scalar properties carry
 * validation and display attributes for MVC forms and schema attributes for the table mapping.
 * Each related record (the patient, the stop reason, the insurance, the retainership hospital and
 * three relatives) is fetched on first read. The fetch is a DTO call whose argument is a string
 * from global::A.OTWB.B followed by the matching key, and the result is then cached in a private
 * field. The static members build request strings from the shared SysDataSP value, the current
 * session's user and session ids, an optional search term, and either paging values or a row id.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{
	using MyCode;
	using System;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;
	using System.Globalization;
	using System.Web.Mvc;
	using System.Diagnostics;
	
	[Table("tbTreatmentProgram", Schema = "dbo")]
	public class TreatmentProgram
	{
		/// <summary>
		/// Backing fields are hidden from the debugger, so inspection shows only the public
		/// properties. Each property below reads and writes its field directly, with no checks or
		/// side effects.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int
		entryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int
		patientFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool
		isAdmitted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime
		treatmentStarted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime?
		treatmentStopped;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int?
		treatmentStopReasonFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int?
		healthInsuranceFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int?
		retainershipFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int?
		nextOfKin01;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int?
		nextOfKin02;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int?
		nextOfKin03;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string
		notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int?
		createdBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime?
		createdOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int?
		updatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime?
		updatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool
		isDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		long
		sysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string
		sysRef;
		
		/// <summary>
		/// Leaves every field at its default: zero keys, false flags, DateTime.MinValue for
		/// TreatmentStarted and nulls elsewhere, so callers set the properties afterwards.
		/// </summary>
		public TreatmentProgram()
		{
		}

		/// <summary>
		/// Static, so one value is shared by every instance and every call to ALL and the Row
		/// methods. It starts as the string from global::A.OTWB.B(793761) and changes only through
		/// the SysDataSP setter.
		/// </summary>
		static string
		sysDataSP = global::A.OTWB.B(793761);
		
		/// <summary>
		/// The database generates this key on insert, so a new instance holds zero until it is
		/// saved. The digits-only pattern is checked against the value's text form, so a negative
		/// number fails it.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		public int EntryID
		{
			get => entryID;
			set => entryID = value;
		}
		
		/// <summary>
		/// Required on a non-nullable int always passes, because the value cannot be null, and zero
		/// passes too. ForeignKey pairs this key with the PatientRegistrationPatientFK navigation
		/// below.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Patient")]
		[Required]
		[ForeignKey(nameof(PatientRegistrationPatientFK))]
		public int PatientFK
		{
			get => patientFK;
			set => patientFK = value;
		}
		
		/// <summary>
		/// A bool always holds a value, so Required does not reject false here.
		/// </summary>
		[Required]
		[Display(Name = "Admitted?")]
		public bool IsAdmitted
		{
			get => isAdmitted;
			set => isAdmitted = value;
		}
		
		/// <summary>
		/// Shown and edited as a two-digit day, an abbreviated month name and a four-digit year, in
		/// both display and edit mode.
		/// </summary>
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Treatment Started")]
		public DateTime TreatmentStarted
		{
			get => treatmentStarted;
			set => treatmentStarted = value;
		}
		
		/// <summary>
		/// Nullable, unlike TreatmentStarted, so a row can exist with no stop date.
		/// </summary>
		[Display(Name = "Treatment Stopped")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TreatmentStopped
		{
			get => treatmentStopped;
			set => treatmentStopped = value;
		}
		
		/// <summary>
		/// For nullable keys the digits-only check applies only when a value is present, because
		/// RegularExpressionAttribute treats null as valid.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Treatment Stop Reason")]
		public int? TreatmentStopReasonFK
		{
			get => treatmentStopReasonFK;
			set => treatmentStopReasonFK = value;
		}
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Health Insurance")]
		public int? HealthInsuranceFK
		{
			get => healthInsuranceFK;
			set => healthInsuranceFK = value;
		}
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Retainership")]
		public int? RetainershipFK
		{
			get => retainershipFK;
			set => retainershipFK = value;
		}
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Next Of Kin01")]
		public int? NextOfKin01
		{
			get => nextOfKin01;
			set => nextOfKin01 = value;
		}
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Next Of Kin02")]
		public int? NextOfKin02
		{
			get => nextOfKin02;
			set => nextOfKin02 = value;
		}
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Next Of Kin03")]
		public int? NextOfKin03
		{
			get => nextOfKin03;
			set => nextOfKin03 = value;
		}
		
		/// <summary>
		/// Notes longer than 800 characters fail validation, and MultilineText asks editor
		/// templates for a multi-line input.
		/// </summary>
		[MaxLength(800)]
		[Display(Name = "Notes")]
		[DataType(DataType.MultilineText)]
		public string Notes
		{
			get => notes;
			set => notes = value;
		}
		
		/// <summary>
		/// Nothing in this class fills the created and updated columns, so whatever saves the row
		/// must set them.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy
		{
			get => createdBy;
			set => createdBy = value;
		}
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn
		{
			get => createdOn;
			set => createdOn = value;
		}
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy
		{
			get => updatedBy;
			set => updatedBy = value;
		}
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn
		{
			get => updatedOn;
			set => updatedOn = value;
		}
		
		/// <summary>
		/// A plain flag; nothing in this class filters rows by it.
		/// </summary>
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted
		{
			get => isDeleted;
			set => isDeleted = value;
		}
		
		/// <summary>
		/// HiddenInput renders the value as a hidden form field, so it comes back with the posted
		/// form.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion
		{
			get => sysRowVersion;
			set => sysRowVersion = value;
		}
		
		/// <summary>
		/// Values longer than 150 characters fail validation.
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef
		{
			get => sysRef;
			set => sysRef = value;
		}
		
		/// <summary>
		/// These values are fetched from global::A.OTWB.B on every read and are not cached.
		/// </summary>
		public string _ModelName => global::A.OTWB.B(793261);
		public string _TableName => global::A.OTWB.B(793294);
		public string _SelectSQL => global::A.OTWB.B(793331);
		
		/// <summary>
		/// On first read this calls DTO.PatientRegistration with the B(793406) string followed by
		/// PatientFK, reads .Result and keeps the first item or null. For PatientFK 42, the
		/// argument is that prefix with "42" appended. A null result is not cached, so every later
		/// read repeats the call. A found object stays cached even if PatientFK changes afterwards.
		/// There is no setter.
		/// </summary>
		[ForeignKey(nameof(PatientFK))]
		[InverseProperty(nameof(PatientRegistration.TreatmentProgramPatientFKs))]
		public virtual PatientRegistration PatientRegistrationPatientFK
		{
			get => PatientRegistrationPatientFK_ ?? (PatientRegistrationPatientFK_ = DTO.PatientRegistration(global::A.OTWB.B(793406) + PatientFK)
			.Result.FirstOrDefault());
		}
		/// <summary>
		/// Cache for the patient navigation; null means either not yet fetched or not found.
		/// </summary>
		PatientRegistration PatientRegistrationPatientFK_;
		
		/// <summary>
		/// Follows the same pattern with TreatmentStopReasonFK. When the key is null, string
		/// concatenation treats it as empty, so the call receives the B(793523) prefix alone.
		/// </summary>
		[InverseProperty(nameof(TreatmentStopReason.TreatmentProgramTreatmentStopReasonFKs))]
		[ForeignKey(nameof(TreatmentStopReasonFK))]
		public virtual TreatmentStopReason TreatmentStopReasonTreatmentStopReasonFK
		{
			get => TreatmentStopReasonTreatmentStopReasonFK_ ?? (TreatmentStopReasonTreatmentStopReasonFK_ = DTO.TreatmentStopReason(global::A.OTWB.B(793523) + TreatmentStopReasonFK)
			.Result.FirstOrDefault());
		}
		TreatmentStopReason TreatmentStopReasonTreatmentStopReasonFK_;
		
		/// <summary>
		/// The same lazy lookup, keyed by HealthInsuranceFK with the B(429734) prefix.
		/// </summary>
		[ForeignKey(nameof(HealthInsuranceFK))]
		[InverseProperty(nameof(HealthInsurance.TreatmentProgramHealthInsuranceFKs))]
		public virtual HealthInsurance HealthInsuranceHealthInsuranceFK
		{
			get => HealthInsuranceHealthInsuranceFK_ ?? (HealthInsuranceHealthInsuranceFK_ = DTO.HealthInsurance(global::A.OTWB.B(429734) + HealthInsuranceFK)
			.Result.FirstOrDefault());
		}
		HealthInsurance HealthInsuranceHealthInsuranceFK_;
		
		/// <summary>
		/// The retainership key resolves to a Hospital through the B(431578) prefix plus
		/// RetainershipFK.
		/// </summary>
		[InverseProperty(nameof(Hospital.TreatmentProgramRetainershipFKs))]
		[ForeignKey(nameof(RetainershipFK))]
		public virtual Hospital HospitalRetainershipFK
		{
			get => HospitalRetainershipFK_ ?? (HospitalRetainershipFK_ = DTO.Hospital(global::A.OTWB.B(431578) + RetainershipFK)
			.Result.FirstOrDefault());
		}
		Hospital HospitalRetainershipFK_;
		
		/// <summary>
		/// The three next-of-kin navigations share the B(793640) prefix and differ only in which
		/// key they append and which cache field they fill. Each caches on its own, so the same
		/// relative id in two slots triggers two calls.
		/// </summary>
		[ForeignKey(nameof(NextOfKin01))]
		[InverseProperty(nameof(NoncorporateRelatives.TreatmentProgramNextOfKin01s))]
		public virtual NoncorporateRelatives NoncorporateRelativesNextOfKin01
		{
			get => NoncorporateRelativesNextOfKin01_ ?? (NoncorporateRelativesNextOfKin01_ = DTO.NoncorporateRelatives(global::A.OTWB.B(793640) + NextOfKin01)
			.Result.FirstOrDefault());
		}
		NoncorporateRelatives NoncorporateRelativesNextOfKin01_;

		[ForeignKey(nameof(NextOfKin02))]
		[InverseProperty(nameof(NoncorporateRelatives.TreatmentProgramNextOfKin02s))]
		public virtual NoncorporateRelatives NoncorporateRelativesNextOfKin02
		{
			get => NoncorporateRelativesNextOfKin02_ ?? (NoncorporateRelativesNextOfKin02_ = DTO.NoncorporateRelatives(global::A.OTWB.B(793640) + NextOfKin02)
			.Result.FirstOrDefault());
		}
		NoncorporateRelatives NoncorporateRelativesNextOfKin02_;
		
		[InverseProperty(nameof(NoncorporateRelatives.TreatmentProgramNextOfKin03s))]
		[ForeignKey(nameof(NextOfKin03))]
		public virtual NoncorporateRelatives NoncorporateRelativesNextOfKin03
		{
			get => NoncorporateRelativesNextOfKin03_ ?? (NoncorporateRelativesNextOfKin03_ = DTO.NoncorporateRelatives(global::A.OTWB.B(793640) + NextOfKin03)
			.Result.FirstOrDefault());
		}
		NoncorporateRelatives NoncorporateRelativesNextOfKin03_;
		
		/// <summary>
		/// Any caller can replace the shared value, and that change affects every later ALL and Row
		/// call in the process. Only this class can read it.
		/// </summary>
		public static string SysDataSP
		{
			private get => sysDataSP;
			set => sysDataSP = value;
		}

		/// <summary>
		/// Concatenates, in order: a fixed piece, SysDataSP, the session user id, the session id,
		/// the search text passed through MyCode.Utils.valNull, then pageNo and pageSize. Each
		/// session read passes B(1525) as its second argument. The numbers use InvariantCulture, so
		/// the text does not depend on the thread's culture; with the defaults, "1" and "25" are
		/// appended.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
			=> global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Uses the same prefix as ALL up to the search text, then appends the B(16506) piece and
		/// the id in place of the paging values.
		/// </summary>
		public static string RowFirst(int id, string search = "")
			=> global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Identical to RowFirst except that it uses the B(16535) piece before the id.
		/// </summary>
		public static string RowLast(int id, string search = "")
			=> global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Identical to RowFirst except that it uses the B(16562) piece before the id.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
			=> global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Identical to RowFirst except that it uses the B(16597) piece before the id.
		/// </summary>
		public static string RowNext(int id, string search = "")
			=> global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		// Columns BusinessLogic.TreatmentProgram-StaffActivityReport.cs reads on TreatmentProgram.
		public string TreatmentProgramName { get; set; }
	}
}
