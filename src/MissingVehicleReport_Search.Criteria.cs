/*
 * Holds the search criteria for missing-vehicle reports as paired start and end bounds and turns
 * them into the text of a stored-procedure call. Each criterion has a _1 start property and a _2
 * end property, and a compare check on each end property requires it to be at least its start. The
 * procedure name comes in through the write-only SysDataSP, which the class-level Bind exclusion
 * keeps model binding from filling, so calling code must assign it before calling Search. Search
 * quotes that name with QuoteProcedureName, adds two session values, and appends a named parameter
 * for each bound that has a value.
 */
using System;

namespace ErpWeb.Services.Models
{
using ErpWeb.Services.MyCode;

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class MissingVehicleReport_Search 
{
		 /// <summary>
		 /// Start of the EntryID range. The digits-only pattern checks the posted text, and leaving
		 /// this null drops the parameter from the call that Search builds.
		 /// </summary>
		 [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		 [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_1{ get; set; }
		
		 [System.ComponentModel.DataAnnotations.Display(Name = "VehicleFK")]
		 [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> VehicleFK_1{ get; set; }
		
		 [System.ComponentModel.DataAnnotations.Display(Name = "ReportedBy")]
		 [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> ReportedBy_1{ get; set; }
		
		 /// <summary>
		 /// Date bounds use the dd-MMM-yyyy pattern both when shown and when edited, so the input
		 /// field shows the same pattern it displays.
		 /// </summary>
		 [System.ComponentModel.DataAnnotations.Display(Name = "MissingDate")]
		 [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		 [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<System.DateTime> MissingDate_1{ get; set; }
		
		 [System.ComponentModel.DataAnnotations.Display(Name = "MissingLocation")]
		 [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> MissingLocation_1{ get; set; }
		
		 [System.ComponentModel.DataAnnotations.Display(Name = "PoliceReportDate")]
		 [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		 [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<System.DateTime> PoliceReportDate_1{ get; set; }
		
		 [System.ComponentModel.DataAnnotations.Display(Name = "RecoveryDate")]
		 [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		 [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<System.DateTime> RecoveryDate_1{ get; set; }
		
		 /// <summary>
		 /// End of the EntryID range. GenericCompare compares it with EntryID_1 and reports the
		 /// message when it is smaller. Search appends each bound on its own, so a call may carry
		 /// only one side of a range.
		 /// </summary>
		 [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		 [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		 [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> EntryID_2{ get; set; }
		
		 [System.ComponentModel.DataAnnotations.Display(Name = "VehicleFK")]
		 [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		 [GenericCompare(CompareToPropertyName = "VehicleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> VehicleFK_2{ get; set; }
		
		 [System.ComponentModel.DataAnnotations.Display(Name = "ReportedBy")]
		 [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		 [GenericCompare(CompareToPropertyName = "ReportedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> ReportedBy_2{ get; set; }
		
		 [System.ComponentModel.DataAnnotations.Display(Name = "MissingDate")]
		 [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		 [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		 [GenericCompare(CompareToPropertyName = "MissingDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<System.DateTime> MissingDate_2{ get; set; }
		
		 [System.ComponentModel.DataAnnotations.Display(Name = "MissingLocation")]
		 [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		 [GenericCompare(CompareToPropertyName = "MissingLocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> MissingLocation_2{ get; set; }
		
		 [System.ComponentModel.DataAnnotations.Display(Name = "PoliceReportDate")]
		 [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		 [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		 [GenericCompare(CompareToPropertyName = "PoliceReportDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<System.DateTime> PoliceReportDate_2{ get; set; }
		
		 [System.ComponentModel.DataAnnotations.Display(Name = "RecoveryDate")]
		 [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		 [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		 [GenericCompare(CompareToPropertyName = "RecoveryDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<System.DateTime> RecoveryDate_2{ get; set; }


		/// <summary>
		/// Backing field for the procedure name. It starts as a non-null string, so Search always
		/// has a string to pass to QuoteProcedureName.
		/// </summary>
		string _SysDataSP = "";
		/// <summary>
		/// Code outside the class can assign this name, but the private getter means only code
		/// inside it can read it, and Search is where it is read.
		/// </summary>
		public string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		/// <summary>
		/// Wraps each dot-separated part of a procedure name in square brackets and doubles any ]
		/// inside a part. Null or empty input is returned unchanged. For example, "dbo.Get]X" gives
		/// "[dbo].[Get]]X]".
		/// </summary>
		private static string QuoteProcedureName(string name) {
			if (string.IsNullOrEmpty(name)) return name;
			// Each part is trimmed before quoting, so " dbo . Search " becomes "[dbo].[Search]".
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++) {
				string part = parts[i].Trim();
				// An empty part, such as the one between the two dots in "a..b", stays empty, so
				// the dots are kept: the result is "[a]..[b]".
				if (part.Length == 0) { parts[i] = part; continue; }
				// A part that is already bracketed is unwrapped and its doubled ]] turned back
				// into ] first, so quoting it again does not add a second layer. For example,
				// "[a]]b]" becomes a]b and then "[a]]b]" again.
				if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
					part = part.Substring(1, part.Length - 2).Replace("]]", "]");
				parts[i] = "[" + part.Replace("]", "]]") + "]";
			}
			return string.Join(".", parts);
		}

		public string Search() {
			// Both session values are read with "-1" as the fallback argument. Only the session ID
			// is also passed through SingleQuotesExceptNull; the user entry value is placed as it
			// is.
			return "Exec " + QuoteProcedureName(SysDataSP) + " @context=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
					" ,@extraID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
				(EntryID_1.HasValue ? " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2.HasValue ? " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
				(VehicleFK_1.HasValue ? " ,@VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true) : "") +
				(VehicleFK_2.HasValue ? " ,@VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true) : "") +
				(ReportedBy_1.HasValue ? " ,@ReportedBy_1=" + Utils.valNull(ReportedBy_1.ToString(), true) : "") +
				(ReportedBy_2.HasValue ? " ,@ReportedBy_2=" + Utils.valNull(ReportedBy_2.ToString(), true) : "") +
				(MissingDate_1!=null ? " ,@MissingDate_1=" + Utils.valNull(Utils.ToDateString(MissingDate_1)) : "") +
				(MissingDate_2!=null ? " ,@MissingDate_2=" + Utils.valNull(Utils.ToDateString(MissingDate_2)) : "") +
				(MissingLocation_1.HasValue ? " ,@MissingLocation_1=" + Utils.valNull(MissingLocation_1.ToString(), true) : "") +
				(MissingLocation_2.HasValue ? " ,@MissingLocation_2=" + Utils.valNull(MissingLocation_2.ToString(), true) : "") +
				(PoliceReportDate_1!=null ? " ,@PoliceReportDate_1=" + Utils.valNull(Utils.ToDateString(PoliceReportDate_1)) : "") +
				(PoliceReportDate_2!=null ? " ,@PoliceReportDate_2=" + Utils.valNull(Utils.ToDateString(PoliceReportDate_2)) : "") +
				(RecoveryDate_1!=null ? " ,@RecoveryDate_1=" + Utils.valNull(Utils.ToDateString(RecoveryDate_1)) : "") +
				(RecoveryDate_2!=null ? " ,@RecoveryDate_2=" + Utils.valNull(Utils.ToDateString(RecoveryDate_2)) : "") +
				"";
		}
}

}
