/*
 * Composes SQL text for billboard bookings and their attachments, passes it to the helpers in
 * ErpWeb.Services.MyCode.Utils, and turns the readers that come back into lists through DTO.
 * Create, Edit and Delete for an attachment all await BusinessLogic.ValidateBeforePost first. Edit
 * and Delete then call ATest, which reloads the stored row by EntryID, checks that the row
 * versions match, and can refuse the change when the person updating is not the one who created
 * the row. Create and Edit build comma-led fragments and strip the leading separator before
 * handing them over.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Pages bookings through BillBoardBooking.ALL and then narrows them to lab036 on or after
        /// fromDt and lab034 equal to status.
        /// </summary>
        public static async Task<List<BillBoardBooking>> BillBoardBooking(
            string criteria, string fromDt, int status, int rangeStart, int rangeEnd)
        {
            // Single quotes in fromDt are doubled so the value stays inside its quoted literal, so
            // O'Neil becomes 'O''Neil'. The status is written with the invariant culture, so it
            // appears as plain digits.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.BillBoardBooking
                    .ALL(criteria, rangeStart, rangeEnd)
                    + " AND lab036 >= '" + fromDt?.Replace("'", "''")
                    + "' AND lab034 = " + status.ToString(CultureInfo.InvariantCulture)
            );
            return DTO.BillBoardBooking(rdr);
        }

        /// <summary>
        /// The filter text is appended to the output of ALL exactly as given, so it must already be
        /// a valid continuation of that query, such as " AND ...".
        /// </summary>
        public static async Task<List<BillBoardBooking>> BillBoardBookingAdmin(
            string criteria, int rangeStart, int rangeEnd, string filter)
        {
            var rdr = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.BillBoardBooking
                    .ALL(criteria, rangeStart, rangeEnd)
                    + filter
            );
            return DTO.BillBoardBooking(rdr);
        }

        public static async Task<List<BillBoardBookingAttachment>> Create(BillBoardBookingAttachment aEntity)
        {
            // Validation is awaited before any text is built. A throw here leaves nothing
            // composed.
            await BusinessLogic.ValidateBeforePost(aEntity, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string colNames = "";
            string SQL = "";
            string vString = "";
            string colValues = "";
            string setValues = "";

            // Every block appends the same value to each accumulator, so names and values stay
            // aligned. After this block colNames is ", BillBoardBookingFK" and colValues is ", "
            // plus that FK's value.
            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.BillBoardBookingFK.ToString(CultureInfo.InvariantCulture), true);
            // Only BillBoardBookingFK and Filename are added to the SQL key text. The remaining
            // columns go only into the insert and set lists.
            SQL = SQL + " AND BillBoardBookingFK = " + vString;
            colValues = colValues + ", " + vString;
            colNames = colNames + ", BillBoardBookingFK";
            setValues = setValues + ", BillBoardBookingFK = " + vString;

            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.Filename);
            SQL = SQL + " AND Filename = " + vString;
            colValues = colValues + ", " + vString;
            colNames = colNames + ", Filename";
            setValues = setValues + ", Filename = " + vString;

            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.FileSize.ToString(), true);
            colValues = colValues + ", " + vString;
            colNames = colNames + ", FileSize";
            setValues = setValues + ", FileSize = " + vString;

            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.MimeType);
            colValues = colValues + ", " + vString;
            colNames = colNames + ", MimeType";
            setValues = setValues + ", MimeType = " + vString;

            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.Notes);
            colValues = colValues + ", " + vString;
            colNames = colNames + ", Notes";
            setValues = setValues + ", Notes = " + vString;

            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.AttachmentType.ToString(), true);
            colValues = colValues + ", " + vString;
            colNames = colNames + ", AttachmentType";
            setValues = setValues + ", AttachmentType = " + vString;

            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.CreatedBy.ToString(), true);
            colValues = colValues + ", " + vString;
            colNames = colNames + ", CreatedBy";
            setValues = setValues + ", CreatedBy = " + vString;

            vString = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(aEntity.CreatedOn));
            colValues = colValues + ", " + vString;
            colNames = colNames + ", CreatedOn";
            setValues = setValues + ", CreatedOn = " + vString;

            // A new row always gets NULL for UpdatedBy and UpdatedOn and 0 for IsDeleted, whatever
            // the entity holds.
            vString = "NULL";
            colValues = colValues + ", " + vString;
            colNames = colNames + ", UpdatedBy";
            setValues = setValues + ", UpdatedBy = " + vString;

            vString = "NULL";
            colValues = colValues + ", " + vString;
            colNames = colNames + ", UpdatedOn";
            setValues = setValues + ", UpdatedOn = " + vString;

            vString = "0";
            colValues = colValues + ", " + vString;
            colNames = colNames + ", IsDeleted";
            setValues = setValues + ", IsDeleted = " + vString;

            // Substring(2) removes the leading ", " from each list and Substring(5) removes the
            // leading " AND " from the key. For example, " AND BillBoardBookingFK = 7 AND Filename
            // = ..." becomes "BillBoardBookingFK = 7 AND Filename = ...". Any ", NULL" left in the
            // key is then replaced with the literal text ", System.DBNull.Value".
            var rdr = await ErpWeb.Services.MyCode.Utils.I(
                "BillBoardBookingAttachment",
                colNames.Substring(2),
                colValues.Substring(2),
                setValues.Substring(2),
                SQL.Substring(5).Replace(", NULL", ", System.DBNull.Value")
            );

            return DTO.BillBoardBookingAttachment(rdr);
        }

        /// <summary>
        /// Sends only the columns whose value has changed from the stored row, keyed by EntryID.
        /// </summary>
        public static async Task<List<BillBoardBookingAttachment>> Edit(BillBoardBookingAttachment aEntity)
        {
            await BusinessLogic.ValidateBeforePost(aEntity, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string colNames = "";
            string SQL = "";
            string vString = "";
            string oldString = "";

            // ATest throws if the row is missing, if the row version differs, or if the record is
            // protected, so no update text is sent in those cases.
            BillBoardBookingAttachment aEntityOld = await CRUD.ATest(aEntity);

            // EntryID goes only into the key text, never into the set list.
            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQL = SQL + ", EntryID = " + vString;

            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.BillBoardBookingFK.ToString(CultureInfo.InvariantCulture), true);
            oldString = ErpWeb.Services.MyCode.Utils.valNull(aEntityOld.BillBoardBookingFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added only when the new and stored values, both passed through valNull
            // the same way, differ as strings. For example, FK 7 against a stored 7 adds nothing,
            // while 8 against 7 adds ", BillBoardBookingFK = 8".
            if (vString != oldString)
            {
                colNames = colNames + ", BillBoardBookingFK = " + vString;
            }

            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.Filename);

            oldString = ErpWeb.Services.MyCode.Utils.valNull(aEntityOld.Filename);

            if (vString != oldString)
            {
                colNames = colNames + ", Filename = " + vString;
            }

            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.FileSize.ToString(), true);
            oldString = ErpWeb.Services.MyCode.Utils.valNull(aEntityOld.FileSize.ToString(), true);
            if (vString != oldString)
            {
                colNames = colNames + ", FileSize = " + vString;
            }

            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.MimeType);

            oldString = ErpWeb.Services.MyCode.Utils.valNull(aEntityOld.MimeType);

            if (vString != oldString)
            {
                colNames = colNames + ", MimeType = " + vString;
            }

            vString =  ErpWeb.Services.MyCode.Utils.valNull(aEntity.Notes);

            oldString = ErpWeb.Services.MyCode.Utils.valNull(aEntityOld.Notes);

            if (vString != oldString)
            {
                colNames = colNames + ", Notes = " + vString;
            }

            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.AttachmentType.ToString(), true);
            oldString = ErpWeb.Services.MyCode.Utils.valNull(aEntityOld.AttachmentType.ToString(), true);
            if (vString != oldString)
            {
                colNames = colNames + ", AttachmentType = " + vString;
            }

            // CreatedBy and CreatedOn are never compared, so an edit cannot change them.
            vString = ErpWeb.Services.MyCode.Utils.valNull(aEntity.UpdatedBy.ToString(), true);
            oldString = ErpWeb.Services.MyCode.Utils.valNull(aEntityOld.UpdatedBy.ToString(), true);
            if (vString != oldString)
            {
                colNames = colNames + ", UpdatedBy = " + vString;
            }

            vString = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(aEntity.UpdatedOn));

            oldString = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(aEntityOld.UpdatedOn));

            if (vString != oldString)
            {
                colNames = colNames + ", UpdatedOn = " + vString;
            }

            // The bools are turned into strings with the invariant culture before comparing, so
            // the old and new values are formatted the same way.
            bool tempB = aEntity.IsDeleted;
            vString = ErpWeb.Services.MyCode.Utils.valNull(tempB.ToString(CultureInfo.InvariantCulture), true);
            tempB = aEntityOld.IsDeleted;
            oldString = ErpWeb.Services.MyCode.Utils.valNull(tempB.ToString(CultureInfo.InvariantCulture), true);

            if (vString != oldString)
            {
                colNames = colNames + ", IsDeleted = " + vString;
            }

            // When nothing differs, null is returned instead of a list and K is never called.
            // Callers must handle a null result.
            if (colNames == "")
            {
                return null;
            }
            // The key holds a single "EntryID = n" entry, and Substring(2) removes its leading ",
            // ".
            var rdr = await ErpWeb.Services.MyCode.Utils.K(
                "BillBoardBookingAttachment",
                colNames.Substring(2),
                SQL.Substring(2).Replace(", NULL", ", System.DBNull.Value")
            );

            return DTO.BillBoardBookingAttachment(rdr);
        }

        /// <summary>
        /// Deletes by EntryID and returns whatever count M reports.
        /// </summary>
        public static async Task<int> Delete(BillBoardBookingAttachment aEntity)
        {
            await BusinessLogic.ValidateBeforePost(aEntity, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string SQL = "";
            string recFK = "";
            // ATest is awaited for its checks. A missing row, a stale row version or a protected
            // record throws before M is reached.
            BillBoardBookingAttachment aEntityOld = await CRUD.ATest(aEntity);
            recFK = aEntity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(recFK))
            {
                recFK = "NULL";
            }

            SQL = SQL + ", EntryID = " + recFK;
            int aNum = await ErpWeb.Services.MyCode.Utils.M(
                "BillBoardBookingAttachment",
                SQL.Substring(2).Replace(", NULL", ", System.DBNull.Value")
            );
            return aNum;
        }

        /// <summary>
        /// Reloads the stored attachment and enforces two checks: optimistic concurrency through
        /// SysRowVersion, and a protection check when the updater differs from the creator.
        /// </summary>
        private static async Task<BillBoardBookingAttachment> ATest(BillBoardBookingAttachment aEntity)
        {
            // Check and get an old object version for crud update
            var aEntityList = await CRUD.BillBoardBookingAttachment(aEntity.EntryID);
            // Both zero rows and several rows for one EntryID count as not found.
            if (aEntityList == null || aEntityList.Count != 1)
            {
                throw new Exception("BillBoardBookingAttachment is not found");
            }

            BillBoardBookingAttachment aEntityOld = aEntityList[0];

            // A different SysRowVersion means the row changed after the caller read it, so the
            // edit or delete is refused.
            if (aEntityOld.SysRowVersion != aEntity.SysRowVersion)
            {
                throw new Exception("Row version is not valid");
            }

            // The protection check runs only when both UpdatedBy and the stored CreatedBy are set
            // and they differ. Otherwise the stored row is returned at once.
            if (aEntity.UpdatedBy.HasValue && aEntityOld.CreatedBy.HasValue
                && aEntityOld.CreatedBy.Value != aEntity.UpdatedBy.Value)
            {
                var config = await DTO.Config(
                    @"Select * From Config Where " + " piConfigName = '" + aEntity.UpdatedBy.Value.ToString() + "'");
                // The user-data lookup runs only when no Config row matches the updater's id.
                if (config == null || config.Count == 0)
                {
                    // Reads the creator's data through dbo.GetManagedUserData, passing the
                    // creator's id and 1, and keeps only rows where vfSessionStatus = 1. The
                    // session's user id and session id are added as extra selected values.
                    var aComp = await DTO.UserData(" Select piIsSystemUser = 1"
                                                   + ",Username=" +
                                                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                                                   + ",SessionID=" +
                                                   ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                                                   + ", piIsActive = 1"
                                                   + ", piIsDeleted = 0"
                                                   + " FROM dbo.GetManagedUserData("
                                                   + aEntityOld.CreatedBy.Value.ToString()
                                                   + ",NULL" + ",NULL" + ","
                                                   + 1.ToString()
                                                   + ") " + " WHERE vfSessionStatus = "
                                                   + 1.ToString());
                    // If the creator is not found, is inactive or is deleted, the date-time check
                    // is skipped and the change is allowed.
                    if (aComp != null && aComp.Count > 0 && aComp[0].IsActive && !aComp[0].IsDeleted)
                    {
                        var t = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                            "Select vfDanger From dbo.GetCRUDValidationDateTime('BillBoardBookingAttachment',"
                            + aEntity.UpdatedBy.Value.ToString() + ", " + aEntityOld.CreatedBy.Value.ToString() +
                            ", NULL)", false, "", "");
                        // The change is refused when the validation function returns no row or its
                        // first cell reads "1".
                        if (t == null || t.Rows.Count == 0 || t.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("Record is protected. Please contact admin to proceed.");
                        }

                        t = null;
                    }

                    aComp = null;
                }

                config = null;
            }

            return aEntityOld;
        }

        /// <summary>
        /// Returns the default page, using Utils.PageNumberDefault and Utils.PageSizeDefault with
        /// empty criteria.
        /// </summary>
        public static async Task<List<BillBoardBookingAttachment>> BillBoardBookingAttachment()
        {
            var rdr = await
                ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillBoardBookingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.BillBoardBookingAttachment(rdr);
        }

        public static async Task<List<BillBoardBookingAttachment>> BillBoardBookingAttachment(int EntryID)
        {
            return DTO.BillBoardBookingAttachment(await Utils.V("SELECT * FROM [dbo].[tbBillBoardBookingAttachment] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
