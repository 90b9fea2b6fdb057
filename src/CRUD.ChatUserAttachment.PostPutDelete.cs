/*
 * Inserts, updates and deletes ChatUserAttachment rows in the table named by
 * Database.dbnametable(1). Each method runs business validation first. PUT and DELETE then await
 * ChatUserAttachmentBeforeUpdate with the request before building any SQL. Besides the column and
 * value lists, POST and PUT build a readable change text of "<br><b>Column</b>: value" entries for
 * each field sent or changed, plus a key condition with backtick-quoted column names.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static System.Convert;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each block adds the column to fldx, its rendered value to sqlVAL and a labelled line to
        /// xupdate. Only ChatUserFK and Filename also go into criteria.
        /// </summary>
        public static async Task<List<ChatUserAttachment>> POST(ChatUserAttachment request)
        {
            await BusinessLogic.ValidateBeforePost(request, Utils.CrudAction.Create);
            var fldx = "";
            var criteria = "";
            var fval = "";
            var sqlVAL = "";
            var xupdate = "";
            {
                fval = Utils.valNull(request.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
                criteria += " and `ChatUserFK` = " + fval;
                sqlVAL += "," + fval + "";
                fldx += ",ChatUserFK";
                xupdate += "<br><b>ChatUserFK</b>: " + fval;
            }
            {
                fval = Utils.valNull(request.Filename);
                criteria += " and `Filename` = " + fval;
                sqlVAL += "," + fval + "";
                fldx += ",Filename";
                xupdate += "<br><b>Filename</b>: " + fval;
            }
            {
                fval = Utils.valNull(request.FileSize.ToString(), true);
                sqlVAL += "," + fval + "";
                fldx += ",FileSize";
                xupdate += "<br><b>FileSize</b>: " + fval;
            }
            {
                fval = Utils.valNull(request.MimeType);
                sqlVAL += "," + fval + "";
                fldx += ",MimeType";
                xupdate += "<br><b>MimeType</b>: " + fval;
            }
            {
                fval = Utils.valNull(request.Notes);
                sqlVAL += "," + fval + "";
                fldx += ",Notes";
                xupdate += "<br><b>Notes</b>: " + fval;
            }
            {
                fval = Utils.valNull(request.AttachmentType.ToString(), true);
                sqlVAL += "," + fval + "";
                fldx += ",AttachmentType";
                xupdate += "<br><b>AttachmentType</b>: " + fval;
            }
            {
                fval = Utils.valNull(request.CreatedBy.ToString(), true);
                sqlVAL += "," + fval + "";
                fldx += ",CreatedBy";
                xupdate += "<br><b>CreatedBy</b>: " + fval;
            }
            {
                fval = Utils.valNull(Utils.ToDateString(request.CreatedOn));
                sqlVAL += "," + fval + "";
                fldx += ",CreatedOn";
                xupdate += "<br><b>CreatedOn</b>: " + fval;
            }
            {
                // UpdatedBy, UpdatedOn and IsDeleted are always written as 0 on a new row.
                fval = (0).ToString();
                sqlVAL += "," + fval + "";
                fldx += ",UpdatedBy";
                xupdate += "<br><b>UpdatedBy</b>: " + fval;
            }
            {
                fval = (0).ToString();
                sqlVAL += "," + fval + "";
                fldx += ",UpdatedOn";
                xupdate += "<br><b>UpdatedOn</b>: " + fval;
            }
            {
                fval = (0).ToString();
                sqlVAL += "," + fval + "";
                fldx += ",IsDeleted";
                xupdate += "<br><b>IsDeleted</b>: " + fval;
            }
            // Substring(1) removes the leading comma of fldx and sqlVAL, and Substring(5) removes
            // the leading " and " of criteria. Example: ChatUserFK 7 gives criteria starting
            // "`ChatUserFK` = 7 and `Filename` = ".
            var dr = await Utils.I($@"{Database.dbnametable(1)}", fldx.Substring(1), sqlVAL.Substring(1), xupdate.Substring(2), criteria.Substring(5).Replace("AND", ""));
            return DTO.ChatUserAttachment(dr);
        }

        /// <summary>
        /// Returns null when no field differs from the stored values. EntryID forms only the key.
        /// ChatUserFK through IsDeleted are compared as rendered text, and each changed one adds
        /// "&lt;br&gt;&lt;b&gt;Column&lt;/b&gt;: new value" to criteriaOld.
        /// </summary>
        public static async Task<List<ChatUserAttachment>> PUT(ChatUserAttachment request)
        {
            await BusinessLogic.ValidateBeforePost(request, Utils.CrudAction.Edit);
            var criteriaOld = "";
            var criteria = "";
            // The object returned here is the baseline for every comparison below.
            var oldObj = await ChatUserAttachmentBeforeUpdate(request);
            {
                var fval = Utils.valNull(request.EntryID.ToString(CultureInfo.InvariantCulture), true);
                criteria += " and `EntryID` = " + fval;
                fval = Utils.valNull(request.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
                var oldfval = Utils.valNull(oldObj.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
                if (fval != oldfval) criteriaOld += "<br><b>ChatUserFK</b>: " + fval;
                fval = Utils.valNull(request.Filename);
                oldfval = Utils.valNull(oldObj.Filename);
                if (fval != oldfval) criteriaOld += "<br><b>Filename</b>: " + fval;
                fval = Utils.valNull(request.FileSize.ToString(), true);
                oldfval = Utils.valNull(oldObj.FileSize.ToString(), true);
                if (fval != oldfval) criteriaOld += "<br><b>FileSize</b>: " + fval;
                fval = Utils.valNull(request.MimeType);
                oldfval = Utils.valNull(oldObj.MimeType);
                if (fval != oldfval) criteriaOld += "<br><b>MimeType</b>: " + fval;
                fval = Utils.valNull(request.Notes);
                oldfval = Utils.valNull(oldObj.Notes);
                if (fval != oldfval) criteriaOld += "<br><b>Notes</b>: " + fval;
                fval = Utils.valNull(request.AttachmentType.ToString(), true);
                oldfval = Utils.valNull(oldObj.AttachmentType.ToString(), true);
                if (fval != oldfval) criteriaOld += "<br><b>AttachmentType</b>: " + fval;
                fval = Utils.valNull(request.UpdatedBy.ToString(), true);
                oldfval = Utils.valNull(oldObj.UpdatedBy.ToString(), true);
                if (fval != oldfval) criteriaOld += "<br><b>UpdatedBy</b>: " + fval;
                // UpdatedOn is compared through ToDateString on both sides, so values that render
                // to the same text count as unchanged.
                fval = Utils.valNull(Utils.ToDateString(request.UpdatedOn));
                oldfval = Utils.valNull(Utils.ToDateString(oldObj.UpdatedOn));
                if (fval != oldfval) criteriaOld += "<br><b>UpdatedOn</b>: " + fval;
                fval = Utils.valNull(request.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                oldfval = Utils.valNull(oldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (fval != oldfval) criteriaOld += "<br><b>IsDeleted</b>: " + fval;
            }
            if (criteriaOld == "")
            {
                return null;
            }
            var dr = await Utils.K($@"{Database.dbnametable(1)}", criteriaOld.Substring(2), criteria.Substring(5).Replace("AND", ""));
            return DTO.ChatUserAttachment(dr);
        }
        /// <summary>
        /// The key is EntryID in the invariant culture: 42 gives "`EntryID` = 42" once the leading
        /// " and " is cut. The integer from the call is returned unchanged.
        /// </summary>
        public static async Task<int> DELETE(ChatUserAttachment request)
        {
            await BusinessLogic.ValidateBeforePost(request, Utils.CrudAction.Delete);
            var criteria = "";
            var keyValue = "";
            var oldObj = await ChatUserAttachmentBeforeUpdate(request);
            {
                keyValue = request.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(keyValue)) keyValue = "";
                criteria += " and `EntryID` = " + keyValue;
            }
            var aff = await Utils.M($@"{Database.dbnametable(1)}", criteria.Substring(5).Replace("AND", ""));
            return aff;
        }
    }
}
