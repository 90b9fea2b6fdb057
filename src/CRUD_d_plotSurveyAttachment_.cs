/*
 * Creates, updates, deletes and reads plot survey attachment rows. It builds SQL fragments as
 * strings and passes them, with the procedure name spPlotSurveyAttachment, to the Utils helpers,
 * then turns each returned reader into a list through DTO.PlotSurveyAttachment. Every write first
 * runs BusinessLogic.ValidateBeforePost. Update and delete then call ValidatePlotSurveyAttachment,
 * which reloads the stored row by EntryID, checks its row version and the creator/updater rule,
 * and returns the stored copy. Update compares that copy with the incoming entry so only changed
 * fields are sent.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PlotSurveyAttachment>> InsertPlotSurveyAttachment(PlotSurveyAttachment entry) {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create);

            // Four parallel accumulators are built: keys holds column names, values holds the
            // matching literals, mObj holds lowerCamel name:value pairs, and condition holds "and"
            // clauses. Each entry starts with a leading ", " or " and ", which is cut off before
            // the call.
            var keys = "";
            var values = "";
            var mObj = "";
            var condition = "";
            var value = "";


            // Only PlotSurveyFK and Filename are added to condition, so the condition handed to
            // Utils.I matches on those two columns alone.
            value = ErpWeb.Services.MyCode.Utils.valNull(entry.PlotSurveyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            condition += " and PlotSurveyFK = " + value; keys += ", PlotSurveyFK"; values += ", " + value; mObj += ", plotSurveyFK:" + value;


            value = ErpWeb.Services.MyCode.Utils.valNull(entry.Filename);
            condition += " and Filename = " + value; keys += ", Filename"; values += ", " + value; mObj += ", filename:" + value;


            value = ErpWeb.Services.MyCode.Utils.valNull(entry.FileSize.ToString(), true);
            keys += ", FileSize"; values += ", " + value; mObj += ", fileSize:" + value;


            value = ErpWeb.Services.MyCode.Utils.valNull(entry.MimeType);
            keys += ", MimeType"; values += ", " + value; mObj += ", mimeType:" + value;


            value = ErpWeb.Services.MyCode.Utils.valNull(entry.Notes);
            keys += ", Notes"; values += ", " + value; mObj += ", notes:" + value;


            value = ErpWeb.Services.MyCode.Utils.valNull(entry.AttachmentType.ToString(), true);
            keys += ", AttachmentType"; values += ", " + value; mObj += ", attachmentType:" + value;


            value = ErpWeb.Services.MyCode.Utils.valNull(entry.CreatedBy.ToString(), true);
            keys += ", CreatedBy"; values += ", " + value; mObj += ", createdBy:" + value;


            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entry.CreatedOn));
            keys += ", CreatedOn"; values += ", " + value; mObj += ", createdOn:" + value;


            // Audit and delete columns on a new row are fixed here, whatever the entry carries:
            // UpdatedBy and UpdatedOn are always null and IsDeleted is always 0.
            value = "null";
            keys += ", UpdatedBy"; values += ", " + value; mObj += ", updatedBy:" + value;


            value = "null";
            keys += ", UpdatedOn"; values += ", " + value; mObj += ", updatedOn:" + value;


            value = "0";
            keys += ", IsDeleted"; values += ", " + value; mObj += ", isDeleted:" + value;



            // Substring(2) drops the leading ", " (", PlotSurveyFK, Filename" becomes
            // "PlotSurveyFK, Filename"), and Substring(5) drops the leading " and ". Any 'null'
            // literal in the condition becomes an SQL NULL.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("spPlotSurveyAttachment", keys.Substring(2), values.Substring(2), mObj.Substring(2), condition.Substring(5).Replace("'null'", "NULL"));

            return DTO.PlotSurveyAttachment(dr);
        }

        /// <summary>
        /// Returns the stored row for entry.EntryID or throws. It throws when that ID does not give
        /// exactly one row, and when the stored SysRowVersion differs from the one the caller
        /// holds, so a stale copy cannot be written back.
        /// </summary>
        public static async Task<PlotSurveyAttachment> ValidatePlotSurveyAttachment(PlotSurveyAttachment entry) {
            var DBData = await CRUD.PlotSurveyAttachment(entry.EntryID);
            if (DBData == null || DBData.Count != 1) throw new Exception("جزئیات اطلاعات تغییر یافته است. لطفا یکبار دیگر تلاش کنید.");
            var _DBEntry = DBData[0];
            var hasConflict = _DBEntry.SysRowVersion != entry.SysRowVersion;

            if (hasConflict) { throw new Exception("این اطلاعات توسط کاربر دیگر تغییر یافته است"); }

            // The further checks run only when both UpdatedBy and the stored CreatedBy are set and
            // name different users. When the same user created the row, it passes straight
            // through.
            if (entry.UpdatedBy != null && _DBEntry.CreatedBy != null && _DBEntry.CreatedBy.Value != entry.UpdatedBy.Value) {
                var updatedByUser = await DTO.Config("where EntryID = " + entry.UpdatedBy.Value.ToString() + "");

                // If the Config table has a row whose EntryID is the updater, the stored row is
                // returned without the module check.
                if (updatedByUser != null && updatedByUser.Count > 0) {
                    return _DBEntry;
                }
                else {
                    // The lookup mixes the session's user ID and session ID with the creator's ID.
                    // When the session value is missing, the literal text null is inserted.
                    var requestedUser = await DTO.UserData("Select EntryID From Config Where ParTableName = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' and SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and UserName = '" + _DBEntry.CreatedBy.Value.ToString() + "' and ViewOnly = " + 1.ToString() + " and EmailActive = " + 1.ToString());
                    if (requestedUser != null && requestedUser.Count > 0 && requestedUser[0].IsActive && !requestedUser[0].IsDeleted) {
                        var secCodes = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select Alt From SecModuleSubmodule Where ModuleSubModule in (Select ModuleSubModule From SecModuleSubmodule Where Alt = " + entry.UpdatedBy.Value.ToString() + ") And Alt = " + _DBEntry.CreatedBy.Value.ToString() + "");
                        // The update is refused only when the looked-up user is active and not
                        // deleted, and the module query gives no row or a first value of "0". In
                        // every other case control falls through and returns the stored row.
                        if (secCodes == null || secCodes.Rows.Count == 0 || secCodes.Rows[0][0].ToString() == "0") {
                            throw new Exception("دستور جاری امکان پذیر نیست");
                        }
                    }
                    return _DBEntry;
                }
            }

            return _DBEntry;
        }

        public static async Task<List<PlotSurveyAttachment>> UpdatePlotSurveyAttachment(PlotSurveyAttachment entry) {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);

            var keys = "";
            var mObj = "";
            var key = string.Empty;
            var value = string.Empty;
            // Runs the concurrency and permission checks before anything is built. The stored copy
            // it returns is the baseline for each comparison below.
            var _DBEntry = await ValidatePlotSurveyAttachment(entry);

            value = ErpWeb.Services.MyCode.Utils.valNull(entry.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // keys starts with "Where". Substring(5) later leaves " EntryID = n" as the condition
            // passed to Utils.K.
            keys += "Where EntryID = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(entry.PlotSurveyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            key = ErpWeb.Services.MyCode.Utils.valNull(_DBEntry.PlotSurveyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each field is passed through valNull on both sides and compared as text. A field
            // goes into mObj only when the two strings differ: if PlotSurveyFK stays 7, it is left
            // out.
            if (value != key) { mObj += ", plotSurveyFK:" + value; }

            value = ErpWeb.Services.MyCode.Utils.valNull(entry.Filename);
            key = ErpWeb.Services.MyCode.Utils.valNull(_DBEntry.Filename);
            if (value != key) { mObj += ", filename:" + value; }

            value = ErpWeb.Services.MyCode.Utils.valNull(entry.FileSize.ToString(), true);
            key = ErpWeb.Services.MyCode.Utils.valNull(_DBEntry.FileSize.ToString(), true);
            if (value != key) { mObj += ", fileSize:" + value; }

            value = ErpWeb.Services.MyCode.Utils.valNull(entry.MimeType);
            key = ErpWeb.Services.MyCode.Utils.valNull(_DBEntry.MimeType);
            if (value != key) { mObj += ", mimeType:" + value; }

            value = ErpWeb.Services.MyCode.Utils.valNull(entry.Notes);
            key = ErpWeb.Services.MyCode.Utils.valNull(_DBEntry.Notes);
            if (value != key) { mObj += ", notes:" + value; }

            value = ErpWeb.Services.MyCode.Utils.valNull(entry.AttachmentType.ToString(), true);
            key = ErpWeb.Services.MyCode.Utils.valNull(_DBEntry.AttachmentType.ToString(), true);
            if (value != key) { mObj += ", attachmentType:" + value; }

            // CreatedBy and CreatedOn are never compared here, so an update cannot change them.
            value = ErpWeb.Services.MyCode.Utils.valNull(entry.UpdatedBy.ToString(), true);
            key = ErpWeb.Services.MyCode.Utils.valNull(_DBEntry.UpdatedBy.ToString(), true);
            if (value != key) { mObj += ", updatedBy:" + value; }

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(entry.UpdatedOn));
            key = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_DBEntry.UpdatedOn));
            if (value != key) { mObj += ", updatedOn:" + value; }

            value = ErpWeb.Services.MyCode.Utils.valNull(entry.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            key = ErpWeb.Services.MyCode.Utils.valNull(_DBEntry.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != key) { mObj += ", isDeleted:" + value; }
            // When no field differs, nothing is sent to the database and the method returns null
            // rather than an empty list, so callers must handle null.
            if (mObj == "") { return null; }
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("spPlotSurveyAttachment", mObj.Substring(2), keys.Substring(5).Replace("'null'", "NULL"));
            return DTO.PlotSurveyAttachment(dr);
        }

        public static async Task<int> DeletePlotSurveyAttachment(PlotSurveyAttachment entry) {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);

            var mObj = "";
            var value = "";

            // Called for its checks only. A row version mismatch or a refused permission throws
            // here, before any delete is sent.
            var _DBEntry = await ValidatePlotSurveyAttachment(entry);
            value = entry.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) { value = "null"; }

            mObj += "Where EntryID = " + value;

            // The integer from Utils.M is returned unchanged to the caller.
            int result = await ErpWeb.Services.MyCode.Utils.M("spPlotSurveyAttachment", mObj.Substring(5).Replace("'null'", "NULL"));
            return result;
        }

        public static async Task<List<PlotSurveyAttachment>> GetAllPlotSurveyAttachments() {
            // Reads with an empty filter and the default page number and size from Utils, so at
            // most one page of rows comes back.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PlotSurveyAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PlotSurveyAttachment(dr);
        }

        public static async Task<List<PlotSurveyAttachment>> GetPlotSurveyAttachmentsByPlotSurvey(int plotSurveyFK) {
            // The key is formatted with the invariant culture so the number appears in the SQL
            // text without culture-specific characters.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("spd_plotSurveyAttachment where plotSurveyFK = " + plotSurveyFK.ToString(System.Globalization.CultureInfo.InvariantCulture) + "");
            return DTO.PlotSurveyAttachment(dr);
        }

        public static async Task<List<PlotSurveyAttachment>> GetPlotSurveyAttachmentsByCondition(string IfCondition, string ConditionItems) {
            // IfCondition must parse as an integer unless it is the text "null", and
            // ConditionItems must be at most 250 characters unless it is "null". For IfCondition
            // "1" and ConditionItems "abc", the filter becomes where 1 = followed by whatever
            // SingleQuotesExceptNull makes of "abc".
            if (IfCondition.ToLower() != "null") { if (!int.TryParse(IfCondition, out int n)) { throw new Exception("مقدار شرط یافت نشد."); } }
            if (ConditionItems.ToLower() != "null") { if (ConditionItems.Length > 250) { throw new Exception("مقادیر شرط وارد شده مناسب نیست"); } }

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("spd_plotSurveyAttachment where  " + IfCondition + " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ConditionItems) + "");
            return DTO.PlotSurveyAttachment(dr);
        }


        public static async Task<List<PlotSurveyAttachment>> PlotSurveyAttachment(int EntryID)
        {
            return DTO.PlotSurveyAttachment(await Utils.V("SELECT * FROM [dbo].[tbPlotSurveyAttachment] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
