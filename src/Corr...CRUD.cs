/*
 * Reads and writes correspondence rows and their attachment rows by building SQL text. It runs
 * that text through MyCode.Utils.V, or MyCode.Utils.I for attachments, and maps the returned
 * reader into lists with DTO.Correspondence or DTO.CorrespondenceAttachment. The read methods
 * start from Correspondence.ALL with a filter, skip and top, and some append raw SQL after it.
 * PostAsync treats the text "undefined" as SQL NULL and returns the inserted row. PutAsync loads
 * the stored row by EntryID, compares SysRowVersion and runs user and config lookups when the
 * updater differs from the creator, then returns the stored row without writing to the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Distinct Methods:
        public static async Task<List<Correspondence>> Correspondence()
        {
            // Lists correspondence with an empty filter and the default page number and page size
            // from Utils.
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.Correspondence.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

            return DTO.Correspondence(reader);
        }
        public static async Task<List<Correspondence>> Correspondence(int entryID)
        {
            // The int EntryID is formatted with the invariant culture, so the number appears in
            // the SQL without group separators. The extra USER_CreatedBy column comes from a
            // database function applied to CreatedBy.
            SqlDataReader reader = await MyCode.Utils.V("SELECT *, [dbo].[ufn_GetUserNameByID](CreatedBy) AS USER_CreatedBy\r\nFROM correspondence\r\nWHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));

            return DTO.Correspondence(reader);
        }
        public static async Task<List<Correspondence>> QueryStringFilterREST(string q, int skip, int top, string suffix)
        {
            // The suffix is appended after the ALL query text, so it is checked by
            // IsFilterCondition first. Any suffix it rejects throws before the database is called.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.Correspondence.ALL(q, skip, top) + suffix);

            return DTO.Correspondence(reader);
        }
        public static async Task<List<Correspondence>> FkGridFilterFKAsync(string Filter, int  skipNumber, int topNumber)
        {
            // Passes the filter and paging values to ALL unchanged and adds no further SQL.
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.Correspondence.ALL(Filter, skipNumber, topNumber));

            return DTO.Correspondence(reader);
        }
        public static async Task<List<Correspondence>> GetByWhereFilter(string filter, string compundId, int corrId, int skip, int top)
        {
            // Appends a WHERE clause after ALL's text. compundId goes through valNull, corrId is
            // formatted with the invariant culture, and the rows are sorted by CORR_ID.
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.Correspondence.ALL(filter, skip, top) + " WHERE Compound_Id = " + MyCode.Utils.valNull(compundId) + " AND CORR_ID = " + corrId.ToString(CultureInfo.InvariantCulture) + " ORDER BY CORR_ID");

            return DTO.Correspondence(reader);
        }

        // CRUD
        public static async Task<List<Correspondence>> PostAsync
                                                ( string correspondenceFk
                                                , string correspondenceType
                                                , string correspondenceDate
                                                , string subject
                                                , string createdOn
                                                )
        {
            // Each check is skipped when the value equals "undefined" in any letter case, because
            // of ToLower. A null argument throws NullReferenceException at ToLower before any
            // check runs.
            if (correspondenceFk.ToLower() != "undefined" && !int.TryParse(correspondenceFk, out _)) throw new Exception("Value of correspondenceFk should be an integer");
            if (correspondenceType.ToLower() != "undefined" && !int.TryParse(correspondenceType, out _)) throw new Exception("Value of correspondenceType should be an integer");
            // TryParse only checks the date. The original string, not the parsed DateTime, is what
            // goes into the SQL.
            if (correspondenceDate.ToLower() != "undefined" && !DateTime.TryParse(correspondenceDate, out _)) throw new Exception("Value of correspondenceDate should be a DateTime");
            // The subject is only checked for length: 250 characters pass and 251 throw.
            if (subject.ToLower() != "undefined" && subject.Length > 250) throw new Exception("Length of subject cannot be more than 250");
            if (createdOn.ToLower() != "undefined" && !int.TryParse(createdOn, out _)) throw new Exception("Value of createdOn should be an integer");

            // OUTPUT inserted.* returns the new row with its generated columns, so the reader
            // describes the record just created. subject does not pass through SqlValueOrNull, so
            // "undefined" reaches SingleQuotesExceptNull unchanged.
            SqlDataReader reader = (await MyCode.Utils.V(
                $@"
INSERT INTO dbo.[Correspondence]([CorrespondenceFK],[CorrespondenceType],[CorrespondenceDate],[Subject],[CreatedOn])
OUTPUT inserted.*
VALUES({SqlValueOrNull(correspondenceFk, false)}
		,{SqlValueOrNull(correspondenceType, false)}
		,{SqlValueOrNull(correspondenceDate, true)}
		,{MyCode.Utils.SingleQuotesExceptNull(subject)}
		,{SqlValueOrNull(createdOn, false)}
)
"));

            return DTO.Correspondence(reader);
        }

        /// <summary>
        /// Turns "undefined" into the SQL keyword NULL, in any letter case. Example: ("undefined",
        /// false) gives "NULL", ("5", false) gives the raw "5", and quote=true passes the value
        /// through valNull. Unquoted values go into the SQL as raw text, which is why PostAsync
        /// checks them with int.TryParse first.
        /// </summary>
        private static string SqlValueOrNull(string value, bool quote)
        {
            if (value.ToLower() == "undefined") return "NULL";
            return quote ? MyCode.Utils.valNull(value) : value;
        }

        /// <summary>
        /// Checks an update against the stored row and returns that stored row. No UPDATE statement
        /// is issued here.
        /// </summary>
        public static async Task<Correspondence> PutAsync(Correspondence Corr)
        {
            // Should check by EntryID, or a single field or set of field
            List<Correspondence> existingCorr = await CRUD.Correspondence(Corr.EntryID);
            // Exception here, since nothing was found:
            if (existingCorr == null || existingCorr.Count != 1) throw new Exception("correspondence Entry ID Not Found");

            // The stored values are what this method returns, not the values carried by Corr.
            Correspondence only = existingCorr[0];
            // Concurrency check: the caller must pass the SysRowVersion it last read, otherwise
            // the method throws.
            if (only.SysRowVersion != Corr.SysRowVersion) throw new Exception("SysRowVersion in the database does not match the SysRowVersion of the object you are passing in.");


            // The extra checks run only when both IDs are present and differ. Example: UpdatedBy 7
            // and CreatedBy 3 enter this block, while equal IDs or a missing value go straight to
            // the final return.
            if (Corr.UpdatedBy.HasValue
                && only.CreatedBy.HasValue
                && only.CreatedBy.Value != Corr.UpdatedBy.Value
                )
            {
                // The config key embeds the updater's ID. If any matching entry exists, the else
                // branch returns the stored row without the user checks.
                List<Config> confUser = await DTO.Config("VC_ALLOW_DIFF_USER_UPDATE_NEW_CTP_FRC_MOM_REQ_" + Corr.UpdatedBy.Value.ToString() + "_user_update");
                if (confUser == null || confUser.Count == 0)
                {
                    // Looks up the creator in USERD under the current login and web session IDs.
                    // The text "NULL" is used when a session value is absent.
                    List<UserData> thisUser = await DTO.UserData("SELECT USER_ID,U_ROLE_ID, 1 IsActive, 1 IsDeleted \r\nFROM USERD \r\nWHERE " +
                        "Login_Session_ID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " " +
                        "AND Web_Session_ID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " " +
                        "AND USER_ID = " + only.CreatedBy.Value.ToString() + " " +
                        "AND 1 = " + 1.ToString() + " " +
                        "AND 1 = " + 1.ToString());
                    // The second query runs only when a row came back and its mapped flags read
                    // active and not deleted.
                    if (thisUser != null && thisUser.Count > 0 && thisUser[0].IsActive && !thisUser[0].IsDeleted)
                    {
                        // This query compares Login_Session_ID with the updater's ID. Column 0 is
                        // USER_ID, which the WHERE clause pins to the creator, so the "1" test
                        // holds when the creator's ID is 1. No table or no rows also throws.
                        DataTable dt = await MyCode.Utils.GetDTAsync("SELECT USER_ID,U_ROLE_ID, 1 IsActive, 1 IsDeleted \r\nFROM USERD \r\nWHERE " +
                        "Login_Session_ID = " + Corr.UpdatedBy.Value.ToString() + " " +
                             "AND USER_ID = " + only.CreatedBy.Value.ToString() + " " +
                        "AND 1 = 1 " +
                        "AND 1 = 1", false);
                        if (dt == null
                            || dt.Rows.Count == 0
                            || dt.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("A user cannot modify this record.");
                        }
                        dt = null;
                    } /// End of User inactive check
                    thisUser = null;
                }
                else
                {
                    // use this config action completely instead of the normal codepath
                    return only;
                }
                confUser = null;
            }
            return only;
        }

        /// <summary>
        /// Runs validation, then builds four parallel SQL fragments: the column list, the value
        /// list, column=value pairs and a match condition. It hands them to MyCode.Utils.I for the
        /// CorrespondenceAttachment table and maps the returned reader.
        /// </summary>
        public static async Task<List<CorrespondenceAttachment>> PostAttachment(CorrespondenceAttachment CorrAttachment)
        {
            await BusinessLogic.ValidateBeforePost(CorrAttachment, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // Each field adds its piece with a leading separator, which Substring strips just
            // before the call to I.
            string qrycolumn = "";
            string qryvalue = "";
            String qryvaluecolumn = "";
            String custQryColumn = "";
            String CAt1 = "";


            // Numeric fields are formatted as strings, using the invariant culture here, and
            // passed to valNull with the true flag.
            CAt1 = ErpWeb.Services.MyCode.Utils.valNull(CorrAttachment.CorrespondenceFK.ToString(CultureInfo.InvariantCulture), true);

            qrycolumn = qrycolumn + ",[" + "CorrespondenceFK" + "]";
            qryvalue = qryvalue + ", " + CAt1;
            qryvaluecolumn = qryvaluecolumn + ",[" + "CorrespondenceFK" + "]=" + CAt1;
            // Only CorrespondenceFK and Filename join the match condition. ISNULL makes a stored
            // NULL foreign key compare as 0.
            custQryColumn = custQryColumn + " AND " + "ISNULL([CorrespondenceFK],0)" + "=" + CAt1;

            CAt1 = ErpWeb.Services.MyCode.Utils.valNull(CorrAttachment.Filename);
            qrycolumn = qrycolumn + ",[" + "Filename" + "]";
            qryvalue = qryvalue + ", " + CAt1;
            qryvaluecolumn = qryvaluecolumn + ",[" + "Filename" + "]=" + CAt1;
            custQryColumn = custQryColumn + " AND " + "[Filename]" + "=" + CAt1;

            // FileSize is written but takes no part in the match condition.
            CAt1 = ErpWeb.Services.MyCode.Utils.valNull(CorrAttachment.FileSize.ToString(),true);
            qrycolumn = qrycolumn + ",[" + "FileSize" + "]";
            qryvalue = qryvalue + ", " + CAt1;
            qryvaluecolumn = qryvaluecolumn + ",[" + "FileSize" + "]=" + CAt1;
             

            CAt1 = ErpWeb.Services.MyCode.Utils.valNull(CorrAttachment.MimeType);
            qrycolumn = qrycolumn + ",[" + "MimeType" + "]";
            qryvalue = qryvalue + ", " + CAt1;
            qryvaluecolumn = qryvaluecolumn + ",[" + "MimeType" + "]=" + CAt1;

            CAt1 = ErpWeb.Services.MyCode.Utils.valNull(CorrAttachment.Notes);
            qrycolumn = qrycolumn + ",[" + "Notes" + "]";
            qryvalue = qryvalue + ", " + CAt1;
            qryvaluecolumn = qryvaluecolumn + ",[" + "Notes" + "]=" + CAt1;

            CAt1 = ErpWeb.Services.MyCode.Utils.valNull(CorrAttachment.AttachmentType.ToString(),true);
            qrycolumn = qrycolumn + ",[" + "AttachmentType" + "]";
            qryvalue = qryvalue + ", " + CAt1;
            qryvaluecolumn = qryvaluecolumn + ",[" + "AttachmentType" + "]=" + CAt1;

            CAt1 = ErpWeb.Services.MyCode.Utils.valNull(CorrAttachment.CreatedBy.ToString(),true);
            qrycolumn = qrycolumn + ",[" + "CreatedBy" + "]";
            qryvalue = qryvalue + ", " + CAt1;
            qryvaluecolumn = qryvaluecolumn + ",[" + "CreatedBy" + "]=" + CAt1;

            // CreatedOn goes through ToDateString before valNull.
            CAt1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CorrAttachment.CreatedOn));
            qrycolumn = qrycolumn + ",[" + "CreatedOn" + "]";
            qryvalue = qryvalue + ", " + CAt1;
            qryvaluecolumn = qryvaluecolumn + ",[" + "CreatedOn" + "]=" + CAt1;

            // IsActive, IsDeleted and SysRowState always get the fixed values 1, 0 and 3, whatever
            // the input holds.
            CAt1 = "1";
            qrycolumn = qrycolumn + ",[" + "IsActive" + "]";
            qryvalue = qryvalue + ", " + CAt1;
            qryvaluecolumn = qryvaluecolumn + ",[" + "IsActive" + "]=" + CAt1;

            CAt1 = "0";
            qrycolumn = qrycolumn + ",[" + "IsDeleted" + "]";
            qryvalue = qryvalue + ", " + CAt1;
            qryvaluecolumn = qryvaluecolumn + ",[" + "IsDeleted" + "]=" + CAt1;

            CAt1 = "3";
            qrycolumn = qrycolumn + ",[" + "SysRowState" + "]";
            qryvalue = qryvalue + ", " + CAt1;
            qryvaluecolumn = qryvaluecolumn + ",[" + "SysRowState" + "]=" + CAt1;

            // Substring(1) drops the leading comma, Substring(2) drops ", " and Substring(5) drops
            // " AND ". The Replace turns "[Filename]=NULL" into "[Filename] IS NULL", because "=
            // NULL" never matches in SQL.
            SqlDataReader reader = await MyCode.Utils.I("CorrespondenceAttachment"
                                                       , qrycolumn.Substring(1)
                                                       , qryvalue.Substring(2)
                                                       , qryvaluecolumn.Substring(1)
                                                       , custQryColumn.Substring(5).Replace("=NULL", " IS NULL"));


            return DTO.CorrespondenceAttachment(reader);
        }
    }
}
