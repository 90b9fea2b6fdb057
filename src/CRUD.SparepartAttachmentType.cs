/*
 * Provides reads, a public Read guard, and create, edit and delete for sparepart attachment type
 * records, using the model's ALL query text and TABLE_NAME with the Utils helpers V, I, K and M.
 * Each write calls ValidateBeforePost first. Edit and Delete then call Read, which re-fetches the
 * record by entry ID and throws on a missing record, a changed row version or a refused cross-user
 * change. Edit and Create return lists made by DTO.SparepartAttachmentType, and Delete returns M's
 * integer. Every condition text has any quoted 'NULL' turned into bare NULL before it is sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SparepartAttachmentType>> SparepartAttachmentType(int EntryID)
        {
            // Adds an AND test on [SparepartAttachmentType].EntryID after the default-page ALL
            // text; Read relies on this returning exactly one row.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SparepartAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + " AND [SparepartAttachmentType].EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SparepartAttachmentType(dr);
        }

        public static async Task<List<SparepartAttachmentType>> SparepartAttachmentType(string Search)
        {
            // Search must be non-null because ToLower is called on it. Text longer than 150
            // characters throws unless it is the word null in any casing.
            if (Search.ToLower() != "null" && (Search.Length > 150))
            {
                throw new Exception("OUT:Maaf, Pencarian Terlalu Panjang");
            };

            // Search goes through SingleQuotesExceptNull and is used as the LIKE pattern as given,
            // so any wildcards must already be in the caller's text.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SparepartAttachmentType.ALL() + " AND [SparepartAttachmentType].SparepartAttachmentTypeName LIKE " + Utils.SingleQuotesExceptNull(Search));
            return DTO.SparepartAttachmentType(dr);
        }

        public static async Task<List<SparepartAttachmentType>> SparepartAttachmentType()
        {
            // Uses an empty filter with the default page number and size from Utils.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SparepartAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SparepartAttachmentType(dr);
        }

        /// <summary>
        /// Public guard used by Edit and Delete below. It throws when the entry ID does not give
        /// exactly one record, or when the stored SysRowVersion differs from the caller's. The
        /// ownership checks follow only when UpdatedBy and the stored CreatedBy are both set and
        /// differ.
        /// </summary>
        public static async Task<SparepartAttachmentType> Read(SparepartAttachmentType obj)
        {
            List<SparepartAttachmentType> objReturn = await SparepartAttachmentType(obj.EntryID);
            if (objReturn == null || objReturn.Count != 1) { throw new Exception("OUT:Data Tidak Ditemukan, Mungkin Telah Dihapus Oleh Pengguna Lain."); }
            else
            {
                SparepartAttachmentType dtObject = objReturn[0];
                if (dtObject.SysRowVersion != obj.SysRowVersion) { throw new Exception("OUT:Data Telah Diubah Oleh Pengguna Lain, Silahkan Klik Back Dan Ulangi Proses Dari Awal"); }
                if ((obj.UpdatedBy.HasValue && dtObject.CreatedBy.HasValue && dtObject.CreatedBy.Value != obj.UpdatedBy.Value))
                {
                    // A Config row with key AllowAdminToModifyRecordMadebyOthers for the editing
                    // user skips every further check.
                    List<Config> objConfig = await DTO.Config(" WHERE KeyName = 'AllowAdminToModifyRecordMadebyOthers' AND UserEntryID = " + obj.UpdatedBy.Value.ToString() + " ");
                    if (objConfig == null || objConfig.Count == 0)
                    {
                        // Calls CurrentSecurityProfile for the record's creator with the session's
                        // user and session IDs, NULL when absent, and a page number and display
                        // size of 1.
                        List<UserData> lsUserData = await DTO.UserData("EXEC [dbo].[CurrentSecurityProfile] @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @TargetUserEntryID = " + dtObject.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @DisplayItem = " + 1.ToString());

                        // IsAdmin is true when the first row returned is active and not deleted.
                        // When it is false, the record is returned without the next query.
                        bool IsAdmin = lsUserData != null && lsUserData.Count > 0 && lsUserData[0].IsActive && !lsUserData[0].IsDeleted;

                        if (IsAdmin)
                        {
                            DataTable dtDefaultUser = await Utils.GetDTAsync("SELECT TOP 1 IsUserAdmin FROM [dbo].[User] WHERE UserEntryID = " + obj.UpdatedBy.Value.ToString(CultureInfo.InvariantCulture), false, "", "");
                            // The editing user's IsUserAdmin value decides: no row or 0 throws,
                            // and any other value lets the change go ahead.
                            if (dtDefaultUser == null || dtDefaultUser.Rows.Count == 0 || dtDefaultUser.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("OUT:Anda Tidak Diperkenankan Merubah/Menghapus Data Ini, Kecuali Data Ini Dibuat Oleh Anda Sendiri");
                            };
                        }
                    }
                }
                return dtObject;
            }
        }

        /// <summary>
        /// Read is awaited so that its exceptions stop the delete. For EntryID 7 the condition "
        /// AND EntryID = 7" becomes "EntryID = 7" after Substring(5).
        /// </summary>
        public static async Task<int> Delete(SparepartAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string Criteria_Values = "";
            string EntryIDValue = "";
            SparepartAttachmentType dtCurr = await CRUD.Read(obj);

            EntryIDValue = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryIDValue)) EntryIDValue = "NULL";
            Criteria_Values = Criteria_Values + " AND EntryID = " + EntryIDValue;
            // The Replace turns any quoted 'NULL' in the condition into bare NULL; for example,
            // "Name = 'NULL'" would become "Name = NULL".
            return await Utils.M(ErpWeb.Services.Models.SparepartAttachmentType.TABLE_NAME, Criteria_Values.Substring(5).Replace("'NULL'", "NULL"));
        }

        /// <summary>
        /// Compares the name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted with the stored record
        /// from Read, and sends only those that differ. CreatedBy and CreatedOn are never sent.
        /// </summary>
        public static async Task<List<SparepartAttachmentType>> Edit(SparepartAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string Columns = "";
            string Columns_Values = "";
            string TempValue = ""; string EditedTempValue = "";
            SparepartAttachmentType dtCurr = await CRUD.Read(obj);

            TempValue = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The entry ID goes only into the match condition, so Edit cannot change which record
            // it targets.
            Columns_Values = Columns_Values + " AND EntryID = " + TempValue;
            TempValue = Utils.valNull(obj.SparepartAttachmentTypeName);

            EditedTempValue = Utils.valNull(dtCurr.SparepartAttachmentTypeName);
            if (TempValue != EditedTempValue) Columns += ", SparepartAttachmentTypeName = " + TempValue;

            TempValue = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);

            EditedTempValue = Utils.valNull(dtCurr.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (TempValue != EditedTempValue) Columns += ", IsRequired = " + TempValue;

            TempValue = Utils.valNull(obj.UpdatedBy.ToString(), true);

            EditedTempValue = Utils.valNull(dtCurr.UpdatedBy.ToString(), true);
            if (TempValue != EditedTempValue) Columns += ", UpdatedBy = " + TempValue;

            TempValue = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));

            EditedTempValue = Utils.valNull(Utils.ToDateString(dtCurr.UpdatedOn));
            if (TempValue != EditedTempValue) Columns += ", UpdatedOn = " + TempValue;

            TempValue = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            EditedTempValue = Utils.valNull(dtCurr.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (TempValue != EditedTempValue) Columns += ", IsDeleted = " + TempValue;

            // When no column changed, it returns null without calling K, which also keeps
            // Substring(2) off an empty string.
            if (Columns == "") { return null; } else return DTO.SparepartAttachmentType(await Utils.K(ErpWeb.Services.Models.SparepartAttachmentType.TABLE_NAME, Columns.Substring(2), Columns_Values.Substring(5).Replace("'NULL'", "NULL")));
        }

        /// <summary>
        /// Builds the column names in Keys, the values in Columns and the column = value pairs in
        /// Update_Columns, while Criteria_Values tests only SparepartAttachmentTypeName.
        /// </summary>
        public static async Task<List<SparepartAttachmentType>> Create(SparepartAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            string Keys = "";
            string Criteria_Values = "";
            string TempValue = "";
            string Columns = "";
            string Update_Columns = "";
            TempValue = Utils.valNull(obj.SparepartAttachmentTypeName);
            Criteria_Values = Criteria_Values + " AND SparepartAttachmentTypeName = " + TempValue;
            Columns += ", " + TempValue;
            Keys += ", SparepartAttachmentTypeName";
            Update_Columns += ", SparepartAttachmentTypeName = " + TempValue;
            TempValue = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Columns += ", " + TempValue;
            Keys += ", IsRequired";
            Update_Columns += ", IsRequired = " + TempValue;
            TempValue = Utils.valNull(obj.CreatedBy.ToString(), true);
            Columns += ", " + TempValue;
            Keys += ", CreatedBy";
            Update_Columns += ", CreatedBy = " + TempValue;
            TempValue = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            Columns += ", " + TempValue;
            Keys += ", CreatedOn";
            Update_Columns += ", CreatedOn = " + TempValue;
            // A new record always starts with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0.
            TempValue = "NULL";
            Columns += ", " + TempValue;
            Keys += ", UpdatedBy";
            Update_Columns += ", UpdatedBy = " + TempValue;
            TempValue = "NULL";
            Columns += ", " + TempValue;
            Keys += ", UpdatedOn";
            Update_Columns += ", UpdatedOn = " + TempValue;
            TempValue = "0";
            Columns += ", " + TempValue;
            Keys += ", IsDeleted";
            Update_Columns += ", IsDeleted = " + TempValue;
            // Substring(2) strips the leading ", " from each list and Substring(5) strips the
            // leading " AND " from the criteria, before the 'NULL' replacement is applied.
            return DTO.SparepartAttachmentType(await Utils.I(ErpWeb.Services.Models.SparepartAttachmentType.TABLE_NAME, Keys.Substring(2), Columns.Substring(2), Update_Columns.Substring(2), Criteria_Values.Substring(5).Replace("'NULL'", "NULL")));
        }
    }
}
