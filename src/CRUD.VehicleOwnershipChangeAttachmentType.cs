/*
 * Edits, deletes and looks up attachment types. Edit and Delete first validate, then load the
 * stored row through the entity overload of VehicleOwnershipChangeAttachmentType. That overload
 * enforces existence, the row version and the cross-user permission in the same way as the
 * attachment check. Edit then writes only the changed columns through Utils.K, and Delete calls
 * Utils.M keyed by EntryID. The other overloads read by id, by name, by search page, or by search
 * with ordering, all through Utils.V and DTO.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Data;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Edit
        /// <summary>
        /// sV holds the EntryID key, sOV holds each incoming value and sCV the stored one. Name,
        /// IsRequired, UpdatedBy, UpdatedOn and IsDeleted are compared, and a column is appended to
        /// sN only when its two texts differ. CreatedBy and CreatedOn are never written.
        /// </summary>
        public static async Task<List<VehicleOwnershipChangeAttachmentType>> Edit(VehicleOwnershipChangeAttachmentType VehicleOwnershipChangeAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VehicleOwnershipChangeAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string sN = "";
            string sV = "";
            string sOV;
            string sCV;
            // Throws when the row is missing, stale or blocked by the permission check. Otherwise
            // Old is the stored row the new values are compared against.
            VehicleOwnershipChangeAttachmentType Old = await CRUD.VehicleOwnershipChangeAttachmentType(VehicleOwnershipChangeAttachmentType);
            int intEntryID = VehicleOwnershipChangeAttachmentType.EntryID;
            sOV = Utils.valNull(intEntryID.ToString(CultureInfo.InvariantCulture), true);
            sV = sV + A.OTWB.B(1492638) + sOV;
            sOV = Utils.valNull(VehicleOwnershipChangeAttachmentType.VehicleOwnershipChangeAttachmentTypeName);
            sCV = Utils.valNull(Old.VehicleOwnershipChangeAttachmentTypeName);
            if (sOV != sCV) sN = sN + A.OTWB.B(2928081) + sOV;
            sOV = Utils.valNull(VehicleOwnershipChangeAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sCV = Utils.valNull(Old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (sOV != sCV) sN = sN + A.OTWB.B(1511143) + sOV;
            sOV = Utils.valNull(VehicleOwnershipChangeAttachmentType.UpdatedBy.ToString(), true);
            sCV = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (sOV != sCV) sN = sN + A.OTWB.B(1492412) + sOV;
            sOV = Utils.valNull(Utils.ToDateString(VehicleOwnershipChangeAttachmentType.UpdatedOn));
            sCV = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (sOV != sCV) sN = sN + A.OTWB.B(1492464) + sOV;
            sOV = Utils.valNull(VehicleOwnershipChangeAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sCV = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sOV != sCV) sN = sN + A.OTWB.B(1492516) + sOV;
            // If no column changed, the method returns null and makes no database call.
            if (sN == "") return null;
            // A stored procedure name is passed as the first argument of Utils.K. The key text has
            // its five-character prefix removed, and any "NULL" is rewritten as "Null".
            SqlDataReader sqlDataReader = await Utils.K("dbo.SpEdit_VehicleOwnershipChangeAttachmentType", sN.Substring(2), sV.Substring(5).Replace("NULL", "Null"));
            return DTO.VehicleOwnershipChangeAttachmentType(sqlDataReader);
        }
        #endregion
        #region Delete
        /// <summary>
        /// Deletes an attachment type by EntryID and returns the integer from Utils.M.
        /// </summary>
        public static async Task<int> Delete(VehicleOwnershipChangeAttachmentType VehicleOwnershipChangeAttachmentType)
        {

            await BusinessLogic.ValidateBeforePost(VehicleOwnershipChangeAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string sV = "";
            string strEntryID = "";
            // Old is not used afterwards. The call is made so that a missing row, a stale version
            // or a refused permission throws before the delete.
            VehicleOwnershipChangeAttachmentType Old = await CRUD.VehicleOwnershipChangeAttachmentType(VehicleOwnershipChangeAttachmentType);
            strEntryID = VehicleOwnershipChangeAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty EntryID text falls back to a fixed text before it becomes the key.
            if (string.IsNullOrEmpty(strEntryID)) strEntryID = A.OTWB.B(1525);
            sV = sV + A.OTWB.B(1492638) + strEntryID;

            return await Utils.M(A.OTWB.B(2928172), sV.Substring(5).Replace("NULL", "Null"));
        }
        #endregion
        #region VehicleOwnershipChangeAttachmentType
        #region new List
        /// <summary>
        /// Returns the stored row only if exactly one row matches EntryID, the row versions agree
        /// and the editor is permitted. Any failure throws.
        /// </summary>
        public static async Task<VehicleOwnershipChangeAttachmentType> VehicleOwnershipChangeAttachmentType(VehicleOwnershipChangeAttachmentType VehicleOwnershipChangeAttachmentType)
        {
            List<VehicleOwnershipChangeAttachmentType> L;
            L = await CRUD.VehicleOwnershipChangeAttachmentType(VehicleOwnershipChangeAttachmentType.EntryID);
            if (L == null || L.Count != 1) throw new Exception("Item not found for updating. Probably deleted by other user!");
            VehicleOwnershipChangeAttachmentType Old = L[0];


            #region Check If Old Version

            // A mismatched SysRowVersion means another change happened after the caller read the
            // row, so the write is refused.
            if (VehicleOwnershipChangeAttachmentType.SysRowVersion != Old.SysRowVersion) throw new Exception(A.OTWB.B(1492740));

            #region If Other User changed
            // These are lifted nullable comparisons. The block runs only when both ids have values
            // and they differ.
            if (VehicleOwnershipChangeAttachmentType.UpdatedBy != null && Old.CreatedBy != null && Old.CreatedBy != VehicleOwnershipChangeAttachmentType.UpdatedBy)
            {
                List<Config> ConfigAdmin = await DTO.Config(A.OTWB.B(14533) + VehicleOwnershipChangeAttachmentType.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (ConfigAdmin == null || ConfigAdmin.Count == 0)
                {
                    List<UserData> UserAccount = await DTO.UserData(
                        A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
                        Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                        A.OTWB.B(393186) + Old.CreatedBy.Value.ToString() + A.OTWB.B(16452) +
                        1.ToString() + A.OTWB.B(16477) +
                        1.ToString());
                    // The nested checks mean the permission query below runs only for a creator
                    // record that exists, is active and is not deleted. Otherwise the edit is
                    // allowed.
                    if (UserAccount != null)
                    {
                        if (UserAccount.Count > 0)
                        {
                            if (UserAccount[0].IsActive && !UserAccount[0].IsDeleted)
                            {
                                // The query combines the editor's and the creator's ids. A null
                                // result, no rows or a first cell equal to the fixed text throws.
                                DataTable dt =
                                    await Utils.GetDTAsync(A.OTWB.B(1492892) + VehicleOwnershipChangeAttachmentType.UpdatedBy.Value.ToString() +
                                                           A.OTWB.B(2226) + Old.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534))
                                {
                                    throw new Exception(A.OTWB.B(1492988));
                                }

                            }
                        }
                    }
                }
            }
            #endregion

            #endregion

            return Old;
        }
        /// <summary>
        /// Lists attachment types with an empty search and the default page number and page size.
        /// </summary>
        public static async Task<List<VehicleOwnershipChangeAttachmentType>> VehicleOwnershipChangeAttachmentType()
        {
            return DTO.VehicleOwnershipChangeAttachmentType(await Utils.V(
                ErpWeb.Services.Models.VehicleOwnershipChangeAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// The id is appended to a fixed query prefix in invariant format.
        /// </summary>
        public static async Task<List<VehicleOwnershipChangeAttachmentType>> VehicleOwnershipChangeAttachmentType(int EntryID)
        {

            return DTO.VehicleOwnershipChangeAttachmentType(await Utils.V(
                A.OTWB.B(2928257) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<VehicleOwnershipChangeAttachmentType>> VehicleOwnershipChangeAttachmentType(string VehicleOwnershipChangeAttachmentTypeName)
        {
            // Names longer than 150 characters throw unless they equal a fixed text. A null name
            // fails on ToLower first.
            if (VehicleOwnershipChangeAttachmentTypeName.ToLower() != A.OTWB.B(1525) && VehicleOwnershipChangeAttachmentTypeName.Length > 150)
            {
                throw new Exception(A.OTWB.B(2928370));
            }


            return DTO.VehicleOwnershipChangeAttachmentType(await Utils.V(
                A.OTWB.B(2928546) + Utils.SingleQuotesExceptNull(VehicleOwnershipChangeAttachmentTypeName)));
        }
        public static async Task<List<VehicleOwnershipChangeAttachmentType>> VehicleOwnershipChangeAttachmentType(string SearchString, int PageNumber, int PageSize)
        {

            return DTO.VehicleOwnershipChangeAttachmentType(await Utils.V(
                ErpWeb.Services.Models.VehicleOwnershipChangeAttachmentType.ALL(SearchString, PageNumber, PageSize)));
        }
        /// <summary>
        /// OrderBy must be empty or match the pattern: an optional "order by", then comma-separated
        /// names made of word characters, dots and brackets, each optionally followed by asc or
        /// desc. For example, "order by [Name] desc, EntryID" passes and "Name)" throws.
        /// </summary>
        public static async Task<List<VehicleOwnershipChangeAttachmentType>> VehicleOwnershipChangeAttachmentType(string SearchString, string OrderBy, int Count, int PageNumber, int PageSize)
        {
            if (!string.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("Invalid sort order.");
            }

            // OrderBy and Count are placed between two fixed text pieces after ALL's text, with
            // Count in invariant format.
            return DTO.VehicleOwnershipChangeAttachmentType(await Utils.V(
                ErpWeb.Services.Models.VehicleOwnershipChangeAttachmentType.ALL(SearchString, PageNumber, PageSize) + A.OTWB.B(1493668) +
                OrderBy + A.OTWB.B(1493675) + Count.ToString(CultureInfo.InvariantCulture)));

        }
        public static async Task<List<VehicleOwnershipChangeAttachmentType>> VehicleOwnershipChangeAttachmentType(string SearchString, int PageNumber, int PageSize, string OrderBy)
        {
            // The pattern also accepts a column list without the words "order by". In that case
            // the bare list is appended as is.
            if (!string.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("Invalid sort order.");
            }

            return DTO.VehicleOwnershipChangeAttachmentType(await Utils.V(
                ErpWeb.Services.Models.VehicleOwnershipChangeAttachmentType.ALL(SearchString, PageNumber, PageSize) + OrderBy));
        }
        #endregion
        #endregion
    }
}
