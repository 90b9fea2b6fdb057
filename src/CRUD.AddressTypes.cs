/*
 * Provides reads, inserts, updates and deletes for AddressTypes, building SQL text from fixed
 * fragments returned by global::A.OTWB.B plus the object's values. Each SqlDataReader result is
 * converted through DTO.AddressTypes. Create, Edit and Delete call
 * BusinessLogic.ValidateBeforePost first. Edit and Delete then call GetForUpdate, which loads the
 * stored row and throws unless it exists once, carries the caller's SysRowVersion and may be
 * changed by the editor. Only the lookup by EntryID and GetForUpdate are static; the other members
 * need a CRUD instance.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<AddressTypes>> AddressTypes(int EntryID)
        {
            // The EntryID digits follow the fragment directly and are formatted with
            // InvariantCulture, so the text does not vary with the current culture.
            SqlDataReader dr = await V(global::A.OTWB.B(2515834) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AddressTypes(dr);
        }
        public async Task<List<AddressTypes>> AddressTypes(string Filter, int page, int count)
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.AddressTypes.ALL(Filter, page, count));
            return DTO.AddressTypes(dr);
        }
        public async Task<List<AddressTypes>> AddressTypes()
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.AddressTypes.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.AddressTypes(dr);
        }
        public async Task<List<AddressTypes>> AddressTypesParams(string UserID, int inPage = 1, int inPageSize = 20)
        {
            // A UserID longer than 50 characters throws unless its lowercase form equals the fixed
            // fragment it is compared with. The value then enters the SQL through
            // SingleQuotesExceptNull.
            if (UserID.ToLower() != global::A.OTWB.B(1525))
            {
                if (UserID.Length > 50)
                    throw new Exception(global::A.OTWB.B(2515899));
            }
            SqlDataReader dr = await V(global::A.OTWB.B(2516012) + SingleQuotesExceptNull(UserID));
            return DTO.AddressTypes(dr);
        }
        public async Task<List<AddressTypes>> Create(AddressTypes obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Create);
            // Create fills four accumulators in step, one column per line: S2 the column list, S5
            // the value list, S6 name-and-value pairs, and S3 a filter built from AddressType
            // only. S4 holds the current column's value.
            string S2, S3, S4, S5, S6;
            S2 = ""; S3 = ""; S4 = ""; S5 = ""; S6 = "";
            S4 = valNull(obj.AddressType); S3 += global::A.OTWB.B(2515758) + S4; S5 += global::A.OTWB.B(2226) + S4; S2 += global::A.OTWB.B(1524695); S6 += global::A.OTWB.B(1524722) + S4;  //AddressType
            S4 = valNull(obj.CreatedBy.ToString(), true); S5 += global::A.OTWB.B(2226) + S4; S2 += global::A.OTWB.B(1492285); S6 += global::A.OTWB.B(1492308) + S4;  //CreatedBy
            S4 = valNull(ToDateString(obj.CreatedOn)); S5 += global::A.OTWB.B(2226) + S4; S2 += global::A.OTWB.B(1492337); S6 += global::A.OTWB.B(1492360) + S4;  //CreatedOn
            // These three columns take fixed fragments rather than values from obj, so whatever
            // obj carries for them is ignored on insert.
            S4 = global::A.OTWB.B(1525); S5 += global::A.OTWB.B(2226) + S4; S2 += global::A.OTWB.B(1492389); S6 += global::A.OTWB.B(1492412) + S4;
            S4 = global::A.OTWB.B(1525); S5 += global::A.OTWB.B(2226) + S4; S2 += global::A.OTWB.B(1492441); S6 += global::A.OTWB.B(1492464) + S4;
            S4 = global::A.OTWB.B(1534); S5 += global::A.OTWB.B(2226) + S4; S2 += global::A.OTWB.B(1492493); S6 += global::A.OTWB.B(1492516) + S4;
            // Each accumulator is trimmed with Substring to drop the separator text its first
            // entry was prefixed with, so every list starts with an item.
            SqlDataReader dt = await I(global::A.OTWB.B(2515797), S2.Substring(2), S5.Substring(2), S6.Substring(2), S3.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.AddressTypes(dt);
        }
        async public Task<List<AddressTypes>> Edit(AddressTypes obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Edit);
            string S2, S3, S4, S5;
            S2 = ""; S3 = ""; S4 = ""; S5 = "";
            // GetForUpdate runs before any comparison: it supplies old and throws for a missing,
            // stale or disallowed edit.
            AddressTypes old = await GetForUpdate(obj);
            S4 = valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); S3 += global::A.OTWB.B(1492638) + S4;
            // A column joins S2 only when the valNull text of the new value differs from the
            // stored one. AddressType, UpdatedBy, UpdatedOn and IsDeleted are the only columns
            // compared, so creation fields are never rewritten.
            S4 = valNull(obj.AddressType); S5 = valNull(old.AddressType); if (S4 != S5) S2 += global::A.OTWB.B(1524722) + S4;
            S4 = valNull(obj.UpdatedBy.ToString(), true); S5 = valNull(old.UpdatedBy.ToString(), true); if (S4 != S5) S2 += global::A.OTWB.B(1492412) + S4;
            S4 = valNull(ToDateString(obj.UpdatedOn)); S5 = valNull(ToDateString(old.UpdatedOn)); if (S4 != S5) S2 += global::A.OTWB.B(1492464) + S4;
            S4 = valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); S5 = valNull(old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (S4 != S5) S2 += global::A.OTWB.B(1492516) + S4;
            // An edit that changes nothing returns null and sends no statement.
            if (S2 == "")
                return null;
            SqlDataReader dt = await K(global::A.OTWB.B(2515797), S2.Substring(2), S3.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.AddressTypes(dt);
        }
        async public Task<int> Delete(AddressTypes obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Delete);
            string S2 = "";
            AddressTypes old = await GetForUpdate(obj);
            S2 = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(S2))
                S2 = global::A.OTWB.B(1525);
            S2 = global::A.OTWB.B(1492638) + S2;
            return await M(global::A.OTWB.B(2515797), S2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        /// <summary>
        /// Requires exactly one stored row with the caller's SysRowVersion. When UpdatedBy and
        /// CreatedBy both have values and differ, any Config row found for the editor lets the
        /// change through. Otherwise, if the creator is found active and not deleted, the edit is
        /// refused when the next query yields a null table, no rows, or a first cell equal to the
        /// fixed fragment it is compared with.
        /// </summary>
        async public static Task<AddressTypes> GetForUpdate(AddressTypes obj)
        {
            List<AddressTypes> Items = await AddressTypes(obj.EntryID);
            if (Items == null || Items.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            AddressTypes old = Items[0];
            if (old.SysRowVersion != obj.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            if (obj.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List<Config> SysFormRightsList = await DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (SysFormRightsList == null || SysFormRightsList.Count == 0)
                {
                    List<UserData> UserData = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + old.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        DataTable Outlet = await GetDTAsync(global::A.OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + old.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
                        if (Outlet is null || Outlet.Rows.Count == 0 || Outlet.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        Outlet = null;
                    }
                    UserData = null;
                }
                SysFormRightsList = null;
            }
            return old;
        }
    }
}
