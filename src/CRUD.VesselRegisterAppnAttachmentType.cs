/*
 * Reads VesselRegisterAppnAttachmentType rows through several query overloads and guards deletes.
 * Each read builds SQL text, awaits Utils.V with it and turns the reader into a list through
 * DTO.VesselRegisterAppnAttachmentType. Update reloads the stored row by EntryID, checks its row
 * version and a creator/updater rule, and returns the stored row without writing anything. Delete
 * runs business validation, then Update's checks, and only after both pass hands an EntryID string
 * to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VesselRegisterAppnAttachmentType>> VesselRegisterAppnAttachmentType()
        {
            SqlDataReader _dr = await Utils.V(ErpWeb.Services.Models.VesselRegisterAppnAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselRegisterAppnAttachmentType(_dr);
        }

        /// <summary>
        /// Invariant formatting keeps the digits and any minus sign independent of the server
        /// culture.
        /// </summary>
        public static async Task<List<VesselRegisterAppnAttachmentType>> VesselRegisterAppnAttachmentType(int EntryID)
        {
            SqlDataReader _dr = await Utils.V("Select [VesselRegisterAppnAttachmentType].*" + " From [VesselRegisterAppnAttachmentType]" + " Where [VesselRegisterAppnAttachmentType].EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegisterAppnAttachmentType(_dr);
        }

        public static async Task<List<VesselRegisterAppnAttachmentType>> VesselRegisterAppnAttachmentType(string Where)
        {
            // A Where of exactly "where", in any letter case, skips the length check; any other
            // value over 150 characters throws before a query is built.
            if (Where.ToLower() != "where")
            {
                if (Where.Length > 150) { throw new Exception("Invalid Where"); }
            }

            // Where goes through Utils.SingleQuotesExceptNull and is appended directly after the
            // bracketed table name, with no separator added.
            SqlDataReader _dr = await Utils.V("Select [VesselRegisterAppnAttachmentType].* From[VesselRegisterAppnAttachmentType]" + Utils.SingleQuotesExceptNull(Where));
            return DTO.VesselRegisterAppnAttachmentType(_dr);
        }

        public static async Task<List<VesselRegisterAppnAttachmentType>> VesselRegisterAppnAttachmentType(string Where, int PageIndex, int PageSize)
        {
            SqlDataReader _dr = await Utils.V(ErpWeb.Services.Models.VesselRegisterAppnAttachmentType.ALL(Where, PageIndex, PageSize));
            return DTO.VesselRegisterAppnAttachmentType(_dr);
        }

        /// <summary>
        /// FieldName must pass IsColumnName before it is concatenated; FieldName "Status" with
        /// FieldValue 2 appends " And Status=2" to the paged query.
        /// </summary>
        public static async Task<List<VesselRegisterAppnAttachmentType>> VesselRegisterAppnAttachmentType(string Where, string FieldName, int FieldValue, int PageIndex, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader _dr = await Utils.V(ErpWeb.Services.Models.VesselRegisterAppnAttachmentType.ALL(Where, PageIndex, PageSize) + " And " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegisterAppnAttachmentType(_dr);
        }

        public static async Task<List<VesselRegisterAppnAttachmentType>> VesselRegisterAppnAttachmentType(string Where, int PageIndex, int PageSize, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader _dr = await Utils.V(ErpWeb.Services.Models.VesselRegisterAppnAttachmentType.ALL(Where, PageIndex, PageSize) + OrderBy);
            return DTO.VesselRegisterAppnAttachmentType(_dr);
        }

        /// <summary>
        /// Writes nothing: throws unless exactly one stored row matches EntryID and its
        /// SysRowVersion equals the caller's, then returns the stored copy.
        /// </summary>
        public static async Task<VesselRegisterAppnAttachmentType> Update(VesselRegisterAppnAttachmentType C)
        {
            List<VesselRegisterAppnAttachmentType> L;
            VesselRegisterAppnAttachmentType _VesselRegisterAppnAttachmentType;

            L = await CRUD.VesselRegisterAppnAttachmentType(C.EntryID);
            if (L == null || L.Count != 1) { throw new Exception("Invalid EntryID"); }
            _VesselRegisterAppnAttachmentType = L[0];

            if (_VesselRegisterAppnAttachmentType.SysRowVersion != C.SysRowVersion) { throw new Exception("Record details refreshed. Dont save"); }
            // Runs only when UpdatedBy and the stored CreatedBy are both set and differ. A Config
            // row keyed by the UpdatedBy id ends the check; otherwise, if the session user matches
            // an active, undeleted row for the creator, UpdatedBy's Status must be among the
            // creator's _UserReadOnlyDashBoard entries and must not be "4", or an exception is
            // thrown.
            if (C.UpdatedBy.HasValue && _VesselRegisterAppnAttachmentType.CreatedBy.HasValue && _VesselRegisterAppnAttachmentType.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> L1;
                L1 = await DTO.Config("Select * From Config Where ConfigID='CreatedOrUpdatedBySameUserMustDistinct_UserID_" + C.UpdatedBy.Value.ToString() + "'");
                if (L1 == null || L1.Count == 0)
                {
                    List<UserData> L2;
                    L2 = await DTO.UserData("Select U.* From UserData as U (nolock) Where " + "U.UserName='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + " And U.LastSessionID="
                        + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "" + " And EntryID=" + _VesselRegisterAppnAttachmentType.CreatedBy.Value.ToString() + " And IsActive=" + 1.ToString() + " And IsDeleted<>" + 1.ToString());
                    // With no matching session row nothing more is checked and the stored row is
                    // returned.
                    if (L2 != null && L2.Count > 0 && L2[0].IsActive && !L2[0].IsDeleted)
                    {
                        DataTable _DT1;
                        _DT1 = await Utils.GetDTAsync("Select Status From UserData Where EntryID=" + C.UpdatedBy.Value.ToString() + " And Status IN (SELECT entryid from [dbo].[_UserReadOnlyDashBoard] WHERE CreatedBy=" + _VesselRegisterAppnAttachmentType.CreatedBy.Value.ToString() + ")",false,"","");
                        if (_DT1 == null || _DT1.Rows.Count == 0 || _DT1.Rows[0][0].ToString() == "4")
                        {
                            throw new Exception("Same user cannot modify in CreatedBy and UpdatedBy");
                        }
                        _DT1 = null;
                    }
                    L2 = null;
                }
                L1 = null;
            }
            return _VesselRegisterAppnAttachmentType;
        }

        public static async Task<int> Delete(VesselRegisterAppnAttachmentType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string _Log = "";
            string _EntryID;

            // Called for its checks only: a missing row, a stale SysRowVersion or the
            // creator/updater rule throws here, before Utils.M runs.
            VesselRegisterAppnAttachmentType _O = await Update(C);
            _EntryID = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_EntryID)) { _EntryID = "null"; }
            // For EntryID 42, _Log is " [EntryID=42" and Substring(2) yields "EntryID=42"; the "]
            // [" replacement only changes text when several bracketed pairs are chained.
            _Log = _Log + " [EntryID=" + _EntryID;
            int _i = await Utils.M("VesselRegisterAppnAttachmentType", _Log.Substring(2).Replace("] [","],["));

            return _i;
        }
    }
}
