/*
 * Builds the text of a T-SQL EXEC command for the procedure named in SysDataSP, passing the
 * session's user and session IDs and then each set filter.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Bind exclusion stops MVC model binding from filling SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Frequency_Search
    {
        string _SysDataSP = "sppFrequency";
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public int?
            EntryID_1 { get; set; } = null;
        public int?
            EntryID_2 { get; set; } = null;
        public string
             FrequencyName_1 { get; set; } = null;
        public string
             FrequencyName_2 { get; set; } = null;

        public Frequency_Search()
        {

        }

        public string Search()
        {
            // Null filters add nothing; each set one adds a leading comma, so the parameter list
            // stays valid after @IsessionID.
            return
                $"EXEC {SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" +
                   $"{(EntryID_1 != null ? $", @EntryID_1={MyCode.Utils.valNull(EntryID_1.ToString(), true)}" : "")}" +
                  $"{(EntryID_2 != null ? $", @EntryID_2={MyCode.Utils.valNull(EntryID_2.ToString(), true)}" : "")}" +
                 $"{(FrequencyName_1 != null ? $", @FrequencyName_1={MyCode.Utils.valNull(FrequencyName_1, false)}" : "")}" +
                 "";
        }

    }
}
