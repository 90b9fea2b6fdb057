/*
 * Queries DonationRequestAttachmentType rows and creates, reads, updates and deletes
 * PlateLicenseType rows. SQL strings are built for Utils.V, Utils.I, Utils.K and Utils.M, and
 * readers are mapped through DTO. The PlateLicenseType writers C, U and D each call
 * BusinessLogic.ValidateBeforePost first. U and D then call PlateLicenseTypeCheck, which reloads
 * the row by EntryID, enforces a matching SysRowVersion and may reject edits by a user other than
 * the creator. C builds column, value, SET and match lists side by side, U writes only changed
 * columns, and D targets one EntryID.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Donation Request
        /// <summary>
        /// UserLoginID must be an integer string, since long.Parse throws FormatException on text
        /// such as "abc" and OverflowException beyond the long range, before any query runs.
        /// NumberStyles.Integer accepts surrounding spaces, so " 42" is re-formatted as "42".
        /// </summary>
        public static async Task<List<DonationRequestAttachmentType>> DonationRequestAttachmentType(string SearchKeywords, string UserLoginID, int LogedInBy, int LoadLatest, int IsPaging)
        {
            long userLoginID = long.Parse(UserLoginID, NumberStyles.Integer, CultureInfo.InvariantCulture);
            var dr = await Utils.V(Models.DonationRequestAttachmentType.ALL(SearchKeywords, LoadLatest, IsPaging) + " and UserLoginID=" + userLoginID.ToString(CultureInfo.InvariantCulture) + " and LogedInBy=" + LogedInBy.ToString(CultureInfo.InvariantCulture));
            return DTO.DonationRequestAttachmentType(dr);
        }

        /// <summary>
        /// CustomSQL must pass IsFilterCondition and is appended directly after the ALL text.
        /// </summary>
        public static async Task<List<DonationRequestAttachmentType>> DonationRequestAttachmentType(string SearchKeywords, int LoadLatest, int IsPaging, string CustomSQL)
        {
            if (!IsFilterCondition(CustomSQL)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.DonationRequestAttachmentType.ALL(SearchKeywords, LoadLatest, IsPaging) + CustomSQL);
            return DTO.DonationRequestAttachmentType(dr);
        }

        #endregion

        #region Active License Type

        public static async Task<List<PlateLicenseType>> PlateLicenseType(int EntryID)
        {
            // PlateLicenseTypeCheck uses this single-row lookup and requires exactly one match.
            var dr = await Utils.V("select * from PlateLicenseType where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PlateLicenseType(dr);
        }

        #endregion


        public async static Task<List<PlateLicenseType>> PlateLicenseType()
        {
            // Loads the default page with an empty filter.
            var dr = await Utils.V(Models.PlateLicenseType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PlateLicenseType(dr);
        }

        #region C - Create

        /// <summary>
        /// Only PlateLicenseTypeName enters the match condition; CreatedBy and CreatedOn come from
        /// m1.
        /// </summary>
        public static async Task<List<PlateLicenseType>> C(PlateLicenseType m1)
        {
            await BusinessLogic.ValidateBeforePost(m1, Utils.CrudAction.Create);
            string CustomSQLCol = "";
            string CustomSQLWhere = "";
            string val = "";
            string CustomSQLVal = "";
            string CustomSQLUpd = "";

            val = Utils.valNull(m1.PlateLicenseTypeName);
            CustomSQLWhere += " and PlateLicenseTypeName=" + val;
            CustomSQLVal += ", " + val;
            CustomSQLCol += ", PlateLicenseTypeName";
            CustomSQLUpd += ", PlateLicenseTypeName=" + val;

            val = Utils.valNull(m1.CreatedBy.ToString(), true);
            CustomSQLVal += ", " + val;
            CustomSQLCol += ", CreatedBy";
            CustomSQLUpd += ", CreatedBy=" + val;

            val = Utils.valNull(Utils.ToDateString(m1.CreatedOn));
            CustomSQLVal += ", " + val;
            CustomSQLCol += ", CreatedOn";
            CustomSQLUpd += ", CreatedOn=" + val;

            // UpdatedBy, UpdatedOn and IsDeleted are each written as the literal 0 for a new row.
            val = "0";
            CustomSQLVal += ", " + val;
            CustomSQLCol += ", UpdatedBy";
            CustomSQLUpd += ", UpdatedBy=" + val;

            val = "0";
            CustomSQLVal += ", " + val;
            CustomSQLCol += ", UpdatedOn";
            CustomSQLUpd += ", UpdatedOn=" + val;

            val = "0";
            CustomSQLVal += ", " + val;
            CustomSQLCol += ", IsDeleted";
            CustomSQLUpd += ", IsDeleted=" + val;

            // Substring(2) strips the leading ", " from each list, and Substring(5) drops the
            // condition's leading " and ". With the single name condition, the result reads e.g.
            // "PlateLicenseTypeName=X".
            var dr = await Utils.I(DBTables.PlateLicenseType, CustomSQLCol.Substring(2), CustomSQLVal.Substring(2), CustomSQLUpd.Substring(2), CustomSQLWhere.Substring(5).Replace(" and ", " where "));
            return DTO.PlateLicenseType(dr);
        }

        #endregion

        #region D - Delete

        /// <summary>
        /// Returns the int from Utils.M. PlateLicenseTypeCheck is called for its checks, and a
        /// throw there stops the delete.
        /// </summary>
        public static async Task<int> D(PlateLicenseType m1)
        {
            await BusinessLogic.ValidateBeforePost(m1, Utils.CrudAction.Delete);
            string CustomSQLUpd = "";
            string EntryID = "";
            PlateLicenseType m2 = await PlateLicenseTypeCheck(m1);

            EntryID = m1.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "0";
            CustomSQLUpd += " and EntryID=" + EntryID;
            // For EntryID 7, " and EntryID=7" becomes "EntryID=7" after Substring(5).
            int GenID = await Utils.M(DBTables.PlateLicenseType, CustomSQLUpd.Substring(5).Replace(" and ", " where "));
            return GenID;
        }

        #endregion

        #region U - Edit / Update

        /// <summary>
        /// Compares PlateLicenseTypeName, UpdatedBy, UpdatedOn and IsDeleted as formatted text
        /// against the stored copy from PlateLicenseTypeCheck. Only the differing columns are sent,
        /// and it returns null when none differ.
        /// </summary>
        public static async Task<List<PlateLicenseType>> U(PlateLicenseType m1)
        {
            await BusinessLogic.ValidateBeforePost(m1, Utils.CrudAction.Edit);
            string CustomSQLUpd = "";
            string CustomSQLWhere = "";
            PlateLicenseType m2 = await PlateLicenseTypeCheck(m1);

            string valEntryID = Utils.valNull(m1.EntryID.ToString(CultureInfo.InvariantCulture), true);
            CustomSQLWhere += " and EntryID=" + valEntryID;

            // For example, a new name "Private" over a stored "Taxi" appends ",
            // PlateLicenseTypeName=" with the formatted new name, while equal names add nothing.
            string valPlateLicenseCategoryName = Utils.valNull(m1.PlateLicenseTypeName);
            if (valPlateLicenseCategoryName != Utils.valNull(m2.PlateLicenseTypeName)) CustomSQLUpd += ", PlateLicenseTypeName=" + valPlateLicenseCategoryName;

            string valUpdatedBy = Utils.valNull(m1.UpdatedBy.ToString(), true);
            if (valUpdatedBy != Utils.valNull(m2.UpdatedBy.ToString(), true)) CustomSQLUpd += ", UpdatedBy=" + valUpdatedBy;

            string valUpdatedOn = Utils.valNull(Utils.ToDateString(m1.UpdatedOn));
            if (valUpdatedOn != Utils.valNull(Utils.ToDateString(m2.UpdatedOn))) CustomSQLUpd += ", UpdatedOn=" + valUpdatedOn;
            string valIsDeleted = Utils.valNull(m1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string valIsDeleted2 = Utils.valNull(m2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valIsDeleted != valIsDeleted2) CustomSQLUpd += ", IsDeleted=" + valIsDeleted;
            if (CustomSQLUpd == "") return null;
            // if pass validation, commit update
            var dr = await Utils.K(DBTables.PlateLicenseType, CustomSQLUpd.Substring(2), CustomSQLWhere.Substring(5).Replace(" and ", " where "));
            return DTO.PlateLicenseType(dr);
        }
        #endregion

        #region A - forEdit

        /// <summary>
        /// Returns the stored row for m1.EntryID after checking for exactly one row and an equal
        /// SysRowVersion. For an editor who is not the creator, it also runs a Config lookup and
        /// then user and group lookups that can throw.
        /// </summary>
        public static async Task<PlateLicenseType> PlateLicenseTypeCheck(PlateLicenseType m1)
        {
            List<PlateLicenseType> rows = await PlateLicenseType(m1.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("Validation Error! Record cannot be found!");
            PlateLicenseType m2 = rows[0];
            if (m2.SysRowVersion != m1.SysRowVersion) throw new Exception("Concurrency Error! Record cannot be edited because it had been updated after PageLoad!");
            // Reached only when UpdatedBy and CreatedBy are both set and differ.
            if (m1.UpdatedBy.HasValue && m2.CreatedBy.HasValue && m2.CreatedBy.Value != m1.UpdatedBy.Value)
            {
                // An active, non-deleted Config row for the editor skips the user checks.
                List<Config> ls = await DTO.Config("EntryID=" + m1.UpdatedBy.Value.ToString() + " and isActive=1 and isnull(IsDeleted,0)=0");
                if (ls == null || ls.Count == 0)
                {
                    // Ties the session user's row to an active login session for the current
                    // session ID and to the record's creator. The 1=1 terms do not narrow the
                    // result.
                    var userDataList = await DTO.UserData("select UserPostGroupName from userData " +
                    " where 1=1 " +
                    " and EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    " and userEntryID in (select userEntryID from devUserLoginSession where SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " and isActive=1 and isnull(IsDeleted,0)=0)" +
                    " and UserEntryID=" + m2.CreatedBy.Value.ToString() +
                    " and 1=" + 1.ToString() +
                    " and 1=" + 1.ToString());

                    // The group lookup runs only when such a row exists and its mapped flags read
                    // active and not deleted.
                    if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync("Select UserPostGroup from userData where isActive = 1 and IsDeleted = 0 and EntryID=" + m1.UpdatedBy.Value.ToString() + " and UserEntryID=" + m2.CreatedBy.Value.ToString(), false);
                        // No table, no rows, or a first cell of "10" rejects the change with the
                        // concurrency message; any other value passes.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "10") throw new Exception("Concurrency Error! Record cannot be edited because record owner or editor account had been deactivated!");
                        dt = null;
                    }
                }
            }

            return m2;
        }
        #endregion
    }
}
