/*
 * Deletes and reads StaffLoanDetail rows as part of the shared CRUD class. Delete validates, then
 * calls GetOldData, which loads the stored row and enforces its row version. When the caller did
 * not create the row, GetOldData also applies config, user and approval checks that can refuse the
 * change. Each read builds SQL text for Utils.V and maps the reader with DTO.StaffLoanDetail.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Nothing is deleted until both BusinessLogic validation and GetOldData pass; OldData is
        /// fetched only for those checks.
        /// </summary>
        public static async Task<int> Delete(StaffLoanDetail Param)
        {
            await BusinessLogic.ValidateBeforePost(Param, Utils.CrudAction.Delete);
            string TableName = "";
            string EntryID = "";
            StaffLoanDetail OldData = await GetOldData(Param);

            EntryID = Param.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = ""; }
            // The condition is built behind " Where " and Substring(7) then removes those seven
            // characters. EntryID 42 yields " Where EntryID=42" and then "EntryID=42", which goes
            // to Utils.M after "Delete from "; its int result is returned as is.
            TableName += " Where EntryID=" + EntryID;
            return await Utils.M("Delete from ", TableName.Substring(7).Replace(" Where ", " where ")
            );
        }

        public static async Task<StaffLoanDetail> GetOldData(StaffLoanDetail Param)
        {
            // Reads by id through vStaffLoanDetail; zero or several rows both throw "Record not
            // found".
            List<StaffLoanDetail> _List = await StaffLoanDetail(Param.EntryID);
            if (_List == null || _List.Count != 1) throw new Exception("Record not found");
            StaffLoanDetail OldData = _List[0];
            // A different SysRowVersion means the row changed after the caller read it, so the
            // change is refused with a concurrency error naming Staff Loan Detail.
            if (OldData.SysRowVersion != Param.SysRowVersion) throw new Exception("Concurrency Conflict" + " : " + "Staff Loan Detail");

            // The delegation checks apply only when updater and creator are both set and differ.
            if (Param.UpdatedBy != null && OldData.CreatedBy != null && OldData.CreatedBy.Value != Param.UpdatedBy.Value)
            {
                // A config row in group User whose Name1 is the updater and whose IsActive and
                // IsDeleted are both 0 returns the stored row at once.
                var validUser = await DTO.Config($@" where configgroup='User' and Name1 = " + Param.UpdatedBy.Value.ToString() + " And IsActive = 0 and  IsDeleted = 0 ");
                if (validUser != null && validUser.Count > 0)
                {
                    return OldData;
                }
                // The filter matches the session's UserEntryID as CompanyEntryID, the session id,
                // the creator as ApprovedBy, IsApproved 1 and IsDeleted 0.
                List<UserData> _UD = await DTO.UserData($@"AND CompanyEntryID={ Utils.GetSessionValue(Sessions.UserEntryID, "")}" +
                    $@" AND SessionID='{Utils.GetSessionValue(Sessions.SessionID, "")}'" +
                    $@" AND ApprovedBy={ OldData.CreatedBy.Value.ToString()}" +
                    $@" AND IsApproved={1.ToString()} AND IsDeleted={0.ToString()}");
                // With no active, non-deleted first user row, the ApprovalMaster check is skipped
                // and the stored row is returned.
                if (_UD != null && _UD.Count > 0 && _UD[0].IsActive && !_UD[0].IsDeleted)
                {
                    var _HBA = await Utils.GetDTAsync($@"Select IsAuthorized from ApprovalMaster where ApproverID={Param.UpdatedBy.Value.ToString()}"
                        + $@" and SetupDetailEntryID={OldData.CreatedBy.Value.ToString()} and IsAuthorized=1", false, "", "");
                    // The change is refused unless ApprovalMaster holds an IsAuthorized=1 row
                    // pairing the updater as ApproverID with the creator, and its first value is
                    // not "0".
                    if (_HBA == null || _HBA.Rows.Count == 0 || _HBA.Rows[0][0].ToString() == "0") {
                        throw new Exception("Cross delegation not Allowed");
                    }
                    _HBA = null;
                }
            }
            return OldData;
        }

        public static async Task<List<StaffLoanDetail>> StaffLoanDetailAll()
        {
            System.Data.SqlClient.SqlDataReader _DR = await Utils.V(ErpWeb.Services.Models.StaffLoanDetail.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StaffLoanDetail(_DR);
        }
        public static async Task<List<StaffLoanDetail>> StaffLoanDetail(int GetDataByld)
        {
            // Reads from vStaffLoanDetail by EntryID; GetOldData relies on this returning exactly
            // one row.
            string _Q =
                    $@"select * from vStaffLoanDetail where EntryID = "+ GetDataByld.ToString(System.Globalization.CultureInfo.InvariantCulture);
            System.Data.SqlClient.SqlDataReader _DR = await Utils.V(_Q);
            return DTO.StaffLoanDetail(_DR);
        }
        public static async Task<List<StaffLoanDetail>> StaffLoanDetailWhere(string wCond)
        {
            
            // A non-empty wCond must parse as an Int32, e.g. "17" passes and "17a" throws "numeric
            // only"; a null wCond throws NullReferenceException from ToLower.
            if(wCond.ToLower() != "" && !int.TryParse(wCond, out int isnum)) { throw new Exception("numeric only"); }
            System.Data.SqlClient.SqlDataReader _DR = await Utils.V("select * from vStaffLoanDetail where EmpLoanID = " + wCond);
            return DTO.StaffLoanDetail(_DR);
        }
        public static async Task<List<StaffLoanDetail>> StaffLoanDetailAdvanced(string wCond, int PageNo, int PageSize)
        {
            // wCond is passed as ALL's first argument along with the page number and size.
            System.Data.SqlClient.SqlDataReader _DR = await Utils.V(ErpWeb.Services.Models.StaffLoanDetail.ALL(wCond, PageNo, PageSize));
            return DTO.StaffLoanDetail(_DR);
        }
        public static async Task<List<StaffLoanDetail>> StaffLoanDetailAdvanced(string wCond, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            // FieldName is rejected with ArgumentException unless IsColumnName accepts it;
            // FieldValue is an int, so only digits and a sign are appended.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            System.Data.SqlClient.SqlDataReader _DR = await Utils.V(ErpWeb.Services.Models.StaffLoanDetail.ALL(wCond, PageNo, PageSize)
                + " and " + FieldName + " = " + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.StaffLoanDetail(_DR);
        }
        public static async Task<List<StaffLoanDetail>> StaffLoanDetailAdvanced(string wCond, int PageNo, int PageSize, string whereCond)
        {
            // whereCond must pass IsFilterCondition and is then appended with no separator.
            if (!IsFilterCondition(whereCond)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader _DR = await Utils.V(ErpWeb.Services.Models.StaffLoanDetail.ALL(wCond, PageNo, PageSize) + whereCond);
            return DTO.StaffLoanDetail(_DR);
        }
    }
}
