/*
 * Reads CorporateGroupMembers rows in several shapes, checks a caller's copy of a row against the
 * database before it is changed, and inserts CorporateGroupMembersManagement rows. The readers
 * either page through the model's ALL helper and append caller text, or select fixed columns by
 * DepartmentFK and CorporateGroupMembersFK. Those string keys may be the word null to match SQL
 * NULL. CorporateGroupMembersCheck is the gate called by the CorporateGroupMembers Edit and Delete
 * helpers: it requires exactly one stored row with the same SysRowVersion. When the updater is not
 * the creator, it also walks a chain of config, user and company lookups that can throw. Create
 * builds the insert text from separator-prefixed fragments and passes a match condition alongside
 * it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Globalization;

namespace ErpWeb.Services.Models
    {
    public partial class CRUD
        {
        #region GetAll

        internal async static Task<List<CorporateGroupMembers>> CorporateGroupMembers()
            {
            var dr = await Utils.V(ErpWeb.Services.Models.CorporateGroupMembers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CorporateGroupMembers(dr);
            }

        internal async static Task<List<CorporateGroupMembers>> CorporateGroupMembers(int DepartmentFK)
            {
            // Selects a fixed column list filtered by one department, with the id formatted using
            // the invariant culture.
            var dr = await Utils.V("select CorporateGroupMembersPK, CorporateGroupMembersFK, DepartmentFK, DateStarted, DateStopped, SysRowVersion from CorporateGroupMembers where DepartmentFK= " + DepartmentFK.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateGroupMembers(dr);
            }

        /// <summary>
        /// Each key is either the word null, in any case, or an int. ("NULL", "5") selects rows
        /// where DepartmentFK IS NULL and CorporateGroupMembersFK= 5, while ("x", "5") throws.
        /// </summary>
        internal async static Task<List<CorporateGroupMembers>> CorporateGroupMembers(string DepartmentFK, string CorporateGroupMembersFK)
            {
            int intTest;
            if (DepartmentFK.ToLower() != "null" && !Int32.TryParse(DepartmentFK, out intTest))
                throw new Exception("Invalid parameter value for DepartmentFK");
            if (CorporateGroupMembersFK.ToLower() != "null" && !Int32.TryParse(CorporateGroupMembersFK, out intTest))
                throw new Exception("Invalid parameter value for CorporateGroupMembersFK");

            var dr = await Utils.V("select CorporateGroupMembersPK, CorporateGroupMembersFK, DepartmentFK, DateStarted, DateStopped, SysRowVersion from CorporateGroupMembers where DepartmentFK" + (DepartmentFK.ToLower() == "null" ? " IS NULL" : "= " + DepartmentFK) + " and CorporateGroupMembersFK" + (CorporateGroupMembersFK.ToLower() == "null" ? " IS NULL" : "= " + CorporateGroupMembersFK));
            return DTO.CorporateGroupMembers(dr);
            }

        internal async static Task<List<CorporateGroupMembers>> CorporateGroupMembers(string DepartmentFK, int PageNumber, int RowsPerPage)
            {
            var dr = await Utils.V(ErpWeb.Services.Models.CorporateGroupMembers.ALL(DepartmentFK, PageNumber, RowsPerPage));
            return DTO.CorporateGroupMembers(dr);
            }

        internal async static Task<List<CorporateGroupMembers>> CorporateGroupMembers(string DepartmentFK, string FieldName, int FieldValue, int PageNumber, int RowsPerPage)
            {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // FieldName must pass IsColumnName. It is then joined with " and " and an equality on
            // the invariant-formatted FieldValue after the paged ALL text.
            var dr = await Utils.V(ErpWeb.Services.Models.CorporateGroupMembers.ALL(DepartmentFK, PageNumber, RowsPerPage) + " and " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateGroupMembers(dr);
            }

        internal async static Task<List<CorporateGroupMembers>> CorporateGroupMembers(string DepartmentFK, int PageNumber, int RowsPerPage, string Search)
            {
            if (!IsFilterCondition(Search)) throw new Exception("Invalid filter");
            var dr = await Utils.V(ErpWeb.Services.Models.CorporateGroupMembers.ALL(DepartmentFK, PageNumber, RowsPerPage) + Search);
            return DTO.CorporateGroupMembers(dr);
            }
        #endregion

        #region Delete

        /// <summary>
        /// Returns the stored row rather than the argument, so callers compare new values against
        /// what the database holds.
        /// </summary>
        public async static Task<CorporateGroupMembers> CorporateGroupMembersCheck(CorporateGroupMembers corporategroupmembers_dc)
            {
            var cs = DTO.CorporateGroupMembers(await Utils.V("select * from CorporateGroupMembers where EntryID= " + corporategroupmembers_dc.EntryID.ToString(CultureInfo.InvariantCulture)));
            // Zero matches and several matches both throw.
            if (cs == null || cs.Count != 1) throw new Exception("Exactly 1 Corporate Group Members item was not found in the database");
            var corporategroupmembersDB = cs[0];

            if (corporategroupmembersDB.SysRowVersion != corporategroupmembers_dc.SysRowVersion) throw new Exception("The Corporate Group Members item data has changed");

            // The permission chain runs only when the caller's UpdatedBy and the stored CreatedBy
            // are both set and differ.
            if (corporategroupmembers_dc.UpdatedBy.HasValue && corporategroupmembersDB.CreatedBy.HasValue
                && corporategroupmembersDB.CreatedBy.Value != corporategroupmembers_dc.UpdatedBy.Value)
                {
                // If this lookup finds any Config row for the updater, the chain ends and the
                // stored row is returned.
                var cfgs = await DTO.Config("select EntryID, Value from Config where EntryID in(select CorpSuperUser from Company) and EntryID = " + corporategroupmembers_dc.UpdatedBy.Value + "");
                if (cfgs == null || cfgs.Count == 0)
                    {
                    // The argument is query-string style text with Page 1 and Rows 1. Missing
                    // session values use the fallback text "null".
                    var ud_IsCorpSuperUser = await DTO.UserData("username=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&Sessionid=" + Utils.GetSessionValue(Sessions.SessionID, "null")
                        + "&EntryID=" + corporategroupmembersDB.CreatedBy.Value + "&Page=" + 1 + "&Rows=" + 1);

                    // An empty result, an inactive user or a deleted user skips the company check
                    // without throwing.
                    if (ud_IsCorpSuperUser != null && ud_IsCorpSuperUser.Count > 0 && ud_IsCorpSuperUser[0].IsActive && !ud_IsCorpSuperUser[0].IsDeleted)
                        {
                        DataTable drIsCorpSuperUser = await Utils.GetDTAsync("select ct=Count(1) from Company where CorpSuperUser=" + corporategroupmembers_dc.UpdatedBy.Value + " and EntryID=" + corporategroupmembersDB.CreatedBy.Value + "");
                        // The count in the first cell must be non-zero. A null table, no rows or a
                        // count of 0 throws the permission error.
                        if (drIsCorpSuperUser == null || drIsCorpSuperUser.Rows.Count == 0 || drIsCorpSuperUser.Rows[0][0].ToString() == "0") throw new Exception("You don't have permissions to delete this item.");
                        }
                    }
                }

            return corporategroupmembersDB;
            }
        #endregion

        #region Create

        /// <summary>
        /// Keeps four strings side by side. columns holds the column list, values the value list
        /// and sets the column=value pairs. where matches on CorporateGroupMembersFK, DepartmentFK
        /// and DateStarted. UpdatedBy and UpdatedOn are forced to null and IsDeleted to 0.
        /// </summary>
        public async static Task<List<CorporateGroupMembersManagement>> Create(CorporateGroupMembersManagement corporategroupmembersmanagement)
            {
            await BusinessLogic.ValidateBeforePost(corporategroupmembersmanagement, Utils.CrudAction.Create);

            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string sets = "";

            value = Utils.valNull(corporategroupmembersmanagement.CorporateGroupMembersFK.ToString(CultureInfo.InvariantCulture), true);
            where += " and CorporateGroupMembersFK=" + value;
            values += ", " + value;
            columns += ", CorporateGroupMembersFK";
            sets += ", CorporateGroupMembersFK=" + value;

            // DepartmentFK is nullable, so ?. yields null instead of throwing when it has no
            // value, and valNull receives that null.
            value = Utils.valNull(corporategroupmembersmanagement.DepartmentFK?.ToString(CultureInfo.InvariantCulture), true);
            where += " and DepartmentFK=" + value;
            values += ", " + value;
            columns += ", DepartmentFK";
            sets += ", DepartmentFK=" + value;

            value = Utils.valNull(Utils.ToDateString(corporategroupmembersmanagement.DateStarted));
            where += " and DateStarted=" + value;
            values += ", " + value;
            columns += ", DateStarted";
            sets += ", DateStarted=" + value;

            value = Utils.valNull(Utils.ToDateString(corporategroupmembersmanagement.DateStopped));
            values += ", " + value;
            columns += ", DateStopped";
            sets += ", DateStopped=" + value;

            value = Utils.valNull(corporategroupmembersmanagement.CreatedBy.ToString(), true);
            values += ", " + value;
            columns += ", CreatedBy";
            sets += ", CreatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(corporategroupmembersmanagement.CreatedOn));
            values += ", " + value;
            columns += ", CreatedOn";
            sets += ", CreatedOn=" + value;

            value = "null";
            values += ", " + value;
            columns += ", UpdatedBy";
            sets += ", UpdatedBy=" + value;

            value = "null";
            values += ", " + value;
            columns += ", UpdatedOn";
            sets += ", UpdatedOn=" + value;

            value = "0";
            values += ", " + value;
            columns += ", IsDeleted";
            sets += ", IsDeleted=" + value;

            // Substring(2) trims the leading ", " and Substring(5) trims the leading " and ".
            // Replace turns any "=null" in the condition into " is null", so "DepartmentFK=null"
            // becomes "DepartmentFK is null", because = never matches SQL NULL.
            var dr = await Utils.I("CorporateGroupMembersManagement", columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace("=null", " is null"));
            return DTO.CorporateGroupMembersManagement(dr);
            }
        #endregion
        }
    }
