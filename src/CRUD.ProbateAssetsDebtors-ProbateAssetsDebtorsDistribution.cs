/*
 * Serves paged ProbateAssetsDebtors lists and the ProbateAssetsDebtorsDistribution table: listing,
 * create, update, delete, read by EntryID and free selects. Create builds four comma- or " and
 * "-prefixed fragments and passes them to I. Update and Delete first call LoadRecordAsync, which
 * reloads the stored row, enforces the row version and checks the right to change another user's
 * record. Update then sends only changed columns to K, and Delete sends an EntryID condition to M.
 * Every write path awaits BusinessLogic.ValidateBeforePost before building any text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models {
public partial class CRUD {

    /// <summary>
    /// Only Suffix is checked by IsFilterCondition before it is appended after the ALL text. Filter
    /// goes into ALL as given.
    /// </summary>
    public static async Task<List<ProbateAssetsDebtors>> GetProbateAssetsDebtorsList(string Filter, int PageNumber, int PageSize, string Suffix) {
        if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
        return DTO.ProbateAssetsDebtors(
            await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProbateAssetsDebtors.ALL(Filter, PageNumber, PageSize) + Suffix));
    }

    /// <summary>
    /// First page with the default page number and page size and an empty filter.
    /// </summary>
    public static async Task<List<ProbateAssetsDebtorsDistribution>> GetProbateAssetsDebtorsDistributionList() {
        return DTO.ProbateAssetsDebtorsDistribution(
            await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ProbateAssetsDebtorsDistribution.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
    }

    public static async Task<List<ProbateAssetsDebtorsDistribution>> Create(ProbateAssetsDebtorsDistribution recordInstance) {
        await BusinessLogic.ValidateBeforePost(recordInstance, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
        // QueryInsert gets bracketed column names, QueryValues the values, QueryField name=value
        // pairs, and QueryWhere " and name = value" for the two foreign keys only. Every piece
        // starts with a separator, which the final Substring calls strip.
        string QueryField = "";
        string QueryValues = "";
        string ValueToCompare = "";
        string QueryWhere = "";
        string QueryInsert = "";
        // The true flag is passed for numeric fields. Date and text fields call valNull without
        // it.
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(recordInstance.ProbateAssetsDebtorsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        QueryWhere = QueryWhere + " and ProbateAssetsDebtorsFK = " + ValueToCompare;
        QueryValues = QueryValues + "," + ValueToCompare;
        QueryInsert += ",[ProbateAssetsDebtorsFK]";
        QueryField = QueryField + ",ProbateAssetsDebtorsFK=" + ValueToCompare;
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(recordInstance.ProbateRelativesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        QueryWhere = QueryWhere + " and ProbateRelativesFK = " + ValueToCompare;
        QueryValues = QueryValues + "," + ValueToCompare;
        QueryInsert += ",[ProbateRelativesFK]";
        QueryField = QueryField + ",ProbateRelativesFK=" + ValueToCompare;
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(recordInstance.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        QueryValues = QueryValues + "," + ValueToCompare;
        QueryInsert += ",[AmountDue]";
        QueryField = QueryField + ",AmountDue=" + ValueToCompare;
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(recordInstance.CreatedBy.ToString(), true);
        QueryValues = QueryValues + "," + ValueToCompare;
        QueryInsert += ",[CreatedBy]";
        QueryField = QueryField + ",CreatedBy=" + ValueToCompare;
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(recordInstance.CreatedOn));
        QueryValues = QueryValues + "," + ValueToCompare;
        QueryInsert += ",[CreatedOn]";
        QueryField = QueryField + ",CreatedOn=" + ValueToCompare;
        // UpdatedBy and UpdatedOn are always inserted as NULL and IsDeleted as 0, whatever
        // recordInstance holds.
        ValueToCompare = "NULL";
        QueryValues = QueryValues + "," + ValueToCompare;
        QueryInsert += ",[UpdatedBy]";
        QueryField = QueryField + ",UpdatedBy=" + ValueToCompare;
        ValueToCompare = "NULL";
        QueryValues = QueryValues + "," + ValueToCompare;
        QueryInsert += ",[UpdatedOn]";
        QueryField = QueryField + ",UpdatedOn=" + ValueToCompare;
        ValueToCompare = "0";
        QueryValues = QueryValues + "," + ValueToCompare;
        QueryInsert += ",[IsDeleted]";
        QueryField = QueryField + ",IsDeleted=" + ValueToCompare;
        // Substring(5) removes the leading " and " (space, a, n, d, space). QueryWhere then reads
        // "ProbateAssetsDebtorsFK = x and ProbateRelativesFK = y", and Substring(1) drops the
        // leading comma from the other three fragments.
        return DTO.ProbateAssetsDebtorsDistribution(await ErpWeb.Services.MyCode.Utils.I("ProbateAssetsDebtorsDistribution", QueryInsert.Substring(1), QueryValues.Substring(1), QueryField.Substring(1), QueryWhere.Substring(5).Replace("@", "@")));
    }

    public static async Task<List<ProbateAssetsDebtorsDistribution>> Update(ProbateAssetsDebtorsDistribution recordInstance) {
        await BusinessLogic.ValidateBeforePost(recordInstance, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
        string QueryField = "";
        string QueryWhere = "";
        string ValueToCompare = "";
        string OldValues = "";
        // LoadRecordAsync throws if the row is missing, its version differs or the user lacks the
        // right. The stored copy becomes OldEntry for the comparisons below.
        ProbateAssetsDebtorsDistribution EntryToUpdate = await LoadRecordAsync(recordInstance);
        ProbateAssetsDebtorsDistribution OldEntry = null;
        OldEntry = EntryToUpdate;
        EntryToUpdate = null;
        // EntryID only goes into the WHERE fragment and is never added to the SET list.
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(recordInstance.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        QueryWhere = QueryWhere + " and EntryID = " + ValueToCompare;
        // Posted and stored values go through identical ToString and valNull formatting, so equal
        // values yield equal text and that column is left out. For example, AmountDue 100.5 posted
        // against 100.5 stored adds nothing, while a different amount adds ",AmountDue=" plus the
        // new text. CreatedBy and CreatedOn are never compared or sent.
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(recordInstance.ProbateAssetsDebtorsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        OldValues = ErpWeb.Services.MyCode.Utils.valNull(OldEntry.ProbateAssetsDebtorsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        if (ValueToCompare != OldValues) QueryField = QueryField + ",ProbateAssetsDebtorsFK=" + ValueToCompare;
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(recordInstance.ProbateRelativesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        OldValues = ErpWeb.Services.MyCode.Utils.valNull(OldEntry.ProbateRelativesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        if (ValueToCompare != OldValues) QueryField = QueryField + ",ProbateRelativesFK=" + ValueToCompare;
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(recordInstance.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        OldValues = ErpWeb.Services.MyCode.Utils.valNull(OldEntry.AmountDue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        if (ValueToCompare != OldValues) QueryField = QueryField + ",AmountDue=" + ValueToCompare;
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(recordInstance.UpdatedBy.ToString(), true);
        OldValues = ErpWeb.Services.MyCode.Utils.valNull(OldEntry.UpdatedBy.ToString(), true);
        if (ValueToCompare != OldValues) QueryField = QueryField + ",UpdatedBy=" + ValueToCompare;
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(recordInstance.UpdatedOn));
        OldValues = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(OldEntry.UpdatedOn));
        if (ValueToCompare != OldValues) QueryField = QueryField + ",UpdatedOn=" + ValueToCompare;
        ValueToCompare = ErpWeb.Services.MyCode.Utils.valNull(recordInstance.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        OldValues = ErpWeb.Services.MyCode.Utils.valNull(OldEntry.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
        if (ValueToCompare != OldValues) QueryField = QueryField + ",IsDeleted=" + ValueToCompare;
        // When no field differs, no statement is sent and null is returned, so callers must accept
        // null.
        if (QueryField == "") return null;
        return DTO.ProbateAssetsDebtorsDistribution(await ErpWeb.Services.MyCode.Utils.K("ProbateAssetsDebtorsDistribution", QueryField.Substring(1), QueryWhere.Substring(5).Replace("@", "@")));
    }

    public static async Task<int> Delete(ProbateAssetsDebtorsDistribution recordInstance) {
        await BusinessLogic.ValidateBeforePost(recordInstance, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
        string QueryWhere = "";
        string EntryValue = "";
        // The reload is needed for its concurrency and permission checks, which throw before M is
        // reached.
        ProbateAssetsDebtorsDistribution EntryToUpdate = await LoadRecordAsync(recordInstance);
        ProbateAssetsDebtorsDistribution OldEntry = EntryToUpdate;
        EntryToUpdate = null;
        EntryValue = recordInstance.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
        if (string.IsNullOrEmpty(EntryValue)) EntryValue = "NULL";
        QueryWhere = QueryWhere + " and EntryID = " + EntryValue;
        // The condition is "EntryID = n" once the leading " and " is stripped. The int from M is
        // returned unchanged.
        return await ErpWeb.Services.MyCode.Utils.M("ProbateAssetsDebtorsDistribution", QueryWhere.Substring(5).Replace("@", "@"));
    }

    private static async Task<ProbateAssetsDebtorsDistribution> LoadRecordAsync(ProbateAssetsDebtorsDistribution recordInstance) {
        List<ProbateAssetsDebtorsDistribution> Entries = await ProbateAssetsDebtorsDistribution(recordInstance.EntryID);
        if (Entries == null || Entries.Count != 1) throw new Exception("Record not found.");
        ProbateAssetsDebtorsDistribution Entry = Entries[0];
        // A differing SysRowVersion means another save happened after the caller's read.
        if (!(Entry.SysRowVersion == recordInstance.SysRowVersion)) throw new Exception("The record has been changed by another user.");
        // True only when both ids are present and differ. Editing one's own record, or a record
        // with no CreatedBy, skips every check below.
        bool EditsOtherUsersRecord = recordInstance.UpdatedBy.HasValue && Entry.CreatedBy.HasValue && Entry.CreatedBy.Value != recordInstance.UpdatedBy.Value;
        if (!EditsOtherUsersRecord) return Entry;
        // Any non-deleted Config row for the updating user allows the edit.
        List<Config> Configs = await DTO.Config("select * from Config where UserFK = " + recordInstance.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
        if (Configs != null && Configs.Count > 0) return Entry;
        // The session user id and session id fall back to NULL, and the session id is passed
        // through SingleQuotesExceptNull. Page 1 with size 1 means only the first returned user is
        // examined.
        List<UserData> Users = await DTO.UserData("exec GetUserData @RequestUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ",@UserID=" + Entry.CreatedBy.Value.ToString() + ",@PageNumber=" + 1.ToString() + ",@PageSize=" + 1.ToString());
        // A creator who is missing, inactive or deleted leaves the edit allowed without a
        // permission call.
        if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted) {
            // dbo.CanEditUserRecords receives the updater and the creator in that order. A null
            // table, no rows or a first cell of "0" is refused.
            DataTable Permission = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select dbo.CanEditUserRecords(" + recordInstance.UpdatedBy.Value.ToString() + "," + Entry.CreatedBy.Value.ToString() + ")", false, "", "");
            if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change this record.");
        }
        return Entry;
    }

    public static async Task<List<ProbateAssetsDebtorsDistribution>> ProbateAssetsDebtorsDistribution(int ProbateAssetsDebtorsDistributionEntryID) {
        // SysRowVersion is selected here because LoadRecordAsync compares it with the posted
        // value.
        return DTO.ProbateAssetsDebtorsDistribution(
            await ErpWeb.Services.MyCode.Utils.V(" select EntryID ,ProbateAssetsDebtorsFK ,ProbateRelativesFK  ,AmountDue  ,CreatedBy ,CreatedOn ,UpdatedBy ,UpdatedOn ,IsDeleted ,SysRowVersion from ProbateAssetsDebtorsDistribution where EntryID=" + ProbateAssetsDebtorsDistributionEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
    }

    public static async Task<List<ProbateAssetsDebtorsDistribution>> SelectProbateAssetsDebtorsDistribution(
        string Condition,
        string Columns = "max(EntryID)") {
            // Condition must pass IsFilterCondition. Columns defaults to max(EntryID), and any
            // Columns text containing ";" returns null without a query.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
        if (Columns.Contains(";")) return null;
        SqlDataReader Reader = await ErpWeb.Services.MyCode.Utils.V("select " + Columns + " from ProbateAssetsDebtorsDistribution where " + Condition);
        return DTO.ProbateAssetsDebtorsDistribution(Reader);
    }
}}
