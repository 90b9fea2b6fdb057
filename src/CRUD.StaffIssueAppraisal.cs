/*
 * Reads, updates and deletes StaffIssueAppraisal rows by composing SQL text for Utils.V, Utils.K
 * and Utils.M, and maps each reader through DTO.StaffIssueAppraisal. Update and Delete first run
 * BusinessLogic.ValidateBeforePost and then the private StaffIssueAppraisal(StaffIssueAppraisal)
 * overload. That overload reloads the row by EntryID and requires a matching SysRowVersion. When
 * another user is editing, it may also require supervisor or manager standing. Update compares
 * each column with the reloaded row and sends only the changed ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// No filter, with the default page number and page size.
		/// </summary>
		public static async Task<List<StaffIssueAppraisal>> StaffIssueAppraisal()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffIssueAppraisal.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StaffIssueAppraisal(dr);
        }
        /// <summary>
        /// Key lookup that the private overload uses to reload the stored row.
        /// </summary>
        public static async Task<List<StaffIssueAppraisal>> StaffIssueAppraisal(int EntryID)
        {
            SqlDataReader dr = await Utils.V($"SELECT * FROM [dbo].[StaffIssueAppraisal] WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffIssueAppraisal(dr);
        }

		public static async Task<List<StaffIssueAppraisal>> StaffIssueAppraisal(string WHERE)
        {
            // WHERE is accepted only when it equals "where" in any letter case or parses as an
            // int; any other text throws before a query is built.
            if (WHERE.ToLower() != "where")
            {
                int intWHERE;
                if (!int.TryParse(WHERE,out intWHERE))
                    throw new Exception("WHERE can be int or Where conditions. But you specified Where conditions without the Where Keyword.");
            }

            // The accepted text is appended right after the table name, with one space between
            // them.
            SqlDataReader dr = await Utils.V("SELECT * FROM [dbo].[StaffIssueAppraisal] " + WHERE);
            return DTO.StaffIssueAppraisal(dr);
        }

        public static async Task<List<StaffIssueAppraisal>> StaffIssueAppraisal(string WHERE, int PageNumber, int PageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffIssueAppraisal.ALL(WHERE, PageNumber, PageSize));
            return DTO.StaffIssueAppraisal(dr);
        }

        public static async Task<List<StaffIssueAppraisal>> StaffIssueAppraisal(string WHERE, string ExtraWhere, int StaffIssueAssignmentFK, int PageNumber, int PageSize)
        {
            // ExtraWhere is appended after the ALL text, followed by an ORDER BY on
            // StaffIssueAssignmentFK compared with the given id.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffIssueAppraisal.ALL(WHERE, PageNumber, PageSize) + ExtraWhere + " ORDER BY StaffIssueAssignmentFK=" + StaffIssueAssignmentFK.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffIssueAppraisal(dr);
        }

        public static async Task<List<StaffIssueAppraisal>> StaffIssueAppraisal(string WHERE, int PageNumber, int PageSize, string ExtraWhere)
        {
            // ExtraWhere must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(ExtraWhere)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffIssueAppraisal.ALL(WHERE, PageNumber, PageSize) + ExtraWhere);
            return DTO.StaffIssueAppraisal(dr);
        }

        /// <summary>
        /// Returns null when no column differs; otherwise it returns the rows mapped from the
        /// reader that Utils.K returns.
        /// </summary>
        public static async Task<List<StaffIssueAppraisal>> Update(StaffIssueAppraisal A)
        {
            await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Edit);
            string SQL = "";
            string PkWhere = "";
            string x1 = "";
            string x2 = "";

            // Throws if the row is missing, stale or not editable by A.UpdatedBy; B is the stored
            // row that each column is compared against.
            StaffIssueAppraisal B = await StaffIssueAppraisal(A);

            // The key filter is "EntryID = " plus the formatted key; EntryID itself never enters
            // the changed-column list.
            PkWhere += "EntryID = " + (x1 = Utils.valNull(A.EntryID.ToString(CultureInfo.InvariantCulture), true));

            // Each line formats the new value into x1 and the stored value into x2 the same way,
            // and appends ", Column = x1" only when they differ. Dates are compared as
            // ToDateString text.
            x1 = Utils.valNull(A.StaffIssueAssignmentFK.ToString(CultureInfo.InvariantCulture), true); x2 = Utils.valNull(B.StaffIssueAssignmentFK.ToString(CultureInfo.InvariantCulture), true); if (x1 != x2) SQL += ", StaffIssueAssignmentFK = " + x1;
            x1 = Utils.valNull(Utils.ToDateString(A.DateCompleted)); x2 = Utils.valNull(Utils.ToDateString(B.DateCompleted)); if (x1 != x2) SQL += ", DateCompleted = " + x1; 
            x1 = Utils.valNull(A.CompletedOnTime.ToString(CultureInfo.InvariantCulture), true); x2 = Utils.valNull(B.CompletedOnTime.ToString(CultureInfo.InvariantCulture), true); if (x1 != x2) SQL += ", CompletedOnTime = " + x1; 
            x1 = Utils.valNull(A.PercentPerformanceRating.ToString(CultureInfo.InvariantCulture), true); x2 = Utils.valNull(B.PercentPerformanceRating.ToString(CultureInfo.InvariantCulture), true); if (x1 != x2) SQL += ", PercentPerformanceRating = " + x1; 
            x1 = Utils.valNull(A.Notes); x2 = Utils.valNull(B.Notes); if (x1 != x2) SQL += ", Notes = " + x1; 
            x1 = Utils.valNull(A.UpdatedBy.ToString(), true); x2 = Utils.valNull(B.UpdatedBy.ToString(), true); if (x1 != x2) SQL += ", UpdatedBy = " + x1; 
            x1 = Utils.valNull(Utils.ToDateString(A.UpdatedOn)); x2 = Utils.valNull(Utils.ToDateString(B.UpdatedOn)); if (x1 != x2) SQL += ", UpdatedOn = " + x1; 
            x1 = Utils.valNull(A.IsDeleted.ToString(CultureInfo.InvariantCulture), true); x2 = Utils.valNull(B.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (x1 != x2) SQL += ", IsDeleted = " + x1;
            
			if(SQL == "")
			{
				return null;
			}
			else
			{
				// Substring(2) drops the leading ", " of the first change. PkWhere holds a single
				// condition, so the Replace finds no separator to turn into AND.
				SqlDataReader dr = await Utils.K("StaffIssueAppraisal", SQL.Substring(2), PkWhere.Substring(0).Replace(", ", " AND "));
				return DTO.StaffIssueAppraisal(dr);
			}				
        }

        public static async Task<int> Delete(StaffIssueAppraisal A)
        {
            await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Delete);
            string SQL = "";
            // Called for its checks only: a missing, stale or unauthorized row throws before the
            // filter is built.
            StaffIssueAppraisal B = await StaffIssueAppraisal(A);
            string Pk = A.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(Pk))
            {
                Pk = "NULL";
            }

            SQL += ", EntryID = " + Pk;

            // For key 5, SQL is ", EntryID = 5", and Substring(2) leaves "EntryID = 5" as the
            // filter passed to Utils.M.
            return await Utils.M("StaffIssueAppraisal", SQL.Substring(2).Replace(", ", " AND "));
        }
		
		/// <summary>
		/// Shared by Update and Delete. It loads by A.EntryID and requires one row and an equal
		/// SysRowVersion. It then checks supervisor or manager standing when A.UpdatedBy differs
		/// from the creator.
		/// </summary>
		private static async Task<StaffIssueAppraisal> StaffIssueAppraisal(StaffIssueAppraisal A)
        {
            List<StaffIssueAppraisal> B = await StaffIssueAppraisal(A.EntryID);

            // Zero rows or several rows for the key are both treated as missing.
            if (B == null || B.Count != 1)
                throw new Exception("StaffIssueAppraisal does not exist. Cannot continue.");

            StaffIssueAppraisal C = B[0];

            if (C.SysRowVersion != A.SysRowVersion)
                throw new Exception("Cannot Save. Someone has edited this data. Go back, Refresh (F5) and try again.");

            // When either id is missing, or the updater is the creator, no right check runs.
            if (A.UpdatedBy.HasValue && C.CreatedBy.HasValue)
            {
                if (C.CreatedBy.Value != A.UpdatedBy.Value)
                {
                    // Any Config row for the updater with code StaffIsSupervisor lets the edit
                    // through without further checks.
                    List<Config> Supervisor = await DTO.Config("Where UserEntryID = " + A.UpdatedBy.Value.ToString() + " AND ConfigCode = 'StaffIsSupervisor'");
                    if (Supervisor == null || Supervisor.Count == 0)
                    {
                        // Looks for the creator's user row, matched against the session user and
                        // session id and restricted to manager entries that are not deleted.
                        List<UserData> d = await DTO.UserData("where username = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND currentsessionid = '" + Utils.GetSessionValue(Sessions.SessionID) + "' and u.entryid = " + C.CreatedBy.Value.ToString() + " and ue.ismanager = " + 1.ToString() + " and ue.isdeleted = " + 0.ToString());

                        // If no such active, undeleted row is found, IsStaffsManager is not called
                        // and the stored row is returned.
                        if (d != null && d.Count > 0 && d[0].IsActive && !d[0].IsDeleted)
                        {
                            DataTable dtManagers = await Utils.GetDTAsync("select dbo.IsStaffsManager(" + A.UpdatedBy.Value.ToString() + "," + C.CreatedBy.Value.ToString() + ")", false, "", "");

                            // Only a first cell of exactly "1" allows the write; a null or empty
                            // table, or any other value, throws.
                            if (dtManagers == null || dtManagers.Rows.Count == 0 || dtManagers.Rows[0][0].ToString() != "1")
                            {
                                throw new Exception("You are not authorized to update this staffs appraisal. Only a supervisor or manager authorized to do this.");
                            }
                            else
                            {
                                dtManagers = null;
                            }
                        }
                        else
                        {
                            d = null;
                        }
                        Supervisor = null;
                    }
                }
            }			
            return C;
        }

    }
}
