/*
 * Creates, edits, deletes and reads NoncorporateAttachmentType rows by building SQL fragments as
 * strings, passing them to Utils helpers and mapping the returned reader through
 * DTO.NoncorporateAttachmentType. Every write first awaits BusinessLogic.ValidateBeforePost with
 * the matching CrudAction. Edit and Delete then call GetExistingRecord. It reloads the row by
 * EntryID through the int lookup overload, rejects a stale SysRowVersion and applies the checks
 * for changing another user's record. Edit sends only the columns whose formatted value differs
 * from the stored row.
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
        /// Builds four parallel strings in one pass: a column list, a value list, a column=value
        /// assignment list and a match condition. Each piece carries a leading separator so the
        /// final Substring calls can drop the first one. For example ", [A], [B]" becomes "[A],
        /// [B]" and " AND [X]=v" becomes "[X]=v". The condition always gets the name entry, so its
        /// Substring(5) never runs on an empty string.
        /// </summary>
        public static async Task<List<NoncorporateAttachmentType>> Create(NoncorporateAttachmentType NoncorporateAttachmentTypeObj)
        {
            await BusinessLogic.ValidateBeforePost(NoncorporateAttachmentTypeObj, Utils.CrudAction.Create);
            string ColumnNames = "", WhereClause = "", ColumnValue = "", ColumnValues = "", InsteadOfClause = "";
            // The name is the only column added to WhereClause, so the condition passed at the end
            // matches on the name alone.
            ColumnValue = Utils.valNull(NoncorporateAttachmentTypeObj.NoncorporateAttachmentTypeName);
            WhereClause += " AND [NoncorporateAttachmentTypeName]=" + ColumnValue;
            ColumnValues += ", " + ColumnValue;
            ColumnNames += ", [NoncorporateAttachmentTypeName]";
            InsteadOfClause += ", [NoncorporateAttachmentTypeName]=" + ColumnValue;
            // IsRequired is formatted with the invariant culture so its text does not vary with
            // the thread culture.
            ColumnValue = Utils.valNull(NoncorporateAttachmentTypeObj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            ColumnValues += ", " + ColumnValue;
            ColumnNames += ", [IsRequired]";
            InsteadOfClause += ", [IsRequired]=" + ColumnValue;
            ColumnValue = Utils.valNull(NoncorporateAttachmentTypeObj.CreatedBy.ToString(), true);
            ColumnValues += ", " + ColumnValue;
            ColumnNames += ", [CreatedBy]";
            InsteadOfClause += ", [CreatedBy]=" + ColumnValue;
            ColumnValue = Utils.valNull(Utils.ToDateString(NoncorporateAttachmentTypeObj.CreatedOn));
            ColumnValues += ", " + ColumnValue;
            ColumnNames += ", [CreatedOn]";
            InsteadOfClause += ", [CreatedOn]=" + ColumnValue;
            // UpdatedBy, UpdatedOn and IsDeleted ignore whatever the object carries. A new row
            // always gets null, null and 0 for them, in both the value list and the assignment
            // list.
            ColumnValue = "null";
            ColumnValues += ", " + ColumnValue;
            ColumnNames += ", [UpdatedBy]";
            InsteadOfClause += ", [UpdatedBy]=" + ColumnValue;
            ColumnValue = "null";
            ColumnValues += ", " + ColumnValue;
            ColumnNames += ", [UpdatedOn]";
            InsteadOfClause += ", [UpdatedOn]=" + ColumnValue;
            ColumnValue = "0";
            ColumnValues += ", " + ColumnValue;
            ColumnNames += ", [IsDeleted]";
            InsteadOfClause += ", [IsDeleted]=" + ColumnValue;
            // Table name, column list, value list, assignment list and condition are passed to
            // Utils.I in that order. The reader it returns is turned into the result list by
            // DTO.NoncorporateAttachmentType.
            SqlDataReader Result = await Utils.I("NoncorporateAttachmentType", ColumnNames.Substring(2), ColumnValues.Substring(2), InsteadOfClause.Substring(2), WhereClause.Substring(5).Replace("666,666,666", "'"));
            return DTO.NoncorporateAttachmentType(Result);
        }
    
        /// <summary>
        /// Validates, then loads the stored row through GetExistingRecord, which throws on a
        /// missing row, a changed SysRowVersion or a refused permission. It then compares each
        /// editable column as formatted text, old against new, and adds only the differing ones to
        /// SetValues.
        /// </summary>
        public static async Task<List<NoncorporateAttachmentType>> Edit(NoncorporateAttachmentType NoncorporateAttachmentTypeObj)
        {
            await BusinessLogic.ValidateBeforePost(NoncorporateAttachmentTypeObj, Utils.CrudAction.Edit);
            string SetValues = "", WhereClause = "", NoncorporateAttachmentTypeObjNew = "", NoncorporateAttachmentTypeObjOld = "";
            NoncorporateAttachmentType NoncorporateAttachmentTypeObjOldObj = await GetExistingRecord(NoncorporateAttachmentTypeObj);
            // EntryID only forms the condition and is never put in SetValues, so the key itself is
            // not changed here.
            NoncorporateAttachmentTypeObjNew = Utils.valNull(NoncorporateAttachmentTypeObj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereClause += " AND [EntryID]=" + NoncorporateAttachmentTypeObjNew;
            NoncorporateAttachmentTypeObjNew = Utils.valNull(NoncorporateAttachmentTypeObj.NoncorporateAttachmentTypeName);
            NoncorporateAttachmentTypeObjOld = Utils.valNull(NoncorporateAttachmentTypeObjOldObj.NoncorporateAttachmentTypeName);
            // Both sides go through the same Utils.valNull formatting, so an unchanged name gives
            // two equal strings and no assignment is added.
            if (NoncorporateAttachmentTypeObjNew != NoncorporateAttachmentTypeObjOld)
                SetValues += ", [NoncorporateAttachmentTypeName]=" + NoncorporateAttachmentTypeObjNew;
            NoncorporateAttachmentTypeObjNew = Utils.valNull(NoncorporateAttachmentTypeObj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            NoncorporateAttachmentTypeObjOld = Utils.valNull(NoncorporateAttachmentTypeObjOldObj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (NoncorporateAttachmentTypeObjNew != NoncorporateAttachmentTypeObjOld)
                SetValues += ", [IsRequired]=" + NoncorporateAttachmentTypeObjNew;
            // CreatedBy and CreatedOn are never compared, so an edit never rewrites them.
            NoncorporateAttachmentTypeObjNew = Utils.valNull(NoncorporateAttachmentTypeObj.UpdatedBy.ToString(), true);
            NoncorporateAttachmentTypeObjOld = Utils.valNull(NoncorporateAttachmentTypeObjOldObj.UpdatedBy.ToString(), true);
            if (NoncorporateAttachmentTypeObjNew != NoncorporateAttachmentTypeObjOld)
                SetValues += ", [UpdatedBy]=" + NoncorporateAttachmentTypeObjNew;
            NoncorporateAttachmentTypeObjNew = Utils.valNull(Utils.ToDateString(NoncorporateAttachmentTypeObj.UpdatedOn));
            NoncorporateAttachmentTypeObjOld = Utils.valNull(Utils.ToDateString(NoncorporateAttachmentTypeObjOldObj.UpdatedOn));
            if (NoncorporateAttachmentTypeObjNew != NoncorporateAttachmentTypeObjOld)
                SetValues += ", [UpdatedOn]=" + NoncorporateAttachmentTypeObjNew;
            NoncorporateAttachmentTypeObjNew = Utils.valNull(NoncorporateAttachmentTypeObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NoncorporateAttachmentTypeObjOld = Utils.valNull(NoncorporateAttachmentTypeObjOldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NoncorporateAttachmentTypeObjNew != NoncorporateAttachmentTypeObjOld)
                SetValues += ", [IsDeleted]=" + NoncorporateAttachmentTypeObjNew;
            // With no differing column, nothing is sent to the database and the method returns
            // null rather than a list, so callers must read null as nothing changed. Checking
            // first also keeps Substring(2) from running on an empty string.
            if (SetValues != "")
            {
                SqlDataReader Result = await Utils.K("NoncorporateAttachmentType", SetValues.Substring(2), WhereClause.Substring(5).Replace("666,666,666", "'"));
                return DTO.NoncorporateAttachmentType(Result);
            }
            else
            {
                return null;
            }
        }
        
        public static async Task<int> Delete(NoncorporateAttachmentType NoncorporateAttachmentTypeObj)
        {
            await BusinessLogic.ValidateBeforePost(NoncorporateAttachmentTypeObj, Utils.CrudAction.Delete);
            string WhereClause = "", CurrentEntryID = "";
            // GetExistingRecord is awaited for its checks. It throws before Utils.M is reached
            // when the row is gone, was changed since it was read, or the permission checks refuse
            // it.
            NoncorporateAttachmentType NoncorporateAttachmentTypeObjOldObj = await GetExistingRecord(NoncorporateAttachmentTypeObj);
            CurrentEntryID = NoncorporateAttachmentTypeObj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(CurrentEntryID))
            {
                CurrentEntryID = "null";
            }
            WhereClause += " AND [EntryID]=" + CurrentEntryID;
            // The condition is only the EntryID equality, and the int from Utils.M is returned to
            // the caller unchanged.
            return await Utils.M("NoncorporateAttachmentType", WhereClause.Substring(5).Replace("666,666,666", "'"));
        }

        /// <summary>
        /// Requires exactly one row for the EntryID; zero rows or several rows both throw. The
        /// caller's SysRowVersion must then equal the stored one, so an object read before someone
        /// else saved is rejected.
        /// </summary>
        private static async Task<NoncorporateAttachmentType> GetExistingRecord(NoncorporateAttachmentType NoncorporateAttachmentTypeObj)
        {
            List<NoncorporateAttachmentType> NoncorporateAttachmentTypeL = await CRUD.NoncorporateAttachmentType(NoncorporateAttachmentTypeObj.EntryID);
            if (NoncorporateAttachmentTypeL == null || NoncorporateAttachmentTypeL.Count != 1)
                throw new Exception("Sorry But This Record Does Not Exist.");
            NoncorporateAttachmentType NoncorporateAttachmentTypeData = NoncorporateAttachmentTypeL[0];
            if (NoncorporateAttachmentTypeData.SysRowVersion != NoncorporateAttachmentTypeObj.SysRowVersion)
                throw new Exception("Sorry But Someone Has Modified This Record.");
            // The permission checks run only when UpdatedBy and the stored CreatedBy both have
            // values and differ. A user changing their own record, or a request without UpdatedBy,
            // skips them.
            if (NoncorporateAttachmentTypeObj.UpdatedBy.HasValue && NoncorporateAttachmentTypeData.CreatedBy.HasValue && NoncorporateAttachmentTypeData.CreatedBy.Value != NoncorporateAttachmentTypeObj.UpdatedBy.Value)
            {
                List<Config> AutoMenuL;
                // Any Config row matching this filter for the updating user allows the change at
                // once and ends the checks.
                AutoMenuL = await DTO.Config("MenuID='1' AND IsActive='1' AND IsDeleted='0' AND CreatedBy='" + NoncorporateAttachmentTypeObj.UpdatedBy.Value.ToString() + "'");
                if (AutoMenuL != null && AutoMenuL.Count > 0)
                {
                    return NoncorporateAttachmentTypeData;
                }
                List<UserData> UserDataL;
                // Uses the session's user and session IDs, with the text null as the fallback when
                // a session value is absent, and TOP 1 so only one row is examined.
                UserDataL = await DTO.UserData("SELECT TOP 1 * FROM UserData WHERE CreatedBy = '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND MenuName = '" + NoncorporateAttachmentTypeData.CreatedBy.Value.ToString() + "' AND CreateData = '" + 1.ToString() + "' AND EditData = '" + 1.ToString() + "'");
                // The hierarchy check runs only when that row exists and is active and not
                // deleted; otherwise the method falls through and returns the stored record.
                if (UserDataL != null && UserDataL.Count > 0 && UserDataL[0].IsActive && !UserDataL[0].IsDeleted)
                {
                    DataTable OrganizationHierarchyDT;
                    OrganizationHierarchyDT = await Utils.GetDTAsync("SELECT COUNT(EmployeeEntryID) FROM OrganizationHierarchy WHERE ParentEntryID = '" + NoncorporateAttachmentTypeObj.UpdatedBy.Value.ToString() + "' AND EmployeeEntryID = '" + NoncorporateAttachmentTypeData.CreatedBy.Value.ToString() + "' ", false, "", "");
                    // The first cell holds the COUNT. A missing table, no rows, or a count of 0
                    // throws. For example, UpdatedBy 7 and CreatedBy 12 pass only if
                    // OrganizationHierarchy has a row with ParentEntryID 7 and EmployeeEntryID 12.
                    if (OrganizationHierarchyDT == null || OrganizationHierarchyDT.Rows.Count == 0 || OrganizationHierarchyDT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Sorry But you are not allowed to edit this record.");
                    }
                    OrganizationHierarchyDT = null;
                }
                AutoMenuL = null;
                UserDataL = null;
            }

            return NoncorporateAttachmentTypeData;
        }

        /// <summary>
        /// Reads one page using Utils.PageNumberDefault and Utils.PageSizeDefault with an empty
        /// search text.
        /// </summary>
        public static async Task<List<NoncorporateAttachmentType>> NoncorporateAttachmentType()
        {
            SqlDataReader ResultReader = await Utils.V(ErpWeb.Services.Models.NoncorporateAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoncorporateAttachmentType(ResultReader);
        }

        /// <summary>
        /// GetExistingRecord uses this overload to reload the stored row; EntryId is formatted with
        /// the invariant culture.
        /// </summary>
        public static async Task<List<NoncorporateAttachmentType>> NoncorporateAttachmentType(int EntryId)
        {
            SqlDataReader ResultReader = await Utils.V("SELECT * FROM [NoncorporateAttachmentType] WHERE EntryID ='" + EntryId.ToString(CultureInfo.InvariantCulture) + "'");
            return DTO.NoncorporateAttachmentType(ResultReader);
        }

        /// <summary>
        /// The text null in any casing searches for rows whose name IS NULL. Any other value longer
        /// than 150 characters throws before a query is built. The argument itself must not be
        /// null, since ToLower is called on it.
        /// </summary>
        public static async Task<List<NoncorporateAttachmentType>> NoncorporateAttachmentType(string NoncorporateAttachmentTypeName)
        {
            if (NoncorporateAttachmentTypeName.ToLower() != "null" && NoncorporateAttachmentTypeName.Length > 150)
            {
                throw new Exception("Lookup parameters are too long");
            }

            SqlDataReader ResultReader = await Utils.V("SELECT * FROM [NoncorporateAttachmentType] WHERE NoncorporateAttachmentTypeName" + (NoncorporateAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " =" + Utils.SingleQuotesExceptNull(NoncorporateAttachmentTypeName)));
            return DTO.NoncorporateAttachmentType(ResultReader);
        }
    }
}
