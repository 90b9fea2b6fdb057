/*
 * Reads AllegedCriminals rows, creates AllegedCriminalsAttachment rows, and checks whether an
 * update to an AllegedCriminals row is allowed. Reads run plain SQL text through
 * Utils.GetDataReaderAsync and map the reader with DTO.AllegedCriminals. The create method builds
 * column, value, assignment and condition strings field by field and passes them to Utils.I.
 * ValidateUpdateAllegedCriminals reloads the stored row by EntryID, rejects a stale SysRowVersion,
 * and runs a privilege chain when the updater is not the creator.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        #region "Get"
        #region "AllegedCriminals"

            /// <summary>
            /// Unfiltered listing with an empty filter and the shared default page values.
            /// </summary>
            public static async Task<List<AllegedCriminals>> AllegedCriminals()
            {
                var reader = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.AllegedCriminals.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.AllegedCriminals(reader);
            }
  
        public static async Task<List<AllegedCriminals>> AllegedCriminals(int EntryID)
        {
                // EntryID is an int formatted with the invariant culture, so only digits (and a
                // leading minus) reach the WHERE clause.
                var reader = await Utils.GetDataReaderAsync("SELECT * FROM [dbo].[AllegedCriminals] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
                return DTO.AllegedCriminals(reader);
           
        }

        public static async Task<List<AllegedCriminals>> AllegedCriminals(string JQWhere, int iDisplayLength, int iDisplayStart)
        {                    
                // Passes JQWhere, iDisplayLength and iDisplayStart to ALL in that order,
                // unchanged.
                var reader = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.AllegedCriminals.ALL(JQWhere, iDisplayLength, iDisplayStart));
                return DTO.AllegedCriminals(reader);
            
        }

        public static async Task<List<AllegedCriminals>> AllegedCriminals(string JQWhere, string ColName, int ColValue, int iDisplayLength, int iDisplayStart)
        {
                // ColName is spliced into the SQL as an identifier, so it must pass IsColumnName
                // first. ColValue is an int and is appended as invariant digits after " AND ".
                if (!IsColumnName(ColName)) throw new ArgumentException("Invalid column name.", nameof(ColName));
                var reader = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.AllegedCriminals.ALL(JQWhere, iDisplayLength, iDisplayStart) + " AND " + ColName + " = " + ColValue.ToString(CultureInfo.InvariantCulture));
                return DTO.AllegedCriminals(reader);
        }

        public static async Task<List<AllegedCriminals>> AllegedCriminals(string JQWhere, int iDisplayLength, int iDisplayStart, string OrderBy)
        {
                // OrderBy must pass IsFilterCondition. It is then appended straight after the ALL
                // text, with no separator.
                if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
                var reader = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.AllegedCriminals.ALL(JQWhere, iDisplayLength, iDisplayStart) + OrderBy);
                return DTO.AllegedCriminals(reader);
        }

        public static async Task<List<AllegedCriminals>> AllegedCriminalsByForensicCase(string ForensicCaseID, string AllegedCriminalID)
        {
            int tmpID;
            // Each id must be the text "null" (any case) or parse as an int. Both are inserted
            // unquoted as the two positional arguments of the stored procedure. For example, "12"
            // and "null" give "EXEC dbo.spAllegedCriminalsByForensicCase 12, null".
            if (ForensicCaseID.ToLower() != "null" && !int.TryParse(ForensicCaseID, out tmpID))
                throw new Exception("Invalid ForensicCaseID");
            if (AllegedCriminalID.ToLower() != "null" && !int.TryParse(AllegedCriminalID, out tmpID))
                throw new Exception("Invalid AllegedCriminalID");
            var reader = await Utils.GetDataReaderAsync("EXEC dbo.spAllegedCriminalsByForensicCase " + ForensicCaseID + ", " + AllegedCriminalID);
            return DTO.AllegedCriminals(reader);
        }

        #endregion
        #endregion










        #region "CREATE"

        #region "AllegedCriminalsAttachment"

        // Full Save 
        public static async Task<List<AllegedCriminalsAttachment>> CreateAllegedCriminalsAttachment(AllegedCriminalsAttachment Row)
        {
            // BusinessLogic validation runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Create);
            // UpdFields lists columns, stmt lists values, UpdSet holds assignments and UpdValues
            // holds conditions. Only AllegedCriminalsFK and Filename are added to UpdValues.
            string UpdFields = "", UpdValues = "", stmt = "", UpdSet = "";
            string tmpData = "";
            // Fragments are prefixed with ", " or " AND ", except column names, which are suffixed
            // with ", ".
            tmpData = Utils.valNull(Row.AllegedCriminalsFK.ToString(CultureInfo.InvariantCulture), true); UpdValues = UpdValues + " AND [AllegedCriminalsFK] = " + tmpData; stmt = stmt + ", " + tmpData; UpdFields += "[AllegedCriminalsFK], "; UpdSet = UpdSet + ", [AllegedCriminalsFK] = " + tmpData;
            tmpData = Utils.valNull(Row.Filename); UpdValues = UpdValues + " AND [Filename] = " + tmpData; stmt = stmt + ", " + tmpData; UpdFields += "[Filename], "; UpdSet = UpdSet + ", [Filename] = " + tmpData;
            tmpData = Utils.valNull(Row.FileSize.ToString(), true); stmt = stmt + ", " + tmpData; UpdFields += "[FileSize], "; UpdSet = UpdSet + ", [FileSize] = " + tmpData;
            tmpData = Utils.valNull(Row.MimeType); stmt = stmt + ", " + tmpData; UpdFields += "[MimeType], "; UpdSet = UpdSet + ", [MimeType] = " + tmpData;
            tmpData = Utils.valNull(Row.Notes); stmt = stmt + ", " + tmpData; UpdFields += "[Notes], "; UpdSet = UpdSet + ", [Notes] = " + tmpData;
            tmpData = Utils.valNull(Row.AttachmentType.ToString(), true); stmt = stmt + ", " + tmpData; UpdFields += "[AttachmentType], "; UpdSet = UpdSet + ", [AttachmentType] = " + tmpData;
            tmpData = Utils.valNull(Row.CreatedBy.ToString(), true); stmt = stmt + ", " + tmpData; UpdFields += "[CreatedBy], "; UpdSet = UpdSet + ", [CreatedBy] = " + tmpData;
            tmpData = Utils.valNull(Utils.ToDateString(Row.CreatedOn)); stmt = stmt + ", " + tmpData; UpdFields += "[CreatedOn], "; UpdSet = UpdSet + ", [CreatedOn] = " + tmpData;
            // SessionID and HostIP are always inserted as null here, whatever Row holds.
            tmpData = "null"; stmt = stmt + ", " + tmpData; UpdFields += "[SessionID], "; UpdSet = UpdSet + ", [SessionID] = " + tmpData;
            tmpData = "null"; stmt = stmt + ", " + tmpData; UpdFields += "[HostIP], "; UpdSet = UpdSet + ", [HostIP] = " + tmpData;
            // New rows always start at SysRowVersion 1.
            tmpData = "1"; stmt = stmt + ", " + tmpData; UpdFields += "[SysRowVersion], "; UpdSet = UpdSet + ", [SysRowVersion] = " + tmpData;
            // TrimEnd removes the trailing ", " from the column list, and Substring(2) drops the
            // leading ", " from values and assignments. Substring(5) drops the leading " AND "
            // from the conditions, where any quoted '0x00000000000007D1' literal is replaced by
            // @@IDENTITY.
            var reader = await Utils.I("AllegedCriminalsAttachment", UpdFields.TrimEnd(',', ' '), stmt.Substring(2), UpdSet.Substring(2), UpdValues.Substring(5).Replace("'0x00000000000007D1'", "@@IDENTITY"));
            return DTO.AllegedCriminalsAttachment(reader);
        }

        #endregion

        #endregion












        #region "UPDATE"

        #region "AllegedCriminals"
        /// <summary>
        /// Gate for editing an AllegedCriminals row: it returns the stored row or throws.
        /// </summary>
        public static async Task<AllegedCriminals> ValidateUpdateAllegedCriminals(AllegedCriminals Row)
        {
            // old values 
            List<AllegedCriminals> oldRows = await AllegedCriminals(Row.EntryID);
            // Exactly one stored row must exist for Row.EntryID.
            if (oldRows == null || oldRows.Count != 1) throw new Exception("Invalid EntryID");
            AllegedCriminals oldRow = oldRows[0];
            // A SysRowVersion differing from the stored one means another change happened after
            // the caller's read.
            if (oldRow.SysRowVersion != Row.SysRowVersion) throw new Exception("The following column(s) have been changed by another user. Please retrieve latest values and try again. Operation failed");
            // Cross-user checks apply only when both ids are present and differ.
            if (((Row.UpdatedBy != null) && (oldRow.CreatedBy != null)) && oldRow.CreatedBy.Value != Row.UpdatedBy.Value)
            {
                // A Config row whose Privilege_UD_Others matches the updater skips every further
                // check.
                List<Config> _UD = await DTO.Config("Privilege_UD_Others = '" + Row.UpdatedBy.Value.ToString() + "'");
                if (_UD == null || _UD.Count == 0)
                {
                    // The filter combines the session user and session id with the creator's id
                    // compared to Privilege. The trailing "OR 1" term uses the constant 1.
                    List<UserData> _UserData = await DTO.UserData("IsActive = 1 AND EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " AND IsAllowed = 1 AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + " AND Privilege <= " + oldRow.CreatedBy.Value.ToString() + " AND ((PrivilegeGroup != 5 AND PrivilegeGroup != 9) OR Privilege = " + 1.ToString() + " OR " + 1.ToString());
                    // When no matching active, undeleted user row is found, the procedure check is
                    // skipped and the stored row is returned.
                    if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive && !_UserData[0].IsDeleted)
                    {
                        // The procedure receives the updater id, the creator id and the quoted
                        // letter A.
                        DataTable _permCheck = await ErpWeb.Services.MyCode.Utils.GetDTAsync("EXEC dbo.spPrivilege_Others " + Row.UpdatedBy.Value.ToString() + "," + oldRow.CreatedBy.Value.ToString() + ",'" + "A" + "'");
                        // Only a first cell of exactly "1" lets the update proceed. A null table,
                        // no rows or any other value throws.
                        if (_permCheck == null || _permCheck.Rows.Count == 0 || _permCheck.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("You are not allowed to update other users data Operation failed");
                        }
                        _permCheck = null;
                    }
                    _UserData = null;
                }
                _UD = null;
            }
            // The stored row is returned so the caller can compare or reuse the current values.
            return (oldRow);
        }

        #endregion

        #endregion
    }


}
