/*
 * Reads JobGenMtce records through several overloads, and runs a pre-update check on one of them.
 * It also builds the column, value and match lists for a JobHotelStay row. Each read overload
 * builds SQL text, awaits MyCode.Utils.V for a SqlDataReader and hands that reader to
 * DTO.JobGenMtce for mapping. Update depends on the primary-key overload to reload the stored
 * record before checking its row version and ownership. JobHotelStay validates the record first,
 * then passes four accumulated strings and the table name to MyCode.Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region "JobGenMTCE"
        /// <summary>
        /// Returns the first page of the unfiltered listing, using an empty filter and the default
        /// page number and size from Utils.
        /// </summary>
        public static async Task<List<JobGenMtce>> JobGenMtce()
        {
            SqlDataReader rsp = await MyCode.Utils.V(Models.JobGenMtce.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.JobGenMtce(rsp);
        }
        public static async Task<List<JobGenMtce>> JobGenMtce(int PrimaryKey)
        {
            // The key is formatted with the invariant culture, so the text holds only digits and
            // an optional minus sign; Update relies on this lookup returning exactly one row.
            SqlDataReader rsp = await MyCode.Utils.V("select * from erpConfig where EntryID = " + PrimaryKey.ToString(CultureInfo.InvariantCulture));
            return DTO.JobGenMtce(rsp);
        }
        /// <summary>
        /// Any filter equal to "undefined", in any letter case, is left out of the query; a null
        /// filter throws NullReferenceException at ToLower before any query runs.
        /// </summary>
        public static async Task<List<JobGenMtce>> JobGenMtce(string  FILTER_Id, string  FILTER_Type, string  FILTER_Content, string  FILTER_Language, string  FILTER_Notes, string  FILTER_UserType, string  FILTER_DocKindFK)
        {
            int tmpE;
            // Each numeric filter must parse as an int unless it is "undefined": "42" passes and
            // later adds " and Id=42", while "abc" throws before any SQL is sent.
            if (FILTER_Id.ToLower() != "undefined" && !int.TryParse(FILTER_Id, out tmpE)) throw new Exception("103.97: Error at converting script parameter FILTER_Id to Int");
            if (FILTER_Type.ToLower() != "undefined" && !int.TryParse(FILTER_Type, out tmpE)) throw new Exception("103.98: Error at converting script parameter FILTER_Type to Int");
            if (FILTER_Content.ToLower() != "undefined" && !int.TryParse(FILTER_Content, out tmpE)) throw new Exception("103.99: Error at converting script parameter FILTER_Content to Int");
            if (FILTER_Language.ToLower() != "undefined" && !int.TryParse(FILTER_Language, out tmpE)) throw new Exception("103.100: Error at converting script parameter FILTER_Language to Int");
            // Notes must parse as a DateTime and, unlike the numeric filters, is wrapped in single
            // quotes in the condition.
            DateTime tmpD; if (FILTER_Notes.ToLower() != "undefined" && !DateTime.TryParse(FILTER_Notes, out tmpD)) throw new Exception("103.97: Error at converting script parameter FILTER_Notes to DateTime");
            if (FILTER_UserType.ToLower() != "undefined" && !int.TryParse(FILTER_UserType, out tmpE)) throw new Exception("103.97: Error at converting script parameter FILTER_UserType to boolean");
            if (FILTER_DocKindFK.ToLower() != "undefined" && !int.TryParse(FILTER_DocKindFK, out tmpE)) throw new Exception("103.98: Error at converting script parameter FILTER_DocKindFK to Int");
            // Starting with "where 1=1" lets every optional clause begin with " and "; for
            // example, Id "5" and Language "2" with all others undefined gives "select * from
            // erpJobGLN where 1=1 and Id=5 and Language = 2".
            SqlDataReader rsp = await MyCode.Utils.V("select * from erpJobGLN where 1=1"
                + (FILTER_Id.ToLower() != "undefined" ? " and Id=" + FILTER_Id : "")
                + (FILTER_Type.ToLower() != "undefined" ? " and Type=" + FILTER_Type : "")
                + (FILTER_Content.ToLower() != "undefined" ? " and Content=" + FILTER_Content : "")
                + (FILTER_Language.ToLower() != "undefined" ? " and Language = " + FILTER_Language : "")
                + (FILTER_Notes.ToLower() != "undefined" ? " and Notes='" + FILTER_Notes + "'" : "")
                + (FILTER_UserType.ToLower() != "undefined" ? " and UserType=" + FILTER_UserType : "")
                + (FILTER_DocKindFK.ToLower() != "undefined" ? " and DocKindFK=" + FILTER_DocKindFK : ""));
            return DTO.JobGenMtce(rsp);
        }
        /// <summary>
        /// This paged overload passes Filter, FirstRow and PageSize straight to ALL; the defaults
        /// are row 1 and 20 rows.
        /// </summary>
        public static async Task<List<JobGenMtce>> JobGenMtce(string Filter = "", int FirstRow = 1, int PageSize = 20)
        {
            SqlDataReader rsp = await MyCode.Utils.V(Models.JobGenMtce.ALL(Filter, FirstRow, PageSize));
            return DTO.JobGenMtce(rsp);
        }
        public static async Task<List<JobGenMtce>> JobGenMtce(string Filter, string FieldName, int FieldValue, int FirstRow, int PageSize)
        {
            // FieldName is concatenated into the SQL, so it must pass IsColumnName first; the
            // value is an int formatted with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader rsp = await MyCode.Utils.V(Models.JobGenMtce.ALL(Filter, FirstRow, PageSize) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.JobGenMtce(rsp);
        }
        public static async Task<List<JobGenMtce>> JobGenMtce(string Filter, int FirstRow, int PageSize, string SqlSuffix)
        {
            // SqlSuffix is appended to ALL's text exactly as given, so it must pass
            // IsFilterCondition and carry its own leading space and connector.
            if (!IsFilterCondition(SqlSuffix)) throw new Exception("Invalid filter");
            SqlDataReader rsp = await MyCode.Utils.V(Models.JobGenMtce.ALL(Filter, FirstRow, PageSize) + SqlSuffix);
            return DTO.JobGenMtce(rsp);
        }
        public static async Task<JobGenMtce> Update(JobGenMtce Record)
        {

            // A stale EntryID that now matches zero rows, or one that matches several, stops the
            // check with the "341" exception.
            List<JobGenMtce> Records = await CRUD.JobGenMtce(Record.EntryID); if (Records == null || Records.Count != 1) throw new Exception("341: deleted by another process");
            JobGenMtce OldRecord = Records[0];
            // Row versions must match; a difference means the record was saved elsewhere after
            // Record was read.
            if (OldRecord.SysRowVersion != Record.SysRowVersion) throw new Exception("Unable to change. Another process is changing this record");
            // The ownership check runs only when both UpdatedBy and CreatedBy have values and they
            // differ; if either is null, or they are equal, it is skipped.
            if (Record.UpdatedBy.HasValue && OldRecord.CreatedBy.HasValue && OldRecord.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // Any erpUser row with groupFk equal to UpdatedBy and Type 1 ends the check
                // without further queries.
                List<Config> Admins = await DTO.Config("select * from erpUser where groupFk = " + Record.UpdatedBy.Value.ToString() + " and Type = 1");
                if (Admins == null || Admins.Count == 0)
                {
                    // Loads the creator's active, non-deleted user row, also filtered on the
                    // session's user ID and session ID; when no session value is set, the literal
                    // text "undefined" is used.
                    List<UserData> UD = await DTO.UserData("Select entryId,userName,entityFk,groupFk,(select count(*) from erpUser where Name like '%'+ FirstName or name like '%' + LastName) as OwnUser, (select count(*) from erpGroupMember where groupFk = groupFk and userFk = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "undefined") + " and randomCode=3149) as isMember from erpUser where userSessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "undefined") + " and entryId = " + OldRecord.CreatedBy.Value.ToString() + " and isActive = " + 1.ToString() + " and isDeleted = " + 0.ToString());
                    // The parent-group test runs only when that creator row comes back active and
                    // not deleted; with no row, the check passes without it.
                    if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                    {
                        DataTable ParentGroup = await MyCode.Utils.GetDTAsync("select * from erpGroup where entryId in (select parentGroupFk from erpgroupmember where groupFk = " + Record.UpdatedBy.Value.ToString() + " and userFk = " + OldRecord.CreatedBy.Value.ToString() + " and randomCode = 3051)", false, "", "");
                        // Throws when no parent group is found, or when the first column of the
                        // first row reads "0".
                        if (ParentGroup == null || ParentGroup.Rows.Count == 0 || ParentGroup.Rows[0][0].ToString() == "0") throw new Exception("341: attempt to access another user's record");
                        ParentGroup = null;
                    }
                }
            }
            // The caller receives the reloaded stored copy rather than the Record it passed in.
            return OldRecord;
        }
        #endregion

        #region "JobHotelStay"
        public static async Task<List<JobHotelStay>> JobHotelStay(JobHotelStay Record)
        {
            // Validation for a Create action runs before any SQL text is built, so a rejected
            // record never reaches MyCode.Utils.I.
            await BusinessLogic.ValidateBeforePost(Record, MyCode.Utils.CrudAction.Create);
            // fldList collects column names, valList collects values, setList collects
            // "column=value" pairs and sqlStmt collects the " and " match conditions.
            string fldList, valList, setList, valID, sqlStmt;
            fldList = ""; valList = ""; setList = ""; valID = ""; sqlStmt = "";
            // JobFK, NoncorporateFK, HotelFK, CurrencyFK, TransDate, CostAllocation and ItemCount
            // also go into sqlStmt; every other field appears only in the three lists.
            valID = Utils.valNull(Record.JobFK.ToString(CultureInfo.InvariantCulture), true); sqlStmt += " and JobFK=" + valID;
            setList += ", JobFK=" + valID; fldList += ", JobFK"; valList += ", " + valID;
            valID = Utils.valNull(Record.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true); sqlStmt += " and NoncorporateFK=" + valID;
            setList += ", NoncorporateFK=" + valID; fldList += ", NoncorporateFK"; valList += ", " + valID;
            valID = Utils.valNull(Record.HotelFK.ToString(CultureInfo.InvariantCulture), true); sqlStmt += " and HotelFK=" + valID;
            setList += ", HotelFK=" + valID; fldList += ", HotelFK"; valList += ", " + valID;
            valID = Utils.valNull(Record.HotelLocationFK.ToString(CultureInfo.InvariantCulture), true);
            setList += ", HotelLocationFK=" + valID; fldList += ", HotelLocationFK"; valList += ", " + valID;
            valID = Utils.valNull(Utils.ToDateString(Record.CheckinDate));
            setList += ", CheckinDate=" + valID; fldList += ", CheckinDate"; valList += ", " + valID;
            valID = Utils.valNull(Utils.ToDateString(Record.CheckoutDate));
            setList += ", CheckoutDate=" + valID; fldList += ", CheckoutDate"; valList += ", " + valID;
            valID = Utils.valNull(Record.DailyRate.ToString(CultureInfo.InvariantCulture), true);
            setList += ", DailyRate=" + valID; fldList += ", DailyRate"; valList += ", " + valID;
            valID = Utils.valNull(Record.CurrencyFK.ToString(), true); sqlStmt += " and CurrencyFK=" + valID;
            setList += ", CurrencyFK=" + valID; fldList += ", CurrencyFK"; valList += ", " + valID;
            valID = Utils.valNull(Record.Amount.ToString(CultureInfo.InvariantCulture), true);
            setList += ", Amount=" + valID; fldList += ", Amount"; valList += ", " + valID;
            valID = Utils.valNull(Utils.ToDateString(Record.TransDate)); sqlStmt += " and TransDate=" + valID;
            setList += ", TransDate=" + valID; fldList += ", TransDate"; valList += ", " + valID;
            valID = Utils.valNull(Record.Reference);
            setList += ", Reference=" + valID; fldList += ", Reference"; valList += ", " + valID;
            valID = Utils.valNull(Record.Notes);
            setList += ", Notes=" + valID; fldList += ", Notes"; valList += ", " + valID;
            valID = Utils.valNull(Record.GuestCount.ToString(CultureInfo.InvariantCulture), true);
            setList += ", GuestCount=" + valID; fldList += ", GuestCount"; valList += ", " + valID;
            valID = Utils.valNull(Record.CreatedBy.ToString(), true);
            setList += ", CreatedBy=" + valID; fldList += ", CreatedBy"; valList += ", " + valID;
            valID = Utils.valNull(Utils.ToDateString(Record.CreatedOn));
            setList += ", CreatedOn=" + valID; fldList += ", CreatedOn"; valList += ", " + valID;
            // CrudDetail and CrudDetailID are always written as SQL null and CrudActionID as 0,
            // whatever Record holds.
            valID = "null";
            setList += ", CrudDetail=" + valID; fldList += ", CrudDetail"; valList += ", " + valID;
            valID = "null";
            setList += ", CrudDetailID=" + valID; fldList += ", CrudDetailID"; valList += ", " + valID;
            valID = "0";
            setList += ", CrudActionID=" + valID; fldList += ", CrudActionID"; valList += ", " + valID;
            valID = Utils.valNull(Record.CostAllocation.ToString(), true); sqlStmt += " and CostAllocation=" + valID;
            setList += ", CostAllocation=" + valID; fldList += ", CostAllocation"; valList += ", " + valID;
            valID = Utils.valNull(Record.ItemCount.ToString(), true); sqlStmt += " and ItemCount=" + valID;
            setList += ", ItemCount=" + valID; fldList += ", ItemCount"; valList += ", " + valID;
            // Every list starts with ", " and sqlStmt starts with " and ", so Substring(2) and
            // Substring(5) strip those leads; for example, " and JobFK=7 and HotelFK=3" becomes
            // "JobFK=7 and HotelFK=3". "#Pipe#" is turned into "|" only in the match text.
            SqlDataReader rsp = await MyCode.Utils.I("jobHotelStay", fldList.Substring(2), valList.Substring(2), setList.Substring(2), sqlStmt.Substring(5).Replace("#Pipe#", "|"));
            // The reader returned by MyCode.Utils.I is mapped by DTO.JobHotelStay into the
            // returned list.
            return DTO.JobHotelStay(rsp);
        }
        #endregion
    }
}
