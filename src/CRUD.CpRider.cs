/*
 * Reads CpRider rows, deletes one by EntryID and creates CpRiderClosing rows. Read overloads build
 * SQL text either from CpRider.ALL or from a direct select on table CpRider, append optional
 * conditions, await Utils.V and map the result with DTO.CpRider. GetCpRiderForUpdate is the guard
 * used before changes. It reloads the row, compares SysRowVersion and, for an edit by someone
 * other than the creator, runs config, user and group-rights lookups. The delete overload and
 * CPReValidateBeforePost depend on it throwing before anything is written.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using System.Globalization;
    using static ErpWeb.Services.MyCode.Utils;
    using Newtonsoft.Json;
    using System.ComponentModel.DataAnnotations;

    public partial class CRUD
    {
        #region CpRider CRUD ============================================================================================================

        public static async Task<List<CpRider>> CpRider()
        {
            // Uses an empty search with Utils.PageNumberDefault and Utils.PageSizeDefault.
            return DTO.CpRider(await Utils.V(ErpWeb.Services.Models.CpRider.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        }

        public static async Task<List<CpRider>> CpRider(int EntryID)
        {
            // Selects from CpRider by EntryID, formatted in the invariant culture;
            // GetCpRiderForUpdate requires exactly one row from this query.
            var sqlDataReader = await Utils.V(string.Concat("select * from CpRider where EntryID=", EntryID.ToString(CultureInfo.InvariantCulture)));

            return DTO.CpRider(sqlDataReader);
        }

        /// <summary>
        /// Either argument may be the text "null" in any letter case, which becomes an IS NULL
        /// test. Otherwise entryID must parse as an int and name must be at most 50 characters. A
        /// null argument throws NullReferenceException from ToLower. Example: ("NULL", "Ann") gives
        /// "where EntryID IS NULL and Name=" followed by Ann as formatted by
        /// Utils.SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<CpRider>> CpRider(string entryID, string name)
        {
            int parsedEntryID;
            if (entryID.ToLower() != "null" && !int.TryParse(entryID, out parsedEntryID)) throw new Exception("Invalid entry id");
            if (name.ToLower() != "null" && name.Length > 50) throw new Exception("Name is too long");

            var sqlDataReader = await Utils.V("select * from CpRider where EntryID" + (entryID.ToLower() == "null" ? " IS NULL" : "=" + entryID) + " and Name" + (name.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(name)));

            return DTO.CpRider(sqlDataReader);
        }

        public static async Task<List<CpRider>> CpRider(string search, int page, int resultPerPage)
        {
            return DTO.CpRider(await Utils.V(ErpWeb.Services.Models.CpRider.ALL(search, page, resultPerPage)));
        }

        /// <summary>
        /// committeeFK is tested for null first, so null throws "Invalid committee id" rather than
        /// NullReferenceException. After that it must be "null" or an int. yearFK is always added
        /// as an equality. Both conditions are joined to the end of the ALL text with " and ".
        /// </summary>
        public static async Task<List<CpRider>> CpRider(string search, string committeeFK, int yearFK, int page, int resultPerPage)
        {
            int parsedCommitteeFK;
            if (committeeFK == null || (committeeFK.ToLower() != "null" && !int.TryParse(committeeFK, out parsedCommitteeFK))) throw new Exception("Invalid committee id");

            return DTO.CpRider(await Utils.V(ErpWeb.Services.Models.CpRider.ALL(search, page, resultPerPage)
                                                       + " and CommitteeFK" + (committeeFK.ToLower() == "null" ? " IS NULL" : "=" + committeeFK)
                                                       + " and YearFK=" + yearFK.ToString(CultureInfo.InvariantCulture)
                                                       ));
        }

        /// <summary>
        /// Validates as Delete, then awaits GetCpRiderForUpdate only for its checks, so a missing
        /// row, a stale SysRowVersion or a refused edit throws before Utils.M is reached.
        /// Substring(5) drops " AND ", leaving "EntryID=n", which is passed with the table name
        /// "aud". The int from Utils.M is returned.
        /// </summary>
        public static async Task<int> CpRider(CpRider CpRider)
        {
            await BusinessLogic.ValidateBeforePost(CpRider, Utils.CrudAction.Delete);
            var sql = "";
            var valNames = "";

            //EntryID
            var _EntryID = await CRUD.GetCpRiderForUpdate(CpRider);
            valNames = CpRider.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(valNames)) valNames = "null";
            sql += " AND EntryID=" + valNames;
            //UPDATE THE ELEMENTS 
            var result = await Utils.M("aud", sql.Substring(5).Replace(") Values (", ", "));
            return result;
        }

        /// <summary>
        /// Throws unless exactly one row matches and its SysRowVersion equals the caller's, then
        /// returns the stored row. Permission checks run only when UpdatedBy and the stored
        /// CreatedBy both have values and differ.
        /// </summary>
        private static async Task<CpRider> GetCpRiderForUpdate(CpRider CpRider)
        {
            var list = await CRUD.CpRider(CpRider.EntryID);
            if (list == null || list.Count != 1) throw new Exception("List is null || count !=1");
            var dbVersion = list[0];

            if (dbVersion.SysRowVersion != CpRider.SysRowVersion) throw new Exception("Another user changed this record, reload and try again");

            if (CpRider.UpdatedBy.HasValue && dbVersion.CreatedBy.HasValue)
                if (dbVersion.CreatedBy.Value != CpRider.UpdatedBy.Value)
                {
                    // A config row for the editor with day1=-1 skips every further check.
                    var userConfig = await DTO.Config("constantFK = " + CpRider.UpdatedBy.Value.ToString() + " and day1=-1");
                    if (userConfig == null || userConfig.Count == 0)
                    {
                        // The user lookup needs the session user, the session ID and the creator's
                        // id to match one active, undeleted row. Missing session values become the
                        // text null. If no such row comes back, no exception is raised and the
                        // stored row is returned.
                        var userData = await DTO.UserData("select ud.*, GroupName from admUser ud left join admGroup agrp on ud.groupFK = agrp.EntryID where ud.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID= '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and ud.entryID = " + dbVersion.CreatedBy.Value.ToString() + " and IsActive=N'" + 1.ToString() + "' and IsDeleted=N'" + 0.ToString() + "'");
                        if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                        {
                            // Returns one userFK from admGroupRights named
                            // adm_COMMITTEE_MANAGEMENT, for either the editor or a member of the
                            // creator's group, limited to users whose DepartmentFK is not 8.
                            var _createdBys = await Utils.GetDTAsync("select top(1) userFK from admGroupRights where (userFK = " + CpRider.UpdatedBy.Value.ToString() + " or GroupFK = (select GroupFK from admUser where EntryID = " + dbVersion.CreatedBy.Value.ToString() + ")) and userFK in (select EntryID from admUser where DepartmentFK!=8) and name='adm_COMMITTEE_MANAGEMENT'", false, "", "");

                            // No row, or a first cell of "0", throws the
                            // originator-and-administrator message.
                            if (_createdBys == null || _createdBys.Rows.Count == 0 || _createdBys.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("Invalid User: Only record originator and administrator can edit the record");
                            }
                            _createdBys = null;
                        }
                        userData = null;
                    }
                    userConfig = null;
                }

            return dbVersion;
        }

        #endregion


        #region CpRider CRUD ============================================================================================================

        /// <summary>
        /// currentHistory is appended verbatim after the ALL text once IsFilterCondition accepts
        /// it; otherwise "Invalid filter" is thrown.
        /// </summary>
        public static async Task<List<CpRider>> CpRider(string search, int page, int resultPerPage, string currentHistory)
        {
            if (!IsFilterCondition(currentHistory)) throw new System.Exception("Invalid filter");
            return DTO.CpRider(await Utils.V(ErpWeb.Services.Models.CpRider.ALL(search, page, resultPerPage) + currentHistory));

        }

        #endregion

        #region CpRiderClosing CRUD ============================================================================================================

        /// <summary>
        /// Validates as Create, then grows the names, values and valObjects lists in step;
        /// valObjects receives the same bare values as valValues. The condition uses only RiderFK
        /// and DaysOfWeekFK, so ClosingTime plays no part in it. UpdatedBy and UpdatedOn are null
        /// and IsDeleted is 0 on creation.
        /// </summary>
        public static async Task<List<CpRiderClosing>> CpRiderClosing(CpRiderClosing CpRiderClosing)
        {
            await BusinessLogic.ValidateBeforePost(CpRiderClosing, Utils.CrudAction.Create);

            var sql = "";
            var valNames = "";
            var valValues = "";
            var valObjects = "";

            //RiderFK
            valNames += ", RiderFK";
            var valRiderFK = valNull(CpRiderClosing.RiderFK.ToString(CultureInfo.InvariantCulture), true);
            sql += " and RiderFK=" + valRiderFK;
            valValues += ", " + valRiderFK;
            valObjects += ", " + valRiderFK;

            //ClosingTime
            valNames += ", ClosingTime";
            var valClosingTime = valNull(CpRiderClosing.ClosingTime.ToString(CultureInfo.InvariantCulture), true);
            valValues += ", " + valClosingTime;
            valObjects += ", " + valClosingTime;

            //DaysOfWeekFK
            valNames += ", DaysOfWeekFK";
            var valDaysOfWeekFK = valNull(CpRiderClosing.DaysOfWeekFK.ToString(CultureInfo.InvariantCulture), true);
            sql += " and DaysOfWeekFK=" + valDaysOfWeekFK;
            valValues += ", " + valDaysOfWeekFK;
            valObjects += ", " + valDaysOfWeekFK;

            //CreatedBy
            valNames += ", CreatedBy";
            var valCreatedBy = valNull(CpRiderClosing.CreatedBy.ToString(), true);
            valValues += ", " + valCreatedBy;
            valObjects += ", " + valCreatedBy;

            //CreatedOn
            valNames += ", CreatedOn";
            var valCreatedOn = valNull(Utils.ToDateString(CpRiderClosing.CreatedOn));
            valValues += ", " + valCreatedOn;
            valObjects += ", " + valCreatedOn;

            //UpdatedBy
            valNames += ", UpdatedBy";
            var valUpdatedBy = "null";
            valValues += ", " + valUpdatedBy;
            valObjects += ", " + valUpdatedBy;

            //UpdatedOn
            valNames += ", UpdatedOn";
            var valUpdatedOn = "null";
            valValues += ", " + valUpdatedOn;
            valObjects += ", " + valUpdatedOn;

            //IsDeleted
            valNames += ", IsDeleted";
            var valIsDeleted = "0";
            valValues += ", " + valIsDeleted;
            valObjects += ", " + valIsDeleted;

            //UPDATE THE ELEMENTS 
            var result = await Utils.I("CpriderClosing", valNames.Substring(2), valValues.Substring(2), valObjects.Substring(2), sql.Substring(5).Replace("EntryID, ", ""));
            //return a transformed object
            return DTO.CpRiderClosing(result);
        }
        #endregion
    }
}
