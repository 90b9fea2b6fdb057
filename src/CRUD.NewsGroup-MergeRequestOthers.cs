/*
 * Selects, deletes and bulk-processes NewsGroup rows by building SQL text, awaiting Utils.V,
 * Utils.M or Utils.GetDsAsync, and mapping the results through DTO. The private
 * NewsGroup(NewsGroup) overload reloads a row by EntryID, refuses a changed SysRowVersion and runs
 * rights checks when updater and creator differ. ASYNC_INSERT_UPDATE_NewsGroup calls that overload
 * before its delete. ASYNC_MERGE_NewsGroup turns the OTHER dictionary into a batch of conditional
 * statements keyed by action codes and passes it, with a second string built from session values
 * and the request, to Utils.GetDsAsync. The merge returns a status row plus a response dictionary,
 * and any failure comes back as a single MergeRequestOthers with StatusCode 77777 instead of an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///  Class CRUD
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Sr.No.--------------001
        /// Type Of Method ------Asynchronous CRUD - Select
        /// Date ----------------16 Oct 2025
        /// Description ---------This method gets the News Group list asynchronously with the default paging. (Non Ajax)
        /// </summary>
        public static async Task<List<NewsGroup>> ASYNC_SELECT_NewsGroup()
        {
            // Uses an empty filter with the default page number and page size from Utils.
            SqlDataReader rdr = await Utils.V((ErpWeb.Services.Models.NewsGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return DTO.NewsGroup(rdr);
        }

        /// <summary>
        /// Sr.No.--------------001
        /// Type Of Method ------Asynchronous Delete
        /// Date ----------------16 Oct 2025
        /// Description ---------This method deletes the NewsGroup record asynchronously. (Non Ajax)
        /// </summary>
        public static async Task<int> ASYNC_INSERT_UPDATE_NewsGroup(NewsGroup C)
        {
            // Validation uses CrudAction.Delete, matching the delete statement built below.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string SO = "";

            string MyEntryID = "";
            // The private NewsGroup(C) overload throws on a missing row, a stale SysRowVersion or
            // missing rights, and any of these stops the delete before it is built.
            NewsGroup O = await NewsGroup(C);
            MyEntryID = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(MyEntryID))
            {
                MyEntryID = "null";
            }
            SO += "Delete from NewsGroup where EntryID =" + MyEntryID;

            // Carriage returns are stripped and line feeds turned into spaces. The statement is
            // then handed to Utils.M along with the method's own name as the first argument, and
            // M's int result is returned.
            int r = await Utils.M("ASYNC_INSERT_UPDATE_NewsGroup", SO.Replace("\r", "").Replace("\n", " "));
            return r;
        }

        /// <summary>
        /// Sr.No.--------------003
        /// Type Of Method ------Asynchronous Permission
        /// Date ----------------16 Oct 2025
        /// Description ---------This method checks the row version and the rights asynchronously before a NewsGroup record is changed. (Non Ajax)
        /// </summary>
        private static async Task<NewsGroup> NewsGroup(NewsGroup C)
        {

            // Loads the stored row through the NewsGroup(int) overload; any count other than
            // exactly one throws "Unable to Fetch Data".
            List<NewsGroup> result = await CRUD.NewsGroup(C.EntryID);
            if (result == null || result.Count != 1)
            {
                throw new Exception("Unable to Fetch Data");
            }
            NewsGroup O = result[0];
            // The caller's SysRowVersion must equal the stored one, so a record changed by someone
            // else since it was read is refused.
            if (O.SysRowVersion != C.SysRowVersion)
            {
                throw new Exception(
                    "Someone else has updated this record, Please refresh your records again to get latest values");
            }
            // Rights checks apply only when both UpdatedBy and CreatedBy have values and the two
            // differ.
            if (C.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // A Config row whose EntryID is the updater's id and which is Visible and Enabled
                // skips the remaining checks, and the stored row is returned.
                List<Config> _L = await DTO.Config("Select * from Config Where EntryID=" +
                                                   C.UpdatedBy.Value.ToString() + " And Visible=1 and Enabled=1 and 1323=1");
                if (_L == null || _L.Count == 0)
                {
                    // Otherwise the creator is looked up as a visible, enabled UserData row,
                    // filtered with the session's user and session ids and taking at most one row
                    // by descending EntryID. If none comes back, or it is inactive or deleted, the
                    // checks end and the row is returned.
                    List<UserData> _LU = await DTO.UserData("Select * from UserData where IsNull(Visible,0)=1 and IsNull(Enabled,0)=1 and IsNull(UserGroup,0)=" +
                                                            Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                                            " and IsNull(CompanyEntryID,0)=" +
                                                            Utils.GetSessionValue(Sessions.SessionID, "null") +
                                                            " and IsNull(EntryID,0)=" + O.CreatedBy.Value.ToString() + " ORDER BY EntryID DESC OFFSET " + 0.ToString() + " ROWS FETCH NEXT " + 1.ToString() + " ROWS ONLY");
                    if (_LU != null &&
                        _LU.Count > 0 &&
                        _LU[0].IsActive &&
                        !_LU[0].IsDeleted)
                    {
                        // Reads Parent from Config for the updater and the creator, and only the
                        // first returned row is examined. No rows, or a first value of 1, refuses
                        // the change with Error Code 8. For example, a first row of 0 passes.
                        DataTable _D = await Utils.GetDTAsync("select Parent " +
                                                              "from Config " +
                                                              "Where EntryID in (" + C.UpdatedBy.Value.ToString() +
                                                              ", " + O.CreatedBy.Value.ToString() + ")",
                            _returnNullAsDbNull: false,
                            _AdditionalColumnName: "",
                            _AdditionalColumnValue: "");
                        if (_D == null ||
                            _D.Rows.Count == 0 ||
                            _D.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("InSufficient Rights. Error Code 8");
                        }
                        _D = null;
                    }
                    _LU = null;
                }
                _L = null;
            }
            return O;
        }

        /// <summary>
        /// Sr.No.--------------004
        /// Type Of Method ------Asynchronous Select 
        /// Date ----------------16 Oct 2025
        /// Description ---------This method selects the News Group asynchronously according to id
        /// <param name="id">id</param>
        /// </summary>
        public static async Task<List<NewsGroup>> NewsGroup(int id)
        {
            // top 1 keeps the list to at most one row, and the private overload then requires
            // exactly one.
            SqlDataReader rdr = await Utils.V("select top 1 * From NewsGroup where entryid =" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.NewsGroup(rdr);
        }

        /// <summary>
        /// Sr.No.--------------006
        /// Type Of Method ------ASYNCHRONOUS
        /// Date ----------------16 Oct 2025
        /// Description ---------This method gets the first NewsGroup record asynchronously using the given header values. (Non Ajax)
        /// </summary>
        public static async Task<List<NewsGroup>> NewsGroup(string _OC, string _OO)
        {
            // _OC and _OO must each be the text null or an integer. For example "7" passes, while
            // "x" throws Error Code 10 for _OC or 15 for _OO.
            if (_OC.ToLower() != "null" && !Int32.TryParse(_OC, out var _oV))
            {
                throw new Exception("Invalid Header. Error Code 10");
            }
            if (_OO.ToLower() != "null" && !Int32.TryParse(_OO, out _oV))
            {
                throw new Exception("Invalid Header. Error Code 15");
            }
            // Both values are placed after the table name, separated by spaces. The line break
            // inside the verbatim string stays in the query text.
            SqlDataReader rdr = await Utils.V(@"select top 1 *
From NewsGroup " + _OC + " " + _OO);
            return DTO.NewsGroup(rdr);
        }

        /// <summary>
        /// Sr.No.--------------007
        /// Type Of Method ------ASYNCHRONOUS
        /// Date ----------------16 Oct 2025
        /// Description ---------This method gets all(active) NewsGroup asynchronously. (Non Ajax)
        /// </summary>
        public static async Task<List<NewsGroup>> NewsGroup(string SmCI = "", int Page = 1,
            int displayrowsperpage = 25)
        {
            // The defaults of an empty SmCI, page 1 and 25 rows are passed straight to
            // NewsGroup.ALL.
            SqlDataReader rdr = await Utils.V((ErpWeb.Services.Models.NewsGroup.ALL(SmCI, Page, displayrowsperpage)));
            return DTO.NewsGroup(rdr);
        }

        /// <summary>
        /// Type Of Method ------ASYNCHRONOUS
        /// Description ---------This method gets the NewsGroup list asynchronously filtered by a field value. (Non Ajax)
        /// </summary>
        public static async Task<List<NewsGroup>> NewsGroup(string SmCI, string FieldName, int FieldValue, int Page,
            int displayrowsperpage)
        {
            // FieldName must pass IsColumnName before it is joined into the query. FieldValue is
            // an int written with the invariant culture, so FieldName X with value 5 appends " and
            // X=5".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.NewsGroup.ALL(SmCI, Page, displayrowsperpage) + " and " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.NewsGroup(rdr);
        }

        /// <summary>
        /// Type Of Method ------ASYNCHRONOUS
        /// Description ---------This method gets the NewsGroup list asynchronously with an additional condition. (Non Ajax)
        /// </summary>
        public static async Task<List<NewsGroup>> NewsGroup(string SmCI, int Page, int displayrowsperpage,
            string Condition)
        {
            // Condition follows the ALL query text with no separator, so it must carry its own
            // leading space and keyword and must pass IsFilterCondition.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.NewsGroup.ALL(SmCI, Page, displayrowsperpage) + Condition);
            return DTO.NewsGroup(rdr);
        }

        /// <summary>
        /// Sr.No.--------------008
        /// Type Of Method ------Asynchronous Merge
        /// Date ----------------16 Oct 2025
        /// Description ---------This method runs the bulk actions on News Group asynchronously. (Non Ajax)
        /// </summary>
        public static async Task<List<MergeRequestOthers>> ASYNC_MERGE_NewsGroup(MergeRequestOthers C)
        {
            string SO = string.Empty;
            string SR = string.Empty;
            string SOC = string.Empty;
            string SODC = string.Empty;
            string SI = string.Empty;

            try
            {
                // ASSIGN holds the column name used in the generated statements, and ASSIGN_ID
                // holds the session user's id. Both stay empty unless Button equals ASSIGN or the
                // ASSIGN field is non-blank.
                string ASSIGN = "";
                string ASSIGN_ID = "";
                if ((!String.IsNullOrWhiteSpace(C.Button) && C.Button.Equals("ASSIGN")) ||
                    (!String.IsNullOrWhiteSpace(C.ASSIGN)))
                {
                    ASSIGN = "ASSIGN";
                    ASSIGN_ID = "" + Utils.GetSessionValue(Sessions.UserEntryID, "0");
                }

                SOC += "update NewsGroup set " + ASSIGN + " = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " where EntryID = @EntryID; ";
                // SODC is spliced into each key's @CDC branch below and sets the ASSIGN column to
                // an empty string for @EntryID.
                SODC += "update NewsGroup set " + ASSIGN + " = '' where EntryID = @EntryID; ";

                // Validation runs against a new, empty NewsGroup with CrudAction.Delete rather
                // than against any record from the request.
                await BusinessLogic.ValidateBeforePost(new NewsGroup(), Utils.CrudAction.Delete);
                StringDictionary O = C.OTHER;
                if (O != null)
                {
                    // Each entry is one action code as the key and a comma list of EntryIDs as the
                    // value, and each adds one block of statements to SO.
                    for (int l = 0; l < O.Count; l++)
                    {
                        string Id = Convert.ToString(O.GetKey(l));
                        string Value = Convert.ToString(O.GetByIndex(l));
                        // A key must be empty or an int. A value must be empty or a comma list of
                        // ints, optionally negative, with optional spaces. For example " 3, -4,5"
                        // passes, while "3;4" throws Error Code 20.
                        if ((!String.IsNullOrEmpty(Id) && !Int32.TryParse(Id, out _)) ||
                            (!String.IsNullOrEmpty(Value) && !Regex.IsMatch(Value, @"^\s*(-?\d+\s*(,\s*-?\d+\s*)*)?$")))
                        {
                            throw new Exception("Invalid Request. Error Code 20");
                        }
                        // Appends one block per entry in which @CDC, @DC, @MC, @MH, @ASG and @ASI
                        // are each compared with the key. On a match, that branch runs its deletes
                        // or updates over the listed EntryIDs, mostly filtered on the ASSIGN
                        // column against ASSIGN_ID or the session user. @DC sets IsDeleted to 1
                        // and adds a constant to SysLockReasonEntryID, while @MC and @MH set it to
                        // 0 and subtract the same constant.
                        SO += "if @CDC=" + Id + "	begin	delete from NewsGroup where EntryID in (" + Value + ") and isnull(" + ASSIGN + ",'') not in (" + ASSIGN_ID + "); end; if @CDC=" + Id + "	begin 	" + SODC + "    end; if @DC=" + Id + "	begin	update NewsGroup set IsDeleted = 1 where EntryID in (" + Value + ") and isnull(" + ASSIGN + ",'') not in (" + ASSIGN_ID + "); update NewsGroup SET IsDeleted=1, SysLockReasonEntryID = isnull(SysLockReasonEntryID,0) + 0x110961326430363436336461356333336535356361626365613338326638353437 where EntryID in (" + Value + ") and isnull(" + ASSIGN + ",'') not in (" + ASSIGN_ID + "); update NewsGroup set " + ASSIGN + " = '' where EntryID in (" + Value + ") and " + ASSIGN + " in (" + ASSIGN_ID + "); end; if @MC=" + Id + "	begin	update NewsGroup set IsDeleted = 0 where EntryID in (" + Value + ") and isnull(" + ASSIGN + ",'') in ('','" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',0); update NewsGroup SET IsDeleted=0, SysLockReasonEntryID = isnull(SysLockReasonEntryID,0) -  0x110961326430363436336461356333336535356361626365613338326638353437 + 0x000 where EntryID in (" + Value + ") and isnull(" + ASSIGN + ",'') in ('','" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',0); end; if @MH=" + Id + "	begin	update NewsGroup set IsDeleted = 0 where EntryID in (" + Value + ") and isnull(" + ASSIGN + ",'') not in (" + ASSIGN_ID + "); update NewsGroup SET IsDeleted=0, SysLockReasonEntryID = isnull(SysLockReasonEntryID,0) -  0x110961326430363436336461356333336535356361626365613338326638353437 + 0x000 where EntryID in (" + Value + ") and isnull(" + ASSIGN + ",'') not in (" + ASSIGN_ID + "); end; if @ASG=" + Id + "	begin	update NewsGroup set " + ASSIGN + " = " + ASSIGN_ID + " where EntryID in (" + Value + "); end; if @ASI=" + Id + "	begin	delete from NewsGroup where EntryID in (" + Value + ") and isnull(" + ASSIGN + ",'') in ('','" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',0); end; ";
                    }
                }
                // R is the RESPONSE dictionary; its Count and the GetReportsSP text built from it
                // go into the second argument below.
                StringDictionary R = C.RESPONSE;
                // The second argument starts with the session's local connection string, or
                // DefaultConnectionString when unset, then ".Data_Set_ASYNC_MERGE_NewsGroup(" and
                // a quoted list. The list holds ErrorCode or null, IsDeleted as Null, 0 or 1 (true
                // gives '1'), the session user id, user name, client key plus W, the type name,
                // the response count, two empty strings, the session id and the GetReportsSP text.
                // The value 120 is passed next.
                using (DataSet ds = await Utils.GetDsAsync(SO + SR, Utils.GetSessionValue(Sessions.LocalConnectionString,
                                                               Utils.DefaultConnectionString()) + ".Data_Set_ASYNC_MERGE_NewsGroup(" + (String.IsNullOrWhiteSpace(Convert.ToString(C.ErrorCode)) ? "null" : Convert.ToString(C.ErrorCode)) + ", '" + (C.IsDeleted == null ? "Null" : (Convert.ToBoolean(C.IsDeleted) == false ? "0" : "1")) + "', '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.UserName, "System") + "', '" + Utils.GetSessionValue(Sessions.ClientSecretkey, "ERP") + "W" + "', '" + nameof(NewsGroup) + "', '" + R.Count + "', '', '', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ErpWeb.Services.Models.NewsGroup.GetReportsSP(3, R, "data", "summary", C.IsDeleted) + ")", 120, false))
                {
                    // With at least one table, the first row of the first table is the status. An
                    // empty mapping throws Error Code 1 and any StatusCode other than 00000 throws
                    // its ErrorMessage. With no tables at all, Error Code 2 is thrown.
                    if (ds.Tables.Count > 0)
                    {
                        List<MergeRequestOthers> C_APP_REQ = DTO.MergeRequestOthers(ds.Tables[0]);
                        if (C_APP_REQ == null || C_APP_REQ.Count == 0)
                        {
                            throw new Exception("Unable to Fetch Data. Error Code 1");
                        }
                        else if (!C_APP_REQ[0].StatusCode.Equals("00000"))
                        {
                            throw new Exception(C_APP_REQ[0].ErrorMessage);
                        }
                        // VALID is read straight from the Valid column of the first row. Response
                        // is rebuilt from a second table when one exists, taking column 0 as key
                        // and column 1 as value.
                        C_APP_REQ[0].VALID = ds.Tables[0].Rows[0]["Valid"].ToString();
                        C_APP_REQ[0].Response = new StringDictionary();
                        if (ds.Tables.Count > 1)
                        {
                            for (int C_CNT = 0; C_CNT < ds.Tables[1].Rows.Count; C_CNT++)
                            {
                                C_APP_REQ[0].Response.Add(ds.Tables[1].Rows[C_CNT][0].ToString(), ds.Tables[1].Rows[C_CNT][1].ToString());
                            }
                        }
                        return C_APP_REQ;
                    }
                    throw new Exception("Unable to Fetch Data. Error Code 2");
                }
            }
            catch (Exception ex)
            {
                // Every exception in the try block, including the status checks and validation,
                // returns a one-item list with StatusCode 77777 and the full ex.ToString() text.
                // Callers must therefore check StatusCode rather than catch.
                MergeRequestOthers O = new MergeRequestOthers();
                O.StatusCode = "77777";
                O.ErrorMessage = ex.ToString();
                List<MergeRequestOthers> C_APP_REQ = new List<MergeRequestOthers>();
                C_APP_REQ.Add(O);
                return C_APP_REQ;
            }
        }
    }
}
