/*
 * Reads, updates and deletes SupplierRating rows as SQL text run through Utils.V, Utils.K and
 * Utils.M, with DTO.SupplierRating mapping each reader to a list. Update and delete first call
 * BusinessLogic.ValidateBeforePost and then SupplierRatingCheck. SupplierRatingCheck reloads the
 * row by id and requires a matching SysRowVersion. When the editor is not the creator, it also
 * runs config, session user and eMatrix checks. Update builds a SET list of changed columns only
 * and skips the write when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SupplierRating>> SupplierRating()
        {
            var sqlReader = await Utils.V(ErpWeb.Services.Models.SupplierRating.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SupplierRating(sqlReader);
        }

        public static async Task<List<SupplierRating>> SupplierRating(int Id)
        {
            // Returns a list, so callers can check for exactly one match, as SupplierRatingCheck
            // does.
            var sqlReader = await Utils.V("SELECT * FROM tbSupplierRating WHERE EntryId=" + Id.ToString(CultureInfo.InvariantCulture));
            return DTO.SupplierRating(sqlReader);
        }

        public static async Task<List<SupplierRating>> SupplierRating(string EntryID, string StartRowIndex, string MaximumRows)
        {
            // Each argument must be 'null' in any letter case or an integer. For example, 'NULL'
            // and '25' pass, while '2.5' throws with the parameter name. The three values are then
            // joined into the query text.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out var intParse))
                throw new Exception("Invalid parameter value, " + nameof(EntryID));
            if (StartRowIndex.ToLower() != "null" && !int.TryParse(StartRowIndex, out intParse))
                throw new Exception("Invalid parameter value, " + nameof(StartRowIndex));
            if (MaximumRows.ToLower() != "null" && !int.TryParse(MaximumRows, out intParse))
                throw new Exception("Invalid parameter value, " + nameof(MaximumRows));
            var sqlReader = await Utils.V("" + EntryID + "" + StartRowIndex + "" + MaximumRows);
            return DTO.SupplierRating(sqlReader);
        }

        public static async Task<List<SupplierRating>> SupplierRating(string Where, int StartRowIndex, int MaximumRows)
        {
            var sqlReader = await Utils.V(ErpWeb.Services.Models.SupplierRating.ALL(Where, StartRowIndex, MaximumRows));
            return DTO.SupplierRating(sqlReader);
        }

        public static async Task<List<SupplierRating>> SupplierRating(string Where, string Field, int Value, int StartRowIndex, int MaximumRows)
        {
            // Field and the invariant-formatted Value are appended directly after the text
            // returned by ALL.
            var sqlReader = await Utils.V(ErpWeb.Services.Models.SupplierRating.ALL(Where, StartRowIndex, MaximumRows) + "" + Field + "" + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.SupplierRating(sqlReader);
        }

        public static async Task<List<SupplierRating>> SupplierRating(string Where, int StartRowIndex, int MaximumRows, string Suffix)
        {
            // Suffix is appended to the query text, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            var sqlReader = await Utils.V(ErpWeb.Services.Models.SupplierRating.ALL(Where, StartRowIndex, MaximumRows) + Suffix);
            return DTO.SupplierRating(sqlReader);
        }

        public static async Task<int> SupplierRatingDelete(SupplierRating rec)
        {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Delete);
            var strFlds = "";
            // Called for its exceptions: a missing row, a stale SysRowVersion or a failed access
            // check stops the delete.
            await SupplierRatingCheck(rec);
            var strEntry = rec.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(strEntry)) strEntry = "null";
            // Worked example: EntryID 42 gives ' and EntryID=42'. Substring(5) removes the leading
            // ' and ' and Replace strips the spaces, leaving 'EntryID=42' as the condition for
            // Utils.M.
            strFlds += " and EntryID=" + strEntry;
            return await Utils.M(Utils.ConstsValue.get(92), strFlds.Substring(5).Replace(" ", ""));
        }


        /// <summary>
        /// Returns the stored record for rec.EntryID after applying the concurrency and access
        /// rules that run before each update or delete in this file.
        /// </summary>
        private static async Task<SupplierRating> SupplierRatingCheck(SupplierRating rec)
        {
            var lst = await SupplierRating(rec.EntryID);
            // Zero rows and several rows both fail; the message puts the class and entity name
            // before the Msg text.
            if (lst == null || lst.Count != 1) throw new Exception("ErpWeb.Services.Models.CRUD!." + "SupplierRating" + ". " + Utils.Msg.get(722));
            var ds = lst[0];
            if (ds.SysRowVersion != rec.SysRowVersion) throw new Exception("ErpWeb.Services.Models.CRUD!." + "SupplierRating" + ". " + Utils.Msg.get(483));
            // The checks apply only when both ids exist and the updater is not the creator.
            if (rec.UpdatedBy.HasValue && ds.CreatedBy.HasValue && ds.CreatedBy.Value != rec.UpdatedBy.Value)
            {
                // An updater with a config row whose ConfigId contains hashMatch is allowed
                // without further checks.
                var config = await DTO.Config(" EntryId = " + rec.UpdatedBy.Value.ToString() + " and ConfigId like '%hashMatch%' ");
                if (config != null && config.Count > 0) return ds;
                // Looks up the session user, requiring an active record and a user id other than
                // the creator's; the result must also be active and not deleted for the matrix
                // check to run.
                var usr = await DTO.UserData("where view_eRecipients.EntryId = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionId = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " and view_eRecipients.EntryId <> " + ds.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and view_eRecipients.SysDel = " + 1.ToString());
                if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                {
                    // The matrix query returns 1 only if an eMatrix row with Option 1 links the
                    // updater's RecipientLevel as owner to the creator's RecipientLevel as action
                    // user.
                    var usrDT = await Utils.GetDTAsync("select 1 cnt from ad.eMatrix where [Option]=1" +
                                                       " and ownerObject in ('RecipientLevel','UserGroup') and ownerID in" +
                                                       " (select top 1 RecipientLevel from ad.eRecipients where EntryID=" + rec.UpdatedBy.Value + ")" +
                                                       " and actionuserobject in ('RecipientLevel','UserGroup') and actionuserID in" +
                                                       " (select top 1 RecipientLevel from ad.eRecipients where EntryID=" + ds.CreatedBy.Value + ")", false, "", "");
                    // Anything other than a first cell of '1', including no rows at all, throws
                    // the same message used for a stale record.
                    if (usrDT == null || (usrDT.Rows.Count == 0 || usrDT.Rows[0][0].ToString() != ("1"))) throw new Exception(Utils.Msg.get(483));
                    usrDT = null;
                }
            }
            return ds;
        }


        public static async Task<List<SupplierRating>> SupplierRatingUpdate(SupplierRating rec)
        {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Edit);
            var strFlds = "";
            var strDflds = "";
            var Old = await SupplierRatingCheck(rec);
            // EntryID goes only into the WHERE text.
            var strNew = Utils.valNull(rec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strDflds += " and EntryID=" + strNew;

            strNew = Utils.valNull(rec.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
            var strOld = Utils.valNull(Old.InvoiceFK.ToString(CultureInfo.InvariantCulture), true);
            // Values are compared as valNull text. For example, a stored InvoiceFK of 10 with 10
            // sent adds nothing, while 11 sent adds ', InvoiceFK=11'.
            if (strNew != strOld)
            {
                strFlds += ", InvoiceFK=" + strNew;
            }

            strNew = Utils.valNull(rec.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(Old.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld)
            {
                strFlds += ", RatedBy=" + strNew;
            }

            strNew = Utils.valNull(rec.CriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(Old.CriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld)
            {
                strFlds += ", CriteriaFK=" + strNew;
            }

            strNew = Utils.valNull(rec.Score.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(Old.Score.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld)
            {
                strFlds += ", Score=" + strNew;
            }

            strNew = Utils.valNull(rec.Notes);
            strOld = Utils.valNull(Old.Notes);
            if (strNew != strOld)
            {
                strFlds += ", Notes=" + strNew;
            }

            strNew = Utils.valNull(rec.UpdatedBy.ToString(), true);
            strOld = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (strNew != strOld)
            {
                strFlds += ", UpdatedBy=" + strNew;
            }

            strNew = Utils.valNull(Utils.ToDateString(rec.UpdatedOn));
            strOld = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (strNew != strOld)
            {
                strFlds += ", UpdatedOn=" + strNew;
            }

            strNew = Utils.valNull(rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld)
            {
                strFlds += ", IsDeleted=" + strNew;
            }
            // With no changes, K is not called and null is returned.
            if (strFlds == "") return null;
            // Substring(2) drops the leading ', ', so ', Score=4, Notes=x' becomes 'Score=4,
            // Notes=x'; the WHERE text is trimmed and stripped of spaces as in delete.
            var sqlReader = await Utils.K(Utils.ConstsValue.get(92),
                                          strFlds.Substring(2),
                                          strDflds.Substring(5).Replace(" ", ""));
            return DTO.SupplierRating(sqlReader);
        }
    }
}
