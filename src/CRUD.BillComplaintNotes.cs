/*
 * Creates, edits, deletes and fetches bill complaint notes. Create and Edit build column lists,
 * values and filters as strings whose fragments each start with a separator, which Substring cuts
 * off before the strings go to Utils.I or Utils.K with the procedure name
 * sp_CRUD_ComplaintCommunication. Delete builds only an EntryID filter for Utils.M. Edit and
 * Delete first call BillComplaintNotesOldRow, which loads the stored row through
 * BillComplaintNotes(int), rejects stale versions and checks who may change another user's note.
 * Every write first awaits BusinessLogic.ValidateBeforePost with the matching action.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

#endregion

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region BillComplaintNotes

        #region Create

        // Create Async Method
        public static async System.Threading.Tasks.Task<List<BillComplaintNotes>> BillComplaintNotesCreate(BillComplaintNotes tbl)
        {
            await BusinessLogic.ValidateBeforePost(tbl, Utils.CrudAction.Create);

            // strPartnerEntryID and strTotalDays are reused across unrelated columns; each holds
            // only the formatted value for the block that follows it.
            string ColumnName = "", ColumnValue = "", Param = "", Filter = "", strBillingEntryID, strPartnerEntryID, strTotalDays;

            // Numeric columns pass true to Utils.valNull, while text columns such as
            // ComplaintTitle call it without the flag.
            strBillingEntryID = Utils.valNull(tbl.BillComplaintsFK.ToString(CultureInfo.InvariantCulture), true);
            
            // Only BillComplaintsFK and ComplaintTitle go into Filter. Its fragments start with "
            // AND " (5 characters) and the others with ", " (2 characters), which matches the
            // Substring(5) and Substring(2) below: " AND BillComplaintsFK=7 AND
            // ComplaintTitle=..." becomes "BillComplaintsFK=7 AND ComplaintTitle=...".
            Filter = Filter + " AND BillComplaintsFK=" + strBillingEntryID;
            ColumnName = ColumnName + ", BillComplaintsFK";
            Param = Param + ", BillComplaintsFK=" + strBillingEntryID;
            ColumnValue = ColumnValue + ", " + strBillingEntryID;


            strPartnerEntryID = Utils.valNull(tbl.ComplaintTitle);
            Filter = Filter + " AND ComplaintTitle=" + strPartnerEntryID;
            ColumnName = ColumnName + ", ComplaintTitle";
            Param = Param + ", ComplaintTitle=" + strPartnerEntryID;
            ColumnValue = ColumnValue + ", " + strPartnerEntryID;

            
            strPartnerEntryID = Utils.valNull(tbl.ComplaintDetails);
            ColumnName = ColumnName + ", ComplaintDetails";
            Param = Param + ", ComplaintDetails=" + strPartnerEntryID;
            ColumnValue = ColumnValue + ", " + strPartnerEntryID;


            
            strTotalDays = Utils.valNull(tbl.CreatedBy.ToString(), true);
            ColumnName = ColumnName + ", CreatedBy";
            Param = Param + ", CreatedBy=" + strTotalDays;
            ColumnValue = ColumnValue + ", " + strTotalDays;

            strTotalDays = Utils.valNull(Utils.ToDateString(tbl.CreatedOn));
            ColumnName = ColumnName + ", CreatedOn";
            Param = Param + ", CreatedOn=" + strTotalDays;
            ColumnValue = ColumnValue + ", " + strTotalDays;

            // A new note always gets UpdatedBy and UpdatedOn as the literal null and IsDeleted as
            // 0, whatever tbl holds for them.
            strTotalDays = "null";
            ColumnName = ColumnName + ", UpdatedBy";
            Param = Param + ", UpdatedBy=" + strTotalDays;
            ColumnValue = ColumnValue + ", " + strTotalDays;

            strTotalDays = "null";
            ColumnName = ColumnName + ", UpdatedOn";
            Param = Param + ", UpdatedOn=" + strTotalDays;
            ColumnValue = ColumnValue + ", " + strTotalDays;

            
            strTotalDays = "0";
            ColumnName = ColumnName + ", IsDeleted";
            Param = Param + ", IsDeleted=" + strTotalDays;
            ColumnValue = ColumnValue + ", " + strTotalDays;

            
            // Every block above appends unconditionally, so none of these strings is shorter than
            // its separator and Substring cannot throw here.
            var lstResult = DTO.BillComplaintNotes(await Utils.I("sp_CRUD_ComplaintCommunication", ColumnName.Substring(2),
                ColumnValue.Substring(2), Param.Substring(2),
                Filter.Substring(5).Replace("EntryID=", "EntryID=")));
            return lstResult;
        }

        #endregion

        #region Old Record

        // Loads the stored record and checks version and permission before a change
        private static async System.Threading.Tasks.Task<BillComplaintNotes> BillComplaintNotesOldRow(BillComplaintNotes tbl)
        {
            // Anything other than exactly one stored row for tbl.EntryID ends the operation with
            // an exception.
            var oldTbl = await CRUD.BillComplaintNotes(tbl.EntryID);
            
            if (oldTbl == null || oldTbl.Count != 1) throw new Exception("Sorry, We can not find old record.");
            var oldRow = oldTbl[0];


            // A differing SysRowVersion means the record was saved after the caller loaded it, so
            // the change is refused rather than overwriting that save.
            if (oldRow.SysRowVersion != tbl.SysRowVersion) throw new Exception("Sorry, The record has been updated by other user. Please reload page.");

            // The permission check runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ; a user changing their own note, or a request without UpdatedBy,
            // passes straight through.
            if (tbl.UpdatedBy.HasValue && oldRow.CreatedBy.HasValue && oldRow.CreatedBy.Value != tbl.UpdatedBy.Value)
            {

                // Any Administrators Config row whose ConfigText contains the UpdatedBy id as text
                // lets the change through with no further check.
                var administrators = await DTO.Config("select * from Config where Name = 'Administrators' AND ConfigText LIKE '%" + tbl.UpdatedBy.Value + "%' ");
                if (administrators != null && administrators.Count > 0)
                {
                    return oldRow;
                }

                // Loads the creator's user data with the current session's user and session ids;
                // if the creator is missing, inactive or deleted, the check below is skipped and
                // the change is allowed.
                string strRoleSQL = "EXEC sp_CRUD_User_1  @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @FilterExp=N'UserAccounts.EntryID = " + oldRow.CreatedBy.Value + "', @ShowInUserInterface=" + 1 + ", @LanguageID=" + 1;
                var list = await DTO.UserData(strRoleSQL);
                if (list != null && list.Count > 0 && list[0].IsActive && !list[0].IsDeleted)
                {
                    // Takes the earliest non-deleted ComplaintCommunication row whose approver is
                    // either the updater or the creator.
                    string sql = @"SELECT TOP (1)  t.UserAccountsApproved_FK feedbackPersonID  FROM dbo.ComplaintCommunication t WHERE t.IsDeleted = 0 AND t.UserAccountsApproved_FK IN ("
                                     + tbl.UpdatedBy.Value + ", " + oldRow.CreatedBy.Value + ") ORDER BY t.InsertedOn ASC ";

                    var UserAccount__ = await Utils.GetDTAsync(sql, false, "", "");
                    // With updater 5 and creator 9, an earliest row approved by 9 passes, while no
                    // matching row at all, or a first value reading "1", throws.
                    if (UserAccount__ == null || UserAccount__.Rows.Count == 0 || UserAccount__.Rows[0][0].ToString() == "1") throw new Exception(" Sorry, You are not authorized to perform this action.");

                }

            }

            // Edit compares against this row; Delete only needs the checks and discards it.
            return oldRow;
        }

        #endregion

        #region Edit

        // Edit Async Method
        public static async System.Threading.Tasks.Task<List<BillComplaintNotes>> BillComplaintNotesEdit(BillComplaintNotes tbl)
        {
            await BusinessLogic.ValidateBeforePost(tbl, Utils.CrudAction.Edit);

            string ColumnName = "", EntryID = "", strOldValue, strNewValue;

            // Must run before the comparisons below, which read oldRow; it also throws on a
            // version mismatch or a refused permission.
            var oldRow = await BillComplaintNotesOldRow(tbl);

            // EntryID only locates the row; it is never part of the changed column list.
            strNewValue = Utils.valNull(tbl.EntryID.ToString(CultureInfo.InvariantCulture), true);
            EntryID = EntryID + " AND EntryID=" + strNewValue;

            
            strNewValue = Utils.valNull(tbl.BillComplaintsFK.ToString(CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(oldRow.BillComplaintsFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is written only when its formatted new value differs from the stored one;
            // if only ComplaintTitle changed, ColumnName is ", ComplaintTitle=..." and
            // Substring(2) leaves "ComplaintTitle=...".
            if (strNewValue != strOldValue) ColumnName = ColumnName + ", BillComplaintsFK=" + strNewValue;

            strNewValue = Utils.valNull(tbl.ComplaintTitle);
            strOldValue = Utils.valNull(oldRow.ComplaintTitle);
            if (strNewValue != strOldValue) ColumnName = ColumnName + ", ComplaintTitle=" + strNewValue;


            strNewValue = Utils.valNull(tbl.ComplaintDetails);
            strOldValue = Utils.valNull(oldRow.ComplaintDetails);
            if (strNewValue != strOldValue) ColumnName = ColumnName + ", ComplaintDetails=" + strNewValue;

            // CreatedBy and CreatedOn are never compared here, so an edit cannot change them.
            strNewValue = Utils.valNull(tbl.UpdatedBy.ToString(), true);
            strOldValue = Utils.valNull(oldRow.UpdatedBy.ToString(), true);
            if (strNewValue != strOldValue) ColumnName = ColumnName + ", UpdatedBy=" + strNewValue;

            strNewValue = Utils.valNull(Utils.ToDateString(tbl.UpdatedOn));
            strOldValue = Utils.valNull(Utils.ToDateString(oldRow.UpdatedOn));
            if (strNewValue != strOldValue) ColumnName = ColumnName + ", UpdatedOn=" + strNewValue;


            
            strNewValue = Utils.valNull(tbl.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(oldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strNewValue != strOldValue) ColumnName = ColumnName + ", IsDeleted=" + strNewValue;

            // Returns null, not an empty list, when nothing differs, and no call is made; callers
            // must handle null.
            if (ColumnName == "")
            {
                return null;
            }

            var lstResult = DTO.BillComplaintNotes(await Utils.K("sp_CRUD_ComplaintCommunication", ColumnName.Substring(2),
                EntryID.Substring(5).Replace("EntryID=", "EntryID=")));

            return lstResult;
        }

        #endregion

        #region Delete

        // Delete Async Method
        public static async System.Threading.Tasks.Task<int> BillComplaintNotesDelete(BillComplaintNotes tbl)
        {
            await BusinessLogic.ValidateBeforePost(tbl, Utils.CrudAction.Delete);

            string ColumnName = "", EntryID = "";

            await BillComplaintNotesOldRow(tbl);

            EntryID = tbl.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID)) EntryID = "1";

            // Produces " AND EntryID=42", which Substring(5) turns into "EntryID=42".
            ColumnName = ColumnName + " AND EntryID=" + EntryID;

            // The int from Utils.M is returned unchanged.
            var lstResult = await Utils.M("sp_CRUD_ComplaintCommunication", ColumnName.Substring(5).Replace("EntryID=", "EntryID="));
            return lstResult;
        }


        #endregion


        #endregion

        /// <summary>
        /// Reads the stored note by EntryID with a parameter rather than spliced text;
        /// BillComplaintNotesOldRow relies on it returning exactly one row.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<BillComplaintNotes>> BillComplaintNotes(int EntryID)
        {
            return DTO.BillComplaintNotes(await Utils.V("SELECT * FROM [dbo].[tbBillComplaintNotes] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
