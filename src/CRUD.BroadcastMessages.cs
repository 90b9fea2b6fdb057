/*
 * Handles editing, deleting and reading BroadcastMessages records. Edit and Delete first run
 * BusinessLogic.ValidateBeforePost. They then load the stored row through BroadcastMessages_ByPK,
 * which throws unless exactly one row matches EntryID, its SysRowVersion equals the caller's, and
 * any rights check passes. Edit compares every field of the input with that stored row and
 * collects only the differing columns into a comma-led string, which goes to K together with an
 * EntryID condition. The read overloads build a query text, either directly or through
 * BroadcastMessages.ALL, and pass the rows from V to DTO.BroadcastMessages.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null without calling K when no field differs from the stored row, so callers
        /// must treat null as "nothing changed". For example, if only Notes differs, setStr ends up
        /// as ",[Notes]=&lt;value&gt;", and Substring(1) later removes the leading comma.
        /// </summary>
        public static async Task<List<BroadcastMessages>> Edit(BroadcastMessages inputData)
        {
            await BusinessLogic.ValidateBeforePost(inputData, CrudAction.Edit);

            string sql = "", setStr = "", oldStr = "";

            // This load throws before any SQL is built if the row is missing, duplicated or
            // changed since the caller read it. A stale edit therefore never reaches K, and
            // inputDataOld is the baseline every column is compared against.
            var inputDataOld = await BroadcastMessages_ByPK(inputData);

            // The condition starts with " AND ", which is five characters long. Substring(5) at
            // the K call strips it and leaves "[EntryID]=<value>".
            sql += " AND [EntryID]=" + valNull(inputData.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // Despite its name, oldStr holds the incoming value. Both sides go through the same
            // valNull call, so the test compares formatted text. A nullable that has no value on
            // either side gives an empty ToString on both and is skipped.
            oldStr = valNull(inputData.NoncorporateGroupFK.ToString(), true);
            if (oldStr != valNull(inputDataOld.NoncorporateGroupFK.ToString(), true))
                setStr += ",[NoncorporateGroupFK]=" + oldStr;

            oldStr = valNull(inputData.CorporateGroupFK.ToString(), true);
            if (oldStr != valNull(inputDataOld.CorporateGroupFK.ToString(), true))
                setStr += ",[CorporateGroupFK]=" + oldStr;

            oldStr = valNull(inputData.CustomerGroupFK.ToString(), true);
            if (oldStr != valNull(inputDataOld.CustomerGroupFK.ToString(), true))
                setStr += ",[CustomerGroupFK]=" + oldStr;

            oldStr = valNull(inputData.EmployeeGroupFK.ToString(), true);
            if (oldStr != valNull(inputDataOld.EmployeeGroupFK.ToString(), true))
                setStr += ",[EmployeeGroupFK]=" + oldStr;

            oldStr = valNull(inputData.MessageName);
            if (oldStr != valNull(inputDataOld.MessageName))
                setStr += ",[MessageName]=" + oldStr;

            oldStr = valNull(inputData.EmailTemplateFile);
            if (oldStr != valNull(inputDataOld.EmailTemplateFile))
                setStr += ",[EmailTemplateFile]=" + oldStr;

            oldStr = valNull(inputData.SmsTemplateFile);
            if (oldStr != valNull(inputDataOld.SmsTemplateFile))
                setStr += ",[SmsTemplateFile]=" + oldStr;

            oldStr = valNull(inputData.EmailSql);
            if (oldStr != valNull(inputDataOld.EmailSql))
                setStr += ",[EmailSql]=" + oldStr;

            oldStr = valNull(inputData.SmsSql);
            if (oldStr != valNull(inputDataOld.SmsSql))
                setStr += ",[SmsSql]=" + oldStr;

            oldStr = valNull(inputData.AttachmentFormat);
            if (oldStr != valNull(inputDataOld.AttachmentFormat))
                setStr += ",[AttachmentFormat]=" + oldStr;

            oldStr = valNull(inputData.FrequencyFK.ToString(), true);
            if (oldStr != valNull(inputDataOld.FrequencyFK.ToString(), true))
                setStr += ",[FrequencyFK]=" + oldStr;

            // Dates are compared by their ToDateString text, not as DateTime values, so whether a
            // change is detected depends on that text form.
            oldStr = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(inputData.LastSentDate));
            if (oldStr != valNull(ErpWeb.Services.MyCode.Utils.ToDateString(inputDataOld.LastSentDate)))
                setStr += ",[LastSentDate]=" + oldStr;

            // Booleans are formatted with InvariantCulture on both sides, so the comparison does
            // not vary with the server culture.
            oldStr = valNull(inputData.IsColumnarFormat.ToString(CultureInfo.InvariantCulture), true);
            if (oldStr != valNull(inputDataOld.IsColumnarFormat.ToString(CultureInfo.InvariantCulture), true))
                setStr += ",[IsColumnarFormat]=" + oldStr;

            oldStr = valNull(inputData.IsEnabled.ToString(CultureInfo.InvariantCulture), true);
            if (oldStr != valNull(inputDataOld.IsEnabled.ToString(CultureInfo.InvariantCulture), true))
                setStr += ",[IsEnabled]=" + oldStr;

            oldStr = valNull(inputData.Notes);
            if (oldStr != valNull(inputDataOld.Notes))
                setStr += ",[Notes]=" + oldStr;

            // UpdatedBy and UpdatedOn follow the same rule as the other columns: they are written
            // only when they differ from the stored row.
            oldStr = valNull(inputData.UpdatedBy.ToString(), true);
            if (oldStr != valNull(inputDataOld.UpdatedBy.ToString(), true))
                setStr += ",[UpdatedBy]=" + oldStr;

            oldStr = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(inputData.UpdatedOn));
            if (oldStr != valNull(ErpWeb.Services.MyCode.Utils.ToDateString(inputDataOld.UpdatedOn)))
                setStr += ",[UpdatedOn]=" + oldStr;

            oldStr = valNull(inputData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldStr != valNull(inputDataOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
                setStr += ",[IsDeleted]=" + oldStr;

            oldStr = valNull(inputData.UserGroupFK.ToString(), true);
            if (oldStr != valNull(inputDataOld.UserGroupFK.ToString(), true))
                setStr += ",[UserGroupFK]=" + oldStr;

            oldStr = valNull(inputData.CustomerFK.ToString(), true);
            if (oldStr != valNull(inputDataOld.CustomerFK.ToString(), true))
                setStr += ",[CustomerFK]=" + oldStr;

            oldStr = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(inputData.StartDate));
            if (oldStr != valNull(ErpWeb.Services.MyCode.Utils.ToDateString(inputDataOld.StartDate)))
                setStr += ",[StartDate]=" + oldStr;

            oldStr = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(inputData.StopDate));
            if (oldStr != valNull(ErpWeb.Services.MyCode.Utils.ToDateString(inputDataOld.StopDate)))
                setStr += ",[StopDate]=" + oldStr;

            // No changed column means there is no SET list to send, so the method stops here.
            if (setStr == "")
                return null;

            // setStr.Substring(1) drops the first comma, sql.Substring(5) drops the leading " AND
            // ", and any single quote in the condition is doubled before the text is passed to K.
            var dr = await ErpWeb.Services.MyCode.Utils.K("[ErpGlobal].[BroadcastMessages]", setStr.Substring(1), sql.Substring(5).Replace("'", "''"));
            return DTO.BroadcastMessages(dr);
        }

        /// <summary>
        /// Returns the integer produced by M. The stored row is loaded first only so its checks
        /// run: a missing, stale or unauthorised row throws before M is called.
        /// </summary>
        public static async Task<int> Delete(BroadcastMessages inputData)
        {
            await BusinessLogic.ValidateBeforePost(inputData, CrudAction.Delete);

            string whereStr = "", entryId = "";

            var inputDataOld = await BroadcastMessages_ByPK(inputData);

            entryId = inputData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = "EntryID";
            // As in Edit, the five-character " AND " prefix exists only to be stripped by
            // Substring(5) on the next line.
            whereStr += " AND [EntryID]=" + entryId;
            return await ErpWeb.Services.MyCode.Utils.M("[ErpGlobal].[BroadcastMessages]", whereStr.Substring(5).Replace("'", "''"));
        }

        /// <summary>
        /// Throws msgCantEditMultiOrZero when the lookup returns null or a count other than one,
        /// and msgRecordEdited when the SysRowVersion values differ. The rights branch runs only
        /// when UpdatedBy and CreatedBy are both set and differ. For example, UpdatedBy 7 with
        /// CreatedBy 3 runs the check, while 7 with 7 skips it.
        /// </summary>
        public static async Task<BroadcastMessages> BroadcastMessages_ByPK(BroadcastMessages inputData)
        {
            var list = await BroadcastMessages(inputData.EntryID);
            bool b = list is null || list.Count != 1;
            if (b) { throw new Exception(MessageVM.msgCantEditMultiOrZero); }

            var record = list[0];
            if (record.SysRowVersion != inputData.SysRowVersion) { throw new Exception(MessageVM.msgRecordEdited); }

            if (inputData.UpdatedBy.HasValue && record.CreatedBy.HasValue && record.CreatedBy.Value != inputData.UpdatedBy.Value)
            {
                // If DTO.Config returns any entry for the updating user, nothing further is
                // checked and the record is returned.
                var configList = await DTO.Config("SecurityApproval_UserRights_ByUserID_Controller=" + inputData.UpdatedBy.Value.ToString() + "&Action=BroadcastMessages_Edit");
                if (configList is null || configList.Count == 0)
                {
                    // The rights query runs only when the creator's user data comes back active
                    // and not deleted. If that user is not found or is inactive, no exception is
                    // thrown and the record is still returned.
                    var userDataList = await DTO.UserData("Sync_UserData_ByLogIn_Controller=1" + "&LogInUserEntryId=" + GetSessionValue(Sessions.UserEntryID) + "&SessionId=" + GetSessionValue(Sessions.SessionID) + "&UserEntryId=" + record.CreatedBy.Value.ToString() + "&Action=1&Screen=1");
                    if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive == true && userDataList[0].IsDeleted == false)
                    {
                        // The edit is refused when the query gives no rows or its first cell reads
                        // "0". Any other first value lets the record through.
                        var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("EXEC [ErpGlobal].[SecurityApproval_UserRights_ByUserID] @UserEntryId=" + inputData.UpdatedBy.Value.ToString() + ",@RequestorUserEntryId=" + record.CreatedBy.Value.ToString() + ",@Action='BroadcastMessages_Edit'");
                        if (dt is null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception(@"User Is Not Authorized To Edit Another User's Entry.");
                        dt = null;
                    }
                    userDataList = null;
                }
                configList = null;
            }

            return record;
        }

        /// <summary>
        /// Reads with an empty filter and the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<BroadcastMessages>> BroadcastMessages()
        {
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BroadcastMessages.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.BroadcastMessages(dr);
        }

        public static async Task<List<BroadcastMessages>> BroadcastMessages(int TopNo)
        {
            var dr = await ErpWeb.Services.MyCode.Utils.V("[dbo].BroadcastMessages_TopNo=" + TopNo.ToString(CultureInfo.InvariantCulture));
            return DTO.BroadcastMessages(dr);
        }

        public static async Task<List<BroadcastMessages>> BroadcastMessages(string SortExpression)
        {
            // Only the length actually gates here: an expression of up to 250 characters passes,
            // and a longer one throws.
            if (SortExpression.ToLower() != "EntryID" && SortExpression.Length > 250) { throw new Exception("Invalid SortExpression"); }

            var dr = await ErpWeb.Services.MyCode.Utils.V("[dbo].BroadcastMessages_SortExpression='" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(SortExpression));
            return DTO.BroadcastMessages(dr);
        }

        /// <summary>
        /// StartRowIndex and MaximumRows go into the page-number and page-size positions of ALL.
        /// </summary>
        public static async Task<List<BroadcastMessages>> BroadcastMessages(string SortExpression, int StartRowIndex, int MaximumRows)
        {
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BroadcastMessages.ALL(SortExpression, StartRowIndex, MaximumRows));
            return DTO.BroadcastMessages(dr);
        }
    }
}
