/*
 * Reads CorporateStaffing rows by id, by a set of field filters, or by paged where clauses. Each
 * query's reader from Utils.V is turned into a list by DTO.CorporateStaffing. CheckUpdate reloads
 * a stored row to check its row version before an update, and can also check the user hierarchy.
 * Create builds parallel column, value, update and where fragments for a CorporateTag and hands
 * them to Utils.I, then maps the returned reader through DTO.CorporateTag.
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
        /// The id is formatted with the invariant culture, so locale settings never add separators
        /// to the number. The result is a list, and callers such as CheckUpdate check its count
        /// themselves.
        /// </summary>
        public async static Task<List<CorporateStaffing>> CorporateStaffing(int EntryID)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM [dbo].[CorporateStaffing] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.CorporateStaffing(dr);
        }


        /// <summary>
        /// This is an optimistic concurrency check. It throws when the stored row no longer exists
        /// as exactly one row, or when its SysRowVersion differs from the caller's copy. On success
        /// it returns the stored row, not the incoming one.
        /// </summary>
        public async static Task<CorporateStaffing> CheckUpdate(CorporateStaffing CM)
        {
            List<CorporateStaffing> lsCM = await CRUD.CorporateStaffing(CM.EntryID);

            if (lsCM == null || lsCM.Count != 1)
                throw new Exception("Record này đã bị xóa , vui lòng F5");
            CorporateStaffing CM0 = lsCM[0];

            if (CM0.SysRowVersion != CM.SysRowVersion)
                throw new Exception("Data đã bị CHANGE , vui lòng F5");

            // The hierarchy check runs only when both ids are known and the updater is not the
            // creator.
            if (CM.UpdatedBy.HasValue && CM0.CreatedBy.HasValue && CM0.CreatedBy.Value != CM.UpdatedBy.Value)
            {
                // If a Config entry exists for "CheckUserAlive" plus the updater id, all remaining
                // checks are skipped.
                List<Config> lsConfig = await DTO.Config("SELECT ConfigValue as ConfigValue FROM [ERP].[Config] where ConfigKey = 'CheckUserAlive" + CM.UpdatedBy.Value.ToString() + @"' ");
                if (lsConfig == null || lsConfig.Count == 0)
                {
                    // The creator is looked up through the stored procedure, using the current
                    // session's user and session id. If a session value is missing, the literal
                    // null is passed instead.
                    List<UserData> lsUserData = await DTO.UserData(@"EXEC [spGet_Children_Users] @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @UserFK = " + CM0.CreatedBy.Value.ToString() + @", @AccessType = " + 1.ToString() + @", @ParentSelfOnly = " + 1.ToString());
                    // The hierarchy query runs only when the creator comes back active and not
                    // deleted.
                    if (lsUserData != null && lsUserData.Count > 0 && lsUserData[0].IsActive && !lsUserData[0].IsDeleted)
                    {
                        // The LIKE prefix matches an updater whose HierarchyPath starts with the
                        // creator's path. For example, a creator path '/1/4/' matches '/1/4/9/'.
                        DataTable DT = await Utils.GetDTAsync("SELECT top 1 EntryID as v_EntryID FROM [dbo].[Users] where EntryID = " + CM.UpdatedBy.Value.ToString() + " and HierarchyPath LIKE (select HierarchyPath FROM [dbo].[Users] where EntryID = " + CM0.CreatedBy.Value.ToString() + " )+ '%' ", false, "", "");
                        // A null or empty result ends in the permission exception.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("Bạn không được quyền cập nhật Với User ID này");
                        }
                    }
                }
            }

            
            return CM0;
        }

        public async static Task<List<CorporateTag>> Create(CorporateTag CM)
        {
            // Validation runs before any SQL text is built, so a validation failure stops the
            // insert entirely.
            await BusinessLogic.ValidateBeforePost(CM, Utils.CrudAction.Create);

            // Every fragment is appended with a leading separator, and that separator is cut off
            // before the call to Utils.I.
            string FieldList = "", WhereList = "", Value = "", ValueList = "", UpdateList = "";

            // Only CorporateFK, CorporateTypeFK and StartDate go into WhereList. The audit and
            // status columns below go only into the field, value and update lists.
            Value = Utils.valNull(CM.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            WhereList += @" AND [CorporateFK] = " + Value;
            ValueList += @", " + Value;
            FieldList += @", [CorporateFK]";
            UpdateList += @", [CorporateFK] = " + Value;

            Value = Utils.valNull(CM.CorporateTypeFK.ToString(CultureInfo.InvariantCulture), true);
            WhereList += @" AND [CorporateTypeFK] = " + Value;
            ValueList += @", " + Value;
            FieldList += @", [CorporateTypeFK]";
            UpdateList += @", [CorporateTypeFK] = " + Value;

            Value = Utils.valNull(Utils.ToDateString(CM.StartDate));
            WhereList += @" AND [StartDate] = " + Value;
            ValueList += @", " + Value;
            FieldList += @", [StartDate]";
            UpdateList += @", [StartDate] = " + Value;

            Value = Utils.valNull(CM.CreatedBy.ToString(), true);
            ValueList += @", " + Value;
            FieldList += @", [CreatedBy]";
            UpdateList += @", [CreatedBy] = " + Value;

            Value = Utils.valNull(Utils.ToDateString(CM.CreatedOn));
            ValueList += @", " + Value;
            FieldList += @", [CreatedOn]";
            UpdateList += @", [CreatedOn] = " + Value;

            // UpdatedBy and UpdatedOn are always written as null, and IsActive as 1, whatever CM
            // holds.
            Value = "null";
            ValueList += @", " + Value;
            FieldList += @", [UpdatedBy]";
            UpdateList += @", [UpdatedBy] = " + Value;

            Value = "null";
            ValueList += @", " + Value;
            FieldList += @", [UpdatedOn]";
            UpdateList += @", [UpdatedOn] = " + Value;

            Value = "1";
            ValueList += @", " + Value;
            FieldList += @", [IsActive]";
            UpdateList += @", [IsActive] = " + Value;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". The
            // Replace turns, for example, "[StartDate] = null" into "[StartDate] IS NULL", so a
            // null key still matches in SQL.
            SqlDataReader DT = await Utils.I("[dbo].[CorporateTag]", FieldList.Substring(2), ValueList.Substring(2), UpdateList.Substring(2), WhereList.Substring(5).Replace("= null", "IS NULL"));

            return DTO.CorporateTag(DT);
        }

        public async static Task<List<CorporateStaffing>> CorporateStaffing()
        {
            // This returns the first default-sized page with an empty where clause.
            SqlDataReader DT = await Utils.V(ErpWeb.Services.Models.CorporateStaffing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.CorporateStaffing(DT);
        }


        // LẤY BẢNG FILT
        public async static Task<List<CorporateStaffing>> CorporateStaffing(string CorporateFK,string CorporateStaffingTypeFK,string EntryDate
                                                        ,string CreatedBy)
        {

            int intFK;
            DateTime dateEntry;

            // Each argument is either the text "null" in any letter case or a value that must
            // parse. The parsed values themselves are discarded.
            if (CorporateFK.ToLower() != "null" && (!int.TryParse(CorporateFK, out intFK)))
                throw new Exception("ID doc is length <= 15 digits");


            if (CorporateStaffingTypeFK.ToLower() != "null" && (!int.TryParse(CorporateStaffingTypeFK, out intFK)))
                throw new Exception("ID has length <= 15 digits");

            if (EntryDate.ToLower() != "null" && (!DateTime.TryParse(EntryDate, out dateEntry)))
                throw new Exception("Date odc is invalid");


            if (CreatedBy.ToLower() != "null" && (!int.TryParse(CreatedBy, out intFK)))
                throw new Exception("ID has length <= 15 digits");


            // Any "null" argument becomes IS NULL, and every other argument is compared with =. At
            // most the ten newest rows by EntryDate are returned, and only EntryID and
            // SysRowVersion are selected.
            SqlDataReader dr = await Utils.V(@" SELECT [EntryID] , [SysRowVersion] FROM [dbo].[CorporateStaffing] where CorporateFK " + (CorporateFK.ToLower() == "null" ? "IS NULL" : "= " + CorporateFK) + @" and CorporateStaffingTypeFK " + (CorporateStaffingTypeFK.ToLower() == "null" ? "IS NULL" : "= " + CorporateStaffingTypeFK) + @" and EntryDate " + (EntryDate.ToLower() == "null" ? "IS NULL" : "= '" + EntryDate + "'") + @" and CreatedBy " + (CreatedBy.ToLower() == "null" ? "IS NULL" : "= " + CreatedBy) + @" ORDER BY [EntryDate] DESC OFFSET 0 ROWS FETCH NEXT 10 ROWS ONLY"
            );

            return DTO.CorporateStaffing(dr);
        }

        public async static Task<List<CorporateStaffing>> CorporateStaffing(string WhereClauseAssignment, int iPageNum, int iPageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CorporateStaffing.ALL(WhereClauseAssignment, iPageNum, iPageSize));
            return DTO.CorporateStaffing(dr);
        }


        public async static Task<List<CorporateStaffing>> CorporateStaffing(string WhereClauseAssignment, string FieldName, int FieldValue, int iPageNum, int iPageSize)
        {
            // The field filter is appended after the text that ALL returns. Any ']' in the name is
            // doubled, so "a]b" becomes [a]]b].
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CorporateStaffing.ALL(WhereClauseAssignment, iPageNum, iPageSize) + @" AND [" + FieldName.Replace("]", "]]") + @"] = " + FieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.CorporateStaffing(dr);
        }


        public async static Task<List<CorporateStaffing>> CorporateStaffing(string WhereClauseAssignment, int iPageNum, int iPageSize, string WhereClauseAssignmentX)
        {
            // The extra filter is appended only after IsFilterCondition accepts it. Otherwise the
            // method throws before any query runs.
            if (!IsFilterCondition(WhereClauseAssignmentX)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CorporateStaffing.ALL(WhereClauseAssignment, iPageNum, iPageSize) + WhereClauseAssignmentX);

            return DTO.CorporateStaffing(dr);
        }


    }
}
