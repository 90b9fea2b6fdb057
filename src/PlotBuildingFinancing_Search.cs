/*
 * Collects optional filter values for plot-building financing entries and turns them into one SQL
 * EXEC command text that names a stored procedure. The caller sets SysDataSP in code, since
 * binding excludes it and it has no public getter, then sets any filters and calls Search. Search
 * reads the procedure name through CheckProcedureName, adds the session user and session ids, and
 * appends one named parameter for each filter that is not null.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC binding keeps request data from setting the procedure name, so
    /// it must be assigned in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PlotBuildingFinancing_Search
    {
        #region Properties

        private string _SysDataSP;
        
        public string SysDataSP
        {
            // Validation runs on each read rather than on assignment, so a malformed name only
            // throws when Search is called.
            private get { return CheckProcedureName(_SysDataSP); }
            set { _SysDataSP = value; }
        }

        private static string CheckProcedureName(string name)
        {
            // Accepts one to four dot-separated parts, each a bracketed name or an identifier
            // starting with a letter, underscore, @ or #; for example dbo.GetFinancing passes,
            // while a.b.c.d.e or a space outside brackets throws. A null or empty name passes
            // through unchanged.
            if (string.IsNullOrEmpty(name) || System.Text.RegularExpressions.Regex.IsMatch(name,
                @"^(?:\[[^\]]+\]|[\p{L}_@#][\p{L}\p{N}_@#$]*)(?:\.(?:\[[^\]]+\]|[\p{L}_@#][\p{L}\p{N}_@#$]*)){0,3}\z"))
                return name;
            // The exception names the property, not the helper's argument.
            throw new System.ArgumentException("Invalid stored procedure name.", "SysDataSP");
        }

        /// <summary>
        /// Each filter comes as a _1/_2 pair, and Search sends whichever members of a pair are set.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PlotBuildingFK_1 { get; set; }
        public int? PlotBuildingFK_2 { get; set; }
        public int? FinancingSourceFK_1 { get; set; }
        public int? FinancingSourceFK_2 { get; set; }
        /// <summary>
        /// Search formats amounts with the invariant culture, so 1234.5 is written as 1234.5 even
        /// under a comma-decimal culture.
        /// </summary>
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        /// <summary>
        /// Dates go through ToDateString and then valNull without the extra true argument that the
        /// other filters pass.
        /// </summary>
        public System.DateTime? AvailabilityDate_1 { get; set; }
        public System.DateTime? AvailabilityDate_2 { get; set; }
        public bool? IsFinancingConfirmed_1 { get; set; }
        public bool? IsFinancingConfirmed_2 { get; set; }

        #endregion

        #region Constructor

        public PlotBuildingFinancing_Search()
        {
        }

        #endregion

        #region Methods
        public string Search()
        {
            // The user id is inserted as read from the session, while the session id goes through
            // SingleQuotesExceptNull. A filter left null adds no parameter to the text at all.
            return
                  " Exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ( EntryID_1 == null ? "" :
                ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) 
                ) +
                ( EntryID_2 == null ? "" :
                ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) 
                ) +
                ( PlotBuildingFK_1 == null ? "" :
                ", @PlotBuildingFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PlotBuildingFK_1.ToString(), true) 
                ) +
                ( PlotBuildingFK_2 == null ? "" :
                ", @PlotBuildingFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PlotBuildingFK_2.ToString(), true) 
                ) +
                ( FinancingSourceFK_1 == null ? "" :
                ", @FinancingSourceFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FinancingSourceFK_1.ToString(), true) 
                ) +
                ( FinancingSourceFK_2 == null ? "" :
                ", @FinancingSourceFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FinancingSourceFK_2.ToString(), true) 
                ) +
                ( Amount_1 == null ? "" :
                ", @Amount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) 
                ) +
                ( Amount_2 == null ? "" :
                ", @Amount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) 
                ) +
                ( AvailabilityDate_1 == null ? "" :
                ", @AvailabilityDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(AvailabilityDate_1)) 
                ) +
                ( AvailabilityDate_2 == null ? "" :
                ", @AvailabilityDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(AvailabilityDate_2)) 
                ) +
                ( IsFinancingConfirmed_1 == null ? "" :
                ", @IsFinancingConfirmed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsFinancingConfirmed_1.ToString(), true) 
                ) +
                ( IsFinancingConfirmed_2 == null ? "" :
                ", @IsFinancingConfirmed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IsFinancingConfirmed_2.ToString(), true) 
                )
            ;
        }

        #endregion
    }
}
