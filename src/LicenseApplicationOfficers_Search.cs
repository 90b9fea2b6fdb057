using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search criteria for officers on licence applications. Each filter is a pair: "_1" is the
    /// start of the range and "_2" is the end.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LicenseApplicationOfficers_Search
    {
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "LicenseApplicationFK")]
        public int? LicenseApplicationFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Officer")]
        public int? Officer_1 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes edit fields use the same day-month-year format as the
        /// display.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
        public System.DateTime? DateStarted_1 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStopped")]
        public System.DateTime? DateStopped_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsChairmanPresident")]
        public bool? IsChairmanPresident_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsMdCeo")]
        public bool? IsMdCeo_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsCfo")]
        public bool? IsCfo_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsCto")]
        public bool? IsCto_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsCoySec")]
        public bool? IsCoySec_1 { get; set; }

        /// <summary>
        /// GenericCompare finds the start property by its name as a string, so renaming an "_1"
        /// property means updating the matching string here. The check requires end &gt;= start,
        /// for example 5 to 5 passes and 7 to 5 fails.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicenseApplicationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "LicenseApplicationFK")]
        public int? LicenseApplicationFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Officer_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Officer")]
        public int? Officer_2 { get; set; }

        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
        public System.DateTime? DateStarted_2 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStopped")]
        public System.DateTime? DateStopped_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsChairmanPresident")]
        public bool? IsChairmanPresident_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsMdCeo")]
        public bool? IsMdCeo_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsCfo")]
        public bool? IsCfo_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsCto")]
        public bool? IsCto_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsCoySec")]
        public bool? IsCoySec_2 { get; set; }

        /// <summary>
        /// This is the default procedure name. Search always passes it through QuoteProcedureName,
        /// whatever SysDataSP was set to.
        /// </summary>
        private string sysDataSP = "stp_LicenseApplicationOfficers_Search";

        public string SysDataSP
        {
            // Callers can point the search at another procedure but cannot read the name back.
            private get
            {
                return sysDataSP;
            }

            set
            {
                sysDataSP = value;
            }
        }

        /// <summary>
        /// Wraps each dot-separated part in square brackets and doubles any "]" inside it, so the
        /// name cannot close its bracket early. A part already in brackets is unwrapped first,
        /// which makes the result stable: "dbo.stp_X" and "[dbo].[stp_X]" both give
        /// "[dbo].[stp_X]".
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                // The length check keeps a lone "[" from being treated as both the opening and the
                // closing bracket.
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        /// <summary>
        /// Builds the exec statement for the current session's user. The user and session arguments
        /// come first and are always present. A filter whose value is null is left out entirely, so
        /// the procedure applies its own default for that parameter.
        /// </summary>
        #if REPEAT // built in LicenseApplicationOfficers.cs
        public string Search()
        {
            return
                "exec " + QuoteProcedureName(this.SysDataSP) + " " +
                "@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "int") + ", " +
                "@SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "int") +
                (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (LicenseApplicationFK_1 == null ? "" : ", @LicenseApplicationFK_1 = " + MyCode.Utils.valNull(LicenseApplicationFK_1.ToString(), true)) +
                (LicenseApplicationFK_2 == null ? "" : ", @LicenseApplicationFK_2 = " + MyCode.Utils.valNull(LicenseApplicationFK_2.ToString(), true)) +
                (Officer_1 == null ? "" : ", @Officer_1 = " + MyCode.Utils.valNull(Officer_1.ToString(), true)) +
                (Officer_2 == null ? "" : ", @Officer_2 = " + MyCode.Utils.valNull(Officer_2.ToString(), true)) +
                (DateStarted_1 == null ? "" : ", @DateStarted_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1))) +
                (DateStarted_2 == null ? "" : ", @DateStarted_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2))) +
                (DateStopped_1 == null ? "" : ", @DateStopped_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_1))) +
                (DateStopped_2 == null ? "" : ", @DateStopped_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_2))) +
                (IsChairmanPresident_1 == null ? "" : ", @IsChairmanPresident_1 = " + MyCode.Utils.valNull(IsChairmanPresident_1.ToString(), true)) +
                (IsMdCeo_1 == null ? "" : ", @IsMdCeo_1 = " + MyCode.Utils.valNull(IsMdCeo_1.ToString(), true)) +
                (IsCfo_1 == null ? "" : ", @IsCfo_1 = " + MyCode.Utils.valNull(IsCfo_1.ToString(), true)) +
                (IsCto_1 == null ? "" : ", @IsCto_1 = " + MyCode.Utils.valNull(IsCto_1.ToString(), true)) +
                (IsCoySec_1 == null ? "" : ", @IsCoySec_1 = " + MyCode.Utils.valNull(IsCoySec_1.ToString(), true)) +
            "";
        }
        #endif
    }
}
