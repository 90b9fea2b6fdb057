/*
 * Updates, deletes and lists NoncorporateDuplicateAllowed rows by building procedure calls and
 * query text for Utils helpers and mapping the results with DTO. The update path runs from
 * NoncorporateDuplicateAllowed(entity) to POST_UPDATE, which reloads the stored row and rejects a
 * stale SysRowVersion or a conflicting updater. It then compares field by field and sends only
 * changed values to Utils.K. POST_DELETE validates, awaits GetStoredRecord and passes the EntryID
 * to Utils.M. The remaining overloads read pages, searches or single rows through Utils.V or
 * Utils.M. The int overload is also what POST_UPDATE uses to fetch the stored row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Data;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds two strings: strSql carries the EntryID as the key, and strWhere collects the new
        /// value of each field that differs from the stored row. Those values go in without column
        /// names, in the fixed order of the blocks below. Both strings lose their leading ", " to
        /// Substring(2) before the call.
        /// </summary>
        public static async Task<List<NoncorporateDuplicateAllowed>> NoncorporateDuplicateAllowed(NoncorporateDuplicateAllowed oDB)
        {
            // Edit validation runs before anything is read, so a rejected entity never triggers
            // the stored-row lookup.
            await BusinessLogic.ValidateBeforePost(oDB, Utils.CrudAction.Edit);

            string strSql = "";
            string strSqlF = "";
            string strWhere = "";
            string strWhereF = "";
            // POST_UPDATE throws on a missing, duplicated or stale row; galrinia is the stored
            // copy the comparisons below use.
            NoncorporateDuplicateAllowed galrinia = await CRUD.POST_UPDATE(oDB);

            // EntryID always goes into strSql and never into strWhere, so it identifies the row
            // but is not rewritten.
            strSqlF = oDB.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            strSql += ", " + strSqlF;

            //---
            strSqlF = oDB.NoncorporateDuplicateFullNameFK.ToString().valNull(true);
            strWhereF = galrinia.NoncorporateDuplicateFullNameFK.ToString().valNull(true);
            // Both sides pass through the same ToString and valNull calls, so equal values give
            // equal strings. Example: a stored FK 7 and a posted FK 7 add nothing, while a posted
            // 8 adds ", " plus the formatted 8.
            if (strSqlF != strWhereF)
                strWhere += ", " + strSqlF;

            strSqlF = oDB.NoncorporateDuplicateFirstLastNameFK.ToString().valNull(true);
            strWhereF = galrinia.NoncorporateDuplicateFirstLastNameFK.ToString().valNull(true);
            if (strSqlF != strWhereF)
            {
                strWhere += ", " + strSqlF;
            }
            //---
            strSqlF = oDB.RequestedBy.ToString(CultureInfo.InvariantCulture).valNull(true);
            strWhereF = galrinia.RequestedBy.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (strSqlF != strWhereF)
                strWhere += ", " + strSqlF;
            //---
            strSqlF = oDB.Notes.valNull();
            // Notes is text, so valNull is called without true, unlike the numeric fields.
            strWhereF = galrinia.Notes.valNull();
            if (strSqlF != strWhereF)
                strWhere += ", " + strSqlF;
            //---
            strSqlF = oDB.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            strWhereF = galrinia.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (strSqlF != strWhereF)
                strWhere += ", " + strSqlF;
            //--
            strSqlF = oDB.UpdatedBy.ToString().valNull(true);
            strWhereF = galrinia.UpdatedBy.ToString().valNull(true);
            if (strSqlF != strWhereF)
                strWhere += ", " + strSqlF;
            //--
            strSqlF = oDB.UpdatedOn.ToDateString().valNull();
            // UpdatedOn goes through ToDateString before valNull on both sides, so the dates
            // compare by their text form.
            strWhereF = galrinia.UpdatedOn.ToDateString().valNull();
            if (strSqlF != strWhereF)
                strWhere += ", " + strSqlF;
            //--
            strSqlF = oDB.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            strWhereF = galrinia.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (strSqlF != strWhereF)
                strWhere += ", " + strSqlF;

            // With nothing changed, the method returns null and makes no call. Otherwise every
            // "NULL" in the key text becomes "Null" before Utils.K receives the procedure name,
            // the changed values and the key, and DTO maps the reader it returns.
            return strWhere == "" ?
                              null
                             : DTO.NoncorporateDuplicateAllowed(
                              await Utils.K("sp_QUERY_Noncorporate" + "_RECORD"
                                            , strWhere.Substring(2)
                                            , strSql.Substring(2).Replace("NULL", "Null")
                                            )
                                        );
        }

        /// <summary>
        /// Reads the row through the int overload of NoncorporateDuplicateAllowed, which runs the
        /// _RECORD_PN procedure with the EntryID; exactly one row must come back.
        /// </summary>
        public static async Task<NoncorporateDuplicateAllowed> POST_UPDATE(NoncorporateDuplicateAllowed oData)
        {
            List<NoncorporateDuplicateAllowed> olbDB = await CRUD.NoncorporateDuplicateAllowed(oData.EntryID);
            if (olbDB == null || olbDB.Count != 1)
                throw new Exception("Get Noncorporate failed POSTed RowVersion.");
            NoncorporateDuplicateAllowed oDB = olbDB[0];
            // The posted SysRowVersion must equal the stored one; otherwise another save happened
            // in between and the update stops.
            if (oDB.SysRowVersion != oData.SysRowVersion)
                throw new Exception("Another process has Edit this Noncorporate.");
            // The creator-versus-updater checks apply only when both ids are present and differ.
            if (oData.UpdatedBy.HasValue && oDB.CreatedBy.HasValue && oDB.CreatedBy.Value != oData.UpdatedBy.Value)
            {
                List<Config> oConfig = await DTO.Config("SELECT * FROM [ConfigView] where CompanyEntryId = " + oData.UpdatedBy.Value.ToString());
                // Any ConfigView row for the updater's id skips the user checks.
                if (oConfig == null || oConfig.Count == 0)
                {
                    // Checks the creator in UserInfo, joined to the previous-login view. Single
                    // quotes in the session id are doubled before it is placed inside the quoted
                    // literal.
                    List<UserData> oUserData = await DTO.UserData
                                               ("SELECT ISNULL(U.IsActive, 0) AS IsActive, ISNULL(U.IsDeleted, 0) AS IsDeleted " +
                                               ", CASE WHEN S.UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " THEN 1 ELSE 0 END AS IsNow " +
                                               ", CASE WHEN '" + Utils.GetSessionValue(Sessions.SessionID, "null")?.Replace("'", "''") + "' <> U.SessionID THEN 1 ELSE 0 END AS SessionChanged " +
                                               "FROM UserInfo AS U LEFT JOIN VW_PreviousUserLogin_UA AS S ON U.EntryID = S.UserEntryId " +
                                               "WHERE U.EntryID = " + oDB.CreatedBy.Value.ToString() + " AND SessionRank = 1 AND S.LoginSession = 1");
                    // Only an active, non-deleted creator leads to the login comparison below.
                    if (oUserData != null && oUserData.Count > 0 && oUserData[0].IsActive && !oUserData[0].IsDeleted)
                    {
                        // Takes the creator's login sessions, newest first, and joins the
                        // UserLogin rows whose start time matches to the second. Status is 'false'
                        // when the joined row belongs to the StaffPersonId that AspNetUsers maps
                        // to the updater.
                        DataTable dtUserData = await Utils.GetDTAsync(
                                        "SELECT CASE WHEN S.UserEntryID = (SELECT StaffPersonId from AspNetUsers where EntryId = '" + oData.UpdatedBy.Value.ToString() + "') THEN 'false' ELSE 'true' END AS Status"
                                          + " , CASE WHEN A.SessionID = S.SessionID THEN 'false' ELSE 'true' END AS SessionStatus"
                                      + " FROM(SELECT TOP (100) PERCENT SessionDateTimeStart, DATEPART(Year, SessionDateTimeStart) AS SessionYear, DATEPART(Month, SessionDateTimeStart) AS SessionMonth"
                                          + " , DATEPART(Day, SessionDateTimeStart) AS SessionDay, DATEPART(Hour, SessionDateTimeStart) AS SessionHour, DATEPART(Minute, SessionDateTimeStart) AS SessionMinute"
                                          + " , DATEPART(Second, SessionDateTimeStart) AS SessionSecond"
                                      + " FROM UserLogin AS L"
                                          + " WHERE (UserEntryID = '" + oDB.CreatedBy.Value.ToString() + "') AND (LoginSession = 1)"
                                          + " ORDER BY SessionDateTimeStart DESC) AS A LEFT JOIN"
                                      + " UserLogin AS S ON A.SessionYear = DATEPART(Year, S.SessionDateTimeStart) AND A.SessionMonth = DATEPART(Month, S.SessionDateTimeStart)"
                                          + " AND A.SessionDay = DATEPART(Day, S.SessionDateTimeStart) AND A.SessionHour = DATEPART(Hour, S.SessionDateTimeStart)"
                                          + " AND A.SessionMinute = DATEPART(Minute, S.SessionDateTimeStart) AND A.SessionSecond = DATEPART(Second, S.SessionDateTimeStart)"
                                      , false, "", "");
                        // A null table, an empty table, or a first-row Status of "false" throws;
                        // any other result accepts the update.
                        if (dtUserData == null || dtUserData.Rows.Count == 0 || (dtUserData.Rows[0][0].ToString() == "false"))
                            throw new Exception("Another user with same username has modified this Noncorporate.");
                        dtUserData = null;
                    }
                    oUserData = null;
                }
                oConfig = null;
            }
            return oDB;
        }

        /// <summary>
        /// Validates for delete, awaits GetStoredRecord, and sends the EntryID as the only key to
        /// the _RECORD procedure through Utils.M, returning its integer result.
        /// </summary>
        public static async Task<int> POST_DELETE(NoncorporateDuplicateAllowed oData)
        {
            await BusinessLogic.ValidateBeforePost(oData, Utils.CrudAction.Delete);
            string strValuesF = "";
            string sNoncorporateSSN = "";

            await CRUD.GetStoredRecord(oData);
            sNoncorporateSSN = oData.EntryID.ToString(CultureInfo.InvariantCulture);
            // For id 42, strValuesF becomes ", 42", which Substring(2) trims to "42".
            strValuesF += ", " + (String.IsNullOrEmpty(sNoncorporateSSN) ? "null" : sNoncorporateSSN);

            return await Utils.M("sp_QUERY_Noncorporate" + "_RECORD",
                                      strValuesF.Substring(2).Replace("NULL", "Null")
                                      );
        }

        public static async Task<List<NoncorporateDuplicateAllowed>> GetList_NoncorpData
                                  (string strIDFullName, string strFirstLastName, string sEntryID)
        {
            // Each argument must parse as an int or be the word null in any case, and must not be
            // a null reference, since ToLower is called on it. The strings are then spliced into
            // the procedure call as written, so "NULL" reaches it unchanged. iValid only receives
            // the TryParse output for all three checks.
            if (strIDFullName.ToLower() != "null" && !int.TryParse(strIDFullName, out int iValid))
                throw new Exception("Full name ID must be a number or null.");
            if (strFirstLastName.ToLower() != "null" && !int.TryParse(strFirstLastName, out iValid))
                throw new Exception("First and last name ID must be a number or null.");
            if (sEntryID.ToLower() != "null" && !int.TryParse(sEntryID, out iValid))
                throw new Exception("Entry ID must be a number or null.");
            return DTO.NoncorporateDuplicateAllowed(
                await Utils.V("sp_GRID_Noncorporate" + "_DUPLICATE " + strIDFullName
                                           + ", " + strFirstLastName
                                           + ", " + sEntryID));
        }

        /// <summary>
        /// SortColumn is passed as ALL's first argument, the slot other callers fill with a filter.
        /// </summary>
        public static async Task<List<NoncorporateDuplicateAllowed>> GetList_NoncorpData
                                  (string SortColumn, int CurrentPage, int RecordPerPage)
        {
            return DTO.NoncorporateDuplicateAllowed(
                await Utils.V(ErpWeb.Services.Models.NoncorporateDuplicateAllowed.ALL(SortColumn, CurrentPage, RecordPerPage)));
        }

        public static async Task<List<NoncorporateDuplicateAllowed>> GetList_NoncorpData
                                  (string SearchList, string SortColumn, int SortOrder, int CurrentPage, int RecordPerPage)
        {
            // SortColumn is wrapped in single quotes with inner quotes doubled, and a null
            // SortColumn becomes ''. SortOrder is written with the invariant culture.
            return DTO.NoncorporateDuplicateAllowed(
                await Utils.V(ErpWeb.Services.Models.NoncorporateDuplicateAllowed.ALL(SearchList, CurrentPage, RecordPerPage)
                                           + ", '" + SortColumn?.Replace("'", "''")
                                           + "', " + SortOrder.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<NoncorporateDuplicateAllowed>> NoncorporateDuplicateAllowed()
        {
            // Loads the default page and page size with an empty filter.
            return DTO.NoncorporateDuplicateAllowed(
                await Utils.V(ErpWeb.Services.Models.NoncorporateDuplicateAllowed.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<NoncorporateDuplicateAllowed>> NoncorporateDuplicateAllowed
                                                     (int PageNumber)
        {
            // POST_UPDATE passes an EntryID here; the value is written with the invariant culture
            // after the procedure name.
            return DTO.NoncorporateDuplicateAllowed(
                await Utils.V("sp_QUERY_Noncorporate" + "_RECORD_PN " + PageNumber.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<NoncorporateDuplicateAllowed>> NoncorporateDuplicateAllowed
        ( string SearchList
        , int CurrentPage
        , int RecordPerPage
        , string SortColumn
        )
        {
            // Goes through Utils.M with the named strWhere argument. SearchList has its quotes
            // doubled but is not wrapped in quotes, and a null SearchList throws on Replace. A
            // null SortColumn yields ''.
            return DTO.NoncorporateDuplicateAllowed(
                await Utils.M("sp_QUERY_Noncorporate" + "_GRID"
                              , strWhere: SearchList.Replace("'", "''") + ", " + CurrentPage + ", " + RecordPerPage + ", "
                                          + "'" + SortColumn?.Replace("'", "''") + "'"));
        }
    }
}
