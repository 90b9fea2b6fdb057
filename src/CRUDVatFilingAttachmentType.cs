using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Handles Delete and Retrieval for VatFilingAttachmentType
    ///</summary>
    public partial class CRUD
    {
        #region GetVatFilingAttachmentType

        /// <summary>
        /// Get the first page of VatFilingAttachmentType information
        /// </summary>
        /// <returns>Returns VatFilingAttachmentType object.</returns>
        public static async Task<List<VatFilingAttachmentType>> VatFilingAttachmentType()
        {
            var reader = await Utils.V(ErpWeb.Services.Models.VatFilingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VatFilingAttachmentType(reader);
        }

        /// <summary>
        /// Get VatFilingAttachmentType information by entry ID
        /// </summary>
        /// <param name="entryID">VatFilingAttachmentType primary key.</param>
        /// <returns>Returns VatFilingAttachmentType object.</returns>
        public static async Task<List<VatFilingAttachmentType>> VatFilingAttachmentType(int entryID)
        {
            var reader = await Utils.V("SELECT * FROM VatFilingAttachmentType WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VatFilingAttachmentType(reader);
        }

        /// <summary>
        /// Get VatFilingAttachmentType information by search value
        /// </summary>
        /// <param name="search">Search value.</param>
        /// <returns>Returns VatFilingAttachmentType object.</returns>
        public static async Task<List<VatFilingAttachmentType>> VatFilingAttachmentType(string search)
        {
            if(search.ToLower() != "null" && search.Length > 150 )
            {
                throw new Exception("Invalid search length.");
            }
            var reader = await Utils.V(
                "SELECT * FROM VatFilingAttachmentType WHERE Description" + (search.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(search)));
            return DTO.VatFilingAttachmentType(reader);
        }

        /// <summary>
        /// Get VatFilingAttachmentType information by args
        /// </summary>
        /// <param name="search">Search value.</param>
        /// <param name="start">Row offset.</param>
        /// <param name="end">Number of rows to get.</param>
        /// <returns>Returns VatFilingAttachmentType object.</returns>
        public static async Task<List<VatFilingAttachmentType>> VatFilingAttachmentType(string search, int start, int end)
        {
            var reader = await Utils.V(
                ErpWeb.Services.Models.VatFilingAttachmentType.ALL(search, start, end));
            return DTO.VatFilingAttachmentType(reader);
        }

        /// <summary>
        /// Get VatFilingAttachmentType information by args and a linked column
        /// </summary>
        /// <param name="search">Search value.</param>
        /// <param name="linkColumn">Column to filter on.</param>
        /// <param name="linkId">Value of the column.</param>
        /// <param name="start">Row offset.</param>
        /// <param name="end">Number of rows to get.</param>
        /// <returns>Returns VatFilingAttachmentType object.</returns>
        public static async Task<List<VatFilingAttachmentType>> VatFilingAttachmentType(string search, string linkColumn, int linkId, int start, int end)
        {
            var safeColumn = new string((linkColumn ?? "").Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
            var reader = await Utils.V(
                ErpWeb.Services.Models.VatFilingAttachmentType.ALL(search, start, end) + " AND " + safeColumn + " = " + linkId.ToString(CultureInfo.InvariantCulture));
            return DTO.VatFilingAttachmentType(reader);
        }

        /// <summary>
        /// Get VatFilingAttachmentType information by args and an extra condition
        /// </summary>
        /// <param name="search">Search value.</param>
        /// <param name="start">Row offset.</param>
        /// <param name="end">Number of rows to get.</param>
        /// <param name="condition">Condition appended to the query.</param>
        /// <returns>Returns VatFilingAttachmentType object.</returns>
        public static async Task<List<VatFilingAttachmentType>> VatFilingAttachmentType(string search, int start, int end, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var reader = await Utils.V(
                ErpWeb.Services.Models.VatFilingAttachmentType.ALL(search, start, end) + condition);
            return DTO.VatFilingAttachmentType(reader);
        }

        #endregion

        #region VatFilingAttachmentTypeDelete

        /// <summary>
        /// Delete VatFilingAttachmentType transaction
        /// </summary>
        /// <param name="VatFilingAttachmentType">VatFilingAttachmentType object.</param>
        /// <returns>Returns the result of the delete.</returns>
        public static async Task<int> VatFilingAttachmentType(VatFilingAttachmentType VatFilingAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VatFilingAttachmentType, Utils.CrudAction.Delete);
            string columns = "", EntryID = "";

            VatFilingAttachmentType _VatFilingAttachmentType = await CRUD.VatFilingAttachmentTypeValidate(VatFilingAttachmentType);

            EntryID = VatFilingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";

            columns += " AND `EntryID` = " + EntryID;

            return await Utils.M("vatfilingattachmenttype", columns.Substring(5).Replace(",`", ","));
        }

        #endregion

        #region VatFilingAttachmentTypeValidate

        /// <summary>
        /// Check VatFilingAttachmentType against its stored record and the user's access
        /// </summary>
        /// <param name="VatFilingAttachmentType">VatFilingAttachmentType object.</param>
        /// <returns>Returns the stored VatFilingAttachmentType object.</returns>
        private static async Task<VatFilingAttachmentType> VatFilingAttachmentTypeValidate(VatFilingAttachmentType VatFilingAttachmentType)
        {
            var _arrVatFilingAttachmentType = await CRUD.VatFilingAttachmentType(VatFilingAttachmentType.EntryID);
            if (_arrVatFilingAttachmentType == null || _arrVatFilingAttachmentType.Count != 1) throw new Exception("Cannot process record. Record was either might have been deleted or unknown error occured, please contact administrator.");
            var _OrigVatFilingAttachmentType = _arrVatFilingAttachmentType[0];
            if (_OrigVatFilingAttachmentType.SysRowVersion != VatFilingAttachmentType.SysRowVersion) throw new Exception("Requested process terminated because the Record you are trying to modify seems to have been modified by someone else, please contact administrator.");
            
            if(VatFilingAttachmentType.UpdatedBy != null && _OrigVatFilingAttachmentType.CreatedBy != null && _OrigVatFilingAttachmentType.CreatedBy != VatFilingAttachmentType.UpdatedBy)
            {
                var vUserUpdatedBy = await DTO.Config(@"EXEC welmelin.z_GetAccount " + VatFilingAttachmentType.UpdatedBy + @";");

                if (vUserUpdatedBy != null && vUserUpdatedBy.Count > 0)
                {
                    return _OrigVatFilingAttachmentType;
                }

                var vUserUpdatedByAllowed = await DTO.UserData(@"EXEC welmelin.z_GetAccess " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @", " + Utils.GetSessionValue(Sessions.SessionID, "null") + @", " + _OrigVatFilingAttachmentType.CreatedBy.ToString() + @", " + 1 + @", " + 1);
                if (vUserUpdatedByAllowed != null && vUserUpdatedByAllowed.Count > 0 && vUserUpdatedByAllowed[0].IsActive && !vUserUpdatedByAllowed[0].IsDeleted)
                {
                    var vAccess = await Utils.GetDTAsync(
                        $@"SELECT 
                                (CASE WHEN `Status` = 0 AND (sys.time_to_sec(TIMEDIFF(CURRENT_TIMESTAMP, AuditDate))/60.0/60.0) > 24 THEN 'Access Denied!' ELSE 'Allowed' END) AS Display 
                            FROM welmelin.systransaction 
                            WHERE `Module` = 'UserAccounts' 
                                AND `LinkID` = {VatFilingAttachmentType.UpdatedBy} 
                                AND Action = 'isChildAccount({_OrigVatFilingAttachmentType.CreatedBy})' 
                                AND ColumnName = 'updatedby' 
                                ORDER BY AuditDate DESC LIMIT 1;", false, "", "");

                    if(vAccess == null || vAccess.Rows.Count == 0 || vAccess.Rows[0][0].ToString() == "Access Denied!")
                    {
                        throw new Exception("Invalid operation.");
                    }

                    vAccess = null;
                }

                vUserUpdatedBy = null;
                vUserUpdatedByAllowed = null;
            }

            return _OrigVatFilingAttachmentType;
        }

        #endregion
    }
}
