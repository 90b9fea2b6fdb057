/*
 * Provides the read, update, delete and create operations for SocialMediaTalneViotachment rows as
 * static members of the partial CRUD class. Reads build SELECT text, pass it to Utils.V and turn
 * the result into a list through DTO. Update and delete first call
 * BusinessLogic.ValidateBeforePost and then CheckSocialMediaTalneViotachment. That method reloads
 * the stored row by EntryID, compares SysRowVersion and, when another user created the row, checks
 * whether the editor may change it. Update then writes only the columns whose new value differs
 * from the stored one. Create sends every column, with fixed starting values for the audit,
 * version and IsDeleted columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;

using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.IO;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Retrieve the first page of SocialMediaTalneViotachment
        public async static Task<List<SocialMediaTalneViotachment>> SocialMediaTalneViotachment()
        {
            // Passes an empty filter to ALL together with the shared Utils.PageNumberDefault and
            // Utils.PageSizeDefault. Changing those shared defaults changes what every caller of
            // this overload receives.
            return DTO.SocialMediaTalneViotachment(await MyCode.Utils.V(ErpWeb.Services.Models.SocialMediaTalneViotachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

         //Retrieve single SocialMediaTalneViotachment
        public async static Task<List<SocialMediaTalneViotachment>> SocialMediaTalneViotachment(int EntryID)
        {
            // Lists each column explicitly, including Data, so the loaded row carries
            // SysRowVersion and CreatedBy, which the concurrency and ownership checks below rely
            // on. The text ends with the equals sign so that the key can be appended directly.
            string sql = 
"SELECT " + "\r\n" +
"SocialMediaTalneViotachment.EntryID," + "\r\n" +
"SocialMediaTalneViotachment.SocialMediaAccountFK," + "\r\n" +
"SocialMediaTalneViotachment.Filename," + "\r\n" +
"SocialMediaTalneViotachment.Data," + "\r\n" +
"SocialMediaTalneViotachment.FileSize," + "\r\n" +
"SocialMediaTalneViotachment.MimeType," + "\r\n" +
"SocialMediaTalneViotachment.Notes," + "\r\n" +
"SocialMediaTalneViotachment.AttachmentType," + "\r\n" +
"SocialMediaTalneViotachment.CreatedBy," + "\r\n" +
"SocialMediaTalneViotachment.CreatedOn," + "\r\n" +
"SocialMediaTalneViotachment.UpdatedBy," + "\r\n" +
"SocialMediaTalneViotachment.UpdatedOn," + "\r\n" +
"SocialMediaTalneViotachment.SysRowVersion," + "\r\n" +
"SocialMediaTalneViotachment.SysRef," + "\r\n" +
"SocialMediaTalneViotachment.IsDeleted"+ "\r\n" +
" FROM SocialMediaTalneViotachment" + "\r\n" +
" WHERE SocialMediaTalneViotachment.EntryID = ";

            // EntryID is an int formatted with the invariant culture, so the appended key is plain
            // digits: 42 gives "WHERE SocialMediaTalneViotachment.EntryID = 42". No IsDeleted
            // filter is applied, so rows marked deleted are loaded too.
            return DTO.SocialMediaTalneViotachment(await MyCode.Utils.V(sql + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        //Load the stored SocialMediaTalneViotachment and verify it may be changed
        private async static Task<SocialMediaTalneViotachment> CheckSocialMediaTalneViotachment(SocialMediaTalneViotachment n)
        {
            // Reloads the stored row by key. This row supplies both the version for the
            // concurrency test and the creator for the permission rules.
            List<SocialMediaTalneViotachment> rows = await SocialMediaTalneViotachment(n.EntryID);
            // Exactly one row is required. A null result, no row or more than one row all stop the
            // change with the same message.
            if (rows == null || rows.Count != 1) throw new Exception("The record could not be found.");

            SocialMediaTalneViotachment oldRow = rows[0];
            // Optimistic concurrency: the caller must send back the SysRowVersion it read. If
            // another save changed the row in between, the versions differ and the change is
            // refused until the caller reloads.
            if (oldRow.SysRowVersion != n.SysRowVersion) throw new Exception("The record has been changed by another user. Please reload it and try again.");

            // The ownership checks run only when the incoming UpdatedBy and the stored CreatedBy
            // both have values and differ. A user changing their own row, or a row with no
            // recorded creator, skips them.
            if (n.UpdatedBy.HasValue && oldRow.CreatedBy.HasValue && oldRow.CreatedBy.Value != n.UpdatedBy.Value)
            {
                // When a non-deleted Config row has the editor as AdminUserFK, the stored row is
                // returned at once and the creator and permission checks are skipped.
                List<Config> config = await DTO.Config(" WHERE Config.AdminUserFK = " + n.UpdatedBy.Value.ToString() + " AND Config.IsDeleted = 0");
                if (config != null && config.Count > 0) return oldRow;

                // Looks up the row's creator through UserData_Get. It passes the current session's
                // user and session id, with NULL when either is absent, and asks for page 1 with a
                // page size of 1, so only the single creator record matters.
                List<UserData> owner = await DTO.UserData("UserData_Get @CurrentUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID = " + oldRow.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // The permission function is consulted only when the creator is found, active and
                // not deleted. An inactive, deleted or missing creator lets the change through
                // without it.
                if (owner != null && owner.Count > 0 && owner[0].IsActive && !owner[0].IsDeleted)
                {
                    // Calls dbo.CanEditUserRecords with the editor first and the creator second.
                    // The answer is read from the first column of the first row.
                    DataTable permission = await Utils.GetDTAsync("SELECT dbo.CanEditUserRecords(" + n.UpdatedBy.Value.ToString() + ", " + oldRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table or a table with no rows counts as a refusal, just like "0". The
                    // change goes ahead only for some other value.
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                        throw new Exception("You do not have permission to change a record created by another user.");
                }
            }

            // The stored row goes back to update, which compares its column values with the
            // incoming record, and to delete, which relies only on the checks above.
            return oldRow;
        }

        //Update SocialMediaTalneViotachment Information
		 public async static Task<List<SocialMediaTalneViotachment>>UpdateSocialMediaTalneViotachment(SocialMediaTalneViotachment n)
        {
                // Business validation runs before any database read. If it throws, neither the
                // concurrency nor the permission checks run.
                await BusinessLogic.ValidateBeforePost(n, Utils.CrudAction.Edit);

                string sql = "", fields = "", WhereClause = "", oldValue = "";

                fields = "";
                WhereClause = "";
                oldValue = "";

                // Throws when the row is missing, its version is stale or the editor lacks
                // permission, so nothing below runs in those cases. The returned row is the
                // baseline for detecting changed columns.
                SocialMediaTalneViotachment oldRow = await CheckSocialMediaTalneViotachment(n);

                //Build Where Clause
                fields = Utils.valNull(n.EntryID.ToString(CultureInfo.InvariantCulture), true);
                // Each condition piece starts with " AND ", which Substring(5) removes before
                // sending. With only the key, the clause becomes "EntryID = " followed by the
                // formatted key.
                WhereClause = WhereClause + " AND EntryID = " + fields;

                //Build Fields and Values
                fields = Utils.valNull(n.SocialMediaAccountFK.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(oldRow.SocialMediaAccountFK.ToString(CultureInfo.InvariantCulture), true);
                // New and stored values pass through valNull in the same way, so formatted texts
                // are compared. Only a differing column adds a ", Column = value" pair to the SET
                // list.
                if (fields != oldValue) sql = sql + ", SocialMediaAccountFK = " + fields;
                
 // Data, CreatedBy, CreatedOn and SysRowVersion are not among the compared columns, so an update
 // never rewrites them from the incoming record.
 fields = Utils.valNull(n.Filename); oldValue = Utils.valNull(oldRow.Filename);
                if (fields != oldValue) sql = sql + ", Filename = " + fields;
                
 // FileSize and AttachmentType use ToString with valNull's second argument set to true, while the
 // text columns Filename, MimeType and Notes use valNull without it.
 fields = Utils.valNull(n.FileSize.ToString(), true); oldValue = Utils.valNull(oldRow.FileSize.ToString(), true);
                if (fields != oldValue) sql = sql + ", FileSize = " + fields;
                
 fields = Utils.valNull(n.MimeType); oldValue = Utils.valNull(oldRow.MimeType);
                if (fields != oldValue) sql = sql + ", MimeType = " + fields;
                
 fields = Utils.valNull(n.Notes); oldValue = Utils.valNull(oldRow.Notes);
                if (fields != oldValue) sql = sql + ", Notes = " + fields;
                
 fields = Utils.valNull(n.AttachmentType.ToString(), true); oldValue = Utils.valNull(oldRow.AttachmentType.ToString(), true);
                if (fields != oldValue) sql = sql + ", AttachmentType = " + fields;
                
 fields = Utils.valNull(n.UpdatedBy.ToString(), true); oldValue = Utils.valNull(oldRow.UpdatedBy.ToString(), true);
                if (fields != oldValue) sql = sql + ", UpdatedBy = " + fields;
                
 // UpdatedOn is compared as ToDateString text, so two values that format the same count as
 // unchanged and are not written.
 fields = Utils.valNull(n.UpdatedOn.ToDateString()); oldValue = Utils.valNull(oldRow.UpdatedOn.ToDateString());
                if (fields != oldValue) sql = sql + ", UpdatedOn = " + fields;
                
 fields = Utils.valNull(n.IsDeleted.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(oldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                // When no compared column differs, sql stays empty and the method returns null
                // without sending anything, so callers must handle null as well as a list.
                // Otherwise Substring(2) strips the leading ", " from the SET list and
                // Substring(5) strips the leading " AND " from the key clause, whose single quotes
                // are doubled, before both go to Utils.K.
                if (fields != oldValue) sql = sql + ", IsDeleted = " + fields;
                

                //Make sure there is something to update!
                if (sql == "") return null; //nothing to update

                //Finish Update Statement
                return DTO.SocialMediaTalneViotachment(await Utils.K("SocialMediaTalneViotachment", sql.Substring(2), WhereClause.Substring(5).Replace("'", "''")));
      }

        //Delete SocialMediaTalneViotachment
        public async static Task<int>DeleteSocialMediaTalneViotachment(SocialMediaTalneViotachment n)
        {
                // Delete uses the same validation with the Delete action, then the same stored-row
                // checks as an update.
                await BusinessLogic.ValidateBeforePost(n, Utils.CrudAction.Delete);

                string sql = "", fields = "";
                fields = "";
 
                //WHERE [EntryID] 
                SocialMediaTalneViotachment oldRow = await CheckSocialMediaTalneViotachment(n);
                // The check call above throws on a missing row, a stale version or a refused
                // permission before the key condition is built, so the delete is issued only for a
                // row that passed them.
                fields = n.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(fields)) fields = "NULL";
                sql = sql + " AND EntryID = " + fields;
                

                // Substring(5) removes the leading " AND ", leaving "EntryID = " plus the key with
                // any single quotes doubled. The int from Utils.M is returned unchanged.
                return await Utils.M("SocialMediaTalneViotachment", sql.Substring(5).Replace("'", "''"));
        }

     //Create a new SocialMediaTalneViotachment
        public async static Task<List<SocialMediaTalneViotachment>> CreateSocialMediaTalneViotachment(SocialMediaTalneViotachment n)
        {
                // Create validates the record but reloads nothing, since no stored row exists yet,
                // so there is no version or ownership check.
                await BusinessLogic.ValidateBeforePost(n, Utils.CrudAction.Create);

                // Four texts are built in step. sql holds the bracketed column names, valuesList
                // the values in the same order, fieldsValues the same data as "Column = value"
                // pairs, and WhereClause an AND condition.
                string sql = "", WhereClause = "", fieldsValues = "", values = "", valuesList = "";

                WhereClause = ""; values = "";
                fieldsValues = "";


                values = n.SocialMediaAccountFK.ToString(CultureInfo.InvariantCulture); values = Utils.valNull(values, true);
                // Only SocialMediaAccountFK and Filename join WhereClause, so the condition passed
                // along is made from the account and the file name.
                WhereClause = WhereClause + " AND SocialMediaAccountFK = " + values;
                valuesList = valuesList + ", " + values;
                sql = sql + ", [SocialMediaAccountFK]";
                fieldsValues = fieldsValues + ", SocialMediaAccountFK = " + values;
                
values = n.Filename; values = Utils.valNull(values);
                WhereClause = WhereClause + " AND Filename = " + values;
                valuesList = valuesList + ", " + values;
                sql = sql + ", [Filename]";
                fieldsValues = fieldsValues + ", Filename = " + values;
                
// From FileSize onward, columns are added to the column, value and pair texts but not to
// WhereClause.
values = n.FileSize.ToString(); values = Utils.valNull(values, true);
                valuesList = valuesList + ", " + values;
                sql = sql + ", [FileSize]";
                fieldsValues = fieldsValues + ", FileSize = " + values;
                
values = n.MimeType; values = Utils.valNull(values);
                valuesList = valuesList + ", " + values;
                sql = sql + ", [MimeType]";
                fieldsValues = fieldsValues + ", MimeType = " + values;
                
values = n.Notes; values = Utils.valNull(values);
                valuesList = valuesList + ", " + values;
                sql = sql + ", [Notes]";
                fieldsValues = fieldsValues + ", Notes = " + values;
                
values = n.AttachmentType.ToString(); values = Utils.valNull(values, true);
                valuesList = valuesList + ", " + values;
                sql = sql + ", [AttachmentType]";
                fieldsValues = fieldsValues + ", AttachmentType = " + values;
                
// CreatedBy and CreatedOn are taken from the record, so the caller must set them. CreatedBy is the
// creator that later ownership checks on edit compare against.
values = n.CreatedBy.ToString(); values = Utils.valNull(values, true);
                valuesList = valuesList + ", " + values;
                sql = sql + ", [CreatedBy]";
                fieldsValues = fieldsValues + ", CreatedBy = " + values;
                
values = n.CreatedOn.ToDateString(); values = Utils.valNull(values);
                valuesList = valuesList + ", " + values;
                sql = sql + ", [CreatedOn]";
                fieldsValues = fieldsValues + ", CreatedOn = " + values;
                

// UpdatedBy and UpdatedOn always start as NULL on a new row, whatever the record holds.
values = "NULL"; //Server side value.
                valuesList = valuesList + ", " + values;
                sql = sql + ", [UpdatedBy]";
                fieldsValues = fieldsValues + ", UpdatedBy = " + values;
                
values = "NULL"; //Server side value.
                valuesList = valuesList + ", " + values;
                sql = sql + ", [UpdatedOn]";
                fieldsValues = fieldsValues + ", UpdatedOn = " + values;

// SysRowVersion starts at 0 regardless of the record. Later edits must present whatever version
// the stored row then has.
values = "0"; //Server side value.
                valuesList = valuesList + ", " + values;
                sql = sql + ", [SysRowVersion]";
                fieldsValues = fieldsValues + ", SysRowVersion = " + values;
 

// IsDeleted always starts at 0, whatever the incoming record says.
values = "0"; //Server side value.
                valuesList = valuesList + ", " + values;
                sql = sql + ", [IsDeleted]";
                fieldsValues = fieldsValues + ", IsDeleted = " + values;
  

                // Every list begins with ", " and the condition with " AND ", so Substring(2) and
                // Substring(5) remove them. For example, sql becomes "[SocialMediaAccountFK],
                // [Filename], ...". The order of sql and valuesList must stay matched column for
                // column.
                return DTO.SocialMediaTalneViotachment(await Utils.I("SocialMediaTalneViotachment", sql.Substring(2), valuesList.Substring(2), fieldsValues.Substring(2), WhereClause.Substring(5)));
        }
    }
}
