/*
 * Reads ComplianceReported rows and inserts ComplianceReportedAttachment rows.
 * ComplianceReportedCheckBeforeUpdate is the gate that PUT and DELETE await. It reloads the row by
 * EntryID and rejects a changed SysRowVersion. When the updater is not the creator, it runs user
 * and department lookups that can throw. Reads send either a call to sp__AllCompliance_reported or
 * the text from ComplianceReported.ALL to Utils.V and map the reader through
 * DTO.ComplianceReported.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ComplianceReported
        public static async System.Threading.Tasks.Task<ComplianceReported> ComplianceReportedCheckBeforeUpdate(ComplianceReported oItem) // compliance.reported
        {
            List<ComplianceReported> lst = await ComplianceReported(oItem.EntryID);
            // A null list or any count other than one throws, so a duplicate EntryID is rejected
            // just like a missing one.
            if (lst == null || lst.Count != 1) throw new Exception("Item not found, nothing updated.");

            ComplianceReported ofDB = lst[0];
            if (ofDB.SysRowVersion != (oItem.SysRowVersion)) throw new Exception("Data has been modified by other user at this time!" +
                    " View the latest data before saving again.");

            // Permission checks apply only when both ids are set and differ, so a creator editing
            // their own row passes.
            if (oItem.UpdatedBy != null && ofDB.CreatedBy != null && ofDB.CreatedBy.Value != oItem.UpdatedBy.Value) 
            {
                // Reads DepartmentFK for the updater; any row returned ends the check and returns
                // the stored row.
                List<Config> configInDB = await DTO.Config("select DepartmentFK from [user] where entryid=" 
                    + oItem.UpdatedBy.Value.ToString() + ";");
                if (configInDB is null || configInDB.Count == 0)
                {
                    // With no row, asks sp_UserData about the creator. It passes the session
                    // values, with '' as their fallback, and 1 for both default flags.
                    List<UserData> userInDB = await DTO.UserData("exec sp_UserData @SessionEntryID=" +
                            Utils.GetSessionValue(Sessions.UserEntryID, "''")
                            + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "''")
                            + ", @NewUserEntryID=" + ofDB.CreatedBy.Value.ToString()
                            + ", @IsActiveDefault=" + 1.ToString()
                            + ", @IsDeletedDefault=" + 1.ToString());

                    // The department test runs only for an active, undeleted creator; otherwise
                    // the stored row is returned.
                    if (userInDB != null && userInDB.Count > 0 && userInDB[0].IsActive && !userInDB[0].IsDeleted)
                    {
                        DataTable table = await Utils.GetDTAsync("select HeadUserFK from Department where EntryID IN (" +
                        oItem.UpdatedBy.Value.ToString()
                        + ", "  + ofDB.CreatedBy.Value.ToString() + ")"
                        + " and Active = 1  and IsDeleted = 0 ", false, "", "");
                        // Throws when no row comes back or the first HeadUserFK reads "1". Only
                        // the first row is examined, even when both ids match Department rows.
                        if (table is null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("You are not authorized to update this record!");
                        }
                    }
                }

            }

            return ofDB;
        }

        public static async System.Threading.Tasks.Task<List<ComplianceReported>> ComplianceReported()  // compliance.reported
        {
            System.Data.SqlClient.SqlDataReader table = await Utils.V(ErpWeb.Services.Models.ComplianceReported.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ComplianceReported(table);
        }

        public static async System.Threading.Tasks.Task<List<ComplianceReported>> ComplianceReported(int id)  // compliance.reported  
        {
            // Asks the procedure for one EntryID in invariant digits.
            // ComplianceReportedCheckBeforeUpdate depends on this for its exactly-one-row test.
            System.Data.SqlClient.SqlDataReader table = await Utils.V("exec sp__AllCompliance_reported @EntryID=" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.ComplianceReported(table);
        }

        public static async System.Threading.Tasks.Task<List<ComplianceReported>> ComplianceReported(string take, string skip)
        {
            int number;

            // Each of take and skip must be the two-character text '' or an integer. The original
            // strings are then placed in the call, so take "10" and skip "''" give "@Take=10,
            // @Skip=''".
            if (take.ToLower() != "''" && !int.TryParse(take, out number))
            {
                throw new Exception("Error:Invalid take.");
            }

            if (skip.ToLower() != "''" && !int.TryParse(skip, out number))
            {
                throw new Exception("Error:Invalid skip.");
            }

            System.Data.SqlClient.SqlDataReader table = await Utils.V("exec sp__AllCompliance_reported @Take=" +
                   take + ", @Skip=" + skip);
            return DTO.ComplianceReported(table);
        }

        public static async System.Threading.Tasks.Task<List<ComplianceReported>> ComplianceReported(string where, int take, int skip)
        {
            System.Data.SqlClient.SqlDataReader table = await Utils.V(ErpWeb.Services.Models.ComplianceReported.ALL(where, take, skip));
            return DTO.ComplianceReported(table);
        }

        public static async System.Threading.Tasks.Task<List<ComplianceReported>> ComplianceReported(string where, string SortBy, int SortOrder,
            int take, int skip)
        {
            // SortBy has each single quote doubled and is wrapped in quotes, and null becomes an
            // empty string; for example, "a'b" is written as 'a''b'. SortOrder follows as
            // invariant digits.
            System.Data.SqlClient.SqlDataReader table = await Utils.V(ErpWeb.Services.Models.ComplianceReported.ALL(where,  take,  skip) +
                    " @SortBy='" + (SortBy ?? "").Replace("'", "''") + "', @SortOrder=" + SortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.ComplianceReported(table);
        }

        public static async System.Threading.Tasks.Task<List<ComplianceReported>> ComplianceReported(string where, int take, int skip, string orderBy)
        {
            // orderBy is appended after the ALL text only when IsFilterCondition accepts it.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader table = await Utils.V(ErpWeb.Services.Models.ComplianceReported.ALL(where, take, skip) + orderBy);
            return DTO.ComplianceReported(table);
        }

        #endregion ComplianceReported
        #region ComplianceReportedAttachment
        /// <summary>
        /// Builds one new attachment row as four parallel lists. Only ComplianceReportedFK and
        /// Filename go into the condition that Utils.I receives.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ComplianceReportedAttachment>> ComplianceReportedAttachment(ComplianceReportedAttachment oItem) //compliance.reportedattachment
        {
            await BusinessLogic.ValidateBeforePost(oItem, Utils.CrudAction.Create);
            
            string Fields = "";
            string Values = "";
            string Value = "";
            string FieldsForSelect = "";
            string ValuesForSelect = "";

            Value = Utils.valNull(oItem.ComplianceReportedFK.ToString(CultureInfo.InvariantCulture), true);
            ValuesForSelect += " and ComplianceReportedFK=" + Value;
            Values += ", " + Value;
            Fields += ", ComplianceReportedFK";
            FieldsForSelect += ", ComplianceReportedFK=" + Value;

            Value = Utils.valNull(oItem.Filename);
            ValuesForSelect += " and Filename=" + Value;
            Values += ", " + Value;
            Fields += ", Filename";
            FieldsForSelect += ", Filename=" + Value;

            Value = Utils.valNull(oItem.FileSize.ToString(), true);
            Values += ", " + Value;
            Fields += ", FileSize";
            FieldsForSelect += ", FileSize=" + Value;

            Value = Utils.valNull(oItem.MimeType);
            Values += ", " + Value;
            Fields += ", MimeType";
            FieldsForSelect += ", MimeType=" + Value;

            Value = Utils.valNull(oItem.Notes);
            Values += ", " + Value;
            Fields += ", Notes";
            FieldsForSelect += ", Notes=" + Value;

            Value = Utils.valNull(oItem.AttachmentType.ToString(), true);
            Values += ", " + Value;
            Fields += ", AttachmentType";
            FieldsForSelect += ", AttachmentType=" + Value;

            Value = Utils.valNull(oItem.CreatedBy.ToString(), true);
            Values += ", " + Value;
            Fields += ", CreatedBy";
            FieldsForSelect += ", CreatedBy=" + Value;

            Value = Utils.valNull(Utils.ToDateString(oItem.CreatedOn));
            Values += ", " + Value;
            Fields += ", CreatedOn";
            FieldsForSelect += ", CreatedOn=" + Value;

            // CreatedByIP, AssignedBy and AssignedOn take fixed literals rather than values from
            // oItem.
            Value = "''";
            Values += ", " + Value;
            Fields += ", CreatedByIP";
            FieldsForSelect += ", CreatedByIP=" + Value;

            Value = "''";
            Values += ", " + Value;
            Fields += ", AssignedBy";
            FieldsForSelect += ", AssignedBy=" + Value;

            Value = "null";
            Values += ", " + Value;
            Fields += ", AssignedOn";
            FieldsForSelect += ", AssignedOn=" + Value;

            // Substring(2) cuts the leading ", " from the three lists and Substring(5) cuts " and
            // " from the condition. "=null" there becomes " is null" because an equality test
            // against NULL never matches in SQL.
            System.Data.SqlClient.SqlDataReader table = await Utils.I("compliancereportedattachment",
                    Fields.Substring(2), Values.Substring(2), FieldsForSelect.Substring(2),
                    ValuesForSelect.Substring(5).Replace("=null", " is null"));

            return DTO.ComplianceReportedAttachment(table);
        }
        #endregion ComplianceReportedAttachment
    }
}
