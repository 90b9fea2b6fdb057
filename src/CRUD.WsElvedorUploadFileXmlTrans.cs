/*
 * Updates, deletes and reads upload-file transaction rows. Update and Delete both call
 * WsElvedorUploadFileXmlTransCheck first. It reloads the saved row, rejects a stale SysRowVersion
 * and decides whether one user may change a record another user created, and any refusal throws
 * before SQL is sent. Update then renders each field of the incoming and saved rows the same way
 * and sends only the changed columns to Utils.K. The read overloads fill DTO lists from a
 * primary-key join, a stored procedure or the paged ALL query.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs before the saved row is loaded, so a rejected object never reaches the
        /// check queries. New and saved values go through identical formatting, so the comparison
        /// is on rendered SQL text. For example, an UpdatedBy that is null on the saved row and 5
        /// on the incoming one renders as "" against "5" and counts as a change.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTransUpdate(WsElvedorUploadFileXmlTrans DTORow)
        {
            await BusinessLogic.ValidateBeforePost(DTORow, Utils.CrudAction.Edit);

            string sql = "";
            string fieldvalues = "";
            string a = "";
            string b = "";
            WsElvedorUploadFileXmlTrans DTORowInDB = await CRUD.WsElvedorUploadFileXmlTransCheck(DTORow);

            // fieldvalues holds only the EntryID key. Its leading " AND " is removed by
            // Substring(5) at the end.
            fieldvalues = fieldvalues + " AND EntryID=" + Utils.valNull(DTORow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            a = Utils.valNull(DTORow.WsElvedorUploadFileXmlFK.ToString(CultureInfo.InvariantCulture), true);
            b = Utils.valNull(DTORowInDB.WsElvedorUploadFileXmlFK.ToString(CultureInfo.InvariantCulture), true);
            if (a != b) sql = sql + ", WsElvedorUploadFileXmlFK=" + a;
            a = Utils.valNull(DTORow.Amount.ToString(CultureInfo.InvariantCulture), true);
            b = Utils.valNull(DTORowInDB.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (a != b) { sql = sql + ", Amount=" + a; }
            a = Utils.valNull(Utils.ToDateString(DTORow.PaymentDate));
            b = Utils.valNull(Utils.ToDateString(DTORowInDB.PaymentDate));
            if (a != b) sql = sql + ", PaymentDate=" + a;
            a = Utils.valNull(DTORow.Reference);
            b = Utils.valNull(DTORowInDB.Reference);
            if (a != b) sql = sql + ", Reference=" + a;
            a = Utils.valNull(DTORow.Remarks);
            b = Utils.valNull(DTORowInDB.Remarks);
            if (a != b) sql = sql + ", Remarks=" + a;
            a = Utils.valNull(DTORow.VendorCode);
            b = Utils.valNull(DTORowInDB.VendorCode);
            if (a != b) sql = sql + ", VendorCode=" + a;
            a = Utils.valNull(DTORow.VendorName);
            b = Utils.valNull(DTORowInDB.VendorName);
            if (a != b) sql = sql + ", VendorName=" + a;
            a = Utils.valNull(DTORow.VendorAcctNumber);
            b = Utils.valNull(DTORowInDB.VendorAcctNumber);
            if (a != b) sql = sql + ", VendorAcctNumber=" + a;
            a = Utils.valNull(DTORow.VendorBankCode);
            b = Utils.valNull(DTORowInDB.VendorBankCode);
            if (a != b) sql = sql + ", VendorBankCode=" + a;
            a = Utils.valNull(DTORow.Hash);
            b = Utils.valNull(DTORowInDB.Hash);
            if (a != b) sql = sql + ", Hash=" + a;
            a = Utils.valNull(DTORow.VendorFK.ToString(CultureInfo.InvariantCulture), true);
            b = Utils.valNull(DTORowInDB.VendorFK.ToString(CultureInfo.InvariantCulture), true);
            if (a != b) sql = sql + ", VendorFK=" + a;

            a = Utils.valNull(DTORow.Responsecode);
            b = Utils.valNull(DTORowInDB.Responsecode);
            if (a != b) sql = sql + ", Responsecode=" + a;
            a = Utils.valNull(DTORow.Responsedesc);
            b = Utils.valNull(DTORowInDB.Responsedesc);
            if (a != b) sql = sql + ", Responsedesc=" + a;

            // UpdatedBy, UpdatedOn and IsDeleted are taken from the caller like the other fields.
            // CreatedBy and CreatedOn are never compared, so this method never changes them.
            a = Utils.valNull(DTORow.UpdatedBy.ToString(), true);
            b = Utils.valNull(DTORowInDB.UpdatedBy.ToString(), true);
            if (a != b) sql = sql + ", UpdatedBy=" + a;
            a = Utils.valNull(Utils.ToDateString(DTORow.UpdatedOn));
            b = Utils.valNull(Utils.ToDateString(DTORowInDB.UpdatedOn));
            if (a != b) sql = sql + ", UpdatedOn=" + a;
            a = Utils.valNull(DTORow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            b = Utils.valNull(DTORowInDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (a != b) sql = sql + ", IsDeleted=" + a;

            // When nothing differs, the method returns null without calling Utils.K. Callers must
            // therefore treat a null list as "no change".
            if (sql == "") return null;

            // Substring(2) strips the leading ", " from the SET list. Example: if only Remarks
            // changed, sql is ", Remarks=…" and "Remarks=…" is sent with the key "EntryID=…". The
            // Replace removes a quote that directly precedes to_date( in the key text.
            return DTO.WsElvedorUploadFileXmlTrans(await Utils.K("WsElvedorUploadFileXmlTrans", sql.Substring(2), fieldvalues.Substring(5).Replace("'to_date('", "to_date('")));
        }

        /// <summary>
        /// Validates for Delete, then calls the check only for its exceptions: a missing row, a
        /// stale SysRowVersion or a refused cross-user change stops the delete. The returned int is
        /// whatever Utils.M reports.
        /// </summary>
        public static async Task<int> WsElvedorUploadFileXmlTransDelete(WsElvedorUploadFileXmlTrans DTORow)
        {
            await BusinessLogic.ValidateBeforePost(DTORow, Utils.CrudAction.Delete);

            string where = "";
            WsElvedorUploadFileXmlTrans DTORowInDB = await CRUD.WsElvedorUploadFileXmlTransCheck(DTORow);
            string strEntryID = DTORow.EntryID.ToString(CultureInfo.InvariantCulture);
            where += " AND EntryID=" + (string.IsNullOrEmpty(strEntryID) ? "null" : strEntryID);
            return await Utils.M("WsElvedorUploadFileXmlTrans", where.Substring(5).Replace("'to_date('", "to_date('"));
        }

        /// <summary>
        /// Shared guard for Update and Delete. It requires exactly one saved row for the id and the
        /// same SysRowVersion as the caller holds. When UpdatedBy and the saved CreatedBy both
        /// exist and differ, a Config row naming the updater under AdminUserID allows the change at
        /// once. Otherwise the creator is looked up, and only if that user is active and not
        /// deleted must fnUserCanEdit return something other than 0. Example: updater 5 and creator
        /// 9, with 5 not an admin, creator 9 active and the function returning 0, throws. If no
        /// active creator is found, the row is returned.
        /// </summary>
        private static async Task<WsElvedorUploadFileXmlTrans> WsElvedorUploadFileXmlTransCheck(WsElvedorUploadFileXmlTrans DTORow)
        {
            List<WsElvedorUploadFileXmlTrans> rows = await CRUD.WsElvedorUploadFileXmlTrans(DTORow.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("Record not found");
            WsElvedorUploadFileXmlTrans DTORowInDB = rows[0];
            if (DTORowInDB.SysRowVersion != DTORow.SysRowVersion) throw new Exception("Record has been changed by another user");

            if (DTORow.UpdatedBy.HasValue && DTORowInDB.CreatedBy.HasValue && DTORowInDB.CreatedBy.Value != DTORow.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("ConfigKey='AdminUserID' AND ConfigValue='" + DTORow.UpdatedBy.Value.ToString() + "'");
                if (config != null && config.Count > 0) return DTORowInDB;

                // Page number 1 with page size 1 asks for a single row, and only users[0] is
                // examined.
                List<UserData> users = await DTO.UserData("EXEC [dbo].[UserDataGet] @CurrentUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + DTORowInDB.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.fnUserCanEdit(" + DTORow.UpdatedBy.Value.ToString() + ", " + DTORowInDB.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user");
                }
            }
            return DTORowInDB;
        }

        public static async Task<List<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTrans()
        {
            return DTO.WsElvedorUploadFileXmlTrans(await Utils.GetDataReaderAsync(ErpWeb.Services.Models.WsElvedorUploadFileXmlTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Joins the header so each row also carries DocumentNo and InputBy. The LEFT JOIN keeps
        /// the transaction row, with those two values null, when no header matches.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTrans(int ID)
        {
            return DTO.WsElvedorUploadFileXmlTrans(await Utils.GetDataReaderAsync("SELECT WsElvedorUploadFileXmlTrans.*, [WsElvedorUploadFileXml].[DocumentNo],[WsElvedorUploadFileXml].[InputBy] FROM [WsElvedorUploadFileXmlTrans] LEFT JOIN WsElvedorUploadFileXml ON [WsElvedorUploadFileXml].EntryID = [WsElvedorUploadFileXmlTrans].[WsElvedorUploadFileXmlFK] WHERE [WsElvedorUploadFileXmlTrans].[EntryID] = " + ID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The text "null", in any letter case, is inserted into the EXEC as a SQL null. Any other
        /// ID must parse as an int, and Filter may have at most 150 characters unless it is "null".
        /// A null argument throws NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTrans(string ID, string Filter)
        {
            int parsedID;
            if (ID.ToLower() != "null" && !int.TryParse(ID, out parsedID))
                throw new Exception("Invalid ID");
            if (Filter.ToLower() != "null" && Filter.Length > 150)
                throw new Exception("Filter is too long");
            return DTO.WsElvedorUploadFileXmlTrans(await Utils.GetDataReaderAsync("EXEC [dbo].[WsElvedorUploadFileXmlTransGet] @EntryID=" + ID + ", @Filter=" + Utils.SingleQuotesExceptNull(Filter)));
        }

        /// <summary>
        /// CustomWhere and the paging values go straight to ALL. The parameterless overload above
        /// is the same call with an empty filter and the default page.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTrans(string CustomWhere, int PageNumber, int PageSize)
        {
            return DTO.WsElvedorUploadFileXmlTrans(await Utils.GetDataReaderAsync(ErpWeb.Services.Models.WsElvedorUploadFileXmlTrans.ALL(CustomWhere, PageNumber, PageSize)));
        }
    }
}
