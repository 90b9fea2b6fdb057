/*
 * Builds, but does not run, T-SQL text that executes the stored procedure named by
 * TaxType.SysDataSP for tax type rows. Every builder starts with SET NOCOUNT ON, which stops
 * row-count messages from coming before the result set. Each then passes the current session's
 * user entry ID and session ID, the search text, and one mode-specific part: either paging values
 * or a single row ID whose parameter name picks the navigation. Callers run the returned text
 * themselves.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
  public partial class TaxType
  {
    /// <summary> 
    /// Instructions to select data from the vTaxTypes table.
    /// </summary>
    /// <returns>
    /// All rows and columns from the vTaxTypes table that match the parameters.
    /// </returns>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Paging mode: pageNo and pageSize are printed with the invariant culture, so the digits
      // never depend on the server locale. For example, ALL("", 2, 25) ends with "@PageNo=2,
      // @PageSize=25". The session ID goes through SingleQuotesExceptNull, while the user entry ID
      // is appended as returned.
      return "SET NOCOUNT ON EXEC " + TaxType.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary> 
    /// Instructions to select the first row of data from the vTaxTypes table.
    /// </summary>
    /// <returns>
    /// All rows and columns from the vTaxTypes table that match the parameters.
    /// Specified row number is the first row.
    /// </returns>
    public static string RowFirst(int id, string search = "")
    {
      // Sends id as @PrimaryKeyEntryID instead of paging values, so RowFirst(7) ends with
      // "@PrimaryKeyEntryID=7".
      return "SET NOCOUNT ON EXEC " + TaxType.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PrimaryKeyEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary> 
    /// Instructions to select the last row of data from the vTaxTypes table.
    /// </summary>
    /// <returns>
    /// All rows and columns from the vTaxTypes table that match the parameters.
    /// Specified row number is the last row.
    /// </returns>
    public static string RowLast(int id, string search = "")
    {
      // Same prefix as RowFirst; only the parameter name @LastEntryID differs, so the procedure,
      // not this code, decides which row comes back.
      return "SET NOCOUNT ON EXEC " + TaxType.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @LastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary> 
    /// Instructions to select the previous row of data from the vTaxTypes table.
    /// </summary>
    /// <returns>
    /// All rows and columns from the vTaxTypes table that match the parameters.
    /// </returns>
    public static string RowPrevious(int id, string search = "")
    {
      // The id goes in @PreviousEntryID, and the procedure picks the row relative to it under the
      // same search text.
      return "SET NOCOUNT ON EXEC " + TaxType.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary> 
    /// Instructions to select the next row of data from the vTaxTypes table.
    /// </summary>
    /// <returns>
    /// All rows and columns from the vTaxTypes table that match the parameters.
    /// </returns>
    public static string RowNext(int id, string search = "")
    {
      // The id goes in @NextEntryID. Keep this prefix identical to the other builders so every
      // mode filters by the same user, session and search.
      return "SET NOCOUNT ON EXEC " + TaxType.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @NextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
  }
}
