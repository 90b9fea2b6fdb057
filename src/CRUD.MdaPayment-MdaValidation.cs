using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<MdaPayment>> MdaPayment()
        {
            // CO-ODINATE 1
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.MdaPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            // CO-ODINATE 6
            return DTO.MdaPayment(dr);
        }
        /// <summary>
        /// The filter, page number and row count pass straight to MdaPayment.ALL, and the resulting
        /// text goes to Utils.V.
        /// </summary>
        public async Task<List<MdaPayment>> GetAllPageNoRows(string filter, int pageNo, int rows)
        {
            // CO-ODINATE 1
            // CO-ODINATE 3
            string myQuery = ErpWeb.Services.Models.MdaPayment.ALL(filter, pageNo, rows);
            SqlDataReader dr = await Utils.V(myQuery);
            // CO-ODINATE 6
            return DTO.MdaPayment(dr);
        }
        /// <summary>
        /// fieldName and the value are joined to ALL's text with no space or operator between them,
        /// so fieldName must carry both. For example, ' and EntryID = ' with 5 gives the tail ' and
        /// EntryID = 5'.
        /// </summary>
        public async Task<List<MdaPayment>> GetAllPageNoRowsByField(string filter, string fieldName, int fieldValue, int pageNo, int rows)
        {
            // CO-ODINATE 1
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.MdaPayment.ALL(filter, pageNo, rows) + "" + fieldName + "" + fieldValue.ToString(CultureInfo.InvariantCulture));
            // CO-ODINATE 6
            return DTO.MdaPayment(dr);
        }
        public async Task<List<MdaPayment>> GetAllPageNoRowsWithClause(string filter, int pageNo, int rows, string clause)
        {
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            // CO-ODINATE 1
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.MdaPayment.ALL(filter, pageNo, rows) + clause);
            // CO-ODINATE 6
            return DTO.MdaPayment(dr);
        }
        /// <summary>
        /// The query text is 'HeadMdaPayment' followed directly by the id; id 12 sends
        /// 'HeadMdaPayment12'. ChkVersionFKUFKByAtt needs this lookup to return exactly one row.
        /// </summary>
        public async Task<List<MdaPayment>> MdaPayment(int id)
        {
            // CO-ODINATE 1
            SqlDataReader dr = await Utils.V("HeadMdaPayment" + id.ToString(CultureInfo.InvariantCulture));
            // CO-ODINATE 6
            return DTO.MdaPayment(dr);
        }
        public async Task<List<MdaPayment>> MdaPayment(string mdaPaymentFK, string createdBy, string createdOn, string statusCode, string nextStatus, string nextStatusRoleIDs)
        {
            // CO-ODINATE 1
            int intValue;
            DateTime dateValue;
            // Each argument may be empty. A non-empty mdaPaymentFK, createdBy, nextStatus or
            // nextStatusRoleIDs must parse as an int, createdOn as a date, and statusCode must be
            // at most 50 characters. Any failure throws with an empty message, and a null argument
            // throws from ToLower.
            if (mdaPaymentFK.ToLower() != "" && !int.TryParse(mdaPaymentFK, out intValue))
                throw new Exception("");
            if (createdBy.ToLower() != "" && !int.TryParse(createdBy, out intValue))
                throw new Exception("");
            if (createdOn.ToLower() != "" && !DateTime.TryParse(createdOn, out dateValue))
                throw new Exception("");
            if (statusCode.ToLower() != "" && statusCode.Length > 50)
                throw new Exception("");
            if (nextStatus.ToLower() != "" && !int.TryParse(nextStatus, out intValue))
                throw new Exception("");
            if (nextStatusRoleIDs.ToLower() != "" && !int.TryParse(nextStatusRoleIDs, out intValue))
                throw new Exception("");
            // The six values are joined with no separators; only statusCode passes through
            // SingleQuotesExceptNull.
            SqlDataReader dr = await Utils.V("" + mdaPaymentFK + "" + createdBy + "" + createdOn + "" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(statusCode) + "" + nextStatus + "" + nextStatusRoleIDs + "");
            // CO-ODINATE 6
            return DTO.MdaPayment(dr);
        }
        /// <summary>
        /// Both a missing or duplicated row and a SysRowVersion mismatch throw the same
        /// ConcurrencyConflict text, prefixed with 'MdaPayment - '.
        /// </summary>
        public async Task<MdaPayment> ChkVersionFKUFKByAtt(MdaPayment c)
        {
            // CO-ODINATE 1
            // CO-ODINATE 2
            List<MdaPayment> Type = await MdaPayment(c.EntryID);
            // CO-ODINATE 3: End point for this dataset/table/object:  c implements MdaPayment
            if (Type == null || Type.Count != 1)
                throw new Exception("MdaPayment - " + ErpWeb.Services.MyCode.Utils.RespMsg.ConcurrencyConflict);
            MdaPayment Prev = Type[0];
            if (Prev.SysRowVersion != c.SysRowVersion)
                throw new Exception("MdaPayment - " + ErpWeb.Services.MyCode.Utils.RespMsg.ConcurrencyConflict);
            // CO-ODINATE 4
            if (c.UpdatedBy.HasValue && Prev.CreatedBy.HasValue && Prev.CreatedBy.Value != c.UpdatedBy.Value)
            {
                List<Config> Supervisor;
                List<UserData> AssignedToUserData;
                // Any row returned from the supervisor query allows the edit; only a null or empty
                // result leads to the user and project checks.
                Supervisor = await DTO.Config("select distinct SupervisorStatus as ConfigFromTbl, SupervisorName as ConfigName  from Workflow where  WorkflowID IN ( select TrnOrganisationMemberID from TrnOrganisationMember where OrganisationMemberId IN (Select OrganisationMemberId from TrnOrganisationMember where trnorganisationmemberID = '" + c.UpdatedBy.Value.ToString() + "' ) )");
                if (Supervisor == null || Supervisor.Count == 0)
                {
                        AssignedToUserData = await DTO.UserData("Select DISTINCT *  from UserData where UserEntryID <> -1 AND UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                                                                         + "' and '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' <> '' and UserEntryID <> " + Prev.CreatedBy.Value.ToString() + " and " + 1.ToString() + " = " + 1.ToString());
                        // The project count runs only when the first user row is active and not
                        // deleted; otherwise the edit is allowed.
                        if (AssignedToUserData != null && AssignedToUserData.Count > 0 && AssignedToUserData[0].IsActive && !AssignedToUserData[0].IsDeleted)
                        {
                            DataTable _dataTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select Count(*) From TrnOrganisationProjects Where OrgSupervisorWorkflowId = " + c.UpdatedBy.Value.ToString() + " and OrganisationProjectsActive = 1" + " and (Select OrganisationMemberId from TrnOrganisationMember where trnorganisationmemberID = '" + Prev.CreatedBy.Value.ToString() + "' ) in OrgMemberWorkflowId ", false, "", "");
                            // No row, or a count of '0', means no active TrnOrganisationProjects
                            // row has the updater as OrgSupervisorWorkflowId with the creator's
                            // member id listed. The edit is then refused with
                            // RespMsg.InvalidActor.
                            if (_dataTable == null || _dataTable.Rows.Count == 0 || _dataTable.Rows[0][0].ToString() == "0")
                            {
                                // You are not a valid actor
                                throw new Exception(ErpWeb.Services.MyCode.Utils.RespMsg.InvalidActor);
                            }
                            _dataTable = null;
                        }
                }
                Supervisor = null;
                AssignedToUserData = null;
            }
            return Prev;
        }
        public async Task<List<MdaValidation>> MdaValidation(MdaValidation c)
        {
            // CO-ODINATE 1
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
            string Cols, Params, Vals, Where, myType;
            // CO-ODINATE 2
            Cols = Params = Vals = Where = myType = "";
            myType = ErpWeb.Services.MyCode.Utils.valNull(c.MdaPaymentFK.ToString(CultureInfo.InvariantCulture), true);
            Where += " and MdaPaymentFK = " + myType;
            Cols += ", MdaPaymentFK";
            Params += ", MdaPaymentFK = " + myType;
            Vals += ", " + myType;
            // ActualAmount is formatted with the invariant culture, so its text does not depend on
            // the server locale.
            myType = ErpWeb.Services.MyCode.Utils.valNull(c.ActualAmount.ToString(CultureInfo.InvariantCulture), true);
            Cols += ", ActualAmount";
            Params += ", ActualAmount = " + myType;
            Vals += ", " + myType;
            myType = ErpWeb.Services.MyCode.Utils.valNull(c.CreatedBy.ToString(), true);
            Cols += ", CreatedBy";
            Params += ", CreatedBy = " + myType;
            Vals += ", " + myType;
            myType = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(c.CreatedOn));
            Cols += ", CreatedOn";
            Params += ", CreatedOn = " + myType;
            Vals += ", " + myType;
            // StatusCode and NextStatus are set from constants here rather than from c;
            // NextStatusRoleIDs is fixed at 0.
            myType = "";
            Cols += ", StatusCode";
            Params += ", StatusCode = " + myType;
            Vals += ", " + myType;
            myType = "";
            Cols += ", NextStatus";
            Params += ", NextStatus = " + myType;
            Vals += ", " + myType;
            myType = "0";
            Cols += ", NextStatusRoleIDs";
            Params += ", NextStatusRoleIDs = " + myType;
            Vals += ", " + myType;
            // CO-ODINATE 3: End point for this dataset/table/object:  c implements MdaPayment
            // CO-ODINATE 4
            // CO-ODINATE 5
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("MdaPayment", Cols.Substring(2), Vals.Substring(2), Params.Substring(2), Where.Substring(5).Replace("Null", "NULL"));
            // CO-ODINATE 6
            return DTO.MdaValidation(dr);
        }
    }
}
