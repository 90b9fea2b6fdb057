/*
 * Re-reads group-member records and guards changes to them; it also provides list queries and a
 * create path for member-management rows. UpdateNoncorporateGroupMembers is the shared pre-change
 * check: it loads the stored row by EntryID and compares SysRowVersion. When the updater differs
 * from the creator, it also checks configuration, the creator's user row as seen through the
 * current session, and a database assignment function. SqlText prepares session values for the
 * quoted literals in that lookup. The read methods build query or stored-procedure text for
 * Utils.V and map the reader through DTO.NoncorporateGroupMembers.
 * NoncorporateGroupMembersManagementIUD builds four lists and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
        public async static Task<NoncorporateGroupMembers> UpdateNoncorporateGroupMembers(NoncorporateGroupMembers _M)
        {
            // Exactly one row must come back for the EntryID; zero rows or several rows throw.
            var M = await NoncorporateGroupMembers(_M.EntryID);
            if (M == null || M.Count != 1)
                throw new Exception("The schedule event to be updated couldn't be retrieved.");

            var CurrentM = M[0];

            // A SysRowVersion that differs from the stored row's means the caller's copy is out of
            // step, so the change is refused.
            if (CurrentM.SysRowVersion != _M.SysRowVersion)
                throw new Exception("This record has been updated by a differen user. Try to reload the record and edit it again.");

            // The ownership path runs only when both IDs are present and differ; otherwise the
            // stored row is returned as loaded.
            if (_M.UpdatedBy != null && CurrentM.CreatedBy != null && CurrentM.CreatedBy.Value != _M.UpdatedBy.Value)
            {
                var configs = await DTO.Config("SELECT * " +
                    " FROM [Config] WITH (NOLOCK) " +
                    " WHERE [EntryID] = " + _M.UpdatedBy.Value.ToString() + " ");

                // A Config row whose EntryID equals the updater's ID allows the change
                // immediately, skipping the user and assignment lookups.
                if (configs != null && configs.Count > 0)
                    return CurrentM;

                // The creator must be visible through the current session. The query matches the
                // session's user account ID and session ID as quoted text, the creator's UserData
                // EntryID, and active flags on both UserData and UserGroup.
                var Tutors = await DTO.UserData("SELECT [UserGroup]." +
                        "[UserGroupID] AS [UserGroup_UserGroupID], [UserData].* " +
                        " FROM [UserData] WITH (NOLOCK) " +
                        " JOIN [UserGroup] WITH (NOLOCK) ON [UserGroup].EntryID = [UserData].[UserGroupFk] " +
                        " WHERE [UserAccountID] = '" + SqlText(Utils.GetSessionValue(Sessions.UserEntryID)) + "' AND [SessionID] = '" + SqlText(Utils.GetSessionValue(Sessions.SessionID)) + "' AND [UserData].[EntryID] = " + CurrentM.CreatedBy.Value.ToString() + " AND [UserData].[sysIsActive] = " + 1.ToString() + " AND [UserGroup].[sysIsActive] = " + 1.ToString());

                // If no such user row is found, or it is inactive or deleted, the assignment check
                // is skipped and the stored row is returned.
                if (Tutors != null && Tutors.Count > 0 && Tutors[0].IsActive && !Tutors[0].IsDeleted)
                {
                    // ValidateTutorAssignment receives the updater ID first and the creator ID
                    // second; a missing result or a first cell of "0" rejects the change.
                    var rs = await Utils.GetDTAsync("SELECT [dbo].[ValidateTutorAssignment](" + _M.UpdatedBy.Value.ToString() + ", " + CurrentM.CreatedBy.Value.ToString() + ")");
                    if (rs == null || rs.Rows.Count == 0 || rs.Rows[0][0].ToString() == "0")
                        throw new Exception("Update is not allow due configurations for the type you are using.  Please, see the system manager.");
                    rs = null;
                }
            }
            return CurrentM;
        }

        private static string SqlText(object value)
        {
            // The value is converted with invariant culture, a null result falls back to an empty
            // string, and each single quote is doubled, which is how T-SQL writes a quote inside a
            // quoted literal; for example, O'Neil becomes O''Neil.
            return (Convert.ToString(value, CultureInfo.InvariantCulture) ?? "").Replace("'", "''");
        }

        public async static Task<List<NoncorporateGroupMembers>> NoncorporateGroupMembersBySUID()
		{
            // Uses an empty first argument with the shared default page number and page size.
            var rdr = await Utils.V(ErpWeb.Services.Models.NoncorporateGroupMembers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoncorporateGroupMembers(rdr);
        }

        public async static Task<List<NoncorporateGroupMembers>> NoncorporateGroupMembers(int intEntryID)
		{
            // The ID is formatted with invariant culture before it is appended to the WHERE
            // clause.
            var rdr = await Utils.V("SELECT * FROM [NoncorporateGroupMembers] WITH (NOLOCK) WHERE [NoncorporateGroupMembers].[EntryID] = " + intEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateGroupMembers(rdr);
		}

		public async static Task<List<NoncorporateGroupMembers>> NoncorporateGroupMembers(string sortExpression, string filterExpression)
		{
			int iFilterValue;
			// Each argument is either "default" in any letter case or must parse as an int; the
			// parsed value is discarded, because the checks only guard the text.
			if (sortExpression.ToLower() != "default" && !int.TryParse(sortExpression, out iFilterValue))
			{
                throw new Exception("Error parsing the SortExpression value, expecting an valid integer.");
			}
			if (filterExpression.ToLower() != "default" && !int.TryParse(filterExpression, out iFilterValue))
			{
                throw new Exception("Error parsing the FilterExpression value, expecting an valid Integer.");
			}

			// Both texts go unquoted into the procedure call. For example, ("default", "12") sends
			// "[NoncorporateGroupMembers_sp_OQ] default,12", where T-SQL's default keyword uses
			// the parameter's declared default.
			var rdr = await Utils.V("[NoncorporateGroupMembers_sp_OQ] " + sortExpression + "," + filterExpression);
            return DTO.NoncorporateGroupMembers(rdr);
		}

		public async static Task<List<NoncorporateGroupMembers>> NoncorporateGroupMembersSortBy(string sortExpression, int intDisplaySet, int intMaxRows)
		{
			// sortExpression is passed as ALL's first argument, the same slot the other overloads
			// use for a predicate.
			var rdr = await Utils.V(ErpWeb.Services.Models.NoncorporateGroupMembers.ALL(sortExpression, intDisplaySet, intMaxRows));
            return DTO.NoncorporateGroupMembers(rdr);
		}

		public async static Task<List<NoncorporateGroupMembers>> NoncorporateGroupMembersBy(string predicate, string sortExpression, int filterExpression, int intDisplaySet, int intMaxRows)
		{
			// The sort text and the integer are appended after the paged base query, separated by
			// single spaces.
			var rdr = await Utils.V(ErpWeb.Services.Models.NoncorporateGroupMembers.ALL(predicate, intDisplaySet, intMaxRows) + " " + sortExpression + " " + filterExpression.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateGroupMembers(rdr);
		}

		public async static Task<List<NoncorporateGroupMembers>> NoncorporateGroupMembersPaged(string predicate, int intDisplaySet, int intMaxRows, string orderBy)
		{
			// orderBy is appended raw, so it must pass IsFilterCondition or the call throws before
			// querying.
			if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
			var rdr = await Utils.V(ErpWeb.Services.Models.NoncorporateGroupMembers.ALL(predicate, intDisplaySet, intMaxRows) + orderBy);
            return DTO.NoncorporateGroupMembers(rdr);
		}

        public async static Task<List<NoncorporateGroupMembersManagement>> NoncorporateGroupMembersManagementIUD(NoncorporateGroupMembersManagement C)
        {
            // Validation uses the Create action, matching the create lists built below.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            var t_FieldNames = "";
            var t_PK_StmtBuilder = "";
            var t_Value = "";
            var t_FieldValues = "";
            var t_UpdateStmtBuilder = "";

            t_Value = Utils.valNull(C.NoncorporateGroupMembersFK.ToString(CultureInfo.InvariantCulture), true);
            // The match condition uses only NoncorporateGroupMembersFk, DepartmentFk and
            // DateStarted; the later fields go into the column, value and update lists without it.
            t_PK_StmtBuilder = t_PK_StmtBuilder + " AND [NoncorporateGroupMembersFk] = " + t_Value;
            t_FieldValues = t_FieldValues + ", " + t_Value;
            t_FieldNames = t_FieldNames + ", [NoncorporateGroupMembersFk]";
            t_UpdateStmtBuilder = t_UpdateStmtBuilder + ", [NoncorporateGroupMembersFk] = " + t_Value;

            t_Value = Utils.valNull(C.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
            t_PK_StmtBuilder = t_PK_StmtBuilder + " AND [DepartmentFk] = " + t_Value;
            t_FieldValues = t_FieldValues + ", " + t_Value;
            t_FieldNames = t_FieldNames + ", [DepartmentFk]";
            t_UpdateStmtBuilder = t_UpdateStmtBuilder + ", [DepartmentFk] = " + t_Value;

            t_Value = Utils.valNull(Utils.ToDateString(C.DateStarted));
            t_PK_StmtBuilder = t_PK_StmtBuilder + " AND [DateStarted] = " + t_Value;
            t_FieldValues = t_FieldValues + ", " + t_Value;
            t_FieldNames = t_FieldNames + ", [DateStarted]";
            t_UpdateStmtBuilder = t_UpdateStmtBuilder + ", [DateStarted] = " + t_Value;

            t_Value = Utils.valNull(Utils.ToDateString(C.DateStopped));
            t_FieldValues = t_FieldValues + ", " + t_Value;
            t_FieldNames = t_FieldNames + ", [DateStopped]";
            t_UpdateStmtBuilder = t_UpdateStmtBuilder + ", [DateStopped] = " + t_Value;

            t_Value = Utils.valNull(C.CreatedBy.ToString(), true);
            t_FieldValues = t_FieldValues + ", " + t_Value;
            t_FieldNames = t_FieldNames + ", [createdBy]";
            t_UpdateStmtBuilder = t_UpdateStmtBuilder + ", [createdBy] = " + t_Value;

            t_Value = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            t_FieldValues = t_FieldValues + ", " + t_Value;
            t_FieldNames = t_FieldNames + ", [createdOn]";
            t_UpdateStmtBuilder = t_UpdateStmtBuilder + ", [createdOn] = " + t_Value;

            // The system columns are fixed literals: sysRowVersion 1, sysIsDeleted 1 and
            // sysIsActive 0.
            t_Value = "1";
            t_FieldValues = t_FieldValues + ", " + t_Value;
            t_FieldNames = t_FieldNames + ", [sysRowVersion]";
            t_UpdateStmtBuilder = t_UpdateStmtBuilder + ", [sysRowVersion] = " + t_Value;

            t_Value = "1";
            t_FieldValues = t_FieldValues + ", " + t_Value;
            t_FieldNames = t_FieldNames + ", [sysIsDeleted]";
            t_UpdateStmtBuilder = t_UpdateStmtBuilder + ", [sysIsDeleted] = " + t_Value;

            t_Value = "0";
            t_FieldValues = t_FieldValues + ", " + t_Value;
            t_FieldNames = t_FieldNames + ", [sysIsActive]";
            t_UpdateStmtBuilder = t_UpdateStmtBuilder + ", [sysIsActive] = " + t_Value;

            // Substring(2) drops each list's leading ", " and Substring(5) drops the first " AND "
            // of the condition; the condition's closing brackets are then removed.
            var rdr = await Utils.I("[NoncorporateGroupMembersManagement]", t_FieldNames.Substring(2), t_FieldValues.Substring(2), t_UpdateStmtBuilder.Substring(2), t_PK_StmtBuilder.Substring(5).Replace("]", ""));
            return DTO.NoncorporateGroupMembersManagement(rdr);
        }

	}
}
