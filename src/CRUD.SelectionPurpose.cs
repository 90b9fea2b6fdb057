/*
 * Deletes SelectionPurpose rows and offers several read overloads, with every fixed SQL fragment
 * and message fetched by number from OTWB.B. The delete validates, then runs
 * SelectionPurpose_Security, which reloads the row, checks SysRowVersion and, for edits of another
 * user's record, runs a Config, UserData and approver-table check chain. It then hands an
 * EntryID-based string to Utils.M. The reads differ only in the text passed to Utils.V, and each
 * maps its reader through DTO.SelectionPurpose.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using A;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The security check must finish without throwing before Utils.M is called. Its returned
        /// row is kept but is not needed to build the delete text.
        /// </summary>
        public static async Task<int> SelectionPurpose_Delete(SelectionPurpose _SelectionPurpose)
        {
            string strx = "";
            await BusinessLogic.ValidateBeforePost(_SelectionPurpose, Utils.CrudAction.Delete);
            strx = "";
            string c = "";
            SelectionPurpose SelectionPurposeFromDB = await SelectionPurpose_Security(_SelectionPurpose);
            c = _SelectionPurpose.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(c)) c = global::A.OTWB.B(1525);
            // The OTWB.B(1492638) fragment precedes the id, and later Substring(5) drops the first
            // five characters of the combined string.
            strx += global::A.OTWB.B(1492638) + c;
            // The text from OTWB.B(1492606) is replaced by the text from OTWB.B(1492621) before
            // the call. Utils.M's int result is returned as the method result.
            return await Utils.M(
                    global::A.OTWB.B(2065522)
                    , strx.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
                );
        }
        /// <summary>
        /// Returns the stored copy of the row. It throws when the row is not found exactly once,
        /// when the versions differ, or when the approver check fails.
        /// </summary>
        public static async Task<SelectionPurpose> SelectionPurpose_Security(SelectionPurpose _SelectionPurpose)
        {
            List<SelectionPurpose> myList = new List<SelectionPurpose>();
            List<Config> Cfg;
            DataTable dt = null;
            // Loads by EntryID, and a null list or any count but 1 throws the OTWB.B(1492669)
            // message.
            myList = await SelectionPurpose(_SelectionPurpose.EntryID);
            if (myList == null || myList.Count != 1)
                throw new Exception(OTWB.B(1492669));

            SelectionPurpose SelectionPurposeFromDB = myList[0];
            // A mismatched SysRowVersion means the row was saved since the caller read it, so the
            // operation stops.
            if (SelectionPurposeFromDB.SysRowVersion != _SelectionPurpose.SysRowVersion)
                throw new Exception(OTWB.B(1492740));
            // The checks inside run only when UpdatedBy and CreatedBy are both present and differ.
            if (_SelectionPurpose.UpdatedBy != null && SelectionPurposeFromDB.CreatedBy != null && SelectionPurposeFromDB.CreatedBy.Value != _SelectionPurpose.UpdatedBy.Value)
            {
                // Any Config row for the updater grants the right and skips the remaining checks.
                Cfg = await DTO.Config(OTWB.B(14533) + _SelectionPurpose.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (Cfg == null || Cfg.Count == 0)
                {
                    // The session user and session id default to OTWB.B(1525) when absent, and
                    // they are joined with the creator id and two 1s.
                    List<UserData> UserData = await DTO.UserData(
                        OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                        + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                        + OTWB.B(393186) + SelectionPurposeFromDB.CreatedBy.Value.ToString()
                        + OTWB.B(16452) + 1.ToString()
                        + OTWB.B(16477) + 1.ToString());
                    // Only an active, undeleted user record leads to the approver query. Otherwise
                    // the method returns without throwing.
                    if (UserData != null && UserData.Count > 0
                        && UserData[0].IsActive == true && UserData[0].IsDeleted == false)
                    {

                        // The updater and creator ids are placed between fixed fragments to form
                        // one scalar query.
                        dt = await Utils.GetDTAsync(
                            OTWB.B(1492892)
                            + _SelectionPurpose.UpdatedBy.Value.ToString()
                            + OTWB.B(2226)
                            + SelectionPurposeFromDB.CreatedBy.Value.ToString()
                            + OTWB.B(1492969)
                        );

                        // A null table, no rows, or a first cell equal to OTWB.B(1534) throws.
                        if (dt == null || dt.Rows.Count == 0
                            || dt.Rows[0][0].ToString() == OTWB.B(1534))
                            throw (new Exception(OTWB.B(1492988)));


                        dt = null;
                    }
                }
            }
            return SelectionPurposeFromDB;
        }
        /// <summary>
        /// Reads the first page with the default page number and size.
        /// </summary>
        public static async Task<List<SelectionPurpose>> SelectionPurpose()
        {
            SqlDataReader mySqlDataReader = await Utils.V(Models.SelectionPurpose.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SelectionPurpose(mySqlDataReader);
        }
        /// <summary>
        /// The id is formatted invariantly and appended to the OTWB.B(2065567) prefix.
        /// </summary>
        public static async Task<List<SelectionPurpose>> SelectionPurpose(int EntryID)
        {
            SqlDataReader mySqlDataReader = await Utils.V(
                OTWB.B(2065567)
                + EntryID.ToString(CultureInfo.InvariantCulture)
            );
            return DTO.SelectionPurpose(mySqlDataReader);
        }
        /// <summary>
        /// The where text is rejected when it is not OTWB.B(1525) and is longer than 150
        /// characters. The order value must parse as an int unless it equals OTWB.B(1525), so "3"
        /// passes and "name" throws.
        /// </summary>
        public static async Task<List<SelectionPurpose>> SelectionPurpose(string strWhereClause, string strOrderBy)
        {
            if (strWhereClause.ToLower() != OTWB.B(1525) && strWhereClause.Length > 150)
                throw (new Exception(OTWB.B(2065640)));
            int outy;
            if (strOrderBy.ToLower() != OTWB.B(1525) && int.TryParse(strOrderBy, out outy) == false)
                throw (new Exception(OTWB.B(1516294)));
            SqlDataReader mySqlDataReader = await Utils.V(
                OTWB.B(2065776)
                + Utils.SingleQuotesExceptNull(strWhereClause)
                + OTWB.B(1516751)
                + strOrderBy
                + OTWB.B(1508159));
            return DTO.SelectionPurpose(mySqlDataReader);
        }
        public static async Task<List<SelectionPurpose>> SelectionPurpose(string strWhereClause, int rowLowerLimit, int rowUpperLimit)
        {
            SqlDataReader mySqlDataReader;
            mySqlDataReader = await Utils.V(Models.SelectionPurpose.ALL(strWhereClause, rowLowerLimit, rowUpperLimit));
            return DTO.SelectionPurpose(mySqlDataReader);
        }
        /// <summary>
        /// strOrderBy and the invariant rowCount are appended after the ALL query, each behind its
        /// own fixed fragment.
        /// </summary>
        public static async Task<List<SelectionPurpose>> SelectionPurpose(string strWhereClause, string strOrderBy, int rowCount, int rowLowerLimit, int rowUpperLimit)
        {
            SqlDataReader mySqlDataReader = await Utils.V(
                Models.SelectionPurpose.ALL(strWhereClause, rowLowerLimit, rowUpperLimit)
                    + OTWB.B(1493668) + strOrderBy
                    + OTWB.B(1493675) + rowCount.ToString(CultureInfo.InvariantCulture)
            );
            return DTO.SelectionPurpose(mySqlDataReader);
        }
        /// <summary>
        /// strOrderBy is appended to the ALL query exactly as given.
        /// </summary>
        public static async Task<List<SelectionPurpose>> SelectionPurposex(
            string strWhereClause, int rowLowerLimit, int rowUpperLimit, string strOrderBy)
        {

            SqlDataReader mySqlDataReader = await Utils.V(
                Models.SelectionPurpose.ALL(strWhereClause, rowLowerLimit, rowUpperLimit)
                    + strOrderBy);
            return DTO.SelectionPurpose(mySqlDataReader);
        }
    }
}
