/*
 * Updates, deletes, reloads and searches Wedding rows. UPDATE and DELETE both call
 * BusinessLogic.ValidateBeforePost and then GetCurrent. GetCurrent reloads the row through
 * Wedding(int), rejects stale SysRowVersion values, and runs the creator access checks before any
 * write is built. UPDATE sends only the changed columns to Utils.K, and DELETE passes an EntryID
 * clause to Utils.M. The read overloads wrap Utils.V results in DTO.Wedding, and the filtered
 * search checks its inputs before building the procedure call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region WEDDING

        /// <summary>
        /// tempString collects SET pairs, tempString2 and tempString3 hold the new and stored
        /// formatted values, and tempString4 holds the where clause.
        /// </summary>
        public static async Task<List<Wedding>> UPDATE(Wedding obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Edit);
            var tempString = "";
            var tempString2 = "";
            var tempString3 = "";
            var tempString4 = "";
            // Loads the stored row and applies the version and access checks; this throws if the
            // entry is missing or stale.
            var existingObj = await GetCurrent(obj);

            tempString2 = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The clause starts with " AND ", which Substring(5) removes later. For example, " AND
            // EntryID = 7" becomes "EntryID = 7".
            tempString4 = tempString4 + " AND EntryID = " + tempString2;

            // Each column is formatted the same way on both sides. A column is added to the SET
            // list only when the two texts differ.
            tempString2 = Utils.valNull(obj.Registry.ToString(CultureInfo.InvariantCulture), true); tempString3 = Utils.valNull(existingObj.Registry.ToString(CultureInfo.InvariantCulture), true);
            if (tempString2 != tempString3)
            {
                tempString = tempString + ", Registry = " + tempString2;
            }
            tempString2 = Utils.valNull(obj.Bride.ToString(CultureInfo.InvariantCulture), true); tempString3 = Utils.valNull(existingObj.Bride.ToString(CultureInfo.InvariantCulture), true);
            if (tempString2 != tempString3)
            {
                tempString = tempString + ", Bride = " + tempString2;
            }
            tempString2 = Utils.valNull(obj.Groom.ToString(CultureInfo.InvariantCulture), true); tempString3 = Utils.valNull(existingObj.Groom.ToString(CultureInfo.InvariantCulture), true);
            if (tempString2 != tempString3)
            {
                tempString = tempString + ", Groom = " + tempString2;
            }
            tempString2 = Utils.valNull(Utils.ToDateString(obj.WeddingDate)); tempString3 = Utils.valNull(Utils.ToDateString(existingObj.WeddingDate));
            if (tempString2 != tempString3)
            {
                tempString = tempString + ", WeddingDate = " + tempString2;
            }
            tempString2 = Utils.valNull(obj.Officiating.ToString(CultureInfo.InvariantCulture), true); tempString3 = Utils.valNull(existingObj.Officiating.ToString(CultureInfo.InvariantCulture), true);
            if (tempString2 != tempString3)
            {
                tempString = tempString + ", Officiating = " + tempString2;
            }
            tempString2 = Utils.valNull(obj.Notes); tempString3 = Utils.valNull(existingObj.Notes);
            if (tempString2 != tempString3)
            {
                tempString = tempString + ", Notes = " + tempString2;
            }
            tempString2 = Utils.valNull(obj.BillDetailsFK.ToString(), true); tempString3 = Utils.valNull(existingObj.BillDetailsFK.ToString(), true);
            if (tempString2 != tempString3)
            {
                tempString = tempString + ", BillDetailsFK = " + tempString2;
            }
            tempString2 = Utils.valNull(obj.Applicant.ToString(CultureInfo.InvariantCulture), true); tempString3 = Utils.valNull(existingObj.Applicant.ToString(CultureInfo.InvariantCulture), true);
            if (tempString2 != tempString3)
            {
                tempString = tempString + ", Applicant = " + tempString2;
            }
            // Update and delete metadata go through the same comparison. An unchanged UpdatedOn or
            // IsDeleted is left out.
            tempString2 = Utils.valNull(obj.UpdatedBy.ToString(), true); tempString3 = Utils.valNull(existingObj.UpdatedBy.ToString(), true);
            if (tempString2 != tempString3)
            {
                tempString = tempString + ", UpdatedBy = " + tempString2;
            }
            tempString2 = Utils.valNull(Utils.ToDateString(obj.UpdatedOn)); tempString3 = Utils.valNull(Utils.ToDateString(existingObj.UpdatedOn));
            if (tempString2 != tempString3)
            {
                tempString = tempString + ", UpdatedOn = " + tempString2;
            }
            tempString2 = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); tempString3 = Utils.valNull(existingObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tempString2 != tempString3)
            {
                tempString = tempString + ", IsDeleted = " + tempString2;
            }

            // update only if there are changes
            if (tempString == "") return null;
            // Removes the leading ", " from the SET list, and replaces any @SessionID text in the
            // where clause with NULL.
            var queryResult = await Utils.K("Wedding", tempString.Substring(2), tempString4.Substring(5).Replace("@SessionID", "NULL"));

            return DTO.Wedding(queryResult);
        }

        /// <summary>
        /// Checks the delete through ValidateBeforePost and GetCurrent, then passes "EntryID = n"
        /// to Utils.M and returns its integer.
        /// </summary>
        public static async Task<int> DELETE(Wedding obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, CrudAction.Delete);
            var tempString = "";
            var entryID = "";
            var existingObj = await GetCurrent(obj);

            entryID = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = "-1";
            // Same prefix scheme as UPDATE: " AND EntryID = 7" becomes "EntryID = 7" after
            // Substring(5).
            tempString = tempString + " AND EntryID = " + entryID;

            return await Utils.M("Wedding", tempString.Substring(5).Replace("@SessionID", "NULL"));
        }

        /// <summary>
        /// Returns the stored row for obj.EntryID after checking that exactly one row exists and
        /// that its SysRowVersion matches the caller's.
        /// </summary>
        private static async Task<Wedding> GetCurrent(Wedding obj)
        {
            var currentList = await CRUD.Wedding(obj.EntryID);
            if (currentList == null || currentList.Count != 1) throw new Exception("This entry could not be found. Please refresh the page.");
            var current = currentList[0];
            if (current.SysRowVersion != obj.SysRowVersion) throw new Exception("This entry has been changed from the time it was fetched. Please try saving again or refresh the page to view changes.");
            // In case the current user wasn't the creator of the current record,
            // first try to access that user, but exit silently if we are flagged to do so
            if (obj.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // A Config row with EntryID equal to the updater ends the checks early and returns
                // the stored row.
                var user = await DTO.Config("select * from Config (nolock) WHERE EntryID = " + obj.UpdatedBy.Value.ToString() + " ");
                if (user != null && user.Count > 0) return current;
                // Joins the current session's UserData rows with the active, non-deleted child
                // rows of the creator's top-level entry. Only the first row of the result is
                // examined below.
                var accessList = await DTO.UserData("select * from UserData (nolock) where UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "' and SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + @"' 
                        UNION
                        SELECT * FROM UserData ud (nolock) WHERE ud.ParentID = 
	                        (SELECT k.KeyID FROM UserData k WHERE k.UserID = " + current.CreatedBy.Value.ToString() + @" AND k.ParentID = 1 AND k.IsActive = " + 1 + @" AND k.IsDeleted = 0)
                            AND ud.IsDeleted = 0 AND ud.IsActive = " + 1);
                if (accessList != null && accessList.Count > 0 && accessList[0].IsActive && !accessList[0].IsDeleted)
                {
                    // Runs the access procedure with the updater, the creator and the Voucher
                    // module. No row, or an empty first cell, throws.
                    var dt = await Utils.GetDTAsync("sp_GSAC_Access '" + obj.UpdatedBy.Value.ToString() + "','" + current.CreatedBy.Value.ToString() + "', 'Voucher'");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("The creator does not has access to the module to which this entry was created");
                    dt = null;
                }
                user = null; accessList = null;
            }
            return current;
        }

        public static async Task<List<Wedding>> Wedding(int EntryID) { return DTO.Wedding(await Utils.V("SELECT * FROM Wedding (nolock) WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture))); }

        public static async Task<List<Wedding>> AllWedding() { return DTO.Wedding(await Utils.V(ErpWeb.Services.Models.Wedding.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }

        /// <summary>
        /// A value of "-1" means that filter is not checked and is passed through as -1. Registry
        /// and bride must otherwise parse as integers, and weddingDate must parse as a date.
        /// </summary>
        public static async Task<List<Wedding>> WeddingSearch(string registry, string bride, string weddingDate)
        {
            int number;
            DateTime date = DateTime.MinValue;
            if (registry.ToLower() != "-1" && !int.TryParse(registry, out number)) throw new Exception("Invalid value for the registry.");
            if (bride.ToLower() != "-1" && !int.TryParse(bride, out number)) throw new Exception("Invalid value for the bride.");
            if (weddingDate.ToLower() != "-1" && !DateTime.TryParse(weddingDate, out date)) throw new Exception("Invalid value for the wedding date.");
            // Builds the procedure call from the original text. For example, registry "12", bride
            // "-1" and weddingDate "-1" give "EXEC sp_WeddingSearch @Registry = 12, @Bride = -1,
            // @WeddingDate = -1". A real date is reformatted through ToDateString and valNull
            // instead.
            return DTO.Wedding(await Utils.V("EXEC sp_WeddingSearch @Registry = " + registry + ", @Bride = " + bride + ", @WeddingDate = " + (weddingDate.ToLower() != "-1" ? Utils.valNull(Utils.ToDateString(date)) : weddingDate)));
        }

        public static async Task<List<Wedding>> Wedding(string sortExpression, int currentPage, int maximumRows) { return DTO.Wedding(await Utils.V(ErpWeb.Services.Models.Wedding.ALL(sortExpression, currentPage, maximumRows))); }

        /// <summary>
        /// Rejects columnName with an ArgumentException unless IsColumnName accepts it, before any
        /// query runs. The filter " AND column = value" is appended to the paged ALL query.
        /// </summary>
        public static async Task<List<Wedding>> Wedding(string sortExpression, string columnName, int value, int currentPage, int maximumRows) { if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName)); return DTO.Wedding(await Utils.V(ErpWeb.Services.Models.Wedding.ALL(sortExpression, currentPage, maximumRows) + " AND " + columnName + " = " + value.ToString(CultureInfo.InvariantCulture))); }

        #endregion

    }
}
