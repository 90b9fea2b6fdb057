/*
 * Loads telephone-expense rows by key, by page or by filter text, and builds the column and value
 * text for creating and editing termination types. Every read hands composed text to Utils.V and
 * maps the reader through DTO.TelephoneExpenses. Before a record is changed, SelectQuery and the
 * TerminationTypeVerify guard that UpdateQueryV2 relies on both require the stored row to exist
 * exactly once and to carry the caller's SysRowVersion. When the editor is not the creator, they
 * also run a further user check. The builders first await BusinessLogic.ValidateBeforePost, then
 * grow parallel strings field by field before making a single call to Utils.I or Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy, not item itself, after three checks in order. Any failed check
        /// throws before the later ones run.
        /// </summary>
        public static async Task<TelephoneExpenses> SelectQuery(TelephoneExpenses item)
        {
            List<TelephoneExpenses> data = await TelephoneExpenses(item.EntryID);


            // Zero rows and several rows are both refused, so a duplicated EntryID fails just like
            // a missing one.
            if (data == null || data.Count != 1) { throw new Exception(A.OTWB.B(1492669)); }
            TelephoneExpenses editItem = data[0];


            // The caller must send back the SysRowVersion it read. If the stored row has changed
            // since, the versions differ and the call throws.
            if (editItem.SysRowVersion != item.SysRowVersion) { throw new Exception(A.OTWB.B(1492740)); }


            // The user check runs only when both ids are present and differ. A creator editing
            // their own row, or a missing UpdatedBy or CreatedBy, skips it.
            if (item.UpdatedBy != null && editItem.CreatedBy != null && editItem.CreatedBy.Value != item.UpdatedBy.Value)
            {

                // The lookup text joins the session user and session id, each falling back to the
                // A.OTWB.B(1525) piece, with the creator's id and two literal 1 values.
                List<UserData> users = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + editItem.CreatedBy.Value.ToString() + A.OTWB.B(16452) +1.ToString() + A.OTWB.B(16477) + 1.ToString());
                // Only an active, undeleted first row leads to the second query. An empty lookup
                // or an inactive user returns the stored row without it.
                if (users != null && users.Count > 0 && users[0].IsActive == true && users[0].IsDeleted == false)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync(

                        A.OTWB.B(1492892)
                        + item.UpdatedBy.Value.ToString()
                        + A.OTWB.B(2226)
                        + editItem.CreatedBy.Value.ToString()
                        + A.OTWB.B(1492969), false, "", "");
                    // The second query names both the editor's and the creator's id, and only its
                    // first row's first cell is read. A null table, no rows, or a cell equal to
                    // the A.OTWB.B(1534) piece denies the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534))
                    {
                        throw new Exception(A.OTWB.B(1492988));
                    }
                    dt = null;
                }
                users = null;
            }


            return editItem;
        }

        public static async Task<List<TerminationType>> InsertQuery(TerminationType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string sqlCommand = "";
            string sqlParam = "";
            string sqlVal = "";
            string oldVal = "";
            string val = "";

            // Each column adds its value to oldVal, a fixed part to sqlParam, and a fixed part
            // plus the same value to sqlVal, so the three lists stay aligned by position.
            // Reordering one block shifts every later column. The name is also the only part of
            // sqlCommand, the condition passed last.
            val = MyCode.Utils.valNull(item.TerminationTypeName);
            sqlCommand += A.OTWB.B(2890638) + val;
            oldVal += A.OTWB.B(2226) + val;
            sqlParam += A.OTWB.B(2890693);
            sqlVal += A.OTWB.B(2890736) + val;

            val = MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            oldVal += A.OTWB.B(2226) + val;
            sqlParam += A.OTWB.B(1492285);
            sqlVal += A.OTWB.B(1492308) + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.CreatedOn));
            oldVal += A.OTWB.B(2226) + val;
            sqlParam += A.OTWB.B(1492337);
            sqlVal += A.OTWB.B(1492360) + val;

            {
                // The last three columns take constant pieces instead of item fields, so anything
                // the caller sets for them is ignored on create.
                val = A.OTWB.B(1525);

                oldVal += A.OTWB.B(2226) + val;
                sqlParam += A.OTWB.B(1492389);
                sqlVal += A.OTWB.B(1492412) + val;
            }


            {
                val = A.OTWB.B(1525);

                oldVal += A.OTWB.B(2226) + val;
                sqlParam += A.OTWB.B(1492441);
                sqlVal += A.OTWB.B(1492464) + val;
            }

            {
                val = A.OTWB.B(1534);

                oldVal += A.OTWB.B(2226) + val;
                sqlParam += A.OTWB.B(1492493);
                sqlVal += A.OTWB.B(1492516) + val;
            }

            // Substring(2) and Substring(5) cut fixed-length heads off the accumulated strings; a
            // shorter string would make Substring throw. The condition also has each
            // A.OTWB.B(1492606) piece replaced by A.OTWB.B(1492621).
            SqlDataReader dr = await Utils.I(A.OTWB.B(2890785),
                    sqlParam.Substring(2),
                    oldVal.Substring(2),
                    sqlVal.Substring(2),
                    sqlCommand.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.TerminationType(dr);
        }

        /// <summary>
        /// Sends only changed columns, comparing each field's valNull text, new against stored.
        /// CreatedBy and CreatedOn are never compared, so an edit cannot change them.
        /// </summary>
        public static async Task<List<TerminationType>> UpdateQueryV2(TerminationType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string sqlCommand = "";
            string sqlParam = "";
            string val = "";

            // TerminationTypeVerify throws on a missing row, a changed version or a refused
            // editor, so the diff below runs only against a confirmed stored row.
            TerminationType data = await TerminationTypeVerify(item);


            TerminationType oldItem = data;
            data = null;


            val = MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlCommand += A.OTWB.B(1492638) + val;


            val = MyCode.Utils.valNull(item.TerminationTypeName);
            string oldVal2 = MyCode.Utils.valNull(oldItem.TerminationTypeName);

            // A changed column uses the same fixed prefix as its pair in InsertQuery's sqlVal
            // list.
            if (val != oldVal2) { sqlParam += A.OTWB.B(2890736) + val; }




            val = MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            oldVal2 = MyCode.Utils.valNull(oldItem.UpdatedBy.ToString(), true);

            if (val != oldVal2) { sqlParam += A.OTWB.B(1492412) + val; }


            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.UpdatedOn));
            oldVal2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldItem.UpdatedOn));

            if (val != oldVal2) { sqlParam += A.OTWB.B(1492464) + val; }


            {
                val = MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                oldVal2 = MyCode.Utils.valNull(oldItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

                if (val != oldVal2) { sqlParam += A.OTWB.B(1492516) + val; }



            }


            // With no differences nothing is sent and the result is null, not an empty list, so
            // callers must check for null.
            if (sqlParam == "") { return null; }

            SqlDataReader dr = await Utils.K(A.OTWB.B(2890785),
                sqlParam.Substring(2),
                sqlCommand.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.TerminationType(dr);
        }

        public static async Task<List<TelephoneExpenses>> TelephoneExpenses(int EntryID)
        {
            SqlDataReader dr = await Utils.V(A.OTWB.B(2890392)
                + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TelephoneExpenses(dr);
        }

        public static async Task<List<TelephoneExpenses>> TelephoneExpenses()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TelephoneExpenses.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TelephoneExpenses(dr);
        }

        /// <summary>
        /// The four parts are placed between fixed pieces exactly as given, with no check or
        /// quoting here.
        /// </summary>
        public static async Task<List<TelephoneExpenses>> TelephoneExpenses_Query(string part1, string part2, string part3, string part4)
        {
            SqlDataReader dr = await Utils.V(A.OTWB.B(2890513) + part1 + A.OTWB.B(1521580) + part2 + A.OTWB.B(2703052) + part3 + A.OTWB.B(2127287) + part4);
            return DTO.TelephoneExpenses(dr);
        }

        public static async Task<List<TelephoneExpenses>> TelephoneExpenses_Search(string languageTypeName, int intmaxrow, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TelephoneExpenses.ALL(languageTypeName, intmaxrow, pageSize));
            return DTO.TelephoneExpenses(dr);
        }

        public static async Task<List<TelephoneExpenses>> TelephoneExpenses_Search(string languageTypeName, int intmaxrow, int pageSize, string extraCondition)
        {
            // IsFilterCondition runs before any query text is built; a rejected condition throws
            // "Invalid filter" and nothing is sent.
            if (!IsFilterCondition(extraCondition)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TelephoneExpenses.ALL(languageTypeName, intmaxrow, pageSize) + extraCondition);
            return DTO.TelephoneExpenses(dr);
        }

        public static async Task<List<TelephoneExpenses>> TelephoneExpenses_Put(string languageTypeName, string terminationTypeName, int entryID, int intmaxrow, int pageSize)
        {
            // Only terminationTypeName passes through IsFilterCondition; entryID is appended with
            // invariant-culture formatting.
            if (!IsFilterCondition(terminationTypeName)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TelephoneExpenses.ALL(languageTypeName, intmaxrow, pageSize) + A.OTWB.B(1493668) + terminationTypeName + A.OTWB.B(1493675) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TelephoneExpenses(dr);
        }
    }

}
