/*
 * Reads, updates and deletes TaxType rows through SQL text; every read is passed to Utils.V and
 * mapped by DTO.TaxType. The search overloads append a WHERE clause after the paged text from
 * TaxType.ALL, while the key lookups query the table directly. UpdateTaxType and DeleteTaxType
 * both run validation and then CheckRowForUpdate before any write text is built. CheckRowForUpdate
 * reloads the stored row, rejects stale row versions and checks the editor's right over another
 * user's record.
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
        //Get All Records based on SearchCriteria
        public static async Task<List<TaxType>> TaxType(string orderBy, string searchText, int paymentFrequencyFK, int skip, int take)
        {
            // Single quotes in searchText are doubled so the text stays inside the quoted LIKE
            // pattern. A null searchText yields an empty middle, giving '%%', which matches every
            // non-null name for that frequency.
            SqlDataReader drd = await Utils.V(ErpWeb.Services.Models.TaxType.ALL(orderBy, skip, take) + "  Where TaxTypeName like '%" + searchText?.Replace("'", "''") + "%' And PaymentFrequencyFK = " + paymentFrequencyFK.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxType(drd);
        }
        //Get All Records based on skip take and PaymentFrequencyFK
        public static async Task<List<TaxType>> TaxType(string orderBy, int skip, int take, string paymentFrequencyFK)
        {
            // Unlike the overload above, the frequency arrives as a string and is formatted by
            // Utils.SingleQuotesExceptNull rather than converted from an int.
            SqlDataReader drd = await Utils.V(ErpWeb.Services.Models.TaxType.ALL(orderBy, skip, take) + "  Where PaymentFrequencyFK = " + Utils.SingleQuotesExceptNull(paymentFrequencyFK));
            return DTO.TaxType(drd);
        }

        //Get the first page of Records
        public static async Task<List<TaxType>> TaxType()
        {
            SqlDataReader drd = await Utils.V(ErpWeb.Services.Models.TaxType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxType(drd);
        }

        //Get a Record based on Primary Key
        public static async Task<List<TaxType>> TaxType(int entryID)
        {
            // Returns a list even for a key lookup; CheckRowForUpdate treats anything other than
            // exactly one row as an error.
            SqlDataReader drd = await Utils.V("Select * from TaxType where EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxType(drd);
        }

        //Get a Record based on Alternate  Key
        public static async Task<List<TaxType>> TaxType(string taxTypeName)
        {
            // The word null in any case is treated as a request for rows whose name IS NULL, and
            // other text over 150 characters throws. For example, 'Null' queries 'TaxTypeName IS
            // NULL', while 'VAT' queries 'TaxTypeName=' plus the quoted text.
            if (taxTypeName.ToLower() != "null" && taxTypeName.Length > 150) { throw new Exception("Tax type name is too long."); }
            SqlDataReader drd = await Utils.V("Select * From TaxType Where TaxTypeName" + (taxTypeName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(taxTypeName)));
            return DTO.TaxType(drd);

        }
        //Get All Records based on skip take
        public static async Task<List<TaxType>> TaxType(string orderBy, int skip, int take)
        {
            SqlDataReader drd = await Utils.V(ErpWeb.Services.Models.TaxType.ALL(orderBy, skip, take));
            return DTO.TaxType(drd);
        }

        //Delete a Record
        public static async Task<int> DeleteTaxType(TaxType row)
        {
            // CheckRowForUpdate is awaited before the delete text is built, so a stale row version
            // or a missing right throws and nothing is deleted.
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Delete);
            string whereClause = "";
            string keyValue = "";
            TaxType oldRow = await CheckRowForUpdate(row);
            keyValue = row.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(keyValue)) { keyValue = "null"; }
            whereClause = whereClause + " And EntryID=" + keyValue;
            // Substring(5) drops the leading ' And ', leaving 'EntryID=' plus the key, and the
            // Replace collapses any double spaces.
            return await Utils.M("TaxType", whereClause.Substring(5).Replace("  ", " "));
        }

        //Update Record
        public static async Task<List<TaxType>> UpdateTaxType(TaxType row)
        {
            // Returns ', column=newValue' only when the formatted texts differ and an empty string
            // otherwise, so setClause collects just the changed columns.
            string Changed(string column, string newValue, string oldValue) => newValue != oldValue ? ", " + column + "=" + newValue : "";

            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Edit);
            string setClause = "";
            TaxType oldRow = await CheckRowForUpdate(row);
            string whereClause = " And EntryID=" + Utils.valNull(row.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Both values are formatted the same way before comparing. For example, if only
            // TaxTypeName differs, setClause is ', TaxTypeName=' plus the new value, and
            // Substring(2) later removes the leading ', '. CreatedBy and CreatedOn are not listed,
            // so updates never touch them.
            setClause += Changed("TaxTypeName", Utils.valNull(row.TaxTypeName), Utils.valNull(oldRow.TaxTypeName));
            setClause += Changed("PaymentFrequencyFK", Utils.valNull(row.PaymentFrequencyFK.ToString(CultureInfo.InvariantCulture), true), Utils.valNull(oldRow.PaymentFrequencyFK.ToString(CultureInfo.InvariantCulture), true));
            setClause += Changed("IsPaidByCorporate", Utils.valNull(row.IsPaidByCorporate.ToString(CultureInfo.InvariantCulture), true), Utils.valNull(oldRow.IsPaidByCorporate.ToString(CultureInfo.InvariantCulture), true));
            setClause += Changed("IsPaidByNoncorporate", Utils.valNull(row.IsPaidByNoncorporate.ToString(CultureInfo.InvariantCulture), true), Utils.valNull(oldRow.IsPaidByNoncorporate.ToString(CultureInfo.InvariantCulture), true));
            setClause += Changed("IsPaidToState", Utils.valNull(row.IsPaidToState.ToString(CultureInfo.InvariantCulture), true), Utils.valNull(oldRow.IsPaidToState.ToString(CultureInfo.InvariantCulture), true));
            setClause += Changed("AccountChartFK", Utils.valNull(row.AccountChartFK.ToString(), true), Utils.valNull(oldRow.AccountChartFK.ToString(), true));
            setClause += Changed("UpdatedBy", Utils.valNull(row.UpdatedBy.ToString(), true), Utils.valNull(oldRow.UpdatedBy.ToString(), true));
            setClause += Changed("UpdatedOn", Utils.valNull(Utils.ToDateString(row.UpdatedOn)), Utils.valNull(Utils.ToDateString(oldRow.UpdatedOn)));
            setClause += Changed("IsDeleted", Utils.valNull(row.IsDeleted.ToString(CultureInfo.InvariantCulture), true), Utils.valNull(oldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true));
            setClause += Changed("IsPaidToLocal", Utils.valNull(row.IsPaidToLocal.ToString(CultureInfo.InvariantCulture), true), Utils.valNull(oldRow.IsPaidToLocal.ToString(CultureInfo.InvariantCulture), true));
            setClause += Changed("IsPaidToFederal", Utils.valNull(row.IsPaidToFederal.ToString(CultureInfo.InvariantCulture), true), Utils.valNull(oldRow.IsPaidToFederal.ToString(CultureInfo.InvariantCulture), true));
            // Returning null when nothing changed skips the database call and keeps Substring(2)
            // from running on an empty string, which would throw ArgumentOutOfRangeException.
            if (setClause == "") { return null; }
            SqlDataReader drd = await Utils.K("TaxType", setClause.Substring(2), whereClause.Substring(5).Replace("  ", " "));
            return DTO.TaxType(drd);
        }

        //Check that the Record is unchanged and that the user may edit it
        public static async Task<TaxType> CheckRowForUpdate(TaxType row)
        {
            // Throws when the EntryID gives no row or several rows, or when SysRowVersion differs
            // from the caller's copy, meaning the row changed after it was read.
            List<TaxType> rows; TaxType oldRow = null;
            rows = await TaxType(row.EntryID);
            if (rows == null || rows.Count != 1) { throw new Exception("Record not found or not unique."); }
            oldRow = rows[0];
            if (oldRow.SysRowVersion != row.SysRowVersion) { throw new Exception("Record was modified by another user."); }
            List<Config> configs = null; List<UserData> users = null;
            // The rights check runs only when both ids are set and the editor is not the creator.
            // A UserPermission row for the editor with AllowOverride 'Y' skips the rest of the
            // check.
            if (row.UpdatedBy != null && oldRow.CreatedBy != null && oldRow.CreatedBy != row.UpdatedBy)
            {
                configs = await DTO.Config("Select RefUserFK from UserPermission where RefUserFK=" + row.UpdatedBy.Value.ToString() + " And AllowOverride='Y'");
                if (configs == null || configs.Count == 0)
                {
                    users = await DTO.UserData("Exec[dbo].[uspUserPermissionMatch] " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'," + oldRow.CreatedBy.Value.ToString() + ",1,1");
                    // When the permission match returns nothing, or returns an inactive or deleted
                    // user, the node check is skipped and the stored row is returned.
                    if (users != null && users.Count > 0 && users[0].IsActive == true && users[0].IsDeleted == false)
                    {
                        DataTable dt = await Utils.GetDTAsync("Exec [dbo].[uspFindUserNodeRightID] " + row.UpdatedBy.Value.ToString() + "," + oldRow.CreatedBy.Value.ToString() + ",'TaxType'");
                        // The edit is refused when the node query returns no table, no rows, or a
                        // first cell equal to 53.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "53") { throw new Exception("You have no right to change a record owned by another user."); }
                        dt = null;
                    }
                    users = null; configs = null;
                }
            }
            return oldRow;
        }

    }
}
