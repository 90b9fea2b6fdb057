using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public partial class CrimeReporting_Search
	{
		#region Members
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CrimeScene1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TypeOfCrimeFK1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateOfCrime1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateReportedPolice1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PoliceStationReportedTo1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _LegalProceedingFK1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CrimeScene2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TypeOfCrimeFK2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateOfCrime2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateReportedPolice2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PoliceStationReportedTo2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _LegalProceedingFK2;
		private string _SysDataSP = "CrimeReporting_GetList";
		#endregion
		#region Properties
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get { return this._EntryID1; } set { this._EntryID1 = value; } }
		[Display(Name = "CrimeScene")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CrimeScene_1 { get { return this._CrimeScene1; } set { this._CrimeScene1 = value; } }
		[Display(Name = "TypeOfCrimeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TypeOfCrimeFK_1 { get { return this._TypeOfCrimeFK1; } set { this._TypeOfCrimeFK1 = value; } }
		[Display(Name = "DateOfCrime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateOfCrime_1 { get { return this._DateOfCrime1; } set { this._DateOfCrime1 = value; } }
		[Display(Name = "DateReportedPolice")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateReportedPolice_1 { get { return this._DateReportedPolice1; } set { this._DateReportedPolice1 = value; } }

		[Display(Name = "PoliceStationReportedTo")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PoliceStationReportedTo_1 { get { return this._PoliceStationReportedTo1; } set { this._PoliceStationReportedTo1 = value; } }
		[Display(Name = "LegalProceedingFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LegalProceedingFK_1 { get { return this._LegalProceedingFK1; } set { this._LegalProceedingFK1 = value; } }
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get { return this._EntryID2; } set { this._EntryID2 = value; } }
		[Display(Name = "CrimeScene")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CrimeScene_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CrimeScene_2 { get { return this._CrimeScene2; } set { this._CrimeScene2 = value; } }
		[Display(Name = "TypeOfCrimeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TypeOfCrimeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? TypeOfCrimeFK_2 { get { return this._TypeOfCrimeFK2; } set { this._TypeOfCrimeFK2 = value; } }
		[Display(Name = "DateOfCrime")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateOfCrime_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateOfCrime_2 { get { return this._DateOfCrime2; } set { this._DateOfCrime2 = value; } }
		[Display(Name = "DateReportedPolice")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateReportedPolice_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateReportedPolice_2 { get { return this._DateReportedPolice2; } set { this._DateReportedPolice2 = value; } }

		[Display(Name = "PoliceStationReportedTo")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PoliceStationReportedTo_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PoliceStationReportedTo_2 { get { return this._PoliceStationReportedTo2; } set { this._PoliceStationReportedTo2 = value; } }
		[Display(Name = "LegalProceedingFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "LegalProceedingFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? LegalProceedingFK_2 { get { return this._LegalProceedingFK2; } set { this._LegalProceedingFK2 = value; } }

		public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }
		#endregion
		#if REPEAT // built in CrimeReporting_Search.cs
		public string Search()
		{
			string strQuery;
			strQuery = "Exec " + this.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"));
			strQuery = strQuery + (this.EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "") + (this.EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.CrimeScene_1.HasValue ? ",@CrimeScene_1=" + Utils.valNull(this.CrimeScene_1.ToString(), true) : "") + (this.CrimeScene_2.HasValue ? ",@CrimeScene_2=" + Utils.valNull(this.CrimeScene_2.ToString(), true) : "") + (this.TypeOfCrimeFK_1.HasValue ? ",@TypeOfCrimeFK_1=" + Utils.valNull(this.TypeOfCrimeFK_1.ToString(), true) : "") + (this.TypeOfCrimeFK_2.HasValue ? ",@TypeOfCrimeFK_2=" + Utils.valNull(this.TypeOfCrimeFK_2.ToString(), true) : "") + (this.DateOfCrime_1.HasValue ? ",@DateOfCrime_1=" + Utils.valNull(this.DateOfCrime_1.ToDateString()) : "") + (this.DateOfCrime_2.HasValue ? ",@DateOfCrime_2=" + Utils.valNull(this.DateOfCrime_2.ToDateString()) : "") + (this.DateReportedPolice_1.HasValue ? ",@DateReportedPolice_1=" + Utils.valNull(this.DateReportedPolice_1.ToDateString()) : "") + (this.DateReportedPolice_2.HasValue ? ",@DateReportedPolice_2=" + Utils.valNull(this.DateReportedPolice_2.ToDateString()) : "") + (this.PoliceStationReportedTo_1.HasValue ? ",@PoliceStationReportedTo_1=" + Utils.valNull(this.PoliceStationReportedTo_1.ToString(), true) : "") + (this.PoliceStationReportedTo_2.HasValue ? ",@PoliceStationReportedTo_2=" + Utils.valNull(this.PoliceStationReportedTo_2.ToString(), true) : "") + (this.LegalProceedingFK_1.HasValue ? ",@LegalProceedingFK_1=" + Utils.valNull(this.LegalProceedingFK_1.ToString(), true) : "") + (this.LegalProceedingFK_2.HasValue ? ",@LegalProceedingFK_2=" + Utils.valNull(this.LegalProceedingFK_2.ToString(), true) : "");
			return strQuery;
		}
		#endif
	}
}
