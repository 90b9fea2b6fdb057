/*
 * Edits and deletes TripTicket rows and reads them back in several filtered forms. U and D both
 * validate through BusinessLogic.ValidateBeforePost and then call TripTicketCheck. That method
 * reloads the stored row, rejects a stale SysRowVersion and applies a cross-user permission check
 * before any write. U builds a set list only from fields whose formatted new value differs from
 * the stored one, while D builds just an EntryID condition. Every read method assembles SQL text,
 * passes it to Utils.V and hands the reader to DTO.TripTicket.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
public partial class CRUD
{

    /// <summary>
    /// Sends only changed columns. Each field is formatted with Utils.valNull for both the incoming
    /// object and the stored row, and the two strings are compared. Numbers use the invariant
    /// culture, so the decimal separator never depends on the thread culture. Fields not listed
    /// here, such as CreatedBy, CreatedOn and SysRowVersion, are never written. Returns null when
    /// nothing differs, without issuing the update.
    /// </summary>
    public static async Task<List<TripTicket>> U(TripTicket a)
    {
        string key = "";
        string val = "";
        TripTicket DataRow;

        // Validation runs before the stored row is read, so a rejected edit never reaches
        // TripTicketCheck.
        await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Edit);

        // Throws if the row is gone, was changed since the caller read it, or belongs to another
        // user who may not be edited over. The returned row is the baseline for the change
        // comparison.
        DataRow = await TripTicketCheck(a);
        string CallValue="";
        string CallValue1 = "";
        CallValue = Utils.valNull(a.EntryID.ToString(CultureInfo.InvariantCulture), true);
        // The condition starts with "Where ". Substring(5) below cuts "Where" and keeps the
        // leading space, e.g. "Where EntryID = 7" becomes " EntryID = 7".
        val += "Where EntryID = " + CallValue;
        CallValue = Utils.valNull(a.TripFK.ToString(CultureInfo.InvariantCulture), true);
        CallValue1 = Utils.valNull(DataRow.TripFK.ToString(CultureInfo.InvariantCulture), true);
        if (CallValue != CallValue1) key = key + ", TripFK = " + CallValue;
        CallValue = Utils.valNull(a.FareTypeFK.ToString(), true);
        CallValue1 = Utils.valNull(DataRow.FareTypeFK.ToString(), true);
        if (CallValue != CallValue1) key = key + ", FareTypeFK = " + CallValue;
        CallValue = Utils.valNull(a.TicketTypeFK.ToString(), true);
        CallValue1 = Utils.valNull(DataRow.TicketTypeFK.ToString(), true);
        if (CallValue != CallValue1) key = key + ", TicketTypeFK = " + CallValue;
        CallValue = Utils.valNull(a.TicketTenorFK.ToString(), true);
        CallValue1 = Utils.valNull(DataRow.TicketTenorFK.ToString(), true);
        if (CallValue != CallValue1) key = key + ", TicketTenorFK = " + CallValue;
        // Nullable amounts become an empty string before valNull, so a null on both sides compares
        // equal and no column is added.
        CallValue = Utils.valNull(a.AmountPaid?.ToString(CultureInfo.InvariantCulture) ?? "", true);
        CallValue1 = Utils.valNull(DataRow.AmountPaid?.ToString(CultureInfo.InvariantCulture) ?? "", true);
        if (CallValue != CallValue1) key = key + ", AmountPaid = " + CallValue;
        CallValue = Utils.valNull(a.TransactionFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
        CallValue1 = Utils.valNull(DataRow.TransactionFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
        if (CallValue != CallValue1) key = key + ", TransactionFee = " + CallValue;
        CallValue = Utils.valNull(a.TicketID);
        CallValue1 = Utils.valNull(DataRow.TicketID);
        if (CallValue != CallValue1) key = key + ", TicketID = " + CallValue;
        CallValue = Utils.valNull(a.ChatLoginFK.ToString(CultureInfo.InvariantCulture), true);
        CallValue1 = Utils.valNull(DataRow.ChatLoginFK.ToString(CultureInfo.InvariantCulture), true);
        if (CallValue != CallValue1) key = key + ", ChatLoginFK = " + CallValue;
        CallValue = Utils.valNull(a.UpdatedBy.ToString(), true);
        CallValue1 = Utils.valNull(DataRow.UpdatedBy.ToString(), true);
        if (CallValue != CallValue1) key = key + ", UpdatedBy = " + CallValue;
        // Dates are compared by their Utils.ToDateString text, so values that format the same
        // count as unchanged.
        CallValue = Utils.valNull(Utils.ToDateString(a.UpdatedOn));
        CallValue1 = Utils.valNull(Utils.ToDateString(DataRow.UpdatedOn));
        if (CallValue != CallValue1) key = key + ", UpdatedOn = " + CallValue;
        CallValue = Utils.valNull(a.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
        CallValue1 = Utils.valNull(DataRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
        if (CallValue != CallValue1) key = key + ", IsDeleted = " + CallValue;
        
        
        // An empty key means no tracked field changed.
        if (key == "") return null;
        // Each change was appended as ", Col = value". Substring(2) drops the first comma and
        // space, e.g. ", AmountPaid = x, IsDeleted = y" becomes "AmountPaid = x, IsDeleted = y".
        SqlDataReader dt = await Utils.K("TripTicket", key.Substring(2), val.Substring(5).Replace("', ", "', "));
        return DTO.TripTicket(dt);
    }

    /// <summary>
    /// Removes the row by EntryID after the same validation and TripTicketCheck gate as U, and
    /// returns the integer from Utils.M.
    /// </summary>
    public static async Task<int> D(TripTicket a)
    {
        string AccumSql;
        string sql1;
        TripTicket DataRow;

        await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Delete);

        AccumSql = ""; sql1 = "";
        
        // The returned row is unused; the call matters for the exceptions it raises on a missing,
        // stale or protected row.
        DataRow = await TripTicketCheck(a);
        sql1 = a.EntryID.ToString(CultureInfo.InvariantCulture);
        if (string.IsNullOrEmpty(sql1)) sql1 = "null";
        // As in U, Substring(5) below strips "Where" and passes " EntryID = n" to Utils.M.
        AccumSql += "Where EntryID = " + sql1;
        return await Utils.M("TripTicket", AccumSql.Substring(5).Replace("', ", "', "));
    }

    /// <summary>
    /// Loads the stored row by EntryID and enforces the write rules shared by U and D, returning
    /// that row when all of them pass.
    /// </summary>
    public static async Task<TripTicket> TripTicketCheck(TripTicket a)
    {
        List<TripTicket> NewUser = new List<TripTicket>();
        NewUser = await TripTicket(a.EntryID);
        // Exactly one row is required. TripTicket(int) filters out rows with IsDeleted set, so a
        // soft-deleted entry fails here too.
        if (NewUser == null || NewUser.Count != 1) throw new Exception("Error while saving");
        TripTicket DataRow = NewUser[0];
        // Optimistic concurrency: a differing SysRowVersion means the row changed after the caller
        // loaded it.
        if (DataRow.SysRowVersion != a.SysRowVersion)
            throw new Exception("This entry has been updated by another user. Cannot override the existing changes.");
        
        // The ownership check runs only when both UpdatedBy and CreatedBy are present and name
        // different users. Editing one's own row, or a row with no creator, skips it.
        if (a.UpdatedBy != null && DataRow.CreatedBy != null && DataRow.CreatedBy.Value != a.UpdatedBy.Value)
        {
            List<Config> objConfig = await DTO.Config("Select Option1, Option2, Option3 From Config Where ConfigName = 'ErpPostEnableLogOtherUser' And Option1 = " +
                    a.UpdatedBy.Value.ToString() + ";");
            // Any matching ErpPostEnableLogOtherUser Config row for the updater lets the edit
            // through with no further checks.
            if (objConfig != null && objConfig.Count > 0)
                return DataRow;

            // The role check below runs only when this lookup finds an active, non-deleted user.
            // The lookup is keyed by the current session's user and session ids and by the
            // creator. If it finds none, the row is returned unchecked.
            List<UserData> objUser = await DTO.UserData(" Where IsActive = 1 And IsDeleted = 0 And LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    " And SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") +
                    " And UserFK = " + DataRow.CreatedBy.Value.ToString(CultureInfo.InvariantCulture) +
                    " And MinRoleLevel >= " + 1 +
                    " And MinUserLevel >= " + 1);
            
            if (objUser != null && objUser.Count > 0 && objUser[0].IsActive && objUser[0].IsDeleted == false)
            {
                // Lists the names of the updater's roles whose RoleFK is above the creator's
                // lowest RoleFK. If the creator has no roles, the CASE uses 9999999 instead of the
                // null minimum.
                DataTable objdt = await Utils.GetDTAsync("Select (Select Role From Role Where EntryID = RoleFK) as RoleName " +
                    "From UserRole Where " +
                    "UserFK = " + a.UpdatedBy.Value.ToString(CultureInfo.InvariantCulture) + " " +
                    "And RoleFK > (Select Case When Min(RoleFK) is Null Then 9999999 Else Min(RoleFK) End From UserRole Where " +
                    "UserFK = " + DataRow.CreatedBy.Value.ToString(CultureInfo.InvariantCulture) + ")", false, "", "");
                // Blocks the edit if no such role exists or the first row returned is named Admin.
                if (objdt == null || objdt.Rows.Count == 0 || objdt.Rows[0][0].ToString() == "Admin")
                    throw (new Exception("Other users' Log cannot be updated"));
                objdt = null;
            }
            objConfig = null;
            objUser = null;
        }
        return DataRow;
    }

    /// <summary>
    /// Reads the first default page of all tickets with an empty search string.
    /// </summary>
    public static async Task<List<TripTicket>> TripTicketMax()
    {
        SqlDataReader dt = await Utils.V(ErpWeb.Services.Models.TripTicket.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
        return DTO.TripTicket(dt);
    }

    public static async Task<List<TripTicket>> TripTicket(int EntryID)
    {
        
        // EntryID is an int formatted with the invariant culture, so the text holds only digits
        // and an optional minus sign.
        SqlDataReader dt = await Utils.V("SELECT * FROM dbo.TripTicket Where IsDeleted = 0 And EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
        return DTO.TripTicket(dt);
    }

    public static async Task<List<TripTicket>> TripTicket(string ID, string UserFK)
    {
        
        int test = 0;
        // Each argument must be the word null in any letter case, or parse as an int. The text is
        // then placed into the query unchanged, e.g. ID "12" and UserFK "NULL" give "TripFK = 12
        // And UserFK = NULL".
        if (ID.ToLower() != "null" && int.TryParse(ID, out test) == false) throw new Exception("Validation error for ID");
        if (UserFK.ToLower() != "null" && int.TryParse(UserFK, out test) == false) throw new Exception("Validation error for UserFK");
        
        SqlDataReader dt = await Utils.V("SELECT * FROM dbo.TripTicket Where IsDeleted = 0 And TripFK = " + ID + " And UserFK = " + UserFK);
        return DTO.TripTicket(dt);
    }

    public static async Task<List<TripTicket>> TripTicket(string FareType, int ContainsCriteria, int SortOrder)
    {
        
        // The three arguments are passed straight through to TripTicket.ALL in order.
        SqlDataReader dt = await Utils.V(ErpWeb.Services.Models.TripTicket.ALL(FareType, ContainsCriteria, SortOrder));
        return DTO.TripTicket(dt);
    }

    public static async Task<List<TripTicket>> TripTicket(string FareType, string FieldName, int FieldValue, int ContainsCriteria, int SortOrder)
    {
        
        // FieldName is inserted as a bare identifier, so it must pass IsColumnName first.
        // FieldValue is an int formatted with the invariant culture.
        if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
        SqlDataReader dt = await Utils.V(ErpWeb.Services.Models.TripTicket.ALL(FareType, ContainsCriteria, SortOrder) + " And " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
        return DTO.TripTicket(dt);
    }

    public static async Task<List<TripTicket>> TripTicket(string FareType, int ContainsCriteria, int SortOrder, string Filter)
    {
        
        // The filter is appended as-is, with no space or And added, so it has to carry its own
        // leading text.
        if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
        SqlDataReader dt = await Utils.V(ErpWeb.Services.Models.TripTicket.ALL(FareType, ContainsCriteria, SortOrder) + Filter);
        return DTO.TripTicket(dt);
    }
}
}
