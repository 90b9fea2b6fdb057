/*
 * Creates, updates, deletes and reads VesselClass rows, and lists VesselAttachmentType rows for a
 * vessel class. Create grows column, value and assignment lists plus a condition on
 * VesselClassName, and sends them to Utils.I. Update and DEL first call VerifyRecord, which
 * reloads the stored row and enforces its version and the creator/updater rules. Update then
 * writes only the columns whose formatted values differ, through Utils.K. Reads send SQL text to
 * Utils.V and map the reader through DTO.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region Create // Command

        /// <summary>
        /// Each fragment is prefixed with ", ", which the Substring(2) calls strip. Only
        /// VesselClassName goes into bb, so it is the whole condition passed to Utils.I.
        /// </summary>
        public static async Task<List<VesselClass>> Create(VesselClass X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Create);

            string aa, bb, cc, dd, ee;
            aa = ""; bb = ""; cc = ""; dd = ""; ee = "";

            cc = Utils.valNull(X.VesselClassName);
            bb = bb + ", VesselClassName = " + cc;
            dd = dd + ", " + cc;
            aa = aa + ", VesselClassName";
            ee = ee + ", VesselClassName = " + cc;

            cc = Utils.valNull(X.CreatedBy.ToString(), true);
            dd = dd + ", " + cc;
            aa = aa + ", CreatedBy";
            ee = ee + ", CreatedBy = " + cc;

            cc = Utils.valNull(Utils.ToDateString(X.CreatedOn));
            dd = dd + ", " + cc;
            aa = aa + ", CreatedOn";
            ee = ee + ", CreatedOn = " + cc;

            // UpdatedBy and UpdatedOn are written as SQL null and IsDeleted as 0, whatever X
            // holds.
            cc = "null";
            dd = dd + ", " + cc;
            aa = aa + ", UpdatedBy";
            ee = ee + ", UpdatedBy = " + cc;

            cc = "null";
            dd = dd + ", " + cc;
            aa = aa + ", UpdatedOn";
            ee = ee + ", UpdatedOn = " + cc;

            cc = "0";
            dd = dd + ", " + cc;
            aa = aa + ", IsDeleted";
            ee = ee + ", IsDeleted = " + cc;

            SqlDataReader dr = await Utils.I("VesselClass",
                aa.Substring(2),
                dd.Substring(2),
                ee.Substring(2),
                bb.Substring(2).Replace("EntryID =", "EntryID ="));
            return DTO.VesselClass(dr);
        }

        /// <summary>
        /// Validates for Edit, then uses the row from VerifyRecord as the baseline. Both sides go
        /// through the same valNull formatting, so unchanged fields add no assignment. With EntryID
        /// formatted as "5", pk is "WHERE EntryID = 5", and Substring(5) passes " EntryID = 5" to
        /// Utils.K.
        /// </summary>
        public static async Task<List<VesselClass>> Update(VesselClass X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Edit);

            String bb, cc, ee, pk;
            bb = "";
            cc = "";

            // VerifyRecord throws on a missing row, a version mismatch or a failed approval
            // lookup, so nothing is written in those cases.
            var X_DB = await VerifyRecord(X);
            VesselClass Y = X_DB;
            X_DB = null; // Recommended to use for comparision the actual record from database instead of using the records POSTed. This is for better security.

            cc = Utils.valNull(X.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            pk = "WHERE EntryID = " + cc;

            ee = Utils.valNull(X.VesselClassName);
            if (ee != Utils.valNull(Y.VesselClassName)) { bb = bb + ", VesselClassName = " + "" + ee + ""; }

            ee = Utils.valNull(X.UpdatedBy.ToString(), true);
            if (ee != Utils.valNull(Y.UpdatedBy.ToString(), true)) { bb = bb + ", UpdatedBy = " + "" + ee + ""; }

            ee = Utils.valNull(Utils.ToDateString(X.UpdatedOn));
            if (ee != Utils.valNull(Utils.ToDateString(Y.UpdatedOn))) { bb = bb + ", UpdatedOn = " + "" + ee + ""; }

            ee = Utils.valNull(X.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ee != Utils.valNull(Y.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) { bb = bb + ", IsDeleted = " + "" + ee + ""; }

            // When no field changed, the method returns null without calling Utils.K, so callers
            // must handle null rather than an empty list.
            if (bb == "") return null;

            SqlDataReader dr = await Utils.K("VesselClass",
                bb.Substring(2),
                pk.Substring(5).Replace("EntryID =", "EntryID ="));
            return DTO.VesselClass(dr);
        }

        // Delete
        public static async Task<int> DEL(VesselClass X)
        {
            // Validates for Delete and calls VerifyRecord only for its exceptions, then passes "
            // EntryID = id" with the WHERE prefix cut off to Utils.M, returning its int result.
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Delete);

            String cc, pk;

            VesselClass X_DB = await VerifyRecord(X);
            X_DB = null;

            cc = X.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(cc)) cc = "null";
            pk = "WHERE EntryID = " + cc;

            return await Utils.M("VesselClass",
                pk.Substring(5).Replace("EntryID =", "EntryID ="));
        }
        #endregion

        #region Read // Select

        /// <summary>
        /// Default page number and size from Utils with an empty first argument to ALL.
        /// </summary>
        public static async Task<List<VesselClass>> VesselClass()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselClass.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselClass(dr);
        }

        /// <summary>
        /// Returns every row matching the EntryID, which VerifyRecord then requires to be exactly
        /// one.
        /// </summary>
        public static async Task<List<VesselClass>> VesselClass(int X)
        {
            SqlDataReader dr = await Utils.V("Select * From VesselClass Where EntryID = " + X.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VesselClass(dr);
        }

        /// <summary>
        /// Throws unless exactly one row matches and its SysRowVersion equals the posted one. When
        /// the updater differs from the creator, a config hit for the updater returns the stored
        /// row at once. Otherwise, if the creator user comes back active and not deleted,
        /// GetDTAsync must return a first cell other than "0", or an exception with an empty
        /// message is thrown. An inactive or missing creator leaves no further check.
        /// </summary>
        private static async Task<VesselClass> VerifyRecord(VesselClass X)
        {
            List<VesselClass> Y = await VesselClass(X.EntryID);
            if (Y == null || Y.Count != 1)
                throw new Exception("Error reading record from VesselClass.");

            VesselClass Z = Y[0];

            if (Z.SysRowVersion != X.SysRowVersion)
                throw new Exception("Invalid attempt, Trying to update modified data.");

            if (X.UpdatedBy.HasValue && Z.CreatedBy.HasValue && Z.CreatedBy.Value != X.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("" + X.UpdatedBy.Value.ToString() + "");
                if (configs != null && configs.Count > 0)
                    return Z;

                List<UserData> users = await DTO.UserData(""
                    + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ""
                    + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + ""
                    + Z.CreatedBy.Value.ToString()
                    + "" + "1"
                    + "" + "1");

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("" + X.UpdatedBy.Value.ToString() + ", " + Z.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("");
                }
            }

            return Z;
        }

        public static async Task<List<VesselAttachmentType>> VesselAttachmentTypes(string Filter, int PageNumber, int PageSize, string Condition)
        {
            // Condition is appended directly after the ALL query once IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselAttachmentType.ALL(Filter, PageNumber, PageSize) + Condition);
            return DTO.VesselAttachmentType(dr);
        }

        // Get All VesselAttachmentType Items item by Reference Type Entry ID.

        public static async Task<List<VesselAttachmentType>> VesselAttachmentTypesByVesselClass(string CustFilter, string AdvFilter, int X, int PageNumber, int PageSize)
        {
            // An empty AdvFilter adds nothing, and any other value is joined with " AND ". The
            // rows are always restricted to the vessel class. For example, X = 4 appends " And
            // VesselAttachmentType.VesselClassEntryID = 4".
            if (!IsFilterCondition(AdvFilter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselAttachmentType.ALL(CustFilter, PageNumber, PageSize) + (string.IsNullOrEmpty(AdvFilter) ? "" : " AND " + AdvFilter) + " And VesselAttachmentType.VesselClassEntryID = " + X.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VesselAttachmentType(dr);
        }
        #endregion
    }
}
