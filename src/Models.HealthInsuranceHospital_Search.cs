/*
 * Collects optional from/to bounds for five columns of a search form and turns them into a text
 * command that runs a stored procedure. Each bound is a nullable value behind a public property
 * that carries validation and display attributes. Each "_2" end bound is checked against its "_1"
 * start bound. Search reads the session user and session id, then appends one labelled pair for
 * each bound that has a value, in a fixed order. The procedure name starts as "Sys_Select" and can
 * be replaced through SysDataSP, which the Bind attribute keeps out of model binding.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// "Health Insurance Hospital" table model (search).
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Module")]
	[SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", MessageId = "ErpWeb.Services.Models")]
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class HealthInsuranceHospital_Search
	{
		/// <summary>
		/// Every bound starts null, so Search on a fresh object adds no filter pairs, only the
		/// procedure name and the two session values.
		/// </summary>
		public HealthInsuranceHospital_Search()
		{
		}

		// Search: start (range)
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 {
			get { return this.A; }
			set { this.A = value; }
		}
		/// <summary>
		/// Hidden from the debugger, so only the public property shows while debugging; the same
		/// holds for each single-letter backing field below.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? A;

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "HealthInsurancePlanFK")]
		public int? HealthInsurancePlanFK_1 {
			get { return this.B; }
			set { this.B = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? B;

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ParticipatingHospitalFK")]
		public int? ParticipatingHospitalFK_1 {
			get { return this.C; }
			set { this.C = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? C;

		/// <summary>
		/// Date bounds show and edit as day, abbreviated month and four-digit year; the field holds
		/// a date with no digit-only check.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "StartDate")]
		public DateTime? StartDate_1 {
			get { return this.D; }
			set { this.D = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? D;

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "StopDate")]
		public DateTime? StopDate_1 {
			get { return this.E; }
			set { this.E = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? E;

		/// <summary>
		/// The digit-only pattern applies to the posted text, and GenericCompare requires this end
		/// value to be greater than or equal to EntryID_1.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 {
			get { return this.F; }
			set { this.F = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? F;

		/// <summary>
		/// Same end-bound rule, compared against HealthInsurancePlanFK_1.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "HealthInsurancePlanFK")]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "HealthInsurancePlanFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? HealthInsurancePlanFK_2 {
			get { return this.G; }
			set { this.G = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? G;

		/// <summary>
		/// Same end-bound rule, compared against ParticipatingHospitalFK_1.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ParticipatingHospitalFK")]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ParticipatingHospitalFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ParticipatingHospitalFK_2 {
			get { return this.H; }
			set { this.H = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? H;

		/// <summary>
		/// The greater-or-equal check also applies to dates, here against StartDate_1.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "StartDate")]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? StartDate_2 {
			get { return this.I; }
			set { this.I = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? I;

		/// <summary>
		/// Compared against StopDate_1 under the same greater-or-equal rule.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "StopDate")]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "StopDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? StopDate_2 {
			get { return this.J; }
			set { this.J = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? J;

		// Search: methods
		public string Search()
        {
            // Pairs always follow the order EntryID, HealthInsurancePlanFK,
            // ParticipatingHospitalFK, StartDate, StopDate, with "from" before "to". Only the
            // EntryID "from" pair has no leading ", " separator. Integer bounds pass through
            // ToString and valNull with true, and dates through ToDateString and then valNull.
            // Trace: EntryID_1 = 5, EntryID_2 = 9 and all other bounds null gives "exec
            // [Sys_Select] '", the user value, "','", the session value, "','", then
            // "EntryID:from:" plus valNull("5", true), then ", EntryID:to:" plus valNull("9",
            // true).
            return "exec [" + SysDataSP + "] '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "','" + (!EntryID_1.HasValue ? "" : "EntryID:from:" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", EntryID:to:" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!HealthInsurancePlanFK_1.HasValue ? "" : ", HealthInsurancePlanFK:from:" + ErpWeb.Services.MyCode.Utils.valNull(HealthInsurancePlanFK_1.ToString(), true)) + (!HealthInsurancePlanFK_2.HasValue ? "" : ", HealthInsurancePlanFK:to:" + ErpWeb.Services.MyCode.Utils.valNull(HealthInsurancePlanFK_2.ToString(), true)) + (!ParticipatingHospitalFK_1.HasValue ? "" : ", ParticipatingHospitalFK:from:" + ErpWeb.Services.MyCode.Utils.valNull(ParticipatingHospitalFK_1.ToString(), true)) + (!ParticipatingHospitalFK_2.HasValue ? "" : ", ParticipatingHospitalFK:to:" + ErpWeb.Services.MyCode.Utils.valNull(ParticipatingHospitalFK_2.ToString(), true)) + (!StartDate_1.HasValue ? "" : ", StartDate:from:" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1))) + (!StartDate_2.HasValue ? "" : ", StartDate:to:" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2))) + (!StopDate_1.HasValue ? "" : ", StopDate:from:" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StopDate_1))) + (!StopDate_2.HasValue ? "" : ", StopDate:to:" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StopDate_2))) + "";
        }

		// SP TO USE
		private string K = "Sys_Select";
		/// <summary>
		/// Callers outside the class can set the procedure name but cannot read it back. Its only
		/// use here is the bracketed name at the start of the text Search builds.
		/// </summary>
		public string SysDataSP { private get { return K; } set { K = value; } }
	}
}
