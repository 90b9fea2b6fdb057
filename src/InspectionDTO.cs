/*
 * Builds SQL text that selects all columns from the routine named by SysDataSP. Every call passes
 * the session's user entry ID, the quoted session ID and an escaped search string, then two
 * integers. ALL uses the last two for page number and page size, while the Row methods pass a
 * fixed code and a record id.
 */
using ErpWeb.Services.MyCode;
 
namespace ErpWeb.Services.Models
{
    public partial class Inspection
    { 
       /// <summary>
       /// Doubles each single quote so the value stays inside the '...' literal, so O'Neil becomes
       /// O''Neil. A null search returns null, which concatenation turns into an empty literal ''.
       /// </summary>
       private static string QuoteLiteral(string value)
       {
            return value?.Replace("'", "''");
       }

       /// <summary>
       /// Invariant culture keeps numbers free of culture-specific formatting, so page 2 of size 25
       /// ends the call with 2, 25).
       /// </summary>
       public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
       {
            return "SELECT * FROM " + SysDataSP + " (" 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "'" + QuoteLiteral(search) + "', "
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
       }

       /// <summary>
       /// Same call shape as ALL, but the fourth argument is the code 1 and the fifth is id.
       /// </summary>
       public static string RowFirst(int id, string search = "")
       {
            return "SELECT * FROM " + SysDataSP + " (" 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "'" + QuoteLiteral(search) + "', "
                + "1, "
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
       }

       public static string RowLast(int id, string search = "")
       {
            return "SELECT * FROM " + SysDataSP + " (" 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "'" + QuoteLiteral(search) + "', "
                + "2, "
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
       }

       public static string RowPrevious(int id, string search = "")
       {
            return "SELECT * FROM " + SysDataSP + " (" 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "'" + QuoteLiteral(search) + "', "
                + "3, "
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
       }

       /// <summary>
       /// Differs from RowFirst, RowLast and RowPrevious only by passing code 4 instead of 1, 2 or
       /// 3.
       /// </summary>
       public static string RowNext(int id, string search = "") 
       {
            return "SELECT * FROM " + SysDataSP + " (" 
                + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "'" + QuoteLiteral(search) + "', "
                + "4, "
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
       }
       
        
    }
}
