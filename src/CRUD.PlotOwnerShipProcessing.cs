/*
 * Creates, edits, deletes and reads dbo.PlotOwnerShipProcessing rows, mapping every result set
 * through DTO.PlotOwnerShipProcessing. Create validates the item and sends a column list, a value
 * list, column=value pairs and a key condition to Utils.I. Edit and Delete first call the private
 * Entity method, which reloads the row by EntryID. Entity requires exactly one match and an equal
 * SysRowVersion, and when the editor differs from the creator it consults dbo.Config, dbo.UserData
 * and the row's Status before allowing the write. Edit then sends only changed columns to Utils.K,
 * and Delete sends the EntryID condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Add a new PlotOwnerShipProcessing to database
        /// </summary>
        public static async Task<List<PlotOwnerShipProcessing>> Create(PlotOwnerShipProcessing TempData)
        {
            // The four strings grow together field by field. FieldNames and FieldValues carry ", "
            // prefixes, InsertUpdateArgPrefix carries "," prefixes, and InsertUpdateArgValues
            // carries " AND " prefixes. Only PlotOwnerShipFK, PlotOwnerShipProcessingActionFK,
            // ActionBy and DateStarted go into InsertUpdateArgValues, so together those four form
            // the condition passed to Utils.I.
            List<PlotOwnerShipProcessing> result;
            string FieldNames = "";
            string FieldValues = "";
            string InsertUpdateArgValues = "";
            string InsertUpdateArgPrefix = "";

            // Validation runs before any text is built, so an item BusinessLogic rejects throws
            // before the database is reached.
            await BusinessLogic.ValidateBeforePost(TempData, Utils.CrudAction.Create);
            string strPlotOwnerShipFK = Utils.valNull(TempData.PlotOwnerShipFK.ToString(CultureInfo.InvariantCulture), true);
            InsertUpdateArgValues += " AND PlotOwnerShipFK = " + strPlotOwnerShipFK;
            InsertUpdateArgPrefix +=",PlotOwnerShipFK=" + strPlotOwnerShipFK;
            FieldNames += ", PlotOwnerShipFK";// dbo.PlotOwnerShipProcessing.PlotOwnerShipFK
            FieldValues +=", "+ strPlotOwnerShipFK;
            string strPlotOwnerShipProcessingActionFK = Utils.valNull(TempData.PlotOwnerShipProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            InsertUpdateArgValues += " AND PlotOwnerShipProcessingActionFK = " + strPlotOwnerShipProcessingActionFK;
            InsertUpdateArgPrefix +=",PlotOwnerShipProcessingActionFK=" + strPlotOwnerShipProcessingActionFK;
            FieldNames += ", PlotOwnerShipProcessingActionFK";// dbo.PlotOwnerShipProcessing.PlotOwnerShipProcessingActionFK
            FieldValues +=", "+ strPlotOwnerShipProcessingActionFK;
            string strActionBy = Utils.valNull(TempData.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            InsertUpdateArgValues += " AND ActionBy = " + strActionBy;
            InsertUpdateArgPrefix +=",ActionBy=" + strActionBy;
            FieldNames += ", ActionBy";// dbo.PlotOwnerShipProcessing.ActionBy
            FieldValues +=", "+ strActionBy;
            // DateStarted goes through Utils.ToDateString before valNull, so the condition and the
            // values hold the same date text. It is the last field added to the condition.
            string strDateStarted = Utils.valNull(Utils.ToDateString(TempData.DateStarted));
            InsertUpdateArgValues += " AND DateStarted = " + strDateStarted;
            InsertUpdateArgPrefix +=",DateStarted=" + strDateStarted;
            FieldNames += ", DateStarted";// dbo.PlotOwnerShipProcessing.DateStarted
            FieldValues +=", "+ strDateStarted;
            // From DateCompleted onward, fields go only into the column list, the value list and
            // the pairs, never into the condition.
            string strDateCompleted = Utils.valNull(Utils.ToDateString(TempData.DateCompleted));
            InsertUpdateArgPrefix +=",DateCompleted=" + strDateCompleted;
            FieldNames += ", DateCompleted";// dbo.PlotOwnerShipProcessing.DateCompleted
            FieldValues +=", "+ strDateCompleted;
            string strNotes = Utils.valNull(TempData.Notes);
            InsertUpdateArgPrefix +=",Notes=" + strNotes;
            FieldNames += ", Notes";// dbo.PlotOwnerShipProcessing.Notes
            FieldValues +=", "+ strNotes;
            string strCreatedBy = Utils.valNull(TempData.CreatedBy.ToString(), true);
            InsertUpdateArgPrefix +=",CreatedBy=" + strCreatedBy;
            FieldNames += ", CreatedBy";// dbo.PlotOwnerShipProcessing.CreatedBy
            FieldValues +=", "+ strCreatedBy;
            string strCreatedOn = Utils.valNull(Utils.ToDateString(TempData.CreatedOn));
            InsertUpdateArgPrefix +=",CreatedOn=" + strCreatedOn;
            FieldNames += ", CreatedOn";// dbo.PlotOwnerShipProcessing.CreatedOn
            FieldValues +=", "+ strCreatedOn;
            // UpdatedBy and UpdatedOn are forced to NULL and IsDeleted to 0 whatever TempData
            // holds, so a new row never takes caller-supplied update stamps or a deletion flag.
            string strUpdatedBy = "NULL";
            InsertUpdateArgPrefix +=",UpdatedBy=" + strUpdatedBy;
            FieldNames += ", UpdatedBy";// dbo.PlotOwnerShipProcessing.UpdatedBy
            FieldValues +=", "+ strUpdatedBy;
            string strUpdatedOn = "NULL";
            InsertUpdateArgPrefix +=",UpdatedOn=" + strUpdatedOn;
            FieldNames += ", UpdatedOn";// dbo.PlotOwnerShipProcessing.UpdatedOn
            FieldValues +=", "+ strUpdatedOn;
            string strIsDeleted = "0";
            InsertUpdateArgPrefix +=",IsDeleted=" + strIsDeleted;
            FieldNames += ", IsDeleted";// dbo.PlotOwnerShipProcessing.IsDeleted
            FieldValues +=", "+ strIsDeleted;

            // Substring(2) removes the leading ", ", Substring(1) removes the leading ",", and
            // Substring(5) removes the leading " AND ". For example, with PlotOwnerShipFK v the
            // condition starts "PlotOwnerShipFK = v AND PlotOwnerShipProcessingActionFK = ...".
            // Replace turns the text 'NULL' in quotes back into the bare keyword.
            SqlDataReader ReturnedData = await Utils.I("dbo.PlotOwnerShipProcessing", FieldNames.Substring(2), FieldValues.Substring(2), InsertUpdateArgPrefix.Substring(1), InsertUpdateArgValues.Substring(5).Replace("'NULL'","NULL"));

            result = DTO.PlotOwnerShipProcessing(ReturnedData);

            return result;
        }

        /// <summary>
        /// Update the PlotOwnerShipProcessing: Get the database record for this entity, 
        /// compare these fields for changes and store the updated for changed fields only
        /// </summary>
        public static async Task<List<PlotOwnerShipProcessing>> Edit(PlotOwnerShipProcessing TempData)
        {
            // Collects ",Column=value" only for fields whose formatted new value differs from the
            // stored one, then updates that row alone.
            List<PlotOwnerShipProcessing> result;
            string InsertUpdateArgs = "";

            await BusinessLogic.ValidateBeforePost(TempData, Utils.CrudAction.Edit);
            string OldVals = "";

            // Entity throws when the row is missing, when SysRowVersion has moved, or on a
            // different-user conflict, so none of those cases reaches the update.
            PlotOwnerShipProcessing oldData = await Entity(TempData);

            // EntryID only builds the row condition; its " AND " prefix is removed later by
            // Substring(5).
            string OldValue = Utils.valNull(TempData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            InsertUpdateArgs += " AND EntryID=" + OldValue;
                
        // Old and new values are formatted the same way before comparing, so an unchanged field
        // yields identical text and is left out. For example, if only Notes changes from "a" to
        // "b", OldVals is just ",Notes=" followed by the formatted "b".
        string strOldPlotOwnerShipFK = Utils.valNull(oldData.PlotOwnerShipFK.ToString(CultureInfo.InvariantCulture), true);
        string strPlotOwnerShipFK = Utils.valNull(TempData.PlotOwnerShipFK.ToString(CultureInfo.InvariantCulture), true);
        if (strOldPlotOwnerShipFK != strPlotOwnerShipFK) 
        { 
            OldVals += ",PlotOwnerShipFK=" + strPlotOwnerShipFK;// dbo.PlotOwnerShipProcessing.PlotOwnerShipFK
        }
        string strOldPlotOwnerShipProcessingActionFK = Utils.valNull(oldData.PlotOwnerShipProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
        string strPlotOwnerShipProcessingActionFK = Utils.valNull(TempData.PlotOwnerShipProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
        if (strOldPlotOwnerShipProcessingActionFK != strPlotOwnerShipProcessingActionFK) 
        { 
            OldVals += ",PlotOwnerShipProcessingActionFK=" + strPlotOwnerShipProcessingActionFK;// dbo.PlotOwnerShipProcessing.PlotOwnerShipProcessingActionFK
        }
        string strOldActionBy = Utils.valNull(oldData.ActionBy.ToString(CultureInfo.InvariantCulture), true);
        string strActionBy = Utils.valNull(TempData.ActionBy.ToString(CultureInfo.InvariantCulture), true);
        if (strOldActionBy != strActionBy) 
        { 
            OldVals += ",ActionBy=" + strActionBy;// dbo.PlotOwnerShipProcessing.ActionBy
        }
        string strOldDateStarted = Utils.valNull(Utils.ToDateString(oldData.DateStarted));
        string strDateStarted = Utils.valNull(Utils.ToDateString(TempData.DateStarted));
        if (strOldDateStarted != strDateStarted) 
        { 
            OldVals += ",DateStarted=" + strDateStarted;// dbo.PlotOwnerShipProcessing.DateStarted
        }
        string strOldDateCompleted = Utils.valNull(Utils.ToDateString(oldData.DateCompleted));
        string strDateCompleted = Utils.valNull(Utils.ToDateString(TempData.DateCompleted));
        if (strOldDateCompleted != strDateCompleted) 
        { 
            OldVals += ",DateCompleted=" + strDateCompleted;// dbo.PlotOwnerShipProcessing.DateCompleted
        }
        string strOldNotes = Utils.valNull(oldData.Notes);
        string strNotes = Utils.valNull(TempData.Notes);
        if (strOldNotes != strNotes) 
        { 
            OldVals += ",Notes=" + strNotes;// dbo.PlotOwnerShipProcessing.Notes
        }
        // UpdatedBy and UpdatedOn are compared like any other field, so they are written only when
        // the caller sends values different from the stored ones.
        string strOldUpdatedBy = Utils.valNull(oldData.UpdatedBy.ToString(), true);
        string strUpdatedBy = Utils.valNull(TempData.UpdatedBy.ToString(), true);
        if (strOldUpdatedBy != strUpdatedBy) 
        { 
            OldVals += ",UpdatedBy=" + strUpdatedBy;// dbo.PlotOwnerShipProcessing.UpdatedBy
        }
        string strOldUpdatedOn = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
        string strUpdatedOn = Utils.valNull(Utils.ToDateString(TempData.UpdatedOn));
        if (strOldUpdatedOn != strUpdatedOn) 
        { 
            OldVals += ",UpdatedOn=" + strUpdatedOn;// dbo.PlotOwnerShipProcessing.UpdatedOn
        }
        // IsDeleted is compared and written like other fields, so Edit can set or clear the
        // deletion flag.
        string strOldIsDeleted = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
        string strIsDeleted = Utils.valNull(TempData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
        if (strOldIsDeleted != strIsDeleted) 
        { 
            OldVals += ",IsDeleted=" + strIsDeleted;// dbo.PlotOwnerShipProcessing.IsDeleted
        }

            // When no field changed, result stays null and no database call is made, so callers
            // must handle a null list.
            if (OldVals != "")
            {
                // OldVals.Substring(1) removes the leading comma, giving
                // "PlotOwnerShipFK=...,Notes=..." for Utils.K.
                SqlDataReader ReturnedData = await Utils.K("dbo.PlotOwnerShipProcessing", OldVals.Substring(1), InsertUpdateArgs.Substring(5).Replace("'NULL'","NULL"));

                result = DTO.PlotOwnerShipProcessing(ReturnedData);
            }
            else 
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Delete the PlotOwnerShipProcessing
        /// </summary>
        public static async Task<int> Delete(PlotOwnerShipProcessing TempData)
        {
            // Runs the same Entity checks as Edit before removing the row by EntryID, then returns
            // the integer Utils.M reports.
            int result;
            await BusinessLogic.ValidateBeforePost(TempData, Utils.CrudAction.Delete);
            string OldVals = "";
            string strEntryID ="";
            PlotOwnerShipProcessing oldData = await Entity(TempData);

            strEntryID = TempData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryID))
                strEntryID = "NULL";

            OldVals += " AND EntryID=" + strEntryID;
            // Substring(5) removes " AND ", leaving "EntryID=n" as the only condition.
            result = await Utils.M("dbo.PlotOwnerShipProcessing", OldVals.Substring(5).Replace("'NULL'","NULL"));
            return result;
        }

        /// <summary>
        /// Get the database record for this entity
        /// </summary>
        private static async Task<PlotOwnerShipProcessing> Entity(PlotOwnerShipProcessing TempData)
        {
            // Reloads the stored row through the single-key reader so later checks compare against
            // the database copy, not the caller's.
            List<PlotOwnerShipProcessing> qData;
            List<PlotOwnerShipProcessing> TableData ;
            TableData = await PlotOwnerShipProcessing(TempData.EntryID);
            // Zero rows and more than one row are both rejected, so every caller works on exactly
            // one stored record.
            if (TableData == null || TableData.Count != 1)
                throw (new Exception("Unable to find this record"));

            qData = TableData;
            TableData = null;

            // The stored row is what Edit diffs against, so a stale SysRowVersion stops the write
            // before any comparison.
            PlotOwnerShipProcessing oldData = qData[0];
            // RowVersion check
            if(oldData.SysRowVersion != TempData.SysRowVersion)
                throw (new Exception("You cannot update or delete the record "));


            // data is updated by a different user
            if (TempData.UpdatedBy != null&& oldData.CreatedBy!= null &&  oldData.CreatedBy != TempData.UpdatedBy)
            {
                // The conflict check runs only when UpdatedBy and the stored CreatedBy are both
                // set and differ. If dbo.Config has a LOGGED_USER_STATUS entry whose Category is
                // UpdatedBy, the stored row is returned at once and the remaining checks are
                // skipped.
                var User = await DTO.Config("SELECT * FROM dbo.Config WHERE Category = '" + TempData.UpdatedBy.ToString() + "' And Config ='LOGGED_USER_STATUS' ");

                if (User != null && User.Count > 0)
                    return oldData;
                // The row must match the session's UserEntryID and SessionID and also equal the
                // stored CreatedBy. It must also be within its activation and expiry dates, not
                // deleted and active. So a user is found only when the session user is the
                // record's creator.
                List<UserData> TheUser = await DTO.UserData("SELECT UserEntryID, UserRoleFK, UserName " +
                                    ", Status, ActivationDate, ExpiryDate, IsDeleted, IsActive FROM dbo.UserData WHERE UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                                    + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " And UserEntryID = " + oldData.CreatedBy.ToString()
                                    + " And GetDate() >= ActivationDate AND GetDate() <= ExpiryDate And IsDeleted = " + 0 + " AND IsActive = " + 1);

                // When no such active user is found, Entity falls through and returns the stored
                // row without the status check.
                if (TheUser != null && TheUser.Count > 0
                    && TheUser[0].IsActive == true && TheUser[0].IsDeleted == false)
                {
                    // Reads Status from the row whose EntryID equals TempData.UpdatedBy and whose
                    // UpdatedBy equals the stored CreatedBy. No table, no row, or a first cell of
                    // "0" raises the different-user error.
                    var Action = await Utils.GetDTAsync("SELECT Status FROM dbo.PlotOwnerShipProcessing WHERE " +
                                                        "EntryID = " + TempData.UpdatedBy.ToString() + " AND UpdatedBy = " + oldData.CreatedBy.ToString() + "");
                    if (Action == null || Action.Rows.Count == 0 || Action.Rows[0][0].ToString() == "0")
                        throw (new Exception("Data is changed by a different user. Consider refreshing the page"));
                }
            }

            return oldData;
        }

        /// <summary>
        /// Get list of all the PlotOwnerShipProcessing
        /// </summary>
        public static async Task<List<PlotOwnerShipProcessing>> PlotOwnerShipProcessing()
        {
            // Uses an empty sort column and the default page settings, so this returns the first
            // page rather than every row.
            List<PlotOwnerShipProcessing> result = DTO.PlotOwnerShipProcessing(await Utils.V(ErpWeb.Services.Models.PlotOwnerShipProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
           return result;
        }

        /// <summary>
        /// Get one specific PlotOwnerShipProcessing
        /// </summary>
        public static async Task<List<PlotOwnerShipProcessing>> PlotOwnerShipProcessing(int EntryID)
        {
            // An EntryID with no matching row yields an empty list, which Entity treats as "Unable
            // to find this record".
            List<PlotOwnerShipProcessing> result = DTO.PlotOwnerShipProcessing(await Utils.V("Select * From dbo.PlotOwnerShipProcessing WHERE " + 
                    " EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));

            return result;
        }
    }

}
