/*
 * Builds the text of a T-SQL Exec statement for a search stored procedure. It passes the current
 * user's entry ID and session ID from Utils session lookups, then one named parameter for each
 * filter property that has a value.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding leaves SysDataSP alone, so request data cannot change which procedure is
    /// executed.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class GarvaliaPhone_Search
    {
        public int? EntryID_1 { get; set; }
        public int? GarvaliaDeviceFK_1 { get; set; }
        public decimal? Phone_1 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? GarvaliaDeviceFK_2 { get; set; }
        public decimal? Phone_2 { get; set; }
        public int? CustomerFK_2 { get; set; }
      
        private string _SysDataSP = "Search_tbGarvaliaPhone";
        /// <summary>
        /// Only Search reads the procedure name; other code may assign a different one, which then
        /// receives the same argument list.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public GarvaliaPhone_Search() { }
        public string Search()
        {
            // The four session arguments are positional and come first because T-SQL requires
            // positional arguments before named ones. Null filters are left out entirely, so the
            // procedure uses its own default for them. Phone values use InvariantCulture so a
            // decimal such as 5.5 is written as "5.5" and not "5,5" under the server culture.
            return "Exec " + SysDataSP +
            " 'SessionIDX', '" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.DefaultConn) + "', 'SessionID', '" + Utils.GetSessionValue(Sessions.SessionID, Utils.DefaultConn) + "'" +
            (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (GarvaliaDeviceFK_1 == null ? "" : ", @GarvaliaDeviceFK_1=" + Utils.valNull(GarvaliaDeviceFK_1.ToString(), true)) +
            (GarvaliaDeviceFK_2 == null ? "" : ", @GarvaliaDeviceFK_2=" + Utils.valNull(GarvaliaDeviceFK_2.ToString(), true)) +
            (Phone_1 == null ? "" : ", @Phone_1=" + Utils.valNull(Phone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (Phone_2 == null ? "" : ", @Phone_2=" + Utils.valNull(Phone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CustomerFK_1 == null ? "" : ", @CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true)) +
            (CustomerFK_2 == null ? "" : ", @CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true)) + "";
        }
    }
}
