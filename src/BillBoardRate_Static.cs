/*
 * Builds SQL text for calls to the R_Search_BillBoardRates function, used for paging and record
 * navigation; each builder only returns a string and runs nothing. All of them share the same
 * leading arguments: SysDataSP, the quoted user and session IDs from the session, and the search
 * text passed through valNull. They differ only in the trailing arguments they append.
 */
namespace ErpWeb.Services.Models
{
    public partial class BillBoardRate
    {
        /// <summary>Between the arguments of the search function.</summary>
        private const string Delim = ", ";

        /// <summary>
        /// Page number and size are written with invariant culture, e.g. ALL("", 2, 50) ends with
        /// the valNull form of the empty search, then 2, then 50.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => $@"Select * from [erp].[R_Search_BillBoardRates]({SysDataSP}{Delim}
                                                                    '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}'{Delim}
                                                                    '{MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}'{Delim}
                                                                    {MyCode.Utils.valNull(search)}{Delim}
                                                                    {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}{Delim}
                                                                    {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)})";

        /// <summary>
        /// The id follows the search text as a bare positional argument, e.g. RowFirst(7) ends with
        /// , 7).
        /// </summary>
        public static string RowFirst(int id, string search = "")
            => $@"Select * from [erp].[R_Search_BillBoardRates]({SysDataSP}{Delim}
                                                                    '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}'{Delim}
                                                                    '{MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}'{Delim}
                                                                    {MyCode.Utils.valNull(search)}{Delim}
                                                                    {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";

        /// <summary>
        /// Unlike RowFirst, the id carries a label, e.g. RowLast(7) ends with , Last = 7).
        /// </summary>
        public static string RowLast(int id, string search = "")
            => $@"Select * from [erp].[R_Search_BillBoardRates]({SysDataSP}{Delim}
                                                                    '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}'{Delim}
                                                                    '{MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}'{Delim}
                                                                    {MyCode.Utils.valNull(search)}{Delim}
                                                                    Last = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";

        /// <summary>
        /// Same shape with the label Previous, e.g. RowPrevious(7, "x") ends with the valNull form
        /// of x, then Previous = 7.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
            => $@"Select * from [erp].[R_Search_BillBoardRates]({SysDataSP}{Delim}
                                                                    '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}'{Delim}
                                                                    '{MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}'{Delim}
                                                                    {MyCode.Utils.valNull(search)}{Delim}
                                                                    Previous = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";

        /// <summary>
        /// Same shape with the label Next, e.g. RowNext(42) ends with , Next = 42).
        /// </summary>
        public static string RowNext(int id, string search = "")
            => $@"Select * from [erp].[R_Search_BillBoardRates]({SysDataSP}{Delim}
                                                                    '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}'{Delim}
                                                                    '{MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}'{Delim}
                                                                    {MyCode.Utils.valNull(search)}{Delim}
                                                                    Next = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
    }
}
