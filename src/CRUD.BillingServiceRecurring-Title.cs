/*
 * Reads, edits and deletes recurring billing service records. It builds SQL text, hands it to V, K
 * or M, and turns each returned reader into a list through DTO.BillingServiceRecurring. Read
 * methods wrap the model's ALL query with a title, page and page size, and some append a checked
 * filter or field test. Edit and Delete both first run BusinessLogic.ValidateBeforePost and then
 * CheckRowVersion. CheckRowVersion reloads the stored row by EntryID and enforces the row version
 * and ownership rules before any write text is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered first page: an empty title with the default page number and page size from
        /// Utils.
        /// </summary>
        public async static Task<List<BillingServiceRecurring>> GetMany()
        {
            SqlDataReader SDR = await V(ErpWeb.Services.Models.BillingServiceRecurring.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillingServiceRecurring(SDR);
        }
        public async static Task<List<BillingServiceRecurring>> BillingServiceRecurring(string Title, int page, int pageSizeCase)
        {
            SqlDataReader SDR = await V(ErpWeb.Services.Models.BillingServiceRecurring.ALL(Title, page, pageSizeCase));
            return DTO.BillingServiceRecurring(SDR);
        }
        public async static Task<List<BillingServiceRecurring>> SearchMany(string SearchText, string Field)
        {
            // SearchText must be the word null in any case or an integer, and Field must be null
            // or at most 150 characters. A non-empty Field may hold only letters, digits,
            // underscores, dots and square brackets. Any other input throws before a query is
            // built.
            if (SearchText.ToLower() != "null" && !int.TryParse(SearchText, out int SearchNumber)) { throw new Exception("Field is invalid"); }
            if (Field.ToLower() != "null" && Field.Length > 150) { throw new Exception("Field is invalid. Please provide valid field"); }
            if (!string.IsNullOrEmpty(Field) && !System.Text.RegularExpressions.Regex.IsMatch(Field, @"^[A-Za-z0-9_\.\[\]]+$")) { throw new Exception("Invalid column name"); }
            // The checked values are joined as 'WHERE <SearchText> LIKE <Field>' against
            // ViewBillingServiceRecurring, and TOP 10000 caps the rows returned.
            SqlDataReader SDR = await V(@"SELECT TOP 10000 * FROM ViewBillingServiceRecurring
                                                    WHERE " + SearchText + " LIKE " + Field);
            return DTO.BillingServiceRecurring(SDR);
        }
        public async static Task<List<BillingServiceRecurring>> GetMany(string Title, int paging, int pageSizeCase, string Filter)
        {
            // The filter text is appended as is after the ALL query, so it must pass
            // IsFilterCondition first or an exception is thrown.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader SDR = await V(ErpWeb.Services.Models.BillingServiceRecurring.ALL(Title, paging, pageSizeCase) + Filter);
            return DTO.BillingServiceRecurring(SDR);
        }
        public async static Task<List<BillingServiceRecurring>> GetManyBy(string Title, string Field, int Value, int paging, int pageSizeCase)
        {
            // A non-empty Field must start with a letter or underscore and continue with letters,
            // digits, underscores or dots. Value is written with the invariant culture, so Field
            // BillerFK with Value 7 appends ' AND BillerFK = 7'.
            if (!string.IsNullOrEmpty(Field) && !System.Text.RegularExpressions.Regex.IsMatch(Field, @"^[A-Za-z_][A-Za-z0-9_.]*$")) { throw new Exception("Field is invalid"); }
            SqlDataReader SDR = await V(ErpWeb.Services.Models.BillingServiceRecurring.ALL(Title, paging, pageSizeCase) + @" AND " + Field + " = " + Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BillingServiceRecurring(SDR);
        }
        private async static Task<List<BillingServiceRecurring>> BillingServiceRecurring(int EntryID)
        {
            // Private key lookup that CheckRowVersion relies on; its caller requires the list to
            // hold exactly one row.
            SqlDataReader SDR = await V(@"SELECT * FROM ERP_BillingServiceRecurring WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BillingServiceRecurring(SDR);
        }
        /// <summary>
        /// Returns the stored row when the caller may write it. It throws when the key matches no
        /// row or several, or when SysRowVersion differs from the model's. It also throws when the
        /// editor is not the creator, the editor has no AllowEditAllRecords config row, the creator
        /// is an active, undeleted user, and dbo.IsUserManagerOf returns no row or 0. An inactive,
        /// deleted or unfound creator lets the write through.
        /// </summary>
        private async static Task<BillingServiceRecurring> CheckRowVersion(BillingServiceRecurring Model)
        {
            List<BillingServiceRecurring> Stored = await BillingServiceRecurring(Model.EntryID);
            if (Stored == null || Stored.Count != 1) throw new Exception("Record was not found");
            BillingServiceRecurring Current = Stored[0];
            if (Current.SysRowVersion != Model.SysRowVersion) throw new Exception("Record was changed by another user. Please reload it");
            // The ownership check runs only when both UpdatedBy and CreatedBy are set and differ;
            // otherwise the version match alone decides.
            if (Model.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Model.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(" WHERE UserFK = " + Model.UpdatedBy.Value.ToString() + " AND ConfigKey = 'AllowEditAllRecords'");
                if (Configs != null && Configs.Count > 0) return Current;
                // GetUserData gets the session's user and session id and asks for the creator on
                // page 1 with page size 1; only the first returned row is checked.
                List<UserData> Users = await DTO.UserData("EXEC GetUserData @SessionUserFK = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + ", @UserFK = " + Current.CreatedBy.Value.ToString() + ", @Page = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Allowed = await GetDTAsync("SELECT dbo.IsUserManagerOf(" + Model.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Allowed == null || Allowed.Rows.Count == 0 || Allowed.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change this record");
                }
            }
            return Current;
        }
        /// <summary>
        /// Builds an update naming only fields whose valNull text differs from the stored row
        /// returned by CheckRowVersion. It returns null without calling K when nothing changed.
        /// </summary>
        public async Task<List<BillingServiceRecurring>> Edit(BillingServiceRecurring Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Edit);
            string UpdQ = "", PV = "", PDR = "", PDM = "";
            BillingServiceRecurring BStore = await CheckRowVersion(Model);
            PDR = valNull(Model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // PV carries the key and starts with ', ', which Substring(2) removes later, so a key
            // rendered as 42 reaches K as '(@pEntryID,42'.
            PV += @", (@pEntryID," + PDR;
            PDR = valNull(Model.BillerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            PDM = valNull(BStore.BillerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each changed field appends ',Column=@pColumn value', and Substring(1) strips the
            // leading comma before K is called. For example, a BillerFK rendered as 9 adds
            // ',BillerFK=@pBillerFK 9'.
            if (PDR != PDM) UpdQ += "," + @"BillerFK=@pBillerFK " + PDR;

            PDR = valNull(Model.BillingName);
            PDM = valNull(BStore.BillingName);
            if (PDR != PDM) UpdQ += "," + @"BillingName=@pBillingName " + PDR;

            // UpdatedBy and UpdatedOn are compared like any other field, so a new editor or
            // timestamp alone is enough to produce an update.
            PDR = valNull(Model.UpdatedBy.ToString(), true);
            PDM = valNull(BStore.UpdatedBy.ToString(), true);
            if (PDR != PDM) UpdQ += "," + @"UpdatedBy=@pUpdatedBy " + PDR;

            PDR = valNull(Utils.ToDateString(Model.UpdatedOn));
            PDM = valNull(Utils.ToDateString(BStore.UpdatedOn));
            if (PDR != PDM) UpdQ += "," + @"UpdatedOn=@pUpdatedOn " + PDR;

            PDR = valNull(Model.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            PDM = valNull(BStore.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (PDR != PDM) UpdQ += "," + @"IsDeleted=@pIsDeleted " + PDR;
            if (UpdQ == "") { return null; }
            SqlDataReader SDRD = await K(@"ERP_BillingServiceRecurring", UpdQ.Substring(1), PV.Substring(2).Replace("VALUES", ""));
            return DTO.BillingServiceRecurring(SDRD);
        }

        /// <summary>
        /// Runs CheckRowVersion so that a stale version or a refused editor throws before M is
        /// called. It then passes the table name and the key text to M and returns M's integer.
        /// </summary>
        public async Task<int> Delete(BillingServiceRecurring Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Delete);
            string PV = "";
            BillingServiceRecurring Before = await CheckRowVersion(Model);
            string AduitingId;
            AduitingId = Model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(AduitingId)) AduitingId = "null";
            // The key takes the same ', (@pEntryID,' shape as in Edit, with the leading ', ' cut
            // by Substring(2).
            PV += @", (@pEntryID," + AduitingId;
            return await M(@"ERP_BillingServiceRecurring", PV.Substring(2).Replace("VALUES", ""));
        }
    }
}
