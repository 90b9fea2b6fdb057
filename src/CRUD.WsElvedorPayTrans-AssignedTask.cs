/*
 * Handles order-submission tasks, guarded reads of WsElvedorPayTrans records and creation of
 * AssignedTask rows. CreateTaskOnSubmission validates the model, runs the existence, version and
 * permission checks in GetSystemDonorByID, and then passes the entry key to
 * CreateWhenOrderAccepted through Utils.M. The readers build query text or stored-procedure calls
 * and map the result through DTO.WsElvedorPayTrans. CreateAssignedTask builds parallel column,
 * value, assignment and filter fragments and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// Validation uses CrudAction.Delete. GetSystemDonorByID throws on a missing row, a version
        /// mismatch or a denied permission, so no task call is made in those cases.
        /// </summary>
        public static async Task<int> CreateTaskOnSubmission(WsElvedorPayTrans c) {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);

            string terms = "", ddName = "";
            WsElvedorPayTrans bl = await GetSystemDonorByID(c);

            ddName = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ddName)) {
                ddName = "null";
            }

            terms += "Order:" + ddName;

            // For EntryID 42, terms is "Order:42", and Substring(5) drops "Order" to leave ":42".
            // The Replace affects only text that contains "[|x|]".
            int allDynamicsTasks = await Utils.M("CreateWhenOrderAccepted", terms.Substring(5).Replace("[|x|]", "[singlequotecomma]"));
            return (allDynamicsTasks);
        }

        /// <summary>
        /// Throws "SO with specified ID does not exists" unless exactly one row matches, and "Row
        /// version mismatch" when the versions differ. The permission lookups follow only when
        /// UpdatedBy and the stored CreatedBy are both set and differ.
        /// </summary>
        public static async Task<WsElvedorPayTrans> GetSystemDonorByID(WsElvedorPayTrans c) {
            List<WsElvedorPayTrans> al = await WsElvedorPayTrans(c.EntryID);
            if (al == null || al.Count != 1) {
                throw new Exception("SO with specified ID does not exists");
            }

            WsElvedorPayTrans bl = al[0];
            if (bl.SysRowVersion != c.SysRowVersion) {
                throw new Exception("Row version mismatch");
            }

            if (c.UpdatedBy.HasValue && bl.CreatedBy.HasValue && bl.CreatedBy.Value != c.UpdatedBy.Value) {
                // A Config row for the updater, built from Sessions.AdminAppSetting and
                // Utils.BOOL_FALSE, lets the edit through without the lookups below.
                var anyRow = await DTO.Config(Sessions.AdminAppSetting + c.UpdatedBy.Value + "' and Deleted=" + Utils.BOOL_FALSE);
                if (anyRow == null || anyRow.Count == 0)
                {
                    var ud = await DTO.UserData(Utils.userViewQuery + Utils.GetSessionValue(Sessions.UserEntryID, "null") + Utils.WHERE_KEYWORD + Utils.GetSessionValue(Sessions.SessionID, "null") + Utils.mainViewQueryEntryIDFilter + bl.CreatedBy.Value + Utils.AND_KEYWORD + Utils.mainViewQuerySearchFilter + 1 + Utils.mainViewQueryDeletedFilter + 1);
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted) {
                        // The lookup asks for the maximum AssignedTo among undeleted AssignedTask
                        // rows that link the updater as DonorFK to the creator, with an access
                        // group at or below the FieldForce level. With no match, MAX yields one
                        // DBNull cell, which converts to "" and leads to the exception.
                        var ql = await Utils.GetDTAsync("Select MAX(at.AssignedTo) as 'Assigned' from AssignedTask at where at.Deleted=0 and at.DonorFK=" + c.UpdatedBy.Value + " and at.AssignedTo=" + bl.CreatedBy.Value + " and AccessGroupFK<=(Select AccessLevelID from AccessLevel where DynamicRoleCode='FieldForce')", false, "", "");
                        if (ql == null || ql.Rows.Count == 0 || ql.Rows[0][0].ToString() == "") {
                            throw new Exception("You are not authorized to modify another users SO");
                        }
                    }
                }
            }

            return (bl);
        }

        /// <summary>
        /// Reads the default first page of WsElvedorPayTrans rows with no filter text.
        /// </summary>
        public static async Task<List<WsElvedorPayTrans>> DataAdapterAll() {
            return DTO.WsElvedorPayTrans(await Utils.V(ErpWeb.Services.Models.WsElvedorPayTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<WsElvedorPayTrans>> QueryAll(string whereClause, int pageNumber, int pageSize) {
            return DTO.WsElvedorPayTrans(await Utils.V(ErpWeb.Services.Models.WsElvedorPayTrans.ALL(whereClause, pageNumber, pageSize)));
        }
        public static async Task<List<WsElvedorPayTrans>> WsElvedorPayTrans(int EntryID) {
            // Calls the by-EntryID stored procedure under the DTO.myApp prefix, with the id
            // formatted with the invariant culture.
            return DTO.WsElvedorPayTrans(await Utils.V(DTO.myApp + ".SP_WsElvedorPayTrans_By_EntryID " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<WsElvedorPayTrans>> WsElvedorPayTranses(string whereClause, int pageNumber, int pageSize, string orderBy) {
            // orderBy is appended after ALL(...) as given, once IsFilterCondition accepts it.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            return DTO.WsElvedorPayTrans(await Utils.V(ErpWeb.Services.Models.WsElvedorPayTrans.ALL(whereClause, pageNumber, pageSize) + orderBy));
        }
        public static async Task<List<WsElvedorPayTrans>> WsElvedorPayTranse(string whereClause, string salesEndDate, int createdBy, int pageNumber, int pageSize) {
            // A null salesEndDate becomes empty and its single quotes are doubled. The condition
            // keeps rows created before that date by the given createdBy.
            var sql = ErpWeb.Services.Models.WsElvedorPayTrans.ALL(whereClause, pageNumber, pageSize) + " And CreatedOn<'" + (salesEndDate ?? "").Replace("'", "''") + "' and CreatedBy=" + createdBy.ToString(CultureInfo.InvariantCulture);
            return DTO.WsElvedorPayTrans(await Utils.V(sql));
        }
        /// <summary>
        /// Each argument may be the literal "null" in any letter case, or else must be an int
        /// (donorName, effForceUUserID, deliveryUserEntryID), a parseable date (treatmentDate) or
        /// text of at most 50 characters (reference). Only five of the stored procedure's
        /// positional arguments are filled, and every other position is passed as null.
        /// </summary>
        public static async Task<List<WsElvedorPayTrans>> WsElvedorPayTransComprehensive(string donorName, string effForceUUserID, string reference, string treatmentDate, string deliveryUserEntryID) {
            int iii;

            if (donorName.ToLower() != "null" && !Int32.TryParse(donorName, out iii)) {
                throw new Exception("Invalid value in DonorName field");
            }

            if (effForceUUserID.ToLower() != "null" && !Int32.TryParse(effForceUUserID, out iii)) {
                throw new Exception("Invalid value in EffForceUUserID field");
            }

            if (reference.ToLower() != "null" && reference.Length > 50) {
                throw new Exception("'Enter reference number' value length must not be greater than 50");
            }

            if (treatmentDate.ToLower() != "null" && !DateTime.TryParse(treatmentDate, out DateTime ddd)) {
                throw new Exception("Invalid value in TreatmentDate field");
            }

            if (deliveryUserEntryID.ToLower() != "null" && !Int32.TryParse(deliveryUserEntryID, out iii)) {
                throw new Exception("Invalid value in DeliveryUserEntryID field");
            }

            // The int arguments are spliced in as given, while reference and treatmentDate go
            // through Utils.SingleQuotesExceptNull. Moving any argument changes which procedure
            // parameter receives it.
            return DTO.WsElvedorPayTrans(await Utils.V(DTO.myApp + ".SP_WsElvedorPayTrans_ALL_Comprehensive " + donorName + ",null," + effForceUUserID + ",null,null,null,null,null,null,null," + Utils.SingleQuotesExceptNull(reference) + ",null," + Utils.SingleQuotesExceptNull(treatmentDate) + ",null,null,null," + deliveryUserEntryID + ",null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null"));
        }

        /// <summary>
        /// Only AssignedTaskName and ProjectFK go into filter. Substring(5) removes the leading "
        /// and ", so the filter becomes "AssignedTaskName=... and ProjectFK=...". UpdatedBy and
        /// UpdatedOn are always written as null and Deleted as 0, whatever the model holds.
        /// </summary>
        public static async Task<List<AssignedTask>> CreateAssignedTask(AssignedTask c) {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);

            string cols = "", filter = "", val = "", vals = "", sets = "";

            val = Utils.valNull(c.AssignedTaskName);
            filter += " and AssignedTaskName=" + val;
            vals += ", " + val;
            cols += ", AssignedTaskName";
            sets += ", AssignedTaskName=" + val;

            val = Utils.valNull(c.CreatedBy.ToString(), true);
            vals += ", " + val;
            cols += ", CreatedBy";
            sets += ", CreatedBy=" + val;

            val = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            vals += ", " + val;
            cols += ", CreatedOn";
            sets += ", CreatedOn=" + val;

            val = "null";
            vals += ", " + val;
            cols += ", UpdatedBy";
            sets += ", UpdatedBy=" + val;

            val = "null";
            vals += ", " + val;
            cols += ", UpdatedOn";
            sets += ", UpdatedOn=" + val;

            val = "0";
            vals += ", " + val;
            cols += ", Deleted";
            sets += ", Deleted=" + val;

            val = Utils.valNull(c.ProjectFK.ToString(), true);
            filter += " and ProjectFK=" + val;
            vals += ", " + val;
            cols += ", ProjectFK";
            sets += ", ProjectFK=" + val;

            val = Utils.valNull(c.SupportFK.ToString(), true);
            vals += ", " + val;
            cols += ", SupportFK";
            sets += ", SupportFK=" + val;

            val = Utils.valNull(c.UrgencyFK.ToString(), true);
            vals += ", " + val;
            cols += ", UrgencyFK";
            sets += ", UrgencyFK=" + val;

            return DTO.AssignedTask(await Utils.I("AssignedTask", cols.Substring(2), vals.Substring(2), sets.Substring(2), filter.Substring(5).Replace("[|x|]", "[singlequotecomma]")));
        }
    }
}
