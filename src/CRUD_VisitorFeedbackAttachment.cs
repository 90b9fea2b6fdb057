/*
 * Creates, edits, deletes and reads VisitorFeedbackAttachment rows by building SQL text from an
 * object's properties and passing it to Utils.I, K, M and V, whose readers DTO turns back into
 * lists. Every write first awaits BusinessLogic.ValidateBeforePost with the matching CrudAction.
 * Edits and deletes then load the stored row through VerifiedVisitorFeedbackAttachment, which
 * throws when the row is missing, has another SysRowVersion or was created by a user the caller
 * may not edit. Edits send only columns whose rendered value differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Inserts a new attachment: builds a column list, a value list and a matching
        /// "[col]=value" list from the same rendered values, then passes them to Utils.I with a
        /// condition on VisitorFeedbackFK and Filename, and maps what comes back.
        /// </summary>
        public static async Task<List<VisitorFeedbackAttachment>> PostNewVisitorFeedbackAttachment(VisitorFeedbackAttachment objVisitorFeedbackAttachment)
        {
            await BusinessLogic.ValidateBeforePost(objVisitorFeedbackAttachment, Utils.CrudAction.Create);

            string FieldNamesCSV = "", FieldValuesCSV = "", QueryString = "", ValueBuff = null, UKValueBuff = "";

            ValueBuff = objVisitorFeedbackAttachment.VisitorFeedbackFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Only VisitorFeedbackFK and Filename go into this AND-joined condition; the other
            // columns are written but not part of it.
            UKValueBuff += " AND [VisitorFeedbackFK]=" + ValueBuff;
            FieldValuesCSV += ", " + ValueBuff;
            FieldNamesCSV += ", [VisitorFeedbackFK]";
            QueryString += ", [VisitorFeedbackFK]=" + ValueBuff;

            ValueBuff = objVisitorFeedbackAttachment.Filename.valNull();
            UKValueBuff += " AND [Filename]=" + ValueBuff;
            FieldValuesCSV += ", " + ValueBuff;
            FieldNamesCSV += ", [Filename]";
            QueryString += ", [Filename]=" + ValueBuff;


            ValueBuff = objVisitorFeedbackAttachment.FileSize.ToString().valNull(true);
            FieldValuesCSV += ", " + ValueBuff;
            FieldNamesCSV += ", [FileSize]";
            QueryString += ", [FileSize]=" + ValueBuff;


            ValueBuff = objVisitorFeedbackAttachment.MimeType.valNull();
            FieldValuesCSV += ", " + ValueBuff;
            FieldNamesCSV += ", [MimeType]";
            QueryString += ", [MimeType]=" + ValueBuff;


            ValueBuff = objVisitorFeedbackAttachment.Notes.valNull();
            FieldValuesCSV += ", " + ValueBuff;
            FieldNamesCSV += ", [Notes]";
            QueryString += ", [Notes]=" + ValueBuff;


            ValueBuff = objVisitorFeedbackAttachment.AttachmentType.ToString().valNull(true);
            FieldValuesCSV += ", " + ValueBuff;
            FieldNamesCSV += ", [AttachmentType]";
            QueryString += ", [AttachmentType]=" + ValueBuff;


            ValueBuff = objVisitorFeedbackAttachment.CreatedBy.ToString().valNull(true);
            FieldValuesCSV += ", " + ValueBuff;
            FieldNamesCSV += ", [CreatedBy]";
            QueryString += ", [CreatedBy]=" + ValueBuff;


            ValueBuff = objVisitorFeedbackAttachment.CreatedOn.ToDateString().valNull();
            FieldValuesCSV += ", " + ValueBuff;
            FieldNamesCSV += ", [CreatedOn]";
            QueryString += ", [CreatedOn]=" + ValueBuff;


            // UpdatedBy and UpdatedOn are always rendered from an empty string, so a new row never
            // takes the object's update values, while CreatedBy and CreatedOn above do come from
            // the object.
            ValueBuff = "".valNull();
            FieldValuesCSV += ", " + ValueBuff;
            FieldNamesCSV += ", [UpdatedBy]";
            QueryString += ", [UpdatedBy]=" + ValueBuff;


            ValueBuff = "".valNull();
            FieldValuesCSV += ", " + ValueBuff;
            FieldNamesCSV += ", [UpdatedOn]";
            QueryString += ", [UpdatedOn]=" + ValueBuff;


            // IsDeleted is always written as false, whatever the object holds; EntryID is never
            // listed, so the insert does not set it.
            ValueBuff = false.ToString(CultureInfo.InvariantCulture).valNull(true);
            FieldValuesCSV += ", " + ValueBuff;
            FieldNamesCSV += ", [IsDeleted]";
            QueryString += ", [IsDeleted]=" + ValueBuff;


            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ", e.g. " AND
            // [VisitorFeedbackFK]=… AND [Filename]=…" becomes "[VisitorFeedbackFK]=… AND
            // [Filename]=…"; an empty buffer would make Substring throw, but every list here is
            // appended to unconditionally.
            SqlDataReader drd = await Utils.I("VisitorFeedbackAttachment", FieldNamesCSV.Substring(2), FieldValuesCSV.Substring(2), QueryString.Substring(2), UKValueBuff.Substring(5).Replace(",bIt", ",1"));
            return DTO.VisitorFeedbackAttachment(drd);
        }

        /// <summary>
        /// Updates one attachment, identified by EntryID, writing only the columns whose rendered
        /// value differs from the stored row; returns null when none differ.
        /// </summary>
        public static async Task<List<VisitorFeedbackAttachment>> PutExistingVisitorFeedbackAttachment(VisitorFeedbackAttachment objVisitorFeedbackAttachment)
        {
            await BusinessLogic.ValidateBeforePost(objVisitorFeedbackAttachment, Utils.CrudAction.Edit);

            string BuffCSV = "", QueryString = "", Value1 = "", Value2 = "", ValueBuff = null;
            // Throws before anything is built if the row is missing, stale by SysRowVersion or not
            // editable by UpdatedBy; the stored copy, not the caller's, is the baseline for change
            // detection.
            VisitorFeedbackAttachment pObjVisitorFeedbackAttachment = await CRUD.VerifiedVisitorFeedbackAttachment(objVisitorFeedbackAttachment);
            VisitorFeedbackAttachment OldVisitorFeedbackAttachment = pObjVisitorFeedbackAttachment;
            pObjVisitorFeedbackAttachment = null;

            // EntryID only forms the WHERE condition and is never part of the SET list, so the key
            // cannot be changed here.
            ValueBuff = objVisitorFeedbackAttachment.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            QueryString += " AND [EntryID]=" + ValueBuff;

            ValueBuff = objVisitorFeedbackAttachment.VisitorFeedbackFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            Value1 = ValueBuff;
            ValueBuff = OldVisitorFeedbackAttachment.VisitorFeedbackFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            Value2 = ValueBuff;
            // Comparison is on the rendered SQL text, so two values count as equal whenever
            // valNull renders them the same way.
            if (Value1 != Value2)
                BuffCSV += ", [VisitorFeedbackFK]=" + Value1;


            ValueBuff = objVisitorFeedbackAttachment.Filename.valNull();
            Value1 = ValueBuff;
            ValueBuff = OldVisitorFeedbackAttachment.Filename.valNull();
            Value2 = ValueBuff;
            if (Value1 != Value2)
                BuffCSV += ", [Filename]=" + Value1;


            ValueBuff = objVisitorFeedbackAttachment.FileSize.ToString().valNull(true);
            Value1 = ValueBuff;
            ValueBuff = OldVisitorFeedbackAttachment.FileSize.ToString().valNull(true);
            Value2 = ValueBuff;
            if (Value1 != Value2)
                BuffCSV += ", [FileSize]=" + Value1;


            ValueBuff = objVisitorFeedbackAttachment.MimeType.valNull();
            Value1 = ValueBuff;
            ValueBuff = OldVisitorFeedbackAttachment.MimeType.valNull();
            Value2 = ValueBuff;
            if (Value1 != Value2)
                BuffCSV += ", [MimeType]=" + Value1;


            ValueBuff = objVisitorFeedbackAttachment.Notes.valNull();
            Value1 = ValueBuff;
            ValueBuff = OldVisitorFeedbackAttachment.Notes.valNull();
            Value2 = ValueBuff;
            if (Value1 != Value2)
                BuffCSV += ", [Notes]=" + Value1;


            ValueBuff = objVisitorFeedbackAttachment.AttachmentType.ToString().valNull(true);
            Value1 = ValueBuff;
            ValueBuff = OldVisitorFeedbackAttachment.AttachmentType.ToString().valNull(true);
            Value2 = ValueBuff;
            if (Value1 != Value2)
                BuffCSV += ", [AttachmentType]=" + Value1;


            // CreatedBy and CreatedOn are not compared at all, so an edit never rewrites who
            // created the row or when.
            ValueBuff = objVisitorFeedbackAttachment.UpdatedBy.ToString().valNull(true);
            Value1 = ValueBuff;
            ValueBuff = OldVisitorFeedbackAttachment.UpdatedBy.ToString().valNull(true);
            Value2 = ValueBuff;
            if (Value1 != Value2)
                BuffCSV += ", [UpdatedBy]=" + Value1;


            ValueBuff = objVisitorFeedbackAttachment.UpdatedOn.ToDateString().valNull();
            Value1 = ValueBuff;
            ValueBuff = OldVisitorFeedbackAttachment.UpdatedOn.ToDateString().valNull();
            Value2 = ValueBuff;
            if (Value1 != Value2)
                BuffCSV += ", [UpdatedOn]=" + Value1;


            ValueBuff = objVisitorFeedbackAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            Value1 = ValueBuff;
            ValueBuff = OldVisitorFeedbackAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            Value2 = ValueBuff;
            if (Value1 != Value2)
                BuffCSV += ", [IsDeleted]=" + Value1;

            // Callers must handle null: it means nothing was sent to the database, not that the
            // update failed.
            if (BuffCSV == "") // No Changes, Nothing to save just return back to view.
                return null;

            // BuffCSV holds e.g. ", [Notes]=…, [UpdatedOn]=…"; Substring(2) removes its first
            // separator and Substring(5) the leading " AND " of the EntryID condition.
            SqlDataReader drd = await Utils.K("VisitorFeedbackAttachment", BuffCSV.Substring(2), QueryString.Substring(5).Replace(",bIt", ",1"));
            return DTO.VisitorFeedbackAttachment(drd);
        }

        /// <summary>
        /// Deletes one attachment by EntryID and returns the row count reported by Utils.M; the
        /// verification call throws first when the row is missing, stale or created by a user the
        /// caller may not edit.
        /// </summary>
        public static async Task<int> DeleteExistingVisitorFeedbackAttachment(VisitorFeedbackAttachment objVisitorFeedbackAttachment)
        {
            await BusinessLogic.ValidateBeforePost(objVisitorFeedbackAttachment, Utils.CrudAction.Delete);

            string QueryString = "", ValueBuff = null;
            VisitorFeedbackAttachment objBuff = await CRUD.VerifiedVisitorFeedbackAttachment(objVisitorFeedbackAttachment);
            VisitorFeedbackAttachment OldVisitorFeedbackAttachment = objBuff;
            objBuff = null;

            ValueBuff = objVisitorFeedbackAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            QueryString += " AND [EntryID]=" + (string.IsNullOrEmpty(ValueBuff) ? ("NULL") : (ValueBuff));

            int RowsAffected = await Utils.M("VisitorFeedbackAttachment", QueryString.Substring(5).Replace(",bIt", ",1"));

            return RowsAffected;
        }

        /// <summary>
        /// Loads the stored row of the given attachment and checks that it still exists,
        /// has not been changed meanwhile and may be changed by the updating user.
        /// </summary>
        /// <returns>The stored VisitorFeedbackAttachment</returns>
        private static async Task<VisitorFeedbackAttachment> VerifiedVisitorFeedbackAttachment(VisitorFeedbackAttachment objVisitorFeedbackAttachment)
        {
            // Count != 1 rejects both an empty result and more than one row for the same EntryID.
            List<VisitorFeedbackAttachment> lstVisitorFeedbackAttachment = await CRUD.VisitorFeedbackAttachment(objVisitorFeedbackAttachment.EntryID);
            if (lstVisitorFeedbackAttachment == null || lstVisitorFeedbackAttachment.Count != 1)
                throw new Exception("The requested record could not be found.");

            VisitorFeedbackAttachment objStored = lstVisitorFeedbackAttachment[0];
            // SysRowVersion must match the value the caller last read; any mismatch means the row
            // was written since, and the call stops here.
            if (objStored.SysRowVersion != objVisitorFeedbackAttachment.SysRowVersion)
                throw new Exception("The record has been changed by another user, please reload it and try again.");

            // The ownership check runs only when both UpdatedBy and the stored CreatedBy are set
            // and differ; if either is null, or users edit their own row, the stored row is
            // returned unchecked.
            if (objVisitorFeedbackAttachment.UpdatedBy.HasValue && objStored.CreatedBy.HasValue && objStored.CreatedBy.Value != objVisitorFeedbackAttachment.UpdatedBy.Value)
            {
                // An undeleted EditOthersRecords config entry for the updating user grants access
                // at once, skipping the creator lookup.
                List<Config> lstConfig = await DTO.Config(" WHERE [ConfigKey]='EditOthersRecords' AND [UserFK]=" + objVisitorFeedbackAttachment.UpdatedBy.Value.ToString() + " AND [IsDeleted]=0");
                if (lstConfig != null && lstConfig.Count > 0)
                    return objStored;

                // Reads the creator's user row as page 1 of size 1, passing the session's user and
                // session IDs, or the text NULL when the session lacks them.
                List<UserData> lstUserData = await DTO.UserData("EXEC UserData_ReadByID @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID=" + objStored.CreatedBy.Value.ToString() + ", @PageIndex=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // Only an active, undeleted creator triggers the database rule; when the creator
                // is inactive, deleted or not found, the change is allowed.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dtAccess = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + objVisitorFeedbackAttachment.UpdatedBy.Value.ToString() + ", " + objStored.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Access is denied unless dbo.CanEditRecordOf returns a row whose first value
                    // is not "0"; a null table or no row also counts as denied.
                    if (dtAccess == null || dtAccess.Rows.Count == 0 || dtAccess.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            return objStored;
        }

        /// <summary>
        /// Gets specified row(s) from the database against specified EntryID.
        /// Make sure you check if the returned list is not null and contains at least one element.
        /// </summary>
        /// <param name="EntryID">EntryID of the row to search the DB for</param>
        /// <returns>List VisitorFeedbackAttachment</returns>
        public static async Task<List<VisitorFeedbackAttachment>> VisitorFeedbackAttachment(int EntryID)
        {
            // Filters on EntryID rendered with the invariant culture; callers such as
            // VerifiedVisitorFeedbackAttachment treat anything but exactly one element as not
            // found.
            SqlDataReader drd = await Utils.V("SELECT * FROM VisitorFeedbackAttachment WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VisitorFeedbackAttachment(drd);
        }

        /// <summary>
        /// Gets all rows from the database.
        /// Make sure you check if the returned list is not null and contains at least one element.
        /// </summary>
        /// <returns>List VisitorFeedbackAttachment</returns>
        public static async Task<List<VisitorFeedbackAttachment>> VisitorFeedbackAttachment()
        {
            // Passes empty keywords and the default page number and size from Utils to ALL, so the
            // rows returned are bounded by those defaults.
            SqlDataReader drd = await Utils.V(Models.VisitorFeedbackAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VisitorFeedbackAttachment(drd);
        }
    } // CRUD Class Ends
} // Namespace Ends
