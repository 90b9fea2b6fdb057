/*
 * Reads and changes tax transaction detail rows. The listing overloads add paging and filters to
 * the query text from ALL, two methods call table-valued functions, and the EntryID overload
 * passes its key as an SQL parameter. Delete and Edit run ValidateBeforePost and then the private
 * overload that takes an entity. That overload reloads the row, checks SysRowVersion and the
 * approver rules before M or K is called with the save procedure name. Edit sends only changed
 * columns and returns null when nothing changed.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<TaxTransDetails>> TaxTransDetails()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxTransDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxTransDetails(dr);
        }


        public static async Task<List<TaxTransDetails>> TaxTransDetails(string keyword, int page, int pagesize)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxTransDetails.ALL(keyword, page, pagesize));
            return DTO.TaxTransDetails(dr);
        }

        public static async Task<List<TaxTransDetails>> TaxTransDetails(string keyword, int page, int pagesize, string where2)
        {
            // where2 is appended only after IsFilterCondition accepts it; otherwise Invalid filter
            // is thrown.
            if (!IsFilterCondition(where2)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxTransDetails.ALL(keyword, page, pagesize) + where2);
            return DTO.TaxTransDetails(dr);
        }

        public static async Task<List<TaxTransDetails>> TaxTransDetails(string keyword, string columnname, int value, int page, int pagesize)
        {
            // The column name is wrapped in brackets with each closing bracket doubled, and null
            // becomes an empty name. Example: Code]x with value 7 gives And [Code]]x]=7.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxTransDetails.ALL(keyword, page, pagesize) + " And [" + (columnname ?? "").Replace("]", "]]") + "]=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransDetails(dr);
        }

        public static async Task<List<TaxTransDetails>> FUNCALL (int CompanyID)
        {
            // CompanyID is an int, so its invariant text holds only digits and possibly a minus
            // sign.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM DBO.FUN_GetTaxTransDetails(" + CompanyID.ToString(CultureInfo.InvariantCulture) + ")");
            return DTO.TaxTransDetails(dr);
        }
        public static async Task<List<TaxTransDetails>> FUNALLBYKEYWORD(string ColumnNameArray, string KeyWord)
        {
            // Single quotes in KeyWord are doubled and a null KeyWord becomes an empty string;
            // ColumnNameArray is inserted as given, ahead of the quoted keyword.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM DBO.FUN_GetTaxTransDetailsFilterByKeyword(" + ColumnNameArray + ",'" + (KeyWord ?? "").Replace("'", "''") + "')");
            return DTO.TaxTransDetails(dr);
        }
        private static async Task<TaxTransDetails> TaxTransDetails(TaxTransDetails pDetail)
        {
            // Shares its name with the public lookups and is chosen by its entity parameter. It
            // reloads the row through the EntryID overload and requires exactly one match.
            var originalRow = await CRUD.TaxTransDetails(pDetail.EntryID);
            if (originalRow == null || originalRow.Count != 1) throw new Exception("Data Not Found!");
            var dtox = originalRow[0];
            // Rejects a request whose SysRowVersion no longer equals the stored one.
            if (dtox.SysRowVersion != pDetail.SysRowVersion) throw new Exception("Concurrency Error!");

            // The approver rules apply only when both ids are present and the editor is not the
            // creator.
            if (pDetail.UpdatedBy.HasValue && dtox.CreatedBy.HasValue && (dtox.CreatedBy.Value != pDetail.UpdatedBy.Value))
            {
                // A SamePersonEditApprovalTAx setting of True for the editing user allows the
                // change without further checks.
                List<Config> pConfig = await DTO.Config(" AND ConfigID='SamePersonEditApprovalTAx' and value ='True' and UserEntryID=" + pDetail.UpdatedBy.Value.ToString() + " ");
                if (pConfig != null && pConfig.Count > 0)
                {
                    return dtox;
                }
                // check creator is a checker/approver
                List<UserData> pUser = await DTO.UserData(" AND UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND devid= '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' and userentryid=" + dtox.CreatedBy.Value.ToString() + " and isactive=" + 1.ToString() + " and isdeleted=0 and DataAccessLevel=" + 1.ToString());
                // The procedure below is consulted only when the session user matches the creator
                // with an active, undeleted record at the given access level; otherwise the change
                // is allowed.
                if (pUser != null && pUser.Count > 0 && pUser[0].IsActive && !pUser[0].IsDeleted)
                {
                    // Passes the editor id, the creator id and 1027 to the procedure; no row, or a
                    // first cell of 1, refuses the change.
                    string sql = "exec XSP_XMgtAccess " + pDetail.UpdatedBy.Value.ToString() + "," + dtox.CreatedBy.Value.ToString() + ",1027";
                    System.Data.DataTable DT4 = await MyCode.Utils.GetDTAsync(sql, false, "", "");
                    if (DT4 == null || DT4.Rows.Count == 0 || DT4.Rows[0][0].ToString() == "1") throw new Exception("User is not approver or checker!");
                    DT4 = null;
                }
                pUser = null;
                pConfig = null;
            }
            return dtox;
        }

        public static async Task<int> Delete(TaxTransDetails pDetail)
        {
            await BusinessLogic.ValidateBeforePost(pDetail, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string sql = "";
            string WC = "";
            TaxTransDetails DTOx = null;

            // Runs for its checks alone; the returned row is not used further here.
            DTOx = await TaxTransDetails(pDetail);

            WC = pDetail.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(WC))
            {
                WC = "NULL";
            }

            // Example: EntryID 5 gives " WHERE 5", and Substring(7) leaves 5, which M receives
            // together with the save procedure name.
            sql += " WHERE " + WC;
            int X = await ErpWeb.Services.MyCode.Utils.M("XSP_XTM_TaxTransDetailsSave", sql.Substring(7).Replace("'NULL'", "NULL"));
            return X;
        }

        public static async Task<List<TaxTransDetails>> Edit(TaxTransDetails pDetail)
        {
            await BusinessLogic.ValidateBeforePost(pDetail, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string DataToPost = "";
            string WL = "";
            string newValue = "";
            string oldValue = "";

            // Supplies the stored row that each field is compared with, and throws first if the
            // row is missing, stale or the editor is refused.
            TaxTransDetails oldDetail = await TaxTransDetails(pDetail);

            newValue = ErpWeb.Services.MyCode.Utils.valNull(pDetail.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WL += " WHERE " + newValue;

            #region Old Column Check

            // Both sides are formatted the same way, and only differing columns are added as ",
            // column = value".
            newValue = ErpWeb.Services.MyCode.Utils.valNull(pDetail.TaxTransCodeFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldDetail.TaxTransCodeFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                DataToPost += ", TaxTransCodeFK = " + newValue;
            }
            newValue = ErpWeb.Services.MyCode.Utils.valNull(pDetail.TaxTransTypeFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldDetail.TaxTransTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                DataToPost += ", TaxTransTypeFK = " + newValue;
            }
            newValue = ErpWeb.Services.MyCode.Utils.valNull(pDetail.IsPayerLiable.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldDetail.IsPayerLiable.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                DataToPost += ", IsPayerLiable = " + newValue;
            }
            // Changes to UpdatedBy and UpdatedOn count too, so an edit of only these fields still
            // writes.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(pDetail.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldDetail.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
            {
                DataToPost += ", UpdatedBy = " + newValue;
            }
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(pDetail.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldDetail.UpdatedOn));
            if (newValue != oldValue)
            {
                DataToPost += ", UpdatedOn = " + newValue;
            }
            newValue = ErpWeb.Services.MyCode.Utils.valNull(pDetail.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(oldDetail.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                DataToPost += ", IsDeleted = " + newValue;
            }

            #endregion Old Column Check

            // No changed column means K is never called and the result is null.
            if (DataToPost == "")
                return null;

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("XSP_XTM_TaxTransDetailsSave", DataToPost.Substring(2), WL
                             .Substring(5).Replace("'NULL'", "NULL"));

            return DTO.TaxTransDetails(dr);
        }

        public static async Task<List<TaxTransDetails>> TaxTransDetails(int EntryID)
        {
            // EntryID travels as the @EntryID parameter rather than as text inside the query.
            return DTO.TaxTransDetails(await Utils.V("SELECT * FROM [dbo].[tbTaxTransDetails] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
