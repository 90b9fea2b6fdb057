/*
 * Reads, updates and deletes PlotEncumberanceProcessingAction rows using SQL text built from the
 * arguments. That text goes to Utils.V, Utils.K, Utils.M or Utils.GetDTAsync, and each read maps
 * its SqlDataReader with DTO.PlotEncumberanceProcessingAction. Update and delete first call
 * BusinessLogic.ValidateBeforePost and then PlotEncumberanceProcessingActionCheckConcurrency. The
 * check reloads the row by EntryID, rejects a stale SysRowVersion and applies a cross-user rule.
 * Update then compares the reloaded row with the incoming one and sends only the columns that
 * differ.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
    {
        public static async Task<List<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingAction()
        {
            SqlDataReader r;
            // Uses an empty sort with the default page number and size from Utils.
            r = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PlotEncumberanceProcessingAction(r);
        }
        public static async Task<List<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingAction(int EID)
        {
            // The entryid > 0 term makes a zero or negative EID return an empty list, which the
            // concurrency check turns into "Record not found."
            return DTO.PlotEncumberanceProcessingAction(await Utils.V(" Select * from dbo.PlotEncumberanceProcessingAction where entryid > 0 AND EntryID=" + EID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingActionByPlotEncumberanceFK(string ID, string MyFromDate, string MyToDate)
        {
            SqlDataReader r;
            // Each argument must be the string "0" or parse as an int, so MyFromDate and MyToDate
            // are numeric too; a date written with slashes or dashes throws. int.TryParse accepts
            // surrounding whitespace and a leading sign, and the raw text rather than the parsed
            // value goes into the query. A null argument throws NullReferenceException.
            if (ID.ToString().ToLower() != "0" && !int.TryParse(ID.ToString(), out int i))
                throw new Exception("Invalid ID");


            if (MyFromDate.ToString().ToLower() != "0" && !int.TryParse(MyFromDate.ToString(), out  i))
                throw new Exception("Invalid MyFromDate");


            if (MyToDate.ToString().ToLower() != "0" && !int.TryParse(MyToDate.ToString(), out i))
                throw new Exception("Invalid MyToDate");

            // The three values become positional arguments of the BranchWin
            // PlotEncumberanceProcessingActionAllWithDates function, in the order ID, MyFromDate,
            // MyToDate.
            r = await Utils.V(" select * from BranchWin.dbo.PlotEncumberanceProcessingActionAllWithDates("
                    + ID + "," + MyFromDate + "," + MyToDate + ")");

            return DTO.PlotEncumberanceProcessingAction(r);
        }
        public static async Task<List<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingAction(string Sorting, int PageNumber, int PageSize)
        {
            SqlDataReader r;
            r = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceProcessingAction.ALL(Sorting, PageNumber, PageSize));
            return DTO.PlotEncumberanceProcessingAction(r);
        }
        public static async Task<List<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingActionFiltered(string Sorting, string FilterField, int FilterValue, int PageNumber, int PageSize)
        {
            SqlDataReader r;
            // FilterField is wrapped in square brackets with every ] doubled, so a]b becomes
            // [a]]b], and a null name becomes []. FilterValue is written in invariant digits. The
            // where clause follows the ALL text directly.
            r = await Utils.V(ErpWeb.Services.Models.PlotEncumberanceProcessingAction.ALL(Sorting, PageNumber, PageSize)
                    + " where [" + (FilterField ?? "").Replace("]", "]]") + "] = " + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotEncumberanceProcessingAction(r);
        }
        public static async Task<List<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingActionUpdate(PlotEncumberanceProcessingAction myData)
        {
            await BusinessLogic.ValidateBeforePost(myData, Utils.CrudAction.Edit);
            string Changes = "";
            string MyPKFilter = "";
            string CurVal = "";
            string NewVal = "";
            // Runs before any comparison and throws for a missing row or a stale SysRowVersion.
            // CurValue is the stored row as read before any statement the check itself executes.
            PlotEncumberanceProcessingAction CurValue = await PlotEncumberanceProcessingActionCheckConcurrency(myData);

            // The key filter starts with " AND ", which Substring(5) removes later.
            NewVal = Utils.valNull(myData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            MyPKFilter += " AND EntryID=" + NewVal;

            #region Fill Values
            // Each column is compared as the strings Utils.valNull produces for the stored and
            // incoming values, and each difference is appended as ", Column = value". For example,
            // ActionBy stored as 3 and sent as 5 adds ", ActionBy = 5". CreatedBy and CreatedOn
            // are never compared, so this method leaves them unchanged.
            CurVal = Utils.valNull(CurValue.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(myData.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (CurVal != NewVal)
                Changes += ", ProcessingActionFK = " + NewVal;

            CurVal = Utils.valNull(CurValue.ParentFK.ToString(), true);
            NewVal = Utils.valNull(myData.ParentFK.ToString(), true);
            if (CurVal != NewVal)
                Changes += ", ParentFK = " + NewVal;

            CurVal = Utils.valNull(CurValue.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(myData.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (CurVal != NewVal)
                Changes += ", ActionBy = " + NewVal;

            CurVal = Utils.valNull(CurValue.ActionRequired);
            NewVal = Utils.valNull(myData.ActionRequired);
            if (CurVal != NewVal)
                Changes += ", ActionRequired = " + NewVal;

            CurVal = Utils.valNull(CurValue.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(myData.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            if (CurVal != NewVal)
                Changes += ", ExpectedDuration = " + NewVal;

            CurVal = Utils.valNull(CurValue.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(myData.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            if (CurVal != NewVal)
                Changes += ", DurationUnit = " + NewVal;

            CurVal = Utils.valNull(CurValue.SortOrder);
            NewVal = Utils.valNull(myData.SortOrder);
            if (CurVal != NewVal)
                Changes += ", SortOrder = " + NewVal;

            CurVal = Utils.valNull(CurValue.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(myData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (CurVal != NewVal)
                Changes += ", IsRequired = " + NewVal;

            CurVal = Utils.valNull(CurValue.UpdatedBy.ToString(), true);
            NewVal = Utils.valNull(myData.UpdatedBy.ToString(), true);
            if (CurVal != NewVal)
                Changes += ", UpdatedBy = " + NewVal;

            CurVal = Utils.valNull(Utils.ToDateString(CurValue.UpdatedOn));
            NewVal = Utils.valNull(Utils.ToDateString(myData.UpdatedOn));
            if (CurVal != NewVal)
                Changes += ", UpdatedOn = " + NewVal;

            CurVal = Utils.valNull(CurValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(myData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (CurVal != NewVal)
                Changes += ", IsDeleted = " + NewVal;
            #endregion

            // When nothing differs, the method returns null rather than an empty list and sends no
            // statement, so callers must handle null.
            if (Changes == "")
                return null;

            // Substring(2) drops the leading ", " of the first change, and Substring(5) drops the
            // leading " AND " of the key filter. Doubled single quotes are then stripped from the
            // filter before Utils.K receives the table name, set list and filter.
            SqlDataReader r = await Utils.K("PlotEncumberanceProcessingAction", Changes.Substring(2), MyPKFilter.Substring(5).Replace("''", ""));
            return DTO.PlotEncumberanceProcessingAction(r);
        }
        public static async Task<int> PlotEncumberanceProcessingActionDelete(PlotEncumberanceProcessingAction myData)
        {
            // Validation and the concurrency check both run before the key filter is built, so a
            // stale or missing row throws before Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(myData, Utils.CrudAction.Delete);
            string MyPKFilter = "";
            string MyPKValue = "";
            await PlotEncumberanceProcessingActionCheckConcurrency(myData);

            MyPKValue = myData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(MyPKValue))
            {
                MyPKValue = "0";
            }
            MyPKFilter += " AND EntryID=" + MyPKValue;

            // Returns the int that Utils.M produces for the table name and the EntryID filter.
            return await Utils.M("PlotEncumberanceProcessingAction", MyPKFilter.Substring(5).Replace("''", ""));
        }
        /// <summary>
        /// Shared by update and delete: it returns the stored row when the request may proceed and
        /// throws when it may not.
        /// </summary>
        private static async Task<PlotEncumberanceProcessingAction> PlotEncumberanceProcessingActionCheckConcurrency(PlotEncumberanceProcessingAction myData)
        {
            List<PlotEncumberanceProcessingAction> MyCur = await PlotEncumberanceProcessingAction(myData.EntryID);
            if (MyCur == null || MyCur.Count != 1)
                throw new Exception("Record not found.");

            PlotEncumberanceProcessingAction CurValue = MyCur[0];
            // Any SysRowVersion mismatch throws, so callers must send back exactly the version
            // they read.
            if (CurValue.SysRowVersion != myData.SysRowVersion)
                throw new Exception("Record has been modified by another user.");

            // The cross-user rule applies only when UpdatedBy and the stored CreatedBy are both
            // set and differ; otherwise the stored row is returned.
            if (myData.UpdatedBy != null && CurValue.CreatedBy != null && CurValue.CreatedBy.Value != myData.UpdatedBy.Value)
            {
                #region Check if data is already updated; if inserted by same user, perform update
                // A Config row with ConfigID 1, the updater's ID as ConfigName, ConfigValue '1'
                // and IsDeleted 0 exempts that user and returns at once.
                List<Config> ConcurrencyChangesOverride = await DTO.Config("select * from dbo.Config where ConfigID=1 AND ConfigName='" + myData.UpdatedBy.Value.ToString() + "' AND ConfigValue='1' AND IsDeleted=0");
                if (ConcurrencyChangesOverride != null && ConcurrencyChangesOverride.Count > 0)
                    return CurValue;

                // UserEntryID must equal both the session user and the record's creator, so a row
                // comes back only when the session user created the record. The stored key must
                // also decrypt to the session ID, whose single quotes are doubled. The closing 1 =
                // 1 term always holds.
                List<UserData> arrUserData = await DTO.UserData("select UserEntryID, OfficeFK, UserID, FullName, RoleFK, IsActive, IsDeleted, rolebitposfk"
                                                            + " FROM [dbo].[UserData]"
                                                            + " where (UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ")"
                                                            + " AND ([dbo].[Crypt]('D',AuthenticationKey, SessionID)='" + (Utils.GetSessionValue(Sessions.SessionID, "0") ?? "").Replace("'", "''") + "')"
                                                            + " AND (UserEntryID = " + CurValue.CreatedBy.Value.ToString() + ")"
                                                            + " AND " + 1.ToString() + " = " + 1.ToString());
                // An empty result, or an inactive or deleted user, skips the override and returns
                // the stored row without throwing.
                if (arrUserData != null && arrUserData.Count > 0 && arrUserData[0].IsActive == true && arrUserData[0].IsDeleted == false)
                {
                    // Sets UpdatedBy to the incoming updater only where the stored UpdatedBy still
                    // equals the creator, then selects @@ROWCOUNT. A count of 0, meaning UpdatedBy
                    // no longer equals the creator, throws.
                    DataTable myDataTable = await Utils.GetDTAsync("UPDATE dbo.PlotEncumberanceProcessingAction SET UpdatedBy=" + myData.UpdatedBy.Value.ToString() + " WHERE UpdatedBy=" + CurValue.CreatedBy.Value.ToString() + " AND EntryID=" + myData.EntryID.ToString(CultureInfo.InvariantCulture) + "; SELECT @@ROWCOUNT", false, "", "");
                    if (myDataTable == null || myDataTable.Rows.Count == 0 || myDataTable.Rows[0][0].ToString() == "0")
                        throw new Exception("Data is already updated; could not override.");
                }
                #endregion
            }
            return CurValue;
        }
	}
}
