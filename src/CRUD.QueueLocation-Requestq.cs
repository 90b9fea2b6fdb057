/*
 * Write paths for queue locations and requestq rows, plus the QueueLocation read overloads.
 * PutQueueLocation is the shared guard: it loads the stored row by EntryID, rejects a mismatched
 * SysRowVersion, and checks cross-user edits, then returns the stored row. A cross-user edit is
 * allowed through config rights, or checked against the session user and company codes.
 * PostQueueLocation calls that guard before building its INSERT text, and EditQueueLocation relies
 * on the same call. Reads query QueueLocation_Active or QueueLocation.ALL and map each reader
 * through DTO.QueueLocation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Refactored to extracting the Create, Update, Delete methods from various RestControllers.
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Create Location in Database
        /// </summary>
        public static async Task<int> PostQueueLocation(QueueLocation postData)
        {
            // Business validation runs before any row lookup or SQL is built.
            await BusinessLogic.ValidateBeforePost(postData, Utils.CrudAction.Delete);

            var qs = "";
            var v = "";
            // Runs the row-version and ownership checks; any failure throws and stops the insert.
            var old = await PutQueueLocation(postData);
            v = postData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(v))
                v = "NULL";
            qs += "INSERT INTO QueueLocation(entryID ,code ,name ,description ,logicalWarehouseFK ,warehouseFK ,entryUrl ,logicalWarehouseUrl ,warehouseUrl ,createdBy ,createdOn ,updatedBy ,updatedOn ,deletedBy ,deletedOn  ,isActive  ,isDeleted)" +
               "VALUES " + "(" + v;

            // Every ",NULL," sequence is rewritten to ",DEFAULT," so the SQL DEFAULT keyword takes
            // the place of those values; the int produced by Utils.M is returned unchanged.
            var i = await Utils.M("QueueLocationInsertOrUpdate-", qs.Substring(5).Replace(",NULL,", ",DEFAULT,"));
            return i;
        }
        /// <summary>
        /// Update Location in Database
        /// </summary>
        public static async Task<QueueLocation> PutQueueLocation(QueueLocation postData)
        {
            QueueLocation old = null;
            // Exactly one row from QueueLocation_Active must match EntryID; zero or several
            // matches throw.
            var oldResult = await QueueLocation(postData.EntryID);
            if (oldResult == null || oldResult.Count != 1)
                throw new Exception("Update exception: Library is not found.");
            //extract single value from the list
            old = oldResult[0];
            // The posted SysRowVersion must equal the stored one, otherwise the method throws
            // instead of overwriting a row that has changed since it was read.
            if (old.SysRowVersion != postData.SysRowVersion)
                throw new Exception("RowVersion mismatch with QueueLocation. The item specified is not found.");

            // The extra checks apply only when both ids are present and the editor differs from
            // the creator; a self-edit returns the stored row directly.
            if (postData.UpdatedBy.HasValue && old.CreatedBy.HasValue && (old.CreatedBy.Value != postData.UpdatedBy.Value))
            {
                // Config rights for the editor are fetched by wrapping the editor id between
                // DTO.configsForUserSQL and DTO.configsForUser2SQL. Any returned row allows the
                // edit with no further checks.
                var rightsD = await DTO.Config(DTO.configsForUserSQL + postData.UpdatedBy.Value.ToString() + DTO.configsForUser2SQL);
                if(rightsD == null || rightsD.Count == 0)
                {
                    // Without config rights, the session's user row is looked up together with the
                    // record's creator id. The company check runs only if that row is found,
                    // active and not deleted; otherwise the stored row is returned.
                    var userD = await DTO.UserData("Select * FROM dbo.Users WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " AND UserEntryID=" + old.CreatedBy.Value.ToString() + " AND RoleFK<>" + 1.ToString() + " AND 1<>" + 1.ToString());

                    if (userD != null && userD.Count > 0 && userD[0].IsActive && !userD[0].IsDeleted)
                    {
                        // ISNULL maps a missing CompanyCode to 'a' on both sides. So no row, or a
                        // first column of 'a', throws; only a real shared code passes.
                        var ndr = await Utils.GetDTAsync("Select ISNULL(CompanyCode,'a') FROM dbo.Companies WHERE EntryID=" + postData.UpdatedBy.Value.ToString() + " AND CompanyCode IN (Select ISNULL(CompanyCode,'a') FROM dbo.Requestor WHERE UserEntryID=" + old.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (ndr == null || ndr.Rows.Count == 0 || ndr.Rows[0][0].ToString() == "a")
                            throw new Exception("Update exception: CompanyCode is not matching");
                    }
                }
            }
            // The stored row is returned so that callers can compare posted values against it.
            return old;
        }
        /// <summary>
        /// Read Location in Database
        /// </summary>
        public static async Task<List<QueueLocation>> QueueLocation()
        {
            // Unfiltered read using the default page number and size from Utils.
            var rdr = await Utils.V(ErpWeb.Services.Models.QueueLocation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.QueueLocation(rdr);
        }
        /// <summary>
        /// Read Location in Database
        /// </summary>
        public static async Task<List<QueueLocation>> QueueLocation(int Parm1)
        {
            // The leading 1=1 lets the entryID condition start with AND; reads come from
            // QueueLocation_Active, not the base table.
            var rdr = await Utils.V("SELECT * FROM QueueLocation_Active WHERE 1=1 AND entryID=" + Parm1.ToString(CultureInfo.InvariantCulture));
            return DTO.QueueLocation(rdr);
        }
        public static async Task<List<QueueLocation>> QueueLocation(string Parm1, string Parm2)
        {
            int num;
            // Each argument must be "null" in any case, which becomes IS NULL, or must parse as an
            // int, because it is spliced unquoted. For example, Parm1="5" and Parm2="null" give
            // AND column1=5 AND column2 IS NULL.
            if (Parm1.ToLower() != "null" && !int.TryParse(Parm1, out num))
                throw new Exception("Select exception: Invalid column requested order Parm1=");
            if (Parm2.ToLower() != "null" && !int.TryParse(Parm2, out num))
                throw new Exception("Select exception: Invalid column requested order Parm2=");
            var rdr = await Utils.V("SELECT * FROM QueueLocation_Active WHERE 1=1 AND column1" + (Parm1.ToLower() == "null" ? " IS NULL" : "=" + Parm1) + " AND column2" + (Parm2.ToLower() == "null" ? " IS NULL" : "=" + Parm2));
            return DTO.QueueLocation(rdr);
        }
        public static async Task<List<QueueLocation>> QueueLocation(string sort, int page, int size)
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.QueueLocation.ALL(sort, page, size));
            return DTO.QueueLocation(rdr);
        }
        public static async Task<List<QueueLocation>> QueueLocation(string sort, int page, int size, string whereExpression)
        {
            // whereExpression is appended verbatim after the ALL query, so it goes out only after
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(whereExpression)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(ErpWeb.Services.Models.QueueLocation.ALL(sort, page, size) + whereExpression);
            return DTO.QueueLocation(rdr);
        }
        public static async Task<List<QueueLocation>> QueueLocation(string sort, string column, int value, int page, int size)
        {
            // column is inserted as an identifier, so it must pass IsColumnName. value is an int
            // in invariant format, and a WHERE keyword is appended after the ALL query.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            var rdr = await Utils.V(ErpWeb.Services.Models.QueueLocation.ALL(sort, page, size) + " WHERE " + column + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.QueueLocation(rdr);
        }
        /// <summary>
        /// Create Requestq in Database
        /// </summary>
        public static async Task<List<Requestq>> PostRequestq(Requestq postData)
        {
            // Validation for Create runs first. The method then fills the column list qs, the
            // values v, the assignments u and the match clause w one field per line. Only
            // WeekDayqFK, startTime and endTime are put into w.
            await BusinessLogic.ValidateBeforePost(postData, Utils.CrudAction.Create);

            var qs = "";
            var w = "";
            var s = "";
            var v = "";
            var u = "";

            s = Utils.valNull(postData.WeekDayqFK.ToString(CultureInfo.InvariantCulture), true); w += " AND WeekDayqFK=" + s; v += "," + s; qs += "," + "WeekDayqFK"; u += ",WeekDayqFK=" + s;
            s = Utils.valNull(Utils.ToDateString(postData.StartTime)); w += " AND startTime=" + s; v += "," + s; qs += ",startTime"; u += ",startTime=" + s;
            s = Utils.valNull(Utils.ToDateString(postData.EndTime)); w += " AND endTime=" + s; v += "," + s; qs += ",endTime"; u += ",endTime=" + s;
            s = Utils.valNull(postData.CreatedBy.ToString(), true); v += "," + s; qs += ",createdBy"; u += ",createdBy=" + s;
            s = Utils.valNull(Utils.ToDateString(postData.CreatedOn)); v += "," + s; qs += ",createdOn"; u += ",createdOn=" + s;
            // isActive and isDeleted are always sent as NULL, and SysRowVersion as the unquoted
            // text a, whatever postData holds.
            s = "NULL"; v += "," + s; qs += ",isActive"; u += ",isActive=" + s;
            s = "NULL"; v += "," + s; qs += ",isDeleted"; u += ",isDeleted=" + s;
            s = "a"; v += "," + s; qs += ",SysRowVersion"; u += ",SysRowVersion=" + s;

            // Substring(1) removes the leading comma from the three lists and Substring(5) removes
            // the leading " AND " from w before they go to Utils.I.
            var rdr = await Utils.I("Requestq", qs.Substring(1), v.Substring(1), u.Substring(1), w.Substring(5).Replace(",NULL,", ",DEFAULT,"));
            return DTO.Requestq(rdr);
        }
    }
}
