/*
 * Reads CommunicationType lists and creates, edits, deletes and reads ConfidentialReport rows
 * within the CRUD partial class. Each write first calls ValidateBeforePost with its CrudAction.
 * Edit and Delete then call GetOldItem, which loads the stored row, rejects a changed
 * SysRowVersion and, when the editor is not the creator, applies config, user and CanEditUserData
 * checks. Create passes column, value, assignment and condition lists to Utils.I, Edit passes only
 * changed assignments to Utils.K, and Delete passes a key condition to Utils.M. The read methods
 * map Utils.V readers through DTO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// BeginRow and RowsCount default to 0 and ExtCondition to an empty string. ExtCondition is
        /// appended only after IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<CommunicationType>> CommunicationType(string StringOfID, int BeginRow = 0, int RowsCount = 0, string ExtCondition = "")
        {
            if (!IsFilterCondition(ExtCondition)) throw new Exception("Invalid filter");
            SqlDataReader oRd = await Utils.V(Models.CommunicationType.ALL(StringOfID, BeginRow, RowsCount) + ExtCondition);
            return DTO.CommunicationType(oRd);
        }
		
        public async static Task<List<ConfidentialReport>> Create(ConfidentialReport item)
        {
            // Create validation runs before any text is built.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            //insert
            string Fld = "";
            // Fld lists columns, ValueStr lists values and ParamsStr lists column=value pairs. Val
            // is an ' and '-joined condition that only TypeOfConfidentialReportFK and ReportDate
            // join.
            string Val = "";
            string ParamsStr = "";
            string ValueStr = "";
            string v;

            // Numeric values pass true to Utils.valNull; text and dates do not.
            v = Utils.valNull(item.TypeOfConfidentialReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Val = Val + " and [TypeOfConfidentialReportFK]=" + v;
            ValueStr = ValueStr + ", " + v;

            Fld += ", [TypeOfConfidentialReportFK]";
            ParamsStr = ParamsStr + ", [TypeOfConfidentialReportFK]=" + v;

            v = Utils.valNull(Utils.ToDateString(item.ReportDate));
            Val = Val + " and [ReportDate]=" + v;
            ValueStr = ValueStr + ", " + v;

            Fld += ", [ReportDate]";
            ParamsStr = ParamsStr + ", [ReportDate]=" + v;

            v = Utils.valNull(item.ReportDetails);
            ValueStr = ValueStr + ", " + v;

            Fld += ", [ReportDetails]";
            ParamsStr = ParamsStr + ", [ReportDetails]=" + v;

            v = Utils.valNull(item.ipAddress);
            ValueStr = ValueStr + ", " + v;

            Fld += ", [ipAddress]";
            ParamsStr = ParamsStr + ", [ipAddress]=" + v;

            v = Utils.valNull(item.CreatedBy.ToString(), true);
            ValueStr = ValueStr + ", " + v;

            Fld += ", [CreatedBy]";
            ParamsStr = ParamsStr + ", [CreatedBy]=" + v;

            v = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            ValueStr = ValueStr + ", " + v;

            Fld += ", [CreatedOn]";
            ParamsStr = ParamsStr + ", [CreatedOn]=" + v;

            // UpdatedBy and UpdatedOn are always inserted as the literal null and IsDeleted as 0,
            // whatever the caller sent.
            v = "null";
            ValueStr = ValueStr + ", " + v;

            Fld += ", [UpdatedBy]";
            ParamsStr = ParamsStr + ", [UpdatedBy]=" + v;

            v = "null";
            ValueStr = ValueStr + ", " + v;

            Fld += ", [UpdatedOn]";
            ParamsStr = ParamsStr + ", [UpdatedOn]=" + v;

            v = "0";
            ValueStr = ValueStr + ", " + v;

            Fld += ", [IsDeleted]";
            ParamsStr = ParamsStr + ", [IsDeleted]=" + v;

            // Substring(2) strips each leading ', ', and Val loses its leading ' and ' through
            // Substring(5); for example, ' and [TypeOfConfidentialReportFK]=3' becomes
            // '[TypeOfConfidentialReportFK]=3', and any later ' and ' becomes ' And '.
            SqlDataReader oRd = await Utils.I("[dbo].[ConfidentialReport]", Fld.Substring(2), ValueStr.Substring(2), ParamsStr.Substring(2), Val.Substring(5).Replace(" and ", " And "));
            return DTO.ConfidentialReport(oRd);
        }

        public async static Task<List<ConfidentialReport>> Edit(ConfidentialReport item)
        {
            // Edit validation runs before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            //edit
            string StrUpd = "";
            string ValueStr = "";
            string v = "";
            string z = "";

            // GetOldItem throws on a missing row, a changed SysRowVersion or a refused permission,
            // so the diff below runs only against an accepted stored copy.
            ConfidentialReport OldItem = await CRUD.GetOldItem(item);

            ConfidentialReport TOldItem = OldItem;
            OldItem = null;

            // The key goes into ValueStr as the row condition and never into the changed set.
            v = Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ValueStr = ValueStr + " and [EntryID]=" + v;

            v = Utils.valNull(item.TypeOfConfidentialReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            z = Utils.valNull(TOldItem.TypeOfConfidentialReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // v holds the new text and z the stored text; a column is written only when the two
            // differ.
            if (v != z) StrUpd = StrUpd + ", [TypeOfConfidentialReportFK]=" + v;

            v = Utils.valNull(Utils.ToDateString(item.ReportDate));
            z = Utils.valNull(Utils.ToDateString(TOldItem.ReportDate));
            if (v != z) StrUpd = StrUpd + ", [ReportDate]=" + v;

            v = Utils.valNull(item.ReportDetails);
            z = Utils.valNull(TOldItem.ReportDetails);
            if (v != z) StrUpd = StrUpd + ", [ReportDetails]=" + v;

            v = Utils.valNull(item.ipAddress);
            z = Utils.valNull(TOldItem.ipAddress);
            if (v != z) StrUpd = StrUpd + ", [ipAddress]=" + v;

            // CreatedBy and CreatedOn are not compared, so an edit cannot change them. UpdatedBy
            // and UpdatedOn are diffed like any other column.
            v = Utils.valNull(item.UpdatedBy.ToString(), true);
            z = Utils.valNull(TOldItem.UpdatedBy.ToString(), true);
            if (v != z) StrUpd = StrUpd + ", [UpdatedBy]=" + v;

            v = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            z = Utils.valNull(Utils.ToDateString(TOldItem.UpdatedOn));
            if (v != z) StrUpd = StrUpd + ", [UpdatedOn]=" + v;

            v = Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            z = Utils.valNull(TOldItem.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (v != z) StrUpd = StrUpd + ", [IsDeleted]=" + v;

            // When nothing differs, the method returns null without calling Utils.K.
            if (StrUpd == "") return null;

            SqlDataReader oRd = await Utils.K("[dbo].[ConfidentialReport]", StrUpd.Substring(2), ValueStr.Substring(5).Replace(" and ", " And "));
            return DTO.ConfidentialReport(oRd);
        }

        public async static Task<int> Delete(ConfidentialReport item)
        {
            // After Delete validation, GetOldItem applies the same version and permission checks
            // as Edit before the row is removed.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            //delete
            string ValueStr = "";
            string StrNew = "";

            ConfidentialReport OldItem = await CRUD.GetOldItem(item);

            ConfidentialReport TOldItem = OldItem;
            OldItem = null;

            StrNew = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(StrNew)) StrNew = "null";
            // EntryID 15 gives ' and [EntryID]=15', which is cut to '[EntryID]=15' before Utils.M;
            // the int it returns is passed back.
            ValueStr = ValueStr + " and [EntryID]=" + StrNew;

            int returnValue = await Utils.M("[dbo].[ConfidentialReport]", ValueStr.Substring(5).Replace(" and ", " And "));

            return returnValue;
        }

        private async static Task<ConfidentialReport> GetOldItem(ConfidentialReport item)
        {
            // The row is loaded through the ConfidentialReport(int) overload, and zero or several
            // matches throw.
            List<ConfidentialReport> OldItems = await CRUD.ConfidentialReport(item.EntryID);
            if (OldItems == null || OldItems.Count != 1) throw new Exception("Record not found.");

            ConfidentialReport OldItem = OldItems[0];
            // The caller's SysRowVersion must equal the stored one; any write in between makes
            // them differ.
            if (OldItem.SysRowVersion != item.SysRowVersion) throw new Exception("The record has been modified by another user.");

            // These checks apply only when UpdatedBy and CreatedBy both have values and differ, so
            // editing one's own row skips them.
            if (item.UpdatedBy.HasValue && OldItem.CreatedBy.HasValue && OldItem.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("[UserFK] = " + item.UpdatedBy.Value.ToString() + " and [IsDeleted] = 0");
                // Any non-deleted config row for the editor accepts the edit at once.
                if (Configs != null && Configs.Count > 0) return OldItem;

                // Missing session values default to the text null. The session ID goes through
                // SingleQuotesExceptNull, but the user number does not.
                List<UserData> Users = await DTO.UserData("EXEC [dbo].[UserData_Get] @UserNo = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + OldItem.CreatedBy.Value.ToString() + ", @BeginRow = " + 1.ToString() + ", @RowsCount = " + 1.ToString());
                // If the creator's row is missing, inactive or deleted, no further check runs and
                // the stored row is returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // CanEditUserData receives the editor first and the creator second. No rows,
                    // or a first cell of '0', refuses the edit.
                    DataTable Dt = await Utils.GetDTAsync("SELECT [dbo].[CanEditUserData](" + item.UpdatedBy.Value.ToString() + ", " + OldItem.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You do not have permission to edit this record.");
                    }
                }
            }

            return OldItem;
        }

        public async static Task<List<ConfidentialReport>> ConfidentialReport()
        {
            // Empty filter with Utils' default page number and page size.
            SqlDataReader Reader = await Utils.V(Models.ConfidentialReport.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ConfidentialReport(Reader);
        }
        
        public async static Task<List<ConfidentialReport>> ConfidentialReport(int EntryID) {
            // GetOldItem relies on this key lookup returning exactly one item.
            SqlDataReader Reader = await Utils.V("SELECT * FROM [dbo].[ConfidentialReport] WHERE [EntryID] = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ConfidentialReport(Reader);
        }
    }
}
