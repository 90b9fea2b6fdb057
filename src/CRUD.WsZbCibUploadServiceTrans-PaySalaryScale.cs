/*
 * Provides delete, reads and a concurrency check for WsZbCibUploadServiceTrans rows, plus the
 * create path for PaySalaryScale. Delete runs BusinessLogic.ValidateBeforePost, then CheckModify,
 * which reloads the row by EntryID, compares SysRowVersion and, when the updater is not the
 * creator, checks Config, UserData and the UserDataRole function. Only after those checks does it
 * pass the key text to the dbo.WsZbCibUploadServiceTransCrud name through Utils.M. The read
 * overloads build text from WsZbCibUploadServiceTrans.ALL, an EntryID lookup or an appended filter
 * and convert the result through DTO. PaySalaryScale creation builds four parallel column, value
 * and assignment strings and hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> Delete(WsZbCibUploadServiceTrans I)
        {
            await BusinessLogic.ValidateBeforePost(I, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            WsZbCibUploadServiceTrans M = null;
            var id = "";
            var cude = "";

            // CheckModify throws when the row is missing, duplicated, changed by someone else or
            // not permitted for this updater. Because it runs before the delete text is built, any
            // of those conditions stops the delete.
            M = await CRUD.CheckModify(I);
            id = I.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) { id = "null"; }
            cude = cude + ",EntryID=" + id;


            // With EntryID 5, cude is ",EntryID=5" and Substring(1) removes the leading comma, so
            // "EntryID=5" is passed along with the procedure name.
            var result = await Utils.M("dbo.WsZbCibUploadServiceTransCrud", cude.Substring(1).Replace("' null", "null"));
            return result;
        }

        /// <summary>
        /// Exactly one row must come back for the key; zero or several rows throw the same "does
        /// not exist" error.
        /// </summary>
        public static async Task<WsZbCibUploadServiceTrans> CheckModify(WsZbCibUploadServiceTrans I)
        {
            var rows = await CRUD.WsZbCibUploadServiceTrans(I.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("The data does not exist.");
            var M = rows[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so a
            // stale copy is rejected even if its data looks identical.
            if (M.SysRowVersion != I.SysRowVersion) throw new Exception("Oops. The other party has modified the data.");
            // Ownership checks run only when both UpdatedBy and CreatedBy are set and differ. If
            // either is null, the row is returned with no permission lookup.
            if (I.UpdatedBy.HasValue && M.CreatedBy.HasValue && M.CreatedBy.Value != I.UpdatedBy.Value)
            {
                // Any UserData Config row whose LogField mentions both "UpdatedBy" and this
                // updater's id grants access immediately, skipping the user and role checks.
                var r = await DTO.Config(" Where TransTable='UserData' And CHARINDEX('UpdatedBy', LogField)>0 And CHARINDEX('" + I.UpdatedBy.Value.ToString() + "', LogField)>0");
                if (r != null && r.Count > 0)
                {
                    return M;
                }

                // The current session user and session id, with "null" when absent, are combined
                // with the creator id and active, non-deleted flags. If no qualifying user row
                // comes back, no exception is raised and M is returned.
                var rusr = await DTO.UserData("Where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " And SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + " And EntryID='" + M.CreatedBy.Value.ToString() + "' And IsActive=" + 1.ToString() + " And IsDeleted=" + 0.ToString());
                if (rusr != null && rusr.Count > 0 && rusr[0].IsActive && !rusr[0].IsDeleted)
                {
                    var rDt = await Utils.GetDTAsync("SELECT * FROM [dbo].[UserDataRole](" + I.UpdatedBy.Value.ToString() + ", " + M.CreatedBy.Value.ToString() + ")");
                    // The role function is called with the updater first and the creator second.
                    // An empty result or a first cell of "0" means no permission.
                    if (rDt == null || rDt.Rows.Count == 0 || rDt.Rows[0][0].ToString() == "0")
                    {
                        throw (new Exception("No modification permission!"));
                    }
                }
            }
            return M;
        }

        public static async Task<List<WsZbCibUploadServiceTrans>> WsZbCibUploadServiceTrans()
        {
            var sqldr = await Utils.V(Models.WsZbCibUploadServiceTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var t = DTO.WsZbCibUploadServiceTrans(sqldr);
            return t;
        }

        public static async Task<List<WsZbCibUploadServiceTrans>> WsZbCibUploadServiceTrans(int EntryID)
        {
            // The int parameter is formatted with the invariant culture, so only digits and an
            // optional minus sign can reach the query.
            var sqldr = await Utils.V("SELECT * FROM dbo.WsZbCibUploadServiceTrans WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            var t = DTO.WsZbCibUploadServiceTrans(sqldr);
            return t;
        }


        public static async Task<List<WsZbCibUploadServiceTrans>> WsZbCibUploadServiceTrans(string whereQuery, int N, int pageSize)
        {
            var sqldr = await Utils.V(Models.WsZbCibUploadServiceTrans.ALL(whereQuery, N, pageSize));
            var t = DTO.WsZbCibUploadServiceTrans(sqldr);
            return t;
        }

        public static async Task<List<WsZbCibUploadServiceTrans>> WsZbCibUploadServiceTrans(string whereQuery, int N, int pageSize, string GridKey)
        {
            // GridKey is appended to the page text only when IsFilterCondition accepts it.
            if (!IsFilterCondition(GridKey)) throw new Exception("Invalid filter");
            var sqldr = await Utils.V(Models.WsZbCibUploadServiceTrans.ALL(whereQuery, N, pageSize) + GridKey);
            var t = DTO.WsZbCibUploadServiceTrans(sqldr);
            return t;
        }

        public static async Task<List<WsZbCibUploadServiceTrans>> WsZbCibUploadServiceTrans(string whereQuery, string GridKey, int EntryID, int N, int pageSize)
        {
            // A second statement is appended after a semicolon. A null GridKey becomes an empty
            // string, and single quotes are doubled, so a'b is sent as 'a''b'.
            var sqldr = await Utils.V(Models.WsZbCibUploadServiceTrans.ALL(whereQuery, N, pageSize) + ";EXEC dbo.UpdateKendoGridXml @GridKey = '" + (GridKey ?? "").Replace("'", "''") + "', @GridKeyEntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            var t = DTO.WsZbCibUploadServiceTrans(sqldr);
            return t;
        }


        /// <summary>
        /// "null" in any letter case produces "EntryID IS NULL". Any other text must parse as an
        /// int and is appended after " = ", so "42" gives "EntryID = 42".
        /// </summary>
        public static async Task<List<WsZbCibUploadServiceTrans>> WsZbCibUploadServiceTrans(int EntryID, string EntryIDString) //If the pk is string, use EntryIDString as a parameter
        {
            if (EntryIDString.ToLower() != "null" && !int.TryParse(EntryIDString, out _))
            {
                throw (new Exception("Numeric value is required before executing the query!")); //throw exception
            }
            var sqldr = await Utils.V("SELECT * FROM dbo.WsZbCibUploadServiceTrans WHERE EntryID" + (EntryIDString.ToLower() == "null" ? " IS NULL" : " = " + EntryIDString));
            var t = DTO.WsZbCibUploadServiceTrans(sqldr);
            return t;
        }

        public static async Task<List<PaySalaryScale>> Post(PaySalaryScale I)
        {
            await BusinessLogic.ValidateBeforePost(I, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            var id = "";
            var cude = "";
            var cude1 = "";
            var cude2 = "";
            var cude4 = "";

            id = Utils.valNull(I.SalaryScaleName);
            cude1 = cude1 + ",[SalaryScaleName]='" + id;
            cude2 = cude2 + ", " + id;
            cude = cude + ",[SalaryScaleName]";
            cude4 = cude4 + ",' SET @SalaryScaleName=''" + id;

            id = Utils.valNull(I.CreatedBy.ToString(), true);
            cude2 = cude2 + ", " + id;
            cude = cude + ",[CreatedBy]";
            cude4 = cude4 + ",' SET @CreatedBy=" + id;

            id = Utils.valNull(Utils.ToDateString(I.CreatedOn));
            cude2 = cude2 + ", " + id;
            cude = cude + ",[CreatedOn]";
            cude4 = cude4 + ",' SET @CreatedOn=' + " + id;

            // UpdatedBy and UpdatedOn are always sent as null and IsDeleted as 0, whatever the
            // input object holds.
            id = "null";
            cude2 = cude2 + ", " + id;
            cude = cude + ",[UpdatedBy]";
            cude4 = cude4 + ",' SET @UpdatedBy=" + id;

            id = "null";
            cude2 = cude2 + ", " + id;
            cude = cude + ",[UpdatedOn]";
            cude4 = cude4 + ",' SET @UpdatedOn=" + id;

            id = "0";
            cude2 = cude2 + ", " + id;
            cude = cude + ",[IsDeleted]";
            cude4 = cude4 + ",' SET @IsDeleted=" + id;

            id = Utils.valNull(I.IsPensionExcluded.ToString(CultureInfo.InvariantCulture), true);
            cude2 = cude2 + ", " + id;
            cude = cude + ",[IsPensionExcluded]";
            cude4 = cude4 + ",' SET @IsPensionExcluded=''" + id;


            // cude2 pieces start with ", ", so Substring(2) removes that separator; for example,
            // ", 'A', 3" becomes "'A', 3". The final Replace turns any "' null" in cude1 into
            // "null".
            var sqldr = await Utils.I("dbo.PaySalaryScaleCrud", cude.Substring(2), cude2.Substring(2), cude4.Substring(2), cude1.Substring(1).Replace("' null", "null"));
            var t = DTO.PaySalaryScale(sqldr);
            return t;
        }
    }
}
