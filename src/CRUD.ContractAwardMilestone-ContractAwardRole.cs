/*
 * Edits and deletes ContractAwardMilestone rows, edits ContractAwardRole rows, and reads
 * milestones by id, name or page. Each write first runs BusinessLogic.ValidateBeforePost and then
 * a private ValidateBeforePost. That method reloads the stored row by EntryID, enforces
 * SysRowVersion and checks record ownership, so the stored copy is in hand before any SQL text is
 * built. An edit compares each posted column with the stored one as valNull text and collects only
 * the differing columns into a SET list, while EntryID forms a separate key condition. Both use
 * CrudFieldNames pieces whose leading separators are cut off before Utils.K receives them, and
 * reads build query text for Utils.V and map the result with DTO.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ContractAwardMilestone>> Edit(ContractAwardMilestone _parameters)
        {
            // Runs the shared business-rule check for an edit first, so any exception it raises
            // stops the edit before the stored row is even loaded.
            await BusinessLogic.ValidateBeforePost(_parameters, Utils.CrudAction.Edit);
            string strAuditTranIns = "", strAuditFldsIns = "", strAuditTranOld = "", strAuditFldsOld = "";

            // Throws if the stored row is missing, has a different SysRowVersion, or the editor
            // fails the ownership check. The returned stored copy is the baseline every column
            // below is compared against.
            ContractAwardMilestone ContractAwardMilestoneOld = await ValidateBeforePost(_parameters);

            // The key condition is built unconditionally from EntryID and kept apart from the SET
            // list, so it exists even when no column changed.
            strAuditTranIns = Utils.valNull(_parameters.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strAuditFldsIns += CrudFieldNames.EntryID + strAuditTranIns;
            strAuditTranIns = Utils.valNull(_parameters.MilestoneName);
            strAuditTranOld = Utils.valNull(ContractAwardMilestoneOld.MilestoneName);

            // Only changed columns are appended. Each CrudFieldNames piece starts with ", ", so
            // with MilestoneName and UpdatedBy changed the list reads ", MilestoneName=<new>,
            // UpdatedBy=<new>" and the final Substring(2) cuts the leading separator.
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.MilestoneName + strAuditTranIns;

            // CreatedBy and CreatedOn are not compared in this edit, so a posted change to either
            // never reaches the milestone's SET list.
            strAuditTranIns = Utils.valNull(_parameters.UpdatedBy.ToString(), true);
            strAuditTranOld = Utils.valNull(ContractAwardMilestoneOld.UpdatedBy.ToString(), true);
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.UpdatedBy + strAuditTranIns;

            strAuditTranIns = Utils.valNull(Utils.ToDateString(_parameters.UpdatedOn));
            strAuditTranOld = Utils.valNull(Utils.ToDateString(ContractAwardMilestoneOld.UpdatedOn));
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.UpdatedOn + strAuditTranIns;

            strAuditTranIns = Utils.valNull(_parameters.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strAuditTranOld = Utils.valNull(ContractAwardMilestoneOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.IsDeleted + strAuditTranIns;

            // With no changed column there is nothing to send, and callers get null rather than an
            // empty list, so they must handle a null result.
            if (strAuditFldsOld == "") return null;

            // Substring(2) strips ", " from the SET list, and Substring(5) strips " AND " from "
            // AND EntryID=<id>", leaving "EntryID=<id>". The key text has doubled single quotes
            // collapsed to one before it goes to Utils.K with the table name, and
            // DTO.ContractAwardMilestone maps the result back to a list.
            return DTO.ContractAwardMilestone(await Utils.K(TableNames.ContractAwardMilestone, strAuditFldsOld.Substring(2), strAuditFldsIns.Substring(5).Replace("''", "'")));
        }

        public static async Task<int> Delete(ContractAwardMilestone _parameters)
        {
            // Runs the business-rule check with the Delete action and then the private check, so a
            // missing, stale or foreign-owned row throws before the key is built.
            await BusinessLogic.ValidateBeforePost(_parameters, Utils.CrudAction.Delete);
            string strAuditFlds = "", strID;
            ContractAwardMilestone ContractAwardMilestoneOld = await ValidateBeforePost(_parameters);

            strID = _parameters.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strID)) strID = "0";

            // The key reads " AND EntryID=<id>", and Substring(5) removes " AND ", so EntryID 42
            // becomes "EntryID=42". That text and the table name are all Utils.M receives, and its
            // int result is returned as is.
            strAuditFlds += CrudFieldNames.EntryID + strID;

            return await Utils.M(TableNames.ContractAwardMilestone, strAuditFlds.Substring(5).Replace("''", "'"));
        }
        /// <summary>
        /// Guards Edit and Delete of a milestone: the row must exist once, must be unchanged since
        /// the client read it, and a user other than its creator must pass the ownership tests.
        /// </summary>
        private static async Task<ContractAwardMilestone> ValidateBeforePost(ContractAwardMilestone _parameters)
        {
            // The lookup must return exactly one row, and zero or several rows both raise the
            // record-not-found message.
            List<ContractAwardMilestone> lcontractawardmilestoneParam = await ContractAwardMilestone(_parameters.EntryID);
            if (lcontractawardmilestoneParam == null || lcontractawardmilestoneParam.Count != 1) throw new Exception(Resources.System.SYSMsg.etxRecordNotFoundDB);

            ContractAwardMilestone contractawardmilestone = lcontractawardmilestoneParam[0];
            // Optimistic concurrency: the posted SysRowVersion must equal the stored one, so a
            // client holding a stale copy gets the already-modified message instead of overwriting
            // newer data.
            if (contractawardmilestone.SysRowVersion != _parameters.SysRowVersion) throw new Exception(Resources.System.SYSMsg.etxRecordAlreadyModified);
            // The ownership test runs only when both UpdatedBy and the stored CreatedBy are set
            // and differ. An edit by the creator, or with either value null, skips it.
            if (_parameters.UpdatedBy.HasValue && contractawardmilestone.CreatedBy.HasValue && contractawardmilestone.CreatedBy.Value != _parameters.UpdatedBy.Value)
            {
                // A non-empty result for the editor and "OVERRIDERECORDOWNERSHIP" lets the edit
                // through without any further test.
                List<Config> listConfig = await DTO.Config("CMPS_PR_S002 " + _parameters.UpdatedBy.Value + ", 'OVERRIDERECORDOWNERSHIP'");
                if (listConfig == null || listConfig.Count == 0)
                {
                    // Looks up the record's creator together with the session's user and session
                    // IDs. The line-manager test applies only when that creator comes back active
                    // and not deleted, so a missing, inactive or deleted creator lets the edit
                    // pass.
                    List<UserData> listUserData = await DTO.UserData("CMPS_PR_S001 " + Utils.GetSessionValue(Sessions.UserEntryID, Constants.STR0) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.STR0) + ", " + contractawardmilestone.CreatedBy.Value + ", " + 1 + ", " + 1);
                    if (listUserData != null && listUserData.Count > 0 && listUserData[0].IsActive && !listUserData[0].IsDeleted)
                    {
                        System.Data.DataTable dtAllocated;
                        dtAllocated = await Utils.GetDTAsync("CMPS_PR_S002 " + _parameters.UpdatedBy.Value + ", " + contractawardmilestone.CreatedBy.Value + ", 'IS_LINE_MANAGER'", false, "", "");
                        // The first cell of the "IS_LINE_MANAGER" query decides: no table, no row,
                        // or a value equal to Constants.STR0 raises the ownership violation.
                        if (dtAllocated == null || dtAllocated.Rows.Count == 0 || dtAllocated.Rows[0][0].ToString() == Constants.STR0) throw new Exception(Resources.System.SYSMsg.htxRecordOwnershipViolation);
                        dtAllocated = null;
                    }
                    listUserData = null;
                }
                listConfig = null;
            }

            // Returns the stored row, not the posted one, so Edit compares against database
            // values.
            return contractawardmilestone;
        }
        /// <summary>
        /// Single-row lookup used by ValidateBeforePost, with the id written in invariant culture
        /// so the SQL text holds plain digits.
        /// </summary>
        public static async Task<List<ContractAwardMilestone>> ContractAwardMilestone(int _EntryID) { return DTO.ContractAwardMilestone(await Utils.V("SELECT * FROM tbContractAwardMilestone WHERE EntryID = " + _EntryID.ToString(CultureInfo.InvariantCulture))); }
        public static async Task<List<ContractAwardMilestone>> ContractAwardMilestone(string _MilestoneName = "")
        {
            // A name longer than 150 characters throws a too-wide message naming the field, unless
            // its lower-case form equals Constants.STR0. The default empty name passes this check.
            if (_MilestoneName.ToLower() != Constants.STR0 && _MilestoneName.Length > 150) throw new Exception(Resources.System.SYSMsg.etxValueTooWideForField + ": MilestoneName");
            // The quoted name is used with LIKE, so any SQL wildcard characters in it match as
            // patterns rather than literally.
            return DTO.ContractAwardMilestone(await Utils.V("SELECT * FROM tbContractAwardMilestone WHERE MilestoneName Like " + Utils.SingleQuotesExceptNull(_MilestoneName)));
        }
        /// <summary>
        /// Paged search: ContractAwardMilestone.ALL builds the query from the name and row range,
        /// and DTO maps what Utils.V returns.
        /// </summary>
        public static async Task<List<ContractAwardMilestone>> ContractAwardMilestone(string _MilestoneName, int FirstRow, int LastRow) { return DTO.ContractAwardMilestone(await Utils.V(ErpWeb.Services.Models.ContractAwardMilestone.ALL(_MilestoneName, FirstRow, LastRow))); }
        public static async Task<List<ContractAwardMilestone>> ContractAwardMilestone(string _MilestoneName, string _FieldName, int _FieldValue, int FirstRow, int LastRow) { return DTO.ContractAwardMilestone(await Utils.V(ErpWeb.Services.Models.ContractAwardMilestone.ALL(_MilestoneName, FirstRow, LastRow) + "" + _FieldName + "" + _FieldValue.ToString(CultureInfo.InvariantCulture))); }
        /// <summary>
        /// The sort text is appended only after IsFilterCondition accepts it. Otherwise the throw
        /// expression inside the conditional raises "Invalid filter" before any query runs.
        /// </summary>
        public static async Task<List<ContractAwardMilestone>> ContractAwardMilestone(string _MilestoneName, int FirstRow, int LastRow, string OrderBy) { return DTO.ContractAwardMilestone(await Utils.V(ErpWeb.Services.Models.ContractAwardMilestone.ALL(_MilestoneName, FirstRow, LastRow) + (IsFilterCondition(OrderBy) ? OrderBy : throw new Exception("Invalid filter")))); }
        /// <summary>
        /// Default listing with an empty name and the page number and size defaults from Utils.
        /// </summary>
        public static async Task<List<ContractAwardMilestone>> ContractAwardMilestone() { return DTO.ContractAwardMilestone(await Utils.V(ErpWeb.Services.Models.ContractAwardMilestone.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }

        public static async Task<List<ContractAwardRole>> Edit(ContractAwardRole _parameters)
        {
            await BusinessLogic.ValidateBeforePost(_parameters, Utils.CrudAction.Edit);
            string strAuditTranIns = "", strAuditFldsIns = "", strAuditTranOld = "", strAuditFldsOld = "";

            // Resolves to the ContractAwardRole overload of ValidateBeforePost, which applies the
            // same existence, SysRowVersion and ownership tests and returns the stored role.
            ContractAwardRole ContractAwardRoleOld = await ValidateBeforePost(_parameters);

            // EntryID and CompanyID use the one-argument valNull, while the other numeric role
            // columns pass true.
            strAuditTranIns = Utils.valNull(_parameters.EntryID.ToString(CultureInfo.InvariantCulture));
            strAuditFldsIns += CrudFieldNames.EntryID + strAuditTranIns;

            // Posted and stored values are formatted identically with invariant culture, so equal
            // values give equal text and only real changes reach the SET list, whatever the server
            // culture.
            strAuditTranIns = Utils.valNull(_parameters.ContractAwardID.ToString(CultureInfo.InvariantCulture), true);
            strAuditTranOld = Utils.valNull(ContractAwardRoleOld.ContractAwardID.ToString(CultureInfo.InvariantCulture), true);
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.ContractAwardID + strAuditTranIns;

            strAuditTranIns = Utils.valNull(_parameters.ContractAwardBoardID.ToString(CultureInfo.InvariantCulture), true);
            strAuditTranOld = Utils.valNull(ContractAwardRoleOld.ContractAwardBoardID.ToString(CultureInfo.InvariantCulture), true);
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.ContractAwardBoardID + strAuditTranIns;

            strAuditTranIns = Utils.valNull(_parameters.MemberNo.ToString(CultureInfo.InvariantCulture), true);
            strAuditTranOld = Utils.valNull(ContractAwardRoleOld.MemberNo.ToString(CultureInfo.InvariantCulture), true);
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.MemberNo + strAuditTranIns;

            strAuditTranIns = Utils.valNull(_parameters.ContractAwardProfileID.ToString(CultureInfo.InvariantCulture), true);
            strAuditTranOld = Utils.valNull(ContractAwardRoleOld.ContractAwardProfileID.ToString(CultureInfo.InvariantCulture), true);
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.ContractAwardProfileID + strAuditTranIns;

            strAuditTranIns = Utils.valNull(_parameters.ScoreGivenByProfile.ToString(CultureInfo.InvariantCulture), true);
            strAuditTranOld = Utils.valNull(ContractAwardRoleOld.ScoreGivenByProfile.ToString(CultureInfo.InvariantCulture), true);
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.ScoreGivenByProfile + strAuditTranIns;

            strAuditTranIns = Utils.valNull(_parameters.CompanyID.ToString(CultureInfo.InvariantCulture));
            strAuditTranOld = Utils.valNull(ContractAwardRoleOld.CompanyID.ToString(CultureInfo.InvariantCulture));
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.CompanyID + strAuditTranIns;

            // Unlike the milestone edit, the role edit also compares CreatedBy and CreatedOn, so
            // changes to them are sent in the SET list.
            strAuditTranIns = Utils.valNull(_parameters.CreatedBy.ToString(), true);
            strAuditTranOld = Utils.valNull(ContractAwardRoleOld.CreatedBy.ToString(), true);
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.CreatedBy + strAuditTranIns;

            strAuditTranIns = Utils.valNull(Utils.ToDateString(_parameters.CreatedOn));
            strAuditTranOld = Utils.valNull(Utils.ToDateString(ContractAwardRoleOld.CreatedOn));
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.CreatedOn + strAuditTranIns;

            strAuditTranIns = Utils.valNull(_parameters.UpdatedBy.ToString(), true);
            strAuditTranOld = Utils.valNull(ContractAwardRoleOld.UpdatedBy.ToString(), true);
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.UpdatedBy + strAuditTranIns;

            strAuditTranIns = Utils.valNull(Utils.ToDateString(_parameters.UpdatedOn));
            strAuditTranOld = Utils.valNull(Utils.ToDateString(ContractAwardRoleOld.UpdatedOn));
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.UpdatedOn + strAuditTranIns;

            strAuditTranIns = Utils.valNull(_parameters.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strAuditTranOld = Utils.valNull(ContractAwardRoleOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strAuditTranIns != strAuditTranOld) strAuditFldsOld += CrudFieldNames.IsDeleted + strAuditTranIns;

            // When no column differs, null is returned and nothing is sent.
            if (strAuditFldsOld == "") return null;
            // Same assembly as the milestone edit. With only MemberNo changed to 3, the SET text
            // is "MemberNo=" followed by valNull's text for 3, and the key is "EntryID=" followed
            // by valNull's text for the id.
            return DTO.ContractAwardRole(await Utils.K(TableNames.ContractAwardRole, strAuditFldsOld.Substring(2), strAuditFldsIns.Substring(5).Replace("''", "'")));
        }
    }
}
