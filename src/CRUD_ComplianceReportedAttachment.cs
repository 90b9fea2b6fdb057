/*
 * Reads and writes ComplianceReportedAttachment rows for the CRUD partial class, and
 * DTO.ComplianceReportedAttachment turns each query result into a list. The read overloads build
 * SQL text and hand it to Utils.V. That text is either a direct EntryID select, a getbywildcard
 * call, or the output of Models.ComplianceReportedAttachment.ALL with a filter and paging values.
 * UPD and DEL first run BusinessLogic.ValidateBeforePost, then call the private GET, which reloads
 * the stored row and may reject the change. UPD then sends only the changed columns to Utils.K,
 * and DEL passes the key condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Lists the default page of rows, passing an empty filter and the default page number and
        /// size to ALL.
        /// </summary>
        public async static Task<List<ComplianceReportedAttachment>> ComplianceReportedAttachment()
        {
            SqlDataReader rdr = await Utils.V(Models.ComplianceReportedAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ComplianceReportedAttachment(rdr);
        } // End ALL

        /// <summary>
        /// EntryID is formatted with the invariant culture so the number reaches the SQL text
        /// without culture-specific characters; GET expects this list to hold exactly one row.
        /// </summary>
        public async static Task<List<ComplianceReportedAttachment>> ComplianceReportedAttachment(int EntryID)
        {
            SqlDataReader rdr = await Utils.V("select * from ComplianceReportedAttachment where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ComplianceReportedAttachment(rdr);
        } // End ComplianceReportedAttachment

        public async static Task<List<ComplianceReportedAttachment>> ByWildCard(
            string cr,
            string s,
            int CurrentPageIndex = 1,
            int PageSize = 25)
        {
            // cr must be either the word "null" in any casing or an integer, so "12" passes and
            // "12a" throws.
            if (cr.ToLower() != "null" && !int.TryParse(cr, out _))
                throw new Exception("Invalid Compliance Reported");
            // A keyword longer than 250 characters is rejected unless it is the word "null".
            if (s.ToLower() != "null" && s.Length > 250)
                throw new Exception("Search keyword is too long.");

            // cr is wrapped in single quotes as given, while s goes through
            // Utils.SingleQuotesExceptNull before becoming the second procedure argument.
            SqlDataReader rdr = await Utils.V("getbywildcard '" + cr + "', " + Utils.SingleQuotesExceptNull(s));
            return DTO.ComplianceReportedAttachment(rdr);
        } // End ByWildCard

        public async static Task<List<ComplianceReportedAttachment>> ByWildCard(
            string w,
            string f,
            int v,
            int CurrentPageIndex,
            int PageSize)
        {
            // The appended text begins with " and s.", so it must follow a condition in ALL's
            // output; for example, f "ComplianceReportedFK" with v 7 adds " and
            // s.ComplianceReportedFK=7".
            SqlDataReader rdr = await Utils.V(Models.ComplianceReportedAttachment.ALL(w, CurrentPageIndex, PageSize) +
                 " and s." + f +
                 "=" + v.ToString(CultureInfo.InvariantCulture));
            return DTO.ComplianceReportedAttachment(rdr);
        } // End ByWildCard

        public async static Task<List<ComplianceReportedAttachment>> ByWildCard(
            string w,
            int CurrentPageIndex = 1,
            int PageSize = 25)
        {
            // Filtered, paged listing with nothing added to ALL's query text.
            SqlDataReader rdr = await Utils.V(Models.ComplianceReportedAttachment.ALL(
                    w,
                    CurrentPageIndex,
                    PageSize)
            );
            return DTO.ComplianceReportedAttachment(rdr);
        } // End ByWildCard

        public async static Task<List<ComplianceReportedAttachment>> ByWildCard(
            string w,
            int CurrentPageIndex,
            int PageSize,
            string s)
        {
            // s is raw SQL appended directly after ALL's output, so the caller must supply a
            // fragment that is valid at that point.
            SqlDataReader rdr = await Utils.V(Models.ComplianceReportedAttachment.ALL(
                    w,
                    CurrentPageIndex,
                    PageSize) + s
            );
            return DTO.ComplianceReportedAttachment(rdr);
        } // End ByWildCard

        /// <summary>
        /// Loads the stored copy of X by EntryID and runs the shared pre-save checks for UPD and
        /// DEL, returning the stored row so the caller can compare against it.
        /// </summary>
        private async static Task<ComplianceReportedAttachment> GET(ComplianceReportedAttachment X)
        {
            List<ComplianceReportedAttachment> s = await Models.CRUD.ComplianceReportedAttachment(X.EntryID);

            // Both zero rows and more than one row are treated as not found.
            if (s == null || s.Count != 1) throw new Exception("Sorry, No record found.");
            ComplianceReportedAttachment Z = s[0];

            // Check if this a concurrency issue
            if (Z.SysRowVersion != X.SysRowVersion) throw new Exception("Sorry, Your modification did not save because someone else modified this record after you started to make your update to this item");

            // Check if the user is active. If the record have been created by the same user that modifies, skipp this step.
            if (X.UpdatedBy != null
                && Z.CreatedBy != null
                && Z.CreatedBy != X.UpdatedBy)
            {
                // The activity checks below run only when this Config lookup by the editor's id
                // returns no rows.
                List<Config> ck = await DTO.Config("select apptheme from Config where configid = " + X.UpdatedBy.Value.ToString() + "");
                    if (ck == null || ck.Count == 0)
                    {
                        // GetUserData receives the session user id and session id, falling back to
                        // the text null, then the creator's id and two fixed 1 arguments.
                        List<UserData> aa = await DTO.UserData("exec GetUserData '" +
                           Utils.GetSessionValue(Sessions.UserEntryID, "null") + "'," +
                           "'" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'," +
                           "" + Z.CreatedBy.Value.ToString() + "," +
                           "" + 1 + "," + 1);

                        // The log check runs only for an active, undeleted creator; if no user row
                        // comes back, the edit goes ahead.
                        if (aa != null && aa.Count > 0 && aa[0].IsActive && !aa[0].IsDeleted)
                        {
                            // min(logid) yields one row holding null when nothing matches, so an
                            // empty first cell is read as no matching log and blocks the edit,
                            // just like a missing table or no rows.
                            System.Data.DataTable dt = await Utils.GetDTAsync("select min(logid) as logid from logs where ActivityBy=" + X.UpdatedBy.Value.ToString() + " and EntryID=" + Z.CreatedBy.Value.ToString() + " and IsDeleted<>1");
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                            {
                                throw new Exception("You cant modify this record because your account is not active anymore.");
                            }
                            else
                            {
                                dt = null; // Clear the pointer but this will not save memory space because GC
                            }
                        }
                        aa = null; // Clear the pointer but this will not save memory space because GC
                    }
                    ck = null;  // Clear the pointer but this will not save memory space because GC
            }

            // The stored copy is returned unchanged so UPD can diff each field against it.
            return Z;
        } // End GET

        public async static Task<List<ComplianceReportedAttachment>> UPD(ComplianceReportedAttachment X)
        {
            // Validation runs before GET, so a rejected post never triggers the reload or the
            // activity checks.
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Edit);

            string sql = "",
                where = "",
                param = "",
                sparam = "";
            ComplianceReportedAttachment Z = await GET(X);

            // where gets a five-character " AND " prefix, which Substring(5) later strips; for
            // example, " AND EntryID = 42" becomes "EntryID = 42".
            param = Utils.valNull(X.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND EntryID = " + param;

            // Each pair formats the incoming and stored values the same way, and appends
            // ",Column=value" only when they differ; Substring(1) later drops the leading comma.
            param = Utils.valNull(X.ComplianceReportedFK.ToString(CultureInfo.InvariantCulture), true);
            sparam = Utils.valNull(Z.ComplianceReportedFK.ToString(CultureInfo.InvariantCulture), true);
            if (param != sparam) sql = sql + ",ComplianceReportedFK=" + param;

            param = Utils.valNull(X.Filename);
            sparam = Utils.valNull(Z.Filename);
            if (param != sparam) sql = sql + ",Filename=" + param;

            // FileSize, AttachmentType and UpdatedBy use plain ToString on both sides, so the
            // comparison stays consistent.
            param = Utils.valNull(X.FileSize.ToString(), true);
            sparam = Utils.valNull(Z.FileSize.ToString(), true);
            if (param != sparam) sql = sql + ",FileSize=" + param;

            param = Utils.valNull(X.MimeType);
            sparam = Utils.valNull(Z.MimeType);
            if (param != sparam) sql = sql + ",MimeType=" + param;

            param = Utils.valNull(X.Notes);
            sparam = Utils.valNull(Z.Notes);
            if (param != sparam) sql = sql + ",Notes=" + param;

            param = Utils.valNull(X.AttachmentType.ToString(), true);
            sparam = Utils.valNull(Z.AttachmentType.ToString(), true);
            if (param != sparam) sql = sql + ",AttachmentType=" + param;

            param = Utils.valNull(X.UpdatedBy.ToString(), true);
            sparam = Utils.valNull(Z.UpdatedBy.ToString(), true);
            if (param != sparam) sql = sql + ",UpdatedBy=" + param;

            // Both dates go through Utils.ToDateString, so the comparison is on the formatted text
            // rather than on the DateTime values.
            param = Utils.valNull(Utils.ToDateString(X.UpdatedOn));
            sparam = Utils.valNull(Utils.ToDateString(Z.UpdatedOn));
            if (param != sparam) sql = sql + ",UpdatedOn=" + param;

            param = Utils.valNull(X.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sparam = Utils.valNull(Z.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (param != sparam) sql = sql + ",IsDeleted=" + param;

            // When no column changed, no statement is sent and the result is null rather than an
            // empty list.
            if (sql == "") return null;

            // The quote-comma-quote sequence in the where text is replaced with "#$$$$#" before it
            // is passed to Utils.K.
            SqlDataReader rdr = await Utils.K("compliancereportedattachment", sql.Substring(1), where.Substring(5).Replace(@""",""", "#$$$$#"));
            return DTO.ComplianceReportedAttachment(rdr);
        } // End UPD

        public async static Task<int> DEL(ComplianceReportedAttachment X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Delete);

            string sql = "",
                param = "";
            // GET is awaited for its not-found, row-version and activity checks before the delete
            // is sent.
            ComplianceReportedAttachment Z = await GET(X);

            param = X.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(param))
            {
                param = "null";
            }
            sql = sql + " AND EntryID = " + param;

            // The same " AND " prefix is stripped, and the integer from Utils.M is returned to the
            // caller.
            return await Utils.M("compliancereportedattachment", sql.Substring(5).Replace(@""",""", "#$$$$#"));
        } // End DEL
    } // End CRUD
} // End ErpWeb.Services.Models
