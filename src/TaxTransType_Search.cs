/*
 * Builds the text of a T-SQL EXEC call to a stored procedure, passing the session's user entry ID
 * and session ID plus each search filter that is set. Callers fill the filter properties, then
 * call Search for the command string.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Keeps MVC model binding from setting the procedure name from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxTransType_Search
    {
        public TaxTransType_Search()
        {

        }

        /// <summary>
        /// The getter is private, so only Search reads the procedure name.
        /// </summary>
        public string SysDataSP { private get; set; } = "[sds_o_Sys_Data_R_104]";
        public string Search()
        {
            string search_str = "";

            // A filter becomes a named parameter only when it has a value or is non-null. Rates
            // use invariant culture, so 7.5 is written as "7.5" rather than "7,5".
            search_str = "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + (TaxTransTypeName_1 != null ? ", @TaxTransTypeName_1 = " + Utils.valNull(TaxTransTypeName_1, false) : "") + (TaxRate_1.HasValue ? ", @TaxRate_1 = " + Utils.valNull(TaxRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (TaxRate_2.HasValue ? ", @TaxRate_2 = " + Utils.valNull(TaxRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");

            return search_str;

        }
        // ### Advanced Search Properties and Methods START ###

        public int? EntryID_1 { get; set; }

        public int? EntryID_2 { get; set; }

        public string TaxTransTypeName_1 { get; set; }

        public string TaxTransTypeName_2 { get; set; }

        public decimal? TaxRate_1 { get; set; }

        public decimal? TaxRate_2 { get; set; }

        // ### Advanced Search Properties and Methods END ###

    }
}
