/*
 * Checks stored attachment type rows before a change, reads attachment types, and creates case
 * ruling details rows. UndoCommitCaseRulingAttachmentType is the gate Edit and Delete use. It
 * reloads by EntryID, compares SysRowVersion and, when the updater differs from the creator,
 * consults Config, tfnListUsers and tfnListUserSubordinates to decide whether to throw. The read
 * overloads compose SQL text, pass it to Utils.V and map it with DTO.CaseRulingAttachmentType.
 * CreateCaseRulingDetails builds column, value, assignment and condition strings in one pass and
 * hands them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<CaseRulingAttachmentType> UndoCommitCaseRulingAttachmentType(CaseRulingAttachmentType row)
        {
            // row.EntryID is passed to the int overload, which reads tfnCaseRulingAttachmentTypes;
            // anything other than exactly one row throws.
            List<CaseRulingAttachmentType> tmpData = await CaseRulingAttachmentType(row.EntryID);
            CaseRulingAttachmentType existingUser = null;
            if (tmpData != null && tmpData.Count == 1)
                existingUser = tmpData[0];
            else
                throw new Exception("Wrongly selected <CaseRulingAttachment>");

            // The caller's SysRowVersion must equal the stored one; otherwise the change is
            // refused as concurrent.
            if (existingUser.SysRowVersion != row.SysRowVersion)
                throw new Exception("Concurrent data found; re-try aftr refreshing <CaseRulingAttachment> attachment");

            // The access checks run only when both ids are present and differ.
            if (row.UpdatedBy.HasValue && existingUser.CreatedBy.HasValue && existingUser.CreatedBy.Value != row.UpdatedBy.Value)
            {
                // If Config has a row with ParentCode 'RootEntity' whose code equals the updater
                // id, every further check is skipped and the stored row is returned.
                var potencialRootEnitities = await DTO.Config("select * From Config where ParentCode = 'RootEntity' and code = '" + row.UpdatedBy.Value.ToString() + "'");

                if (potencialRootEnitities == null || potencialRootEnitities.Count == 0)
                {
                    // Calls tfnListUsers with the quoted session user id and session id, the
                    // creator id, 0 and two 1s. Only a first row that is active and not deleted
                    // leads on to the subordinate check.
                    var returnUsers = await DTO.UserData("SELECT *FROM         dbo.tfnListUsers('" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + existingUser.CreatedBy.Value.ToString() + ", 0, " + 1.ToString() + ", " + 1.ToString() + ")");
                    if (returnUsers != null && returnUsers.Count > 0 &&
                            returnUsers[0].IsActive && !returnUsers[0].IsDeleted)
                    {
                        // Asks tfnListUserSubordinates, given updater and creator, for entryId
                        // rows above level 0. An empty result or a first entryId of "1" throws;
                        // any other first value passes.
                        System.Data.DataTable dt =
                            await Utils.GetDTAsync("Select entryId From dbo.tfnListUserSubordinates (" + row.UpdatedBy.Value.ToString() + ", " + existingUser.CreatedBy.Value.ToString() + ") where level > 0");

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                            throw new Exception("Wrongly accessed <Case Ruling>; Not allowed");
                        else
                            dt = null;
                    }
                    returnUsers = null;
                }
            }
            return existingUser;
        }

        public static async Task<List<CaseRulingAttachmentType>> CaseRulingAttachmentType()
        {
            // Uses the default paging from Utils with an empty first argument, as the attachment
            // overload does.
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CaseRulingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CaseRulingAttachmentType(dr);
        }

        public static async Task<List<CaseRulingAttachmentType>> CaseRulingAttachmentType(int caseRulingId)
        {
            // The id is formatted with the invariant culture before it is placed in the function
            // call.
            SqlDataReader dr = await MyCode.Utils.V(
                "SELECT *FROM         dbo.tfnCaseRulingAttachmentTypes(" + caseRulingId.ToString(CultureInfo.InvariantCulture) + ")");
            return DTO.CaseRulingAttachmentType(dr);
        }

        public static async Task<List<CaseRulingAttachmentType>> CaseRulingAttachmentType(string whereClause)
        {
            // A non-empty clause longer than 150 characters throws, while an empty clause or one
            // of up to 150 passes; a null clause throws on ToLower.
            if (whereClause.ToLower() != "" && whereClause.Length > 150)
                throw new Exception("<whereClause> haqs to bo atleast 150 chars");

            // The clause is wrapped by Utils.SingleQuotesExceptNull and appended with no space
            // after the table name.
            SqlDataReader dr = await MyCode.Utils.V(
                "Select * from CaseRulingAttachmentType" + MyCode.Utils.SingleQuotesExceptNull(whereClause));
            return DTO.CaseRulingAttachmentType(dr);
        }

        public static async Task<List<CaseRulingAttachmentType>> CaseRulingAttachmentType(string loginSessionKey, int startRowIndex, int maximumRows)
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CaseRulingAttachmentType.ALL(loginSessionKey, startRowIndex, maximumRows));
            return DTO.CaseRulingAttachmentType(dr);
        }

        public static async Task<List<CaseRulingAttachmentType>> CaseRulingAttachmentType(string loginSessionKey, string columnName, int id, int startRowIndex, int maximumRows)
        {
            // columnName is spliced in unquoted, so it must pass IsColumnName; otherwise an
            // ArgumentException names the parameter.
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            // " where column = id" is appended directly after the ALL text, with the id in
            // invariant culture.
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CaseRulingAttachmentType.ALL(loginSessionKey, startRowIndex, maximumRows)
                + " where " + columnName + " = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.CaseRulingAttachmentType(dr);
        }

        public static async Task<List<CaseRulingAttachmentType>> CaseRulingAttachmentType(string loginSessionKey, int startRowIndex, int maximumRows, string whereClause)
        {
            // whereClause is appended directly after the ALL text with no separator added.
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CaseRulingAttachmentType.ALL(loginSessionKey, startRowIndex, maximumRows)
                + whereClause);
            return DTO.CaseRulingAttachmentType(dr);
        }

        /// <summary>
        /// Each step formats one column into sfld and appends it to vsvals, to vsHdr (bracketed
        /// column names) and to sSet ("[Col] = value"). Only CaseRulingFK and RulingTypeFK also go
        /// into sWhere. UpdatedOn and DeletedOn are forced to null and IsDeleted to 0.
        /// </summary>
        public static async Task<List<CaseRulingDetails>> CreateCaseRulingDetails(CaseRulingDetails row)
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Create);
            string vsHdr = "";
            string sWhere = "";
            string sfld = "";
            string vsvals = "";
            string sSet = "";
            sfld = Utils.valNull(row.CaseRulingFK.ToString(CultureInfo.InvariantCulture), true); sWhere += " and [CaseRulingFK] = " + sfld; vsvals += ", " + sfld; vsHdr += ", [CaseRulingFK]"; sSet += ", [CaseRulingFK] = " + sfld;
            sfld = Utils.valNull(row.RulingTypeFK.ToString(), true); sWhere += " and [RulingTypeFK] = " + sfld; vsvals += ", " + sfld; vsHdr += ", [RulingTypeFK]"; sSet += ", [RulingTypeFK] = " + sfld;
            // A null PenalAmount becomes the empty string before valNull. A value such as 12.5 is
            // written with a dot whatever the server culture.
            sfld = Utils.valNull(row.PenalAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); vsvals += ", " + sfld; vsHdr += ", [PenalAmount]"; sSet += ", [PenalAmount] = " + sfld;
            sfld = Utils.valNull(row.IncarcerationYears.ToString(), true); vsvals += ", " + sfld; vsHdr += ", [IncarcerationYears]"; sSet += ", [IncarcerationYears] = " + sfld;
            sfld = Utils.valNull(row.IncarcerationMonths.ToString(), true); vsvals += ", " + sfld; vsHdr += ", [IncarcerationMonths]"; sSet += ", [IncarcerationMonths] = " + sfld;
            sfld = Utils.valNull(row.IncarcerationDays.ToString(), true); vsvals += ", " + sfld; vsHdr += ", [IncarcerationDays]"; sSet += ", [IncarcerationDays] = " + sfld;
            sfld = Utils.valNull(row.CreatedBy.ToString(), true); vsvals += ", " + sfld; vsHdr += ", [CreatedBy]"; sSet += ", [CreatedBy] = " + sfld;
            sfld = Utils.valNull(Utils.ToDateString(row.CreatedOn)); vsvals += ", " + sfld; vsHdr += ", [CreatedOn]"; sSet += ", [CreatedOn] = " + sfld;
            sfld = "null"; vsvals += ", " + sfld; vsHdr += ", [UpdatedOn]"; sSet += ", [UpdatedOn] = " + sfld;
            sfld = "null"; vsvals += ", " + sfld; vsHdr += ", [DeletedOn]"; sSet += ", [DeletedOn] = " + sfld;
            sfld = "0"; vsvals += ", " + sfld; vsHdr += ", [IsDeleted]"; sSet += ", [IsDeleted] = " + sfld;

            // After the leading separators are cut, any "= NULL" in the condition is rewritten to
            // "IS NULL", because an SQL comparison with NULL using = is never true. For example,
            // "[RulingTypeFK] = NULL" becomes "[RulingTypeFK] IS NULL".
            SqlDataReader dr = await MyCode.Utils.I("CaseRulingDetails", vsHdr.Substring(2), vsvals.Substring(2), sSet.Substring(2), sWhere.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.CaseRulingDetails(dr);
        }
    }
}
