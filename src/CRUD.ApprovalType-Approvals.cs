/*
 * Removes an approval type and provides the Approvals insert. Before the approval type is removed,
 * its entry is reloaded and checked against the caller's copy. The removal itself goes through
 * Utils.M with a guard query that looks for Approvals rows still pointing at the type. The
 * ApprovalType overloads all read through Utils.V and DTO.ApprovalType, using either the model's
 * ALL query or a suggested-list procedure. PostApprovals builds column, value and tag lists field
 * by field, adds a duplicate condition, and hands them all to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;
using Newtonsoft.Json.Linq;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Although it is named like a post, it validates as a Delete and calls sp_Delete, so it
        /// removes the approval type identified by e.EntryID.
        /// </summary>
        public static async Task<int> PostApprovalType(ApprovalType e)
        {
            await BusinessLogic.ValidateBeforePost(e, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string SQLCheckDependency = "";
            string strEntryID = "";

            // This call matters only for its exceptions: a missing record, a stale SysRowVersion
            // or a denied cross-user change stops the delete here.
            ApprovalType eComponents = await CheckApprovalTypeUpdate(e);

            strEntryID = e.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryID)) { strEntryID = "NULL"; }

            // The dependency query starts with "UNION" so that more checks could be chained in the
            // same way. With EntryID 7 the string is "UNION SELECT NULL FROM Approvals Where
            // ApprovalTypeId = 7".
            SQLCheckDependency = SQLCheckDependency + $"UNION SELECT NULL FROM Approvals Where ApprovalTypeId = " + strEntryID;

            // Substring(5) removes the leading "UNION" and leaves " SELECT NULL FROM Approvals
            // Where ApprovalTypeId = 7". Any later "UNION" would be turned into a "--" comment
            // marker.
            return await Utils.M("sp_Delete", SQLCheckDependency.Substring(5).Replace("UNION", "--"));
        }

        /// <summary>
        /// Returns the stored row when the caller may change it, and throws otherwise. The checks
        /// run in order: the row exists, its row version matches, and then cross-user rules apply.
        /// </summary>
        private static async Task<ApprovalType> CheckApprovalTypeUpdate(ApprovalType e)
        {
            List<ApprovalType> oldCompleted = null;
            ApprovalType old = null;
            oldCompleted = await ApprovalType(e.EntryID);
            // The suggested-list lookup must return exactly one row. Zero rows or several rows are
            // both reported as an already-deleted record.
            if (!(oldCompleted != null && oldCompleted.Count == 1)) throw new Exception("El registro ya fue eliminado.");
            old = oldCompleted[0];

            // This is optimistic concurrency: if the row was saved after the caller read it, the
            // versions differ and the change is refused.
            if (!(old.SysRowVersion == e.SysRowVersion)) throw new Exception("El registro ya fue modificado por otro usuario.");


            // The extra checks run only when both ids are present and the updater is not the
            // creator. Owners editing their own rows skip them.
            if (((e.UpdatedBy != null && old.CreatedBy != null) && old.CreatedBy.Value != e.UpdatedBy.Value))
            {
                // Finding any config entry for this updater is enough to allow the change at once,
                // without the user and employee checks below.
                List<Config> cnfs = await DTO.Config("Master_ApprovalType_UpdateCreator_" + e.UpdatedBy.Value.ToString() + "_{D1F26857-D921-4DA7-9ACD-64BA9DA15BA3}");
                if (cnfs != null && cnfs.Count > 0)
                {
                    return old;
                }
                // The pipe-delimited argument carries the session user, the session id, the
                // creator id, a permits-only read filter and the write permission code.
                List<UserData> users = await DTO.UserData("|" + Utils.GetSessionValue(Sessions.UserEntryID) + "|" + Utils.GetSessionValue(Sessions.SessionID) + "|" + old.CreatedBy.Value.ToString() + "|" + ((int)Models.UserData.ReadFilter.PermitsOnly).ToString() + "|" + ((int)Models.UserData.PermissionCodes.W).ToString());
                // The employee check runs only when the creator has an active, non-deleted user
                // record. Otherwise the stored row is returned without further checks.
                if ((((users != null)
                            && (users.Count > 0))
                            && ((users[0].IsActive
                            && !users[0].IsDeleted))))
                {
                    // The query returns a message when the updater is the creator's own employee
                    // code, and NULL otherwise. It has no rows when the creator's employee row is
                    // deleted or was last updated by that employee.
                    DataTable dt = await Utils.GetDTAsync("SELECT TOP 1 CASE WHEN Employees.Code =" + e.UpdatedBy.Value.ToString() + " THEN " + "N" + "'Eres quien hizo esta modificaci√≥n. Prueba con otro usuario.' ELSE NULL END FROM Employees WHERE Employees.Code = " + old.CreatedBy.Value.ToString() + " AND Employees.IsDeleted=0 AND Employees.UpdatedBy<>Employees.Code", false);
                    // A missing table, no rows, or a non-empty first cell all block the change.
                    // Only a NULL first cell lets it through.
                    if ((dt == null)
                                || dt.Rows.Count == 0 || !string.IsNullOrEmpty(dt.Rows[0][0].ToString()))
                    {
                        throw new Exception("Otro usuario hizo esta modificaci√≥n. Prueba hacerla con el creador.");
                    }
                    dt = null;
                }
                cnfs = null;
                users = null;
            }

            return old;
        }

        public static async Task<List<ApprovalType>> ApprovalType()
        {
            return DTO.ApprovalType(await Utils.V(ErpWeb.Services.Models.ApprovalType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Looks up by id through the suggested-list procedure. CheckApprovalTypeUpdate depends on
        /// this to fetch one row.
        /// </summary>
        public static async Task<List<ApprovalType>> ApprovalType(int p)
        {
            return DTO.ApprovalType(await Utils.V("Master_ApprovalType_GET_SUGGESTED_LIST " + ((p).ToString(CultureInfo.InvariantCulture))));
        }

        public static async Task<List<ApprovalType>> ApprovalType(string Search)
        {
            // Search texts longer than 150 characters are rejected before any query runs. An empty
            // search passes and is sent quoted.
            if ((Search.ToLower() != "") && Search.Length > 150)
            {
                throw new Exception("El texto de b√∫squeda no puede exceder los 150 caracteres.");
            }

            return DTO.ApprovalType(await Utils.V("Master_ApprovalType_GET_SUGGESTED_LIST " + Utils.SingleQuotesExceptNull(Search)));
        }

        public static async Task<List<ApprovalType>> ApprovalType(string p1, int p2, int p3)
        {
            return DTO.ApprovalType(await Utils.V(ErpWeb.Services.Models.ApprovalType.ALL(p1, p2, p3)));
        }

        /// <summary>
        /// p2 must pass IsColumnName because it is pasted into the SQL text. p3 is the value it
        /// must equal, and p4 and p5 are the page and page size.
        /// </summary>
        public static async Task<List<ApprovalType>> ApprovalType(string p1, string p2, int p3, int p4, int p5)
        {
            if (!IsColumnName(p2)) throw new ArgumentException("Invalid column name.", nameof(p2));
            return DTO.ApprovalType(await Utils.V(ErpWeb.Services.Models.ApprovalType.ALL(p1, p4, p5) + " AND " + p2 + " = " + p3.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ApprovalType>> ApprovalType(string p1, int p2, int p3, string p4)
        {
            // p4 is appended directly after the ALL query, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(p4)) throw new Exception("Invalid filter");
            return DTO.ApprovalType(await Utils.V(ErpWeb.Services.Models.ApprovalType.ALL(p1, p2, p3) + p4));
        }

        /// <summary>
        /// Each field adds ", value" to the value, name and tag lists. Substring(2) later strips
        /// the leading ", ".
        /// </summary>
        public static async Task<List<Approvals>> PostApprovals(Approvals e)
        {
            await BusinessLogic.ValidateBeforePost(e, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string SQLcommitnames = "";
            string SQLCheckDuplicate = "";
            string strValue = "";
            string SQLcommitvalues = "";
            string SQLcommittags = "";

            strValue = Utils.valNull(e.BaseTable);
            // Only BaseTable and RequestNotes form the duplicate condition. Another row with the
            // same pair counts as a duplicate whatever its RequestSQL or ids are.
            SQLCheckDuplicate = SQLCheckDuplicate + $" AND BaseTable=" + strValue;
            SQLcommitvalues = SQLcommitvalues + $", " + strValue;
            SQLcommitnames += $", BaseTable";
            SQLcommittags = SQLcommittags + $", @BaseTable=" + strValue;

            strValue = Utils.valNull(e.RequestNotes);
            SQLCheckDuplicate = SQLCheckDuplicate + $" AND RequestNotes=" + strValue;
            SQLcommitvalues = SQLcommitvalues + $", " + strValue;
            SQLcommitnames += $", RequestNotes";
            SQLcommittags = SQLcommittags + $", @RequestNotes=" + strValue;

            strValue = Utils.valNull(e.RequestSQL);
            SQLcommitvalues = SQLcommitvalues + $", " + strValue;
            SQLcommitnames += $", RequestSQL";
            SQLcommittags = SQLcommittags + $", @RequestSQL=" + strValue;

            strValue = Utils.valNull(e.RequestedBy.ToString(), true);
            SQLcommitvalues = SQLcommitvalues + $", " + strValue;
            SQLcommitnames += $", RequestedBy";
            SQLcommittags = SQLcommittags + $", @RequestedBy=" + strValue;

            strValue = Utils.valNull(e.ApprovedBy.ToString(), true);
            SQLcommitvalues = SQLcommitvalues + $", " + strValue;
            SQLcommitnames += $", ApprovedBy";
            SQLcommittags = SQLcommittags + $", @ApprovedBy=" + strValue;

            strValue = Utils.valNull(Utils.ToDateString(e.ApprovedOn));
            SQLcommitvalues = SQLcommitvalues + $", " + strValue;
            SQLcommitnames += $", ApprovedOn";
            SQLcommittags = SQLcommittags + $", @ApprovedOn=" + strValue;

            strValue = Utils.valNull(e.CreatedBy.ToString(), true);
            SQLcommitvalues = SQLcommitvalues + $", " + strValue;
            SQLcommitnames += $", CreatedBy";
            SQLcommittags = SQLcommittags + $", @CreatedBy=" + strValue;

            strValue = Utils.valNull(Utils.ToDateString(e.CreatedOn));
            SQLcommitvalues = SQLcommitvalues + $", " + strValue;
            SQLcommitnames += $", CreatedOn";
            SQLcommittags = SQLcommittags + $", @CreatedOn=" + strValue;

            // A new row always starts with no updater, no update time and IsDeleted 0, whatever
            // the caller set.
            strValue = "NULL";
            SQLcommitvalues = SQLcommitvalues + $", " + strValue;
            SQLcommitnames += $", UpdatedBy";
            SQLcommittags = SQLcommittags + $", @UpdatedBy=" + strValue;

            strValue = "NULL";
            SQLcommitvalues = SQLcommitvalues + $", " + strValue;
            SQLcommitnames += $", UpdatedOn";
            SQLcommittags = SQLcommittags + $", @UpdatedOn=" + strValue;

            strValue = "0";
            SQLcommitvalues = SQLcommitvalues + $", " + strValue;
            SQLcommitnames += $", IsDeleted";
            SQLcommittags = SQLcommittags + $", @IsDeleted=" + strValue;

            // SQLCheckDuplicate " AND BaseTable=a AND RequestNotes=b" becomes "BaseTable=a AND
            // RequestNotes=b" after Substring(5).
            return DTO.Approvals(await Utils.I("Approvals", SQLcommitnames.Substring(2), SQLcommitvalues.Substring(2), SQLcommittags.Substring(2), SQLCheckDuplicate.Substring(5).Replace("UNION", "--")));
        }
    }
}
