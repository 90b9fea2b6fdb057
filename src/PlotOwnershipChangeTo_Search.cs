/*
 * Builds, without running it, the text of an EXEC call to a stored procedure for searching plot
 * ownership change records. Two session values are always passed first. Each of the paired _1/_2
 * filter properties adds its own named parameter only when it has a value. The stored procedure
 * name is held in a property that form binding cannot set.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

// ReSharper disable once CheckNamespace

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotOwnershipChangeTo_Search
    {
        /// <summary>
        /// Bind(Exclude) keeps MVC model binding from filling this from request data, and the
        /// private getter hides it from outside readers, so only code setting it directly can
        /// change the procedure that Search names.
        /// </summary>
        public string SysDataSP { private get; set; } = "Development.pPlotOwnershipChangeTo";

        /// <summary>
        /// Returns the command text only; running it and reading its rows is left to the caller.
        /// </summary>
        public string Search()
        {
            // Every optional parameter carries its own leading comma, so any mix of null filters
            // still gives a well-formed list. With only EntryID_1 = 5 set, the text ends after the
            // session parameters with ",@EntryID_1 = " followed by what valNull returns for "5".
            return "EXEC " +
                   SysDataSP +
                   " @SesEntityID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                   ",@SesSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                   (EntryID_1 ==null?"":",@EntryID_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(EntryID_1 .ToString(),true)) +
                   (EntryID_2 ==null?"":",@EntryID_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(EntryID_2 .ToString(),true)) +
                   (PlotOwnershipChangeFK_1 ==null?"":",@PlotOwnershipChangeFK_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(PlotOwnershipChangeFK_1 .ToString(),true)) +
                   (PlotOwnershipChangeFK_2 ==null?"":",@PlotOwnershipChangeFK_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(PlotOwnershipChangeFK_2 .ToString(),true)) +
                   (OwnerFK_1 ==null?"":",@OwnerFK_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(OwnerFK_1 .ToString(),true)) +
                   (OwnerFK_2 ==null?"":",@OwnerFK_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(OwnerFK_2 .ToString(),true)) +
                   (OwnershipInterestPercent_1 ==null?"":",@OwnershipInterestPercent_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(OwnershipInterestPercent_1 ?.ToString(CultureInfo.InvariantCulture) ?? "",true)) +
                   (OwnershipInterestPercent_2 ==null?"":",@OwnershipInterestPercent_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(OwnershipInterestPercent_2 ?.ToString(CultureInfo.InvariantCulture) ?? "",true)) +
                   (WitnessFK_1 ==null?"":",@WitnessFK_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(WitnessFK_1 .ToString(),true)) +
                   (WitnessFK_2 ==null?"":",@WitnessFK_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(WitnessFK_2 .ToString(),true));
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? OwnerFK_1 { get; set; }
        public int? OwnerFK_2 { get; set; }
        /// <summary>
        /// Search formats both percent bounds with the invariant culture, so 12.5 becomes "12.5"
        /// and never "12,5" under a comma-decimal culture.
        /// </summary>
        public decimal? OwnershipInterestPercent_1 { get; set; }
        public decimal? OwnershipInterestPercent_2 { get; set; }
        public int? PlotOwnershipChangeFK_1 { get; set; }
        public int? PlotOwnershipChangeFK_2 { get; set; }
        public int? WitnessFK_1 { get; set; }
        public int? WitnessFK_2 { get; set; }
    }
}
