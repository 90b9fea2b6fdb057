/*
 * Reads queue rows with SQL text built by concatenation and passes each reader returned by Utils.V
 * to DTO.Queue. Writes queuelocation rows by building column lists, value lists, assignments and
 * match clauses side by side, then handing the trimmed strings to Utils.I or Utils.K.
 * CreateAtQueue reloads the stored row by EntryID and rejects a stale SysRowVersion. When the
 * editor is not the creator, it also consults config, the session's userdata row and
 * dbo.F_isUserRoleAssistant before returning that stored row. EditQueueLocation calls
 * PutQueueLocation before composing its update and uses the row it returns as the baseline for
 * comparison.
 */
using ErpWeb.Services.MyCode;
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
        /// <summary>
        /// Unfiltered read: an empty search string and the default page number and size from Utils
        /// are forwarded to Queue.ALL.
        /// </summary>
        public static async Task<List<Queue>> Queue()
        {
            SqlDataReader sqldr = await Utils.V(Models.Queue.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Queue(sqldr);

        }
        public static async Task<List<Queue>> Queue(int PK)
        {
            // PK is an int formatted with the invariant culture, so only a plain digit string is
            // appended after entryid=.
            SqlDataReader sqldr = await Utils.V("SELECT * FROM  [queue] WHERE entryid=" + PK.ToString(CultureInfo.InvariantCulture));
            return DTO.Queue(sqldr);
        }
        public static async Task<List<Queue>> Queue(string p1, string p2)
        {
            // Both arguments must be non-null references, since ToLower is called on them first.
            // The text "null" in any case turns into an IS NULL test, for example p1="null" and
            // p2="3" give WHERE company IS NULL and arc=3. p2 must otherwise parse as an int
            // because it is spliced unquoted, while p1 is capped at 150 characters and wrapped by
            // Utils.SingleQuotesExceptNull.
            if (p1.ToLower() != "null" && p1.Length > 150) throw new Exception(Utils.RC);//chk injection
            if (p2.ToLower() != "null" && !int.TryParse(p2, out int n)) throw new Exception(Utils.RRT);  //chk injection
            SqlDataReader sqldr = await Utils.V("SELECT * FROM  [queue] WHERE company" + (p1.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(p1)) + " and arc" + (p2.ToLower() == "null" ? " IS NULL" : "=" + p2));
            return DTO.Queue(sqldr);
        }
        public static async Task<List<Queue>> Queue(string SrchString, int p2, int skip)
        {                          
            // The three parameters are forwarded positionally to Queue.ALL; how search text, p2
            // and skip are used is decided there.
            SqlDataReader sqldr = await Utils.V(Models.Queue.ALL(SrchString, p2, skip));
            return DTO.Queue(sqldr);
        }
        public static async Task<List<Queue>> QueueF(string SrchString, int p2, int skip, string ftype)
        {            
            // ftype is appended verbatim after the ALL query text, so it is only sent once
            // IsFilterCondition accepts it; a rejected value throws before any query runs.
            if (!IsFilterCondition(ftype)) throw new Exception("Invalid filter");
            SqlDataReader sqldr = await Utils.V(Models.Queue.ALL(SrchString, p2, skip)  + ftype);
            return DTO.Queue(sqldr);
        }
        public static async Task<List<Queue>> Queue(string name, string referedBy, int createdby, int arc, int skip)
        {            
            // Two AND conditions are appended to the ALL query: ReferedBy through
            // Utils.SingleQuotesExceptNull and createdby as an invariant-culture integer; arc is
            // passed in the second ALL slot.
            SqlDataReader sqldr = await Utils.V(Models.Queue.ALL(name, arc, skip) + " AND ReferedBy=" + Utils.SingleQuotesExceptNull(referedBy) + " AND createdby=" + createdby.ToString(CultureInfo.InvariantCulture));
            return DTO.Queue(sqldr);
        }
        public static async Task<Queue> CreateAtQueue(Queue i)
        {

            Queue e;

            // The stored row is loaded by i.EntryID and is what the method returns on every path
            // that does not throw; from i only the key, row version and UpdatedBy are read.
            List<Queue> l = await Queue(i.EntryID);
            // Zero matches and several matches are both treated as record not found.
            if (l == null || (l.Count != 1)) throw new Exception(Constants.Errors.Recordnotfound);
            else e = l[0];
            //current record e
            if (e.SysRowVersion != i.SysRowVersion) throw new Exception(Constants.Errors.RecordchangedbyanotherSession);

            //if editing other people's record, only asst admin and above can do so       
            if (i.UpdatedBy.HasValue && e.CreatedBy.HasValue && e.CreatedBy.Value != i.UpdatedBy.Value) //checks if edit
            {
                // Reached only when UpdatedBy and CreatedBy are both set and differ. A config row
                // named RoleidtoEditRecordOwnedByOthers whose value equals the editor's id returns
                // the stored row at once and skips the remaining checks.
                List<Config> lg = await DTO.Config("select value from config where name='RoleidtoEditRecordOwnedByOthers' and value='" + i.UpdatedBy.Value.ToString() + "'");
                if (lg != null && lg.Count > 0) return e;
                //only if acitve record and is me
                List<UserData> lu = await DTO.UserData("select * from userdata where userpk=" +ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +" AND SessionID=N'"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND userpk=" + e.CreatedBy.Value.ToString() + " AND Active=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                // The role function is consulted only if the session user's userdata row is found
                // for the record's creator and is active and not deleted. If no such row comes
                // back, control falls through and the stored row is returned.
                if (lu != null && lu.Count > 0 && lu[0].IsActive && !lu[0].IsDeleted)
                {
                    // dbo.F_isUserRoleAssistant receives the editor id and then the creator id. No
                    // row, or a first column of "0", throws the cannot-edit error, and any other
                    // value lets the edit proceed.
                    DataTable dt = await Utils.GetDTAsync("Select dbo.F_isUserRoleAssistant(" + i.UpdatedBy.Value.ToString() + ", " + e.CreatedBy.Value.ToString() + ")");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception(Constants.Errors.Cannoteditentryascreatedbyotherusers);
                    dt = null;
                }
            }

            return e;

        }

        /// <summary>
        /// Validation for Create runs first. The method then builds four strings from the same
        /// values: a column list, a VALUES list, column=value assignments, and an AND-joined match
        /// clause. Only queuefk and addresslocationFK go into the match clause.
        /// </summary>
        public static async Task<List<QueueLocation>> InsertInto(QueueLocation q)
        {
            await BusinessLogic.ValidateBeforePost(q, Utils.CrudAction.Create);

            string ColumnNames = "", Values = "", ColumnNamesAndValues = "", WhereClause = "", Value = "";


            WhereClause = ""; ColumnNames = ""; Values = "";  ColumnNamesAndValues = ""; Value = "";
            //Add column in database                     
            Value = Utils.valNull(q.QueueFK.ToString(CultureInfo.InvariantCulture), true);
            // Each piece is prefixed with " AND " or ", " so that every field can be appended the
            // same way; the leading separator is cut off once, just before the call to Utils.I.
            WhereClause = WhereClause + " AND [queuefk]" + "=" + Value;
            ColumnNames = ColumnNames + ", [queuefk]";
            ColumnNamesAndValues = ColumnNamesAndValues + ", [queuefk]" + "=" + Value;
            Values = Values + ", " + Value;
            //Add column in database
            Value = Utils.valNull(q.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            WhereClause = WhereClause + " AND [addresslocationFK]" + "=" + Value;
            ColumnNames = ColumnNames + ", [addresslocationFK]";
            ColumnNamesAndValues = ColumnNamesAndValues + ", [addresslocationFK]" + "=" + Value;
            Values = Values + ", " + Value;
            //Add column in database                     
            Value = Utils.valNull(q.Notes);
            ColumnNames = ColumnNames + ", [Notes]";
            ColumnNamesAndValues = ColumnNamesAndValues + ", [Notes]" + "=" + Value;
            Values = Values + ", " + Value;
            //Add column in database                     
            Value = Utils.valNull(q.CreatedBy.ToString(), true);
            ColumnNames = ColumnNames + ", [CreatedBy]";
            ColumnNamesAndValues = ColumnNamesAndValues + ", [CreatedBy]" + "=" + Value;
            Values = Values + ", " + Value;
            //Add column in database                     
            Value = Utils.valNull(Utils.ToDateString(q.CreatedOn));
            ColumnNames = ColumnNames + ", [CreatedOn]";
            ColumnNamesAndValues = ColumnNamesAndValues + ", [CreatedOn]" + "=" + Value;
            Values = Values + ", " + Value;
            //Add column in database                     
            Value = "null";
            ColumnNames = ColumnNames + ", [UpdatedBy]";
            ColumnNamesAndValues = ColumnNamesAndValues + ", [UpdatedBy]" + "=" + Value;
            Values = Values + ", " + Value;
            //Add column in database                     
            Value = "null";
            ColumnNames = ColumnNames + ", [UpdatedOn]";
            ColumnNamesAndValues = ColumnNamesAndValues + ", [UpdatedOn]" + "=" + Value;
            Values = Values + ", " + Value;
            //Add column in database                     
            Value = "0";
            ColumnNames = ColumnNames + ", [IsDeleted]";
            ColumnNamesAndValues = ColumnNamesAndValues + ", [IsDeleted]" + "=" + Value;
            Values = Values + ", " + Value;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". Any
            // "=null" in the match clause becomes " is null", so a null key value is compared with
            // SQL null semantics.
            SqlDataReader sqldr = await Utils.I("[queuelocation]", ColumnNames.Substring(2), Values.Substring(2), ColumnNamesAndValues.Substring(2), WhereClause.Substring(5).Replace("=null", " is null"));
            return DTO.QueueLocation(sqldr);
        }
        public static async Task<List<QueueLocation>> EditQueueLocation(QueueLocation q)
        {

            // Validation for Edit must succeed before the stored row is fetched.
            await BusinessLogic.ValidateBeforePost(q, Utils.CrudAction.Edit);//other bll logic

            string WhereClause = "", UpdateClause = "", Value = "", val = "";


            WhereClause=""; UpdateClause=""; Value = ""; val = "";

            // PutQueueLocation throws on a missing row, a row-version mismatch or a refused
            // cross-user edit, and returns the stored row used below as the comparison baseline.
            QueueLocation current =await PutQueueLocation(q);
            //value of where clause, only valid values in where clause
            Value = Utils.valNull(q.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID is the only condition in the WHERE clause.
            WhereClause = WhereClause + " AND [EntryID]" + "=" + Value;

            Value = Utils.valNull(q.QueueFK.ToString(CultureInfo.InvariantCulture), true);
            val = Utils.valNull(current.QueueFK.ToString(CultureInfo.InvariantCulture), true);
            // A column enters the SET list only when its valNull-formatted new value differs from
            // the formatted stored value, so unchanged columns are left out of the statement.
            // CreatedBy and CreatedOn are never compared, so an edit cannot change them.
            if (Value!=val) UpdateClause += ", [queuefk]" + "=" + Value;

            Value = Utils.valNull(q.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            val = Utils.valNull(current.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value!=val) UpdateClause += ", [addresslocationFK]" + "=" + Value;

            Value = Utils.valNull(q.Notes);
            val = Utils.valNull(current.Notes);
            if (Value!=val) UpdateClause += ", [Notes]" + "=" + Value;

            Value=Utils.valNull(q.UpdatedBy.ToString(),true);
            val=Utils.valNull(current.UpdatedBy.ToString(),true);
            if (Value!=val) UpdateClause += ", [UpdatedBy]" + "=" + Value;

            Value=Utils.valNull(Utils.ToDateString(q.UpdatedOn));
            val=Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (Value!=val) UpdateClause += ", [UpdatedOn]" + "=" + Value;

            Value=Utils.valNull( q.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            val=Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            if (Value!=val) UpdateClause += ", [IsDeleted]" + "=" + Value;

            // When nothing differs, no statement is sent and null is returned rather than a list,
            // so callers must handle null.
            if (UpdateClause == "") return null;

            // Substring(2) strips the first ", " of the SET list, and the WHERE clause gets the
            // same " AND " trim and "=null" rewrite as on insert.
            SqlDataReader sqldr = await Utils.K("[queuelocation]", UpdateClause.Substring(2), WhereClause.Substring(5).Replace("=null", " is null"));
            return DTO.QueueLocation(sqldr);
        }
    }
}
