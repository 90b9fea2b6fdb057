/*
 * Reads shop email rows by default page, by id, by paired filter values, and by search with
 * ordering or an extra condition. It also updates and deletes them. Update and delete share
 * GetCurrentAsync, which reloads the stored row through the static parameterized ShopEmail(int),
 * checks SysRowVersion and applies the same cross-user permission check used for shop attendants.
 * Updates compare each field's formatted new value with the stored one and write only the ones
 * that differ. Sort columns pass through SafeColumn and free-form conditions through
 * IsFilterCondition before being appended.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty filter with the default page number and size.
        /// </summary>
        public async Task<List<ShopEmail>> ShopEmail()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ShopEmail.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ShopEmail(dr);
        }
        public async Task<List<ShopEmail>> AllFilterAsync(int EntryID)
        {
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2377410) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ShopEmail(dr);
        }
        /// <summary>
        /// StackTrace must, lowercased, equal a fixed value or parse as an int. ExceptionMessage
        /// longer than 250 characters throws unless it equals that fixed value. For example, a
        /// 251-character message fails. Null in either argument throws from ToLower.
        /// </summary>
        public async Task<List<ShopEmail>> AllFilterAsync(string StackTrace, string ExceptionMessage)
        {
            if (StackTrace.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(StackTrace, out int EntryID))
            {
                throw new Exception(global::A.OTWB.B(2377173));
            }
            if (ExceptionMessage.ToLower() != global::A.OTWB.B(1525) && ExceptionMessage.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1526702));
            }
            // StackTrace is appended as given, while ExceptionMessage first goes through
            // Utils.SingleQuotesExceptNull.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2377515) + StackTrace + global::A.OTWB.B(1498018) +
                Utils.SingleQuotesExceptNull(ExceptionMessage));
            return DTO.ShopEmail(dr);
        }
        public async Task<List<ShopEmail>> ShopEmail(string SearchTXT, int SearchEntryID, int ShopLocationFK)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ShopEmail.ALL(SearchTXT, SearchEntryID, ShopLocationFK));
            return DTO.ShopEmail(dr);
        }
        /// <summary>
        /// The order column is stripped by SafeColumn, and OrderType is written as an
        /// invariant-culture integer after it.
        /// </summary>
        public async Task<List<ShopEmail>> ShopEmail(string SearchTXT, string OrderByColumn, int OrderType, int SearchEntryID, int ShopLocationFK)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ShopEmail.ALL(SearchTXT, SearchEntryID, ShopLocationFK) +
                global::A.OTWB.B(1493668) + SafeColumn(OrderByColumn) + global::A.OTWB.B(1493675) + OrderType.ToString(CultureInfo.InvariantCulture));
            return DTO.ShopEmail(dr);
        }
        /// <summary>
        /// Condition is appended directly after the search query, so it must pass
        /// IsFilterCondition.
        /// </summary>
        public async Task<List<ShopEmail>> ShopEmail(string SearchTXT, int SearchEntryID, int ShopLocationFK, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ShopEmail.ALL(SearchTXT, SearchEntryID, ShopLocationFK) + Condition);
            return DTO.ShopEmail(dr);
        }

        /// <summary>
        /// Returns null or empty input unchanged and otherwise keeps only letters, digits, '_' and
        /// '.'. For example, "[Email Address];" becomes "EmailAddress". Because
        /// char.IsLetterOrDigit accepts non-Latin letters, those pass as well.
        /// </summary>
        static string SafeColumn(string column)
        {
            if (string.IsNullOrEmpty(column)) return column;
            return new string(column.Where(c => char.IsLetterOrDigit(c) || c == '_' || c == '.').ToArray());
        }

        /// <summary>
        /// Requires exactly one stored row and a matching SysRowVersion. The permission check runs
        /// only when UpdatedBy and CreatedBy both have values and differ. A config match for the
        /// updater, or a user lookup that finds no active, non-deleted user, both let the call
        /// return the stored row.
        /// </summary>
        static async Task<ShopEmail> GetCurrentAsync(ShopEmail Data)
        {
            List<ShopEmail> li = await CRUD.ShopEmail(Data.EntryID);
            if (li == null || li.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            ShopEmail po = li[0];
            if (po.SysRowVersion != Data.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            if (Data.UpdatedBy.HasValue && po.CreatedBy.HasValue && po.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                List<Config> ls = await DTO.Config(global::A.OTWB.B(14533) + Data.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (ls == null || ls.Count == 0)
                {
                    List<UserData> ld = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) +
                    po.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (ld != null && ld.Count > 0 && ld[0].IsActive && !ld[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + Data.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) +
                        po.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // No rows, or a first cell equal to the fixed value, means the updater may
                        // not change another user's record.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return po;
        }
        /// <summary>
        /// After validation and GetCurrentAsync, each editable field is formatted for both the new
        /// and the stored object, and only differing pairs are appended to the set list. For
        /// example, if only EmailAddress changed, dt holds one assignment. CreatedBy and CreatedOn
        /// are never written here.
        /// </summary>
        public async Task<List<ShopEmail>> UpdateAsync(ShopEmail Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Edit);
            string dt = "", fld = "",
                val = "", val0 = "";
            ShopEmail currentGet = await GetCurrentAsync(Data);
            val = Utils.valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            fld += global::A.OTWB.B(1492638) + val;
            val = Utils.valNull(Data.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true);
            val0 = Utils.valNull(currentGet.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != val0) dt += global::A.OTWB.B(2376903) + val;
            val = Utils.valNull(Data.EmailAddress);
            val0 = Utils.valNull(currentGet.EmailAddress);
            if (val != val0) dt += global::A.OTWB.B(1498088) + val;
            val = Utils.valNull(Data.UpdatedBy.ToString(), true);
            val0 = Utils.valNull(currentGet.UpdatedBy.ToString(), true);
            if (val != val0) dt += global::A.OTWB.B(1492412) + val;
            val = Utils.valNull(Utils.ToDateString(Data.UpdatedOn));
            val0 = Utils.valNull(Utils.ToDateString(currentGet.UpdatedOn));
            if (val != val0) dt += global::A.OTWB.B(1492464) + val;
            val = Utils.valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val0 = Utils.valNull(currentGet.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != val0) dt += global::A.OTWB.B(1492516) + val;
            // With no changed field the method returns null without touching the database, so
            // callers must handle a null list.
            if (dt == "") return null;
            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2377379), dt.Substring(2),
                fld.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.ShopEmail(dr);
        }
        /// <summary>
        /// GetCurrentAsync runs before the delete so that a stale row version or a missing
        /// permission throws and nothing is removed.
        /// </summary>
        public async Task<int> DeleteAsync(ShopEmail Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Delete);
            string dt = "", fld = "";
            ShopEmail currentGet = await GetCurrentAsync(Data);
            fld = Data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fld)) fld = global::A.OTWB.B(1525);
            dt += global::A.OTWB.B(1492638) + fld;
            return await Utils.M(global::A.OTWB.B(2377379),
                dt.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// The only lookup here that passes EntryID as a SqlParameter; GetCurrentAsync relies on
        /// it.
        /// </summary>
        public static async Task<List<ShopEmail>> ShopEmail(int EntryID)
        {
            return DTO.ShopEmail(await Utils.V("SELECT * FROM [dbo].[tbShopEmail] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
