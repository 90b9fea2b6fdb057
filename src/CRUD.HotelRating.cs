/*
 * Edits, deletes and reads HotelRating rows by building SQL text by hand. Update and delete first
 * run BusinessLogic.ValidateBeforePost and then GetEditableHotelRating. That method reloads the
 * stored row and throws if the row is gone, has a different SysRowVersion, or belongs to another
 * creator the caller may not change, and only after that is any SQL built. Update compares each
 * posted field with the stored one and sends only the columns that differ. The HotelRating
 * overloads all read through Utils.V and map the result with DTO.HotelRating, differing only in
 * how the query text is put together.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region HotelRating

        #region Upadte HotelRating -----------------------------------------------

        /// <summary>
        /// Returns null, without sending anything, when no compared field differs. CreatedBy and
        /// CreatedOn are not compared, so they stay out of the change list.
        /// </summary>
        public static async Task<List<HotelRating>> UpdateHotelRating(HotelRating HotelRatingObject)
        {
            await BusinessLogic.ValidateBeforePost(HotelRatingObject, Utils.CrudAction.Edit);

            string strEntryID = "";
            string strWhere = "";
            string LogicalField2 = "";
            string LogicalField1 = "";

            // Must run before the field comparison because it supplies the stored values. It
            // throws on a missing row, a stale SysRowVersion or a creator the caller may not edit,
            // so no SQL is built for a rejected edit.
            HotelRating HotelRatingExisit = await GetEditableHotelRating(HotelRatingObject);

            // The WHERE text starts with " AND " so every condition can be appended the same way.
            // Substring(5) later cuts exactly those five characters, e.g. " AND EntryID = 12"
            // becomes "EntryID = 12".
            LogicalField2 = Utils.valNull(HotelRatingObject.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " AND EntryID = " + LogicalField2;

            // Posted and stored values pass through the same valNull formatting before comparing,
            // so equality is checked on the SQL text that would be written. Each differing column
            // appends " , [Col] = value"; e.g. only HotelFK changing to 7 gives " , [HotelFK] =
            // 7".
            LogicalField2 = Utils.valNull(HotelRatingObject.HotelFK.ToString(CultureInfo.InvariantCulture), true);
            LogicalField1 = Utils.valNull(HotelRatingExisit.HotelFK.ToString(CultureInfo.InvariantCulture), true);
            if (LogicalField2 != LogicalField1) strEntryID = strEntryID + " , [HotelFK] = " + LogicalField2;
            LogicalField2 = Utils.valNull(HotelRatingObject.AssignedRating);
            LogicalField1 = Utils.valNull(HotelRatingExisit.AssignedRating);
            if (LogicalField2 != LogicalField1) strEntryID = strEntryID + " , [AssignedRating] = " + LogicalField2;
            LogicalField2 = Utils.valNull(HotelRatingObject.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            LogicalField1 = Utils.valNull(HotelRatingExisit.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            if (LogicalField2 != LogicalField1) strEntryID = strEntryID + " , [RatedBy] = " + LogicalField2;
            // Dates are compared as the text produced by Utils.ToDateString, so two values that
            // render the same string count as unchanged.
            LogicalField2 = Utils.valNull(Utils.ToDateString(HotelRatingObject.DateRatingStarted));
            LogicalField1 = Utils.valNull(Utils.ToDateString(HotelRatingExisit.DateRatingStarted));
            if (LogicalField2 != LogicalField1) strEntryID = strEntryID + " , [DateRatingStarted] = " + LogicalField2;
            LogicalField2 = Utils.valNull(Utils.ToDateString(HotelRatingObject.DateRatingStopped));
            LogicalField1 = Utils.valNull(Utils.ToDateString(HotelRatingExisit.DateRatingStopped));
            if (LogicalField2 != LogicalField1) strEntryID = strEntryID + " , [DateRatingStopped] = " + LogicalField2;
            LogicalField2 = Utils.valNull(HotelRatingObject.RatingUrl);
            LogicalField1 = Utils.valNull(HotelRatingExisit.RatingUrl);
            if (LogicalField2 != LogicalField1) strEntryID = strEntryID + " , [RatingUrl] = " + LogicalField2;
            LogicalField2 = Utils.valNull(HotelRatingObject.UpdatedBy.ToString(), true);
            LogicalField1 = Utils.valNull(HotelRatingExisit.UpdatedBy.ToString(), true);
            if (LogicalField2 != LogicalField1) strEntryID = strEntryID + " , [UpdatedBy] = " + LogicalField2;
            LogicalField2 = Utils.valNull(Utils.ToDateString(HotelRatingObject.UpdatedOn));
            LogicalField1 = Utils.valNull(Utils.ToDateString(HotelRatingExisit.UpdatedOn));
            if (LogicalField2 != LogicalField1) strEntryID = strEntryID + " , [UpdatedOn] = " + LogicalField2;
            LogicalField2 = Utils.valNull(HotelRatingObject.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            LogicalField1 = Utils.valNull(HotelRatingExisit.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (LogicalField2 != LogicalField1) strEntryID = strEntryID + " , [IsDeleted] = " + LogicalField2;
            // An empty change list means the posted object matches the stored row, and null is
            // returned instead of a list.
            if (strEntryID == "") { return null; }
            // Substring(2) drops the leading " ," of the first entry, so " , [HotelFK] = 7 ,
            // [RatingUrl] = x" becomes " [HotelFK] = 7 , [RatingUrl] = x".
            var dt = await Utils.K("HotelRating", strEntryID.Substring(2), strWhere.Substring(5).Replace("WHERE AND", "WHERE"));
            return DTO.HotelRating(dt);
        }

        /// <summary>
        /// Loads through HotelRating(int), which filters IsDeleted = 0, so a soft-deleted row
        /// counts as not existing. Throws unless exactly one row comes back and its SysRowVersion
        /// equals the posted one.
        /// </summary>
        private static async Task<HotelRating> GetEditableHotelRating(HotelRating HotelRatingObject)
        {
            var dbt = await HotelRating(HotelRatingObject.EntryID);

            if (dbt == null || dbt.Count != 1) throw new Exception("Entry does not exists.");

            var HotelRatingExisit = dbt[0];

            if (HotelRatingExisit.SysRowVersion != HotelRatingObject.SysRowVersion) throw new Exception("The record was already updated by different User..Please close the form and validate modified data");

            // Ownership checks only run when both UpdatedBy and CreatedBy are set and differ. An
            // editor changing their own row, or a row without a creator, passes straight through.
            if (HotelRatingObject.UpdatedBy != null && HotelRatingExisit.CreatedBy != null && HotelRatingExisit.CreatedBy.Value != HotelRatingObject.UpdatedBy.Value)
            {
                var j = await DTO.Config("HotelRating_UpdatedBy" + HotelRatingObject.UpdatedBy.Value.ToString() + "' WHERE Category = 'App' AND Active = 1 ");

                // Any returned config row skips the remaining checks and allows the edit.
                if (j == null || j.Count == 0)
                {
                    var iD = await DTO.UserData("SELECT IsActive, IsDeleted FROM dbo.Employee  WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " UNION ALL SELECT IsActive, IsDeleted FROM dbo.Employee  WHERE EntryID =" + HotelRatingExisit.CreatedBy.Value.ToString() + " and IsActive = " + 1 + " AND IsDeleted = " + 0);

                    // Only the first row of the combined result decides. If it is missing,
                    // inactive or deleted, the edit is allowed without the manager check.
                    if (iD != null && iD.Count > 0 && iD[0].IsActive && !iD[0].IsDeleted)
                    {

                        var tz = await Utils.GetDTAsync("SELECT dbo.udfIsManager (" + HotelRatingObject.UpdatedBy.Value.ToString() + ", " + HotelRatingExisit.CreatedBy.Value.ToString() + ", APP_NAME()) AS isManager", false, "", "");

                        // The edit is refused unless the function's first column reads exactly
                        // "1"; an empty result also refuses.
                        if (tz == null || tz.Rows.Count == 0 || tz.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("The record cannot be updated by you, please contact your manager in case of doubt");
                        }

                        tz = null;
                    }
                    iD = null;
                }
            }
            return HotelRatingExisit;
        }
        #endregion

        #region Delete DeleteHotelRating -----------------------------------------------
        /// <summary>
        /// Returns the count from Utils.M. The same GetEditableHotelRating checks as in update run
        /// first, so a stale or foreign row throws before the delete call.
        /// </summary>
        public static async Task<int> DeleteHotelRating(HotelRating HotelRatingObject)
        {
            await BusinessLogic.ValidateBeforePost(HotelRatingObject, Utils.CrudAction.Delete);

            var string1 = "";

            HotelRating HotelRatingExisit = await GetEditableHotelRating(HotelRatingObject);

            string string4 = HotelRatingObject.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(string4)) string4 = "null";
            string1 = string1 + " AND EntryID = " + string4;

            // Substring(5) removes the leading " AND ", leaving "EntryID = 12" for EntryID 12.
            int rowsAffected = await Utils.M("HotelRating", string1.Substring(5).Replace("WHERE AND", "WHERE"));

            return rowsAffected;
        }
        #endregion


        public static async Task<List<HotelRating>> HotelRating()
        {
            // Reads one page using Utils.PageNumberDefault and Utils.PageSizeDefault.
            return DTO.HotelRating(await Utils.V(Models.HotelRating.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<HotelRating>> HotelRating(int EntryID)
        {
            // Only rows with IsDeleted = 0 match, and GetEditableHotelRating relies on this to
            // treat deleted rows as missing.
            return DTO.HotelRating(await Utils.V(@"SELECT * FROM dbo.HotelRating WHERE IsDeleted = 0 AND EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<HotelRating>> HotelRating(string filter = "", int orderBy = 1, int pagingSize = 10)
        {
            return DTO.HotelRating(await Utils.V(Models.HotelRating.ALL(filter, orderBy, pagingSize)));
        }

        public static async Task<List<HotelRating>> HotelRating(string filter, string fieldName, int fieldValue, int orderBy, int pagingSize)
        {
            // fieldName is inserted as SQL text, so it must pass IsColumnName first. fieldValue is
            // an int and is formatted with the invariant culture.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return DTO.HotelRating(await Utils.V(Models.HotelRating.ALL(filter, orderBy, pagingSize) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<HotelRating>> HotelRating(string filter, int orderBy, int pagingSize, string strFilter)
        {
            // strFilter is appended directly after the base query text, so it has to pass
            // IsFilterCondition first.
            if (!IsFilterCondition(strFilter)) throw new Exception("Invalid filter");
            return DTO.HotelRating(await Utils.V(Models.HotelRating.ALL(filter, orderBy, pagingSize) + strFilter));
        }

        /// <summary>
        /// Each parameter accepts the text "null" in any letter case, which becomes an IS NULL
        /// test. Otherwise HotelRatingUnique must parse as an int, AssignedRating must be at most
        /// 50 characters and DateRatingStarted must parse as a DateTime. E.g. ("null", "A", "null")
        /// yields HotelRatingUnique IS NULL, AssignedRating equal to the quoted A, and
        /// DateRatingStarted IS NULL.
        /// </summary>
        public static async Task<List<HotelRating>> HotelRating(string HotelRatingUnique, string AssignedRating, string DateRatingStarted)
        {
            if (HotelRatingUnique.ToLower() != "null" && !int.TryParse(HotelRatingUnique, out int HotelRatingUniqueNumeric))
            {
                throw new Exception("Invalid parameter [HotelRatingUnique], only allowed nUll or integer");
            }

            if (AssignedRating.ToLower() != "null" && AssignedRating.Length > 50)
            {
                throw new Exception("Invalid parameter [AssignedRating], only allowed nUll or varchar(50)");
            }
            if (DateRatingStarted.ToLower() != "null" && !DateTime.TryParse(DateRatingStarted, out DateTime DateRatingStartedDate))
            {
                throw new Exception("Invalid parameter [DateRatingStarted], only allowed nUll or DateTIme");
            }

            return DTO.HotelRating(await Utils.V(@"SELECT * FROM dbo.HotelRating WHERE IsDeleted = 0
                AND HotelRatingUnique" + (HotelRatingUnique.ToLower() == "null" ? " IS NULL" : " = " + HotelRatingUnique) + @"
                AND AssignedRating" + (AssignedRating.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(AssignedRating)) + @"
                AND DateRatingStarted" + (DateRatingStarted.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(DateRatingStarted))));
        }
        #endregion

    }
}
