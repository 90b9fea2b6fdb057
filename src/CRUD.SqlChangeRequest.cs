/*
 * Reads, checks and inserts SqlChangeRequest data for the CRUD class. Each read overload builds
 * SQL text, runs it through MyCode.Utils.V and maps the reader with DTO.SqlChangeRequest.
 * SqlChangeRequestByCT reloads the stored row through the EntryID overload and compares row
 * versions. When the updater is not the creator, it runs a Config query, then a user and session
 * query, then a SuspendedPeople count to decide whether to return the row or throw.
 * SqlChangeRequestDetails validates a details object and builds four parallel strings that
 * MyCode.Utils.I turns into an insert.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored version of the request, not the caller's object, or throws. There are
        /// two failure checks: exactly one row must come back, and its SysRowVersion must equal the
        /// caller's. Ownership checks run only when UpdatedBy and CreatedBy are both set and
        /// differ. If either is null, or they are equal, the stored row comes straight back.
        /// </summary>
        public static async Task<SqlChangeRequest> SqlChangeRequestByCT(SqlChangeRequest sql)
        {
            var track = await SqlChangeRequest(sql.EntryID);
            // Zero rows and several rows both fail here, so a duplicate EntryID is rejected like a
            // missing one.
            if (track == null || track.Count != 1) throw new Exception(MyCode.Utils.U(MyCode.Utils.NF));
            var current_sql = track[0];
            // Optimistic concurrency: a version that changed after the caller loaded the row stops
            // the update before any permission query runs.
            if (current_sql.SysRowVersion != sql.SysRowVersion) throw new Exception(MyCode.Utils.U(MyCode.Utils.UA));
            if (sql.UpdatedBy != null && current_sql.CreatedBy != null && (int)current_sql.CreatedBy != (int)sql.UpdatedBy)
            {
                // Matches Config rows whose ConfigRemarks do not contain the updater id followed
                // by a comma. For UpdatedBy 7 the pattern is '%7,%', so a row with remarks "3,7,"
                // is excluded and a row with remarks "3,8," counts.
                var configs = await DTO.Config("SELECT * from Config\r\nWHERE ConfigTableName='Users' and ConfigFieldName='SecuredField' and " +
                                               "ConfigRemarks not like '%" + (int)sql.UpdatedBy + ",%'");
                // Any matching Config row allows the change at once, and the user and suspension
                // checks are skipped.
                if (configs != null && configs.Count > 0)
                {
                    return current_sql;
                }
                else
                {
                    // Returns the session user's row only when every count condition holds. The
                    // session must be the user's single open one. The record's creator must have
                    // at least one open session. Form 1 must sit on a menu item where this user
                    // has view, modify, add and delete policy flags all set. Session values fall
                    // back to U.Null when absent.
                    var lu = await DTO.UserData("SELECT * from Users WHERE UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, U.Null) + "\r\nand (SELECT count(*) from Sessions WHERE SessionUserID=UserEntryID and SessionLogOut is null \r\nand SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, U.Null) + ")" +
                                              "=1\r\nand (SELECT count(*) from Sessions WHERE SessionUserID=" + (int)current_sql.CreatedBy + " and SessionLogOut is null )>=1" +
                                              "\r\nand (SELECT count(*) from ErpForm WHERE FormID=" + 1 + " and FormMenuItemID in (select UserPolicyMenuItemID from UserPolicy where " +
                                              "UserPolicyUserID=UserEntryID and UserPolicyView=1 and UserPolicyModify=1 and UserPolicyAdd=1 and UserPolicyDelete=1))" +
                                              ">=" + 1);
                    // A missing, inactive or deleted user skips the suspension check, and
                    // execution falls through to return the stored row.
                    if (lu != null && lu.Count > 0 && lu[0].IsActive == true && lu[0].IsDeleted == false)
                    {

                        // Counts closed SuspendedPeople rows that this updater closed for an
                        // employee whose manager is the record's creator.
                        var susp = await MyCode.Utils.GetDTAsync("SELECT COUNT(*) FROM SuspendedPeople where susp_closed=1\r\nand susp_closed_by=" + (int)sql.UpdatedBy + " and " +
                                                               "susp_employee_manager=" + (int)current_sql.CreatedBy + "\r\n");
                        // Throws on a null table, an empty table, or a count whose text is exactly
                        // "1". A count of 0 or 2 passes and the stored row is returned.
                        if (susp==null || susp.Rows.Count==0 || (susp.Rows[0][0].ToString()=="1"))
                        {
                            throw new Exception(MyCode.Utils.U(MyCode.Utils.UCRB));
                        }

                    }
                }
            }

            return current_sql;
        }

        /// <summary>
        /// First page of 25 rows with an empty column argument.
        /// </summary>
        public static async Task<List<SqlChangeRequest>> SqlChangeRequest()
        {
            return DTO.SqlChangeRequest(await MyCode.Utils.V(Models.SqlChangeRequest.ALL("",1,25)));
        }

        /// <summary>
        /// Appends the id in invariant culture to the U.I769TE prefix. SqlChangeRequestByCT depends
        /// on this overload returning one row per EntryID.
        /// </summary>
        public static async Task<List<SqlChangeRequest>> SqlChangeRequest(int EntryID)
        {
            return DTO.SqlChangeRequest(await MyCode.Utils.V(U.I769TE + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }


        public static async Task<List<SqlChangeRequest>> SqlChangeRequest(String Columns, int pagenumber, int rowsperpage)
        {

            return DTO.SqlChangeRequest(await MyCode.Utils.V(Models.SqlChangeRequest.ALL(Columns, pagenumber, rowsperpage)));
        }

        /// <summary>
        /// The query text is ALL's output, then U.SqlWhere, the column name as given, U.SqlEquals
        /// and the id.
        /// </summary>
        public static async Task<List<SqlChangeRequest>> SqlChangeRequest(String Columns, String WhereColumn, int EntryID, int pagenumber, int rowsperpage)
        {
            return DTO.SqlChangeRequest(await MyCode.Utils.V(Models.SqlChangeRequest.ALL(Columns, pagenumber, rowsperpage) + U.SqlWhere + WhereColumn + U.SqlEquals + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument may be the U.Null marker, compared after ToLower, which skips its check.
        /// Otherwise EntryID must parse as int, f must parse as DateTime, and Emails must be at
        /// most 400 characters. All three failures throw the same message.
        /// </summary>
        public static async Task<List<SqlChangeRequest>> SqlChangeRequest(String EntryID, String f, String Emails)
        {
            int tempEntryID;
            if (EntryID.ToLower() != U.Null && !int.TryParse(EntryID, out tempEntryID))
            {
                throw new Exception(MyCode.Utils.T(MyCode.Utils.IF));
            }

            DateTime tempf;
            if (f.ToLower() != U.Null && !DateTime.TryParse(f, out tempf))
            {
                throw new Exception(MyCode.Utils.T(MyCode.Utils.IF));
            }

            if (Emails.ToLower() != U.Null && Emails.Length > 400)
            {
                throw new Exception(MyCode.Utils.T(MyCode.Utils.IF));
            }


            // EntryID and f are spliced in unquoted. Only Emails goes through
            // SingleQuotesExceptNull, and U.I769FR separates the pieces.
            return DTO.SqlChangeRequest(await MyCode.Utils.V(U.I769FR + EntryID + U.I769FR + f + U.I769FR +
                                                             MyCode.Utils.SingleQuotesExceptNull(Emails)));


        }

        public static async Task<List<SqlChangeRequest>> SqlChangeRequest(String Columns, int pagenumber, int rowsperpage, String Where)
        {
            // The Where text is appended directly after ALL's output, so it must first pass
            // IsFilterCondition.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            return DTO.SqlChangeRequest(await MyCode.Utils.V(Models.SqlChangeRequest.ALL(Columns, pagenumber, rowsperpage) + Where));
        }

        /// <summary>
        /// Validates for Create, then builds four strings in step. data and values get one entry
        /// per field, text gets a type entry per field, and cols collects only the first three
        /// fields. Each string starts with a separator prefix. The final Substring(2) and
        /// Substring(5) cut off exactly that many leading characters, so the first prefix added to
        /// each string must have that length.
        /// </summary>
        public static async Task<List<SqlChangeRequestDetails>> SqlChangeRequestDetails(SqlChangeRequestDetails sql)
        {
            await BusinessLogic.ValidateBeforePost(sql, MyCode.Utils.CrudAction.Create);

            var cols = "";
            var values = "";
            var data = "";
            var text = "";
            var val = "";
            // The true flag is passed for numeric and key fields. Text fields such as SqlNotes use
            // valNull's default.
            val = MyCode.Utils.valNull(sql.SqlChangeRequestFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cols += U.Coloncols + val;
            text += U.ColonTypes + val;
            data += U.veSql;
            values += U.Colonvals + val;

            val = MyCode.Utils.valNull(sql.SqlNotes);
            cols += U.Coloncols + val;
            text += U.ColonTypes + val;
            data += U.QvelTab;
            values += U.Colonvals + val;

            val = MyCode.Utils.valNull(sql.SqlCount.ToString(), true);
            cols += U.Coloncols + val;
            text += U.ColonTypes + val;
            data += U.SqlBl;
            values += U.Colonvals + val;

            val = MyCode.Utils.valNull(sql.ChangeSql);
            text += U.ColonTypes + val;
            data += U.Cr;
            values += U.Colonvals + val;

            val = MyCode.Utils.valNull(sql.ArchiveSql);
            text += U.ColonTypes + val;
            data += U.Qu;
            values += U.Colonvals + val;

            val = MyCode.Utils.valNull(sql.ExecutedBy.ToString(), true);
            text += U.ColonTypes + val;
            data += U.QnSql;
            values += U.Colonvals + val;

            val = MyCode.Utils.valNull(sql.ExecutionResult);
            text += U.ColonTypes + val;
            data += U.updVal;
            values += U.Colonvals + val;

            val = MyCode.Utils.valNull(sql.CreatedBy.ToString(), true);
            text += U.ColonTypes + val;
            data += U.CTab;
            values += U.Colonvals + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(sql.CreatedOn));
            text += U.ColonTypes + val;
            data += U.CreQu;
            values += U.Colonvals + val;

            // The last three columns take constants from U instead of values from the record.
            val = U.N;
            text += U.ColonTypes + val;
            data += U.CreTab;
            values += U.Colonvals + val;

            val = U.N;
            text += U.ColonTypes + val;
            data += U.SqlState;
            values += U.Colonvals + val;

            val = U.X;
            text += U.ColonTypes + val;
            data += U.SqlTab;
            values += U.Colonvals + val;

            return DTO.SqlChangeRequestDetails(await MyCode.Utils.I(U.I769THR, data.Substring(2), values.Substring(2), text.Substring(2), cols.Substring(5).Replace(U.QtabrSql, U.Qtabs)));

        }

    }
}
