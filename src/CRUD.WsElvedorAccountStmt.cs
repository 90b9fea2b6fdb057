/*
 * Reads WsElvedorAccountStmt rows through Utils.V and the DTO mapper: by default page, by id, by
 * three filter values, or by caller-supplied where, paging and ordering text. It also deletes a
 * row after checks. Delete runs BusinessLogic.ValidateBeforePost and then ValidateBeforeDelete.
 * ValidateBeforeDelete loads the stored row through the int overload, requires exactly one match
 * and the same SysRowVersion, and may ask the EmployeeGetLinkedToSupervisor procedure about the
 * updater and the creator. Any failure throws before Utils.M is called.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Functions

        #region BeforePost

        // Delete
        public static async Task<int> Delete(WsElvedorAccountStmt newWsElvedorAccountStmt)
        {
            await BusinessLogic.ValidateBeforePost(newWsElvedorAccountStmt, Utils.CrudAction.Delete);

            var ConfigWsElvedorAccountStmtDataTable = "";
            var ErrorMessage = "";

            // Called for its checks: a missing row, a row-version mismatch or a failed supervisor
            // check throws here and stops the delete.
            await ValidateBeforeDelete(newWsElvedorAccountStmt);

            // ErrorMessage holds the EntryID text at this point, and an empty result would be
            // replaced by null.
            ErrorMessage = newWsElvedorAccountStmt.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(ErrorMessage)) ErrorMessage = "null";
            ConfigWsElvedorAccountStmtDataTable = ConfigWsElvedorAccountStmtDataTable + ",'" + ErrorMessage;

            // Substring(2) removes the leading ",'" so only the id remains; for example, ",'42"
            // becomes "42". Replace then doubles any single quote left in the text.
            return await Utils.M("delete_WsElvedorAccountStmt", ConfigWsElvedorAccountStmtDataTable.Substring(2).Replace("'", "''"));
        }

        // Before Delete [data validation and such]
        private static async Task<WsElvedorAccountStmt> ValidateBeforeDelete(WsElvedorAccountStmt WsElvedorAccountStmt)
        {
            // The int overload matches the Trx_Id column against this EntryID value.
            var OriginalWsElvedorAccountStmtQueryResults = await CRUD.WsElvedorAccountStmt(WsElvedorAccountStmt.EntryID);

            // Both zero rows and several rows count as not found.
            if ((OriginalWsElvedorAccountStmtQueryResults == null) || (OriginalWsElvedorAccountStmtQueryResults.Count != 1)) throw new Exception(Resources.LocalizedText.Objects_was_not_found);

            var OriginalWsElvedorAccountStmt = OriginalWsElvedorAccountStmtQueryResults[0];

            if (!(OriginalWsElvedorAccountStmt.SysRowVersion == WsElvedorAccountStmt.SysRowVersion)) throw new Exception(Resources.LocalizedText.RowVersion_failed);

            
            if (WsElvedorAccountStmt.UpdatedBy.HasValue && OriginalWsElvedorAccountStmt.CreatedBy.HasValue && OriginalWsElvedorAccountStmt.CreatedBy.Value != WsElvedorAccountStmt.UpdatedBy.Value) // if there is a mis-match of CreatedBy and UpdatedBy, check that employee belongs to this supervisor
            {
                var ConfigEmployee = await DTO.Config("select * from Employee where EntryID = " + WsElvedorAccountStmt.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                // The supervisor check runs only when no undeleted Employee row has the updater's
                // id. When such a row exists, the change is allowed without further checks.
                if (ConfigEmployee == null || ConfigEmployee.Count == 0)
                {
                    var UserID = await DTO.UserData("select * from UserData where UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " and CreatedBy = " + OriginalWsElvedorAccountStmt.CreatedBy.Value.ToString() + " and Active = " + 1.ToString() + " and IsActive = " + 1.ToString());
                    // If the session user is not found, is inactive or is deleted, the procedure
                    // is not consulted and the stored row is returned.
                    if ((UserID != null) && (UserID.Count > 0) && (UserID[0].IsActive) && (!UserID[0].IsDeleted))
                    {
                        var supervisorLMTEntryID = await Utils.GetDTAsync("exec EmployeeGetLinkedToSupervisor " + WsElvedorAccountStmt.UpdatedBy.Value.ToString() + "," + OriginalWsElvedorAccountStmt.CreatedBy.Value.ToString(), false);
                        
                        // No result row, or a first cell of "0", means the procedure found no
                        // link, and the delete is refused.
                        if ((supervisorLMTEntryID == null) || (supervisorLMTEntryID.Rows.Count == 0) || (supervisorLMTEntryID.Rows[0][0].ToString() == "0"))
                        {
                            throw new Exception("This row does not belong to this supervisor");
                        }
                        supervisorLMTEntryID = null;
                    }
                    UserID = null;
                }
                ConfigEmployee = null;
            }

            return OriginalWsElvedorAccountStmt;
        }
        #endregion


        public static async Task<List<WsElvedorAccountStmt>> WsElvedorAccountStmt()
        {
            var reader = await Utils.V(Models.WsElvedorAccountStmt.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));  // default selection and paging
            return DTO.WsElvedorAccountStmt(reader);
        }

        public static async Task<List<WsElvedorAccountStmt>> WsElvedorAccountStmt(int entryID)
        {
            // Matches on the Trx_Id column; invariant culture keeps the number as plain digits.
            var reader = await Utils.V("Select * from WsElvedorAccountStmt where Trx_Id = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsElvedorAccountStmt(reader);
        }

        public static async Task<List<WsElvedorAccountStmt>> WsElvedorAccountStmt(string trxdatefrom, string trxdateto, string rcvrmobileno)
        {
            // The text "null" in any letter case turns that column's clause into IS NULL and skips
            // its check. Otherwise trxdatefrom and rcvrmobileno must parse as int, so values
            // outside the int range are refused, and trxdateto may have at most 50 characters.
            if (trxdatefrom.ToLower() != "null" && !int.TryParse(trxdatefrom, out int tempTrxDate))
                throw new Exception("Parameter trxdatefrom is invalid. Expected data type is datetime");
            if (trxdateto.ToLower() != "null" && trxdateto.Length > 50)
                throw new Exception("Parameter trxdateto is too long. Expected a maximum length of 50");
            if (rcvrmobileno.ToLower() != "null" && !int.TryParse(rcvrmobileno, out tempTrxDate))
                throw new Exception("Parameter rcvrmobileno is invalid. Expected data type is int");
            // Only trxdateto goes through SingleQuotesExceptNull; the two numeric values are
            // inserted as given. For example, ("NULL", "x", "5") gives TrxDateFrom IS NULL,
            // TrxDateTo compared with the SingleQuotesExceptNull form of x, and RcvrMobileNo = 5.
            var reader = await Utils.V("Select * from WsElvedorAccountStmt where TrxDateFrom" + (trxdatefrom.ToLower() == "null" ? " IS NULL" : " = " + trxdatefrom) + " and TrxDateTo" + (trxdateto.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(trxdateto)) + " and RcvrMobileNo" + (rcvrmobileno.ToLower() == "null" ? " IS NULL" : " = " + rcvrmobileno));
            return DTO.WsElvedorAccountStmt(reader);
        }

        public static async Task<List<WsElvedorAccountStmt>> WsElvedorAccountStmt(string sqlWhere, int offset, int length)
        {
            var reader = await Utils.V(Models.WsElvedorAccountStmt.ALL(sqlWhere, offset, length));
            return DTO.WsElvedorAccountStmt(reader);
        }

        public static async Task<List<WsElvedorAccountStmt>> WsElvedorAccountStmt(string sqlWhere, string sortColumn, int sortDirection, int offset, int length)
        {
            // sortColumn must pass IsFilterCondition, and sortDirection is written after it as its
            // number.
            if (!IsFilterCondition(sortColumn)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.WsElvedorAccountStmt.ALL(sqlWhere, offset, length) + " ORDER BY " + sortColumn + " " + sortDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.WsElvedorAccountStmt(reader);
        }

        public static async Task<List<WsElvedorAccountStmt>> WsElvedorAccountStmt(string sqlWhere, int offset, int length, string orderby)
        {
            // orderby is appended directly after the ALL text with no keyword or space added, so
            // it must supply its own leading space and ORDER BY.
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.WsElvedorAccountStmt.ALL(sqlWhere, offset, length) + orderby);
            return DTO.WsElvedorAccountStmt(reader);
        }

        #endregion
    }
}
