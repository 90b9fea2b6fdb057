/*
 * Serves WsElvedorAccountBalanceAll reads and inserts WsElvedorAccountBalanceAllTrans rows in the
 * partial CRUD class. Reads build query text for MyCode.Utils.V by id, by three validated string
 * fields, or by paged ALL text with an optional checked column or order, mapping readers through
 * DTO. WsElvedorAccountBalanceAllUpdate writes nothing: it reloads the row through the id
 * overload, applies the existence, row-version and cross-user checks, and returns the stored copy.
 * The insert validates the entity first, then builds column, value, update and where texts for
 * MyCode.Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not the argument, after the checks pass. Any caller that then
        /// writes must use this row as the comparison base.
        /// </summary>
        public static async System.Threading.Tasks.Task<WsElvedorAccountBalanceAll> WsElvedorAccountBalanceAllUpdate(WsElvedorAccountBalanceAll objOnClient)
        {
            List<WsElvedorAccountBalanceAll> lst;
            WsElvedorAccountBalanceAll objOnDB;

            //Pull current database object
            lst = await WsElvedorAccountBalanceAll(objOnClient.EntryID);
            if (lst == null || lst.Count != 1) throw new Exception(A.OTWB.B(1492669));
            objOnDB = lst[0];

            //Compare database object with object on client
            if (objOnDB.SysRowVersion != objOnClient.SysRowVersion) throw new Exception(A.OTWB.B(1492740));

            if (objOnClient.UpdatedBy.HasValue && objOnDB.CreatedBy.HasValue
                && objOnDB.CreatedBy.Value != objOnClient.UpdatedBy.Value)
            {
                // A non-empty Config result for the editor skips the permission queries entirely,
                // so the stored row is returned without them.
                var objCurrentUser = await DTO.Config(A.OTWB.B(14533) + objOnClient.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (objCurrentUser == null || objCurrentUser.Count == 0)
                {
                    //Permission (Fire user for record editing is different from it's record owner...
                    //but ONLY if fire user has LINE MANAGER permission on record owner or
                    //fire user itself is record owner!!!
                    var objPermission = await DTO.UserData(A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + objOnDB.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                    if (objPermission != null && objPermission.Count > 0 && objPermission[0].IsActive && !objPermission[0].IsDeleted)
                    {
                        //user HAS permission...
                        var dtValid = await MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + objOnClient.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + objOnDB.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false);
                        // Only an active, undeleted first UserData match reaches this query; a
                        // missing or inactive match falls through without throwing.
                        if (dtValid == null || dtValid.Rows.Count == 0 || dtValid.Rows[0][0].ToString() == A.OTWB.B(1534)) //RETURN Value
                        {
                            throw new Exception(A.OTWB.B(1492988));
                        }
                    }
                }
            }

            return objOnDB;
        }

        public static async System.Threading.Tasks.Task<List<WsElvedorAccountBalanceAll>> WsElvedorAccountBalanceAll()
        {
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorAccountBalanceAll.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsElvedorAccountBalanceAll(dr);
        }

        public static async System.Threading.Tasks.Task<List<WsElvedorAccountBalanceAll>> WsElvedorAccountBalanceAll(int EntryID)
        {
            var dr = await MyCode.Utils.V(A.OTWB.B(2057997) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsElvedorAccountBalanceAll(dr);
        }

        /// <summary>
        /// Each argument may equal the OTWB.B(1525) fragment when lower-cased, which skips its
        /// check. Otherwise EntryID and WsElvedorAccountBalanceAllFK must parse as int and
        /// AccountNumber may hold at most 50 characters. A null argument throws
        /// NullReferenceException from ToLower.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsElvedorAccountBalanceAll>> WsElvedorAccountBalanceAll(string EntryID, string AccountNumber, string WsElvedorAccountBalanceAllFK)
        {
            int iData;

            // iData only records the parse; the original text, e.g. "007", is what reaches the
            // query, not 7.
            if (EntryID.ToLower() != A.OTWB.B(1525) && !int.TryParse(EntryID, out iData))
            {
                throw new Exception(A.OTWB.B(1962252));
            }

            if (AccountNumber.ToLower() != A.OTWB.B(1525) && AccountNumber.Length > 50)
            {
                throw new Exception(A.OTWB.B(1964408));
            }

            if (WsElvedorAccountBalanceAllFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(WsElvedorAccountBalanceAllFK, out iData))
            {
                throw new Exception(A.OTWB.B(1507505));
            }

            // Only AccountNumber is quoted by SingleQuotesExceptNull; the two numeric strings are
            // inserted exactly as received.
            var dr = await MyCode.Utils.V(A.OTWB.B(2058082) + EntryID + A.OTWB.B(1963857) + MyCode.Utils.SingleQuotesExceptNull(AccountNumber) + A.OTWB.B(1506321) + WsElvedorAccountBalanceAllFK);
            return DTO.WsElvedorAccountBalanceAll(dr);
        } //WsElvedorAccountBalanceAll(EntryID

        public static async System.Threading.Tasks.Task<List<WsElvedorAccountBalanceAll>> WsElvedorAccountBalanceAll(string Filter, int PageNumber, int NumberOfRecords)
        {
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorAccountBalanceAll.ALL(Filter, PageNumber, NumberOfRecords));
            return DTO.WsElvedorAccountBalanceAll(dr);
        }

        /// <summary>
        /// To_WsElvedorAccountBalanceAll must pass IsFilterCondition before being spliced in;
        /// ToEntryID is appended as invariant digits.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsElvedorAccountBalanceAll>> WsElvedorAccountBalanceAll(string Filter, string To_WsElvedorAccountBalanceAll, int ToEntryID, int PageNumber, int NumberOfRecords)
        {
            if (!IsFilterCondition(To_WsElvedorAccountBalanceAll)) throw new Exception("Invalid filter");
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorAccountBalanceAll.ALL(Filter, PageNumber, NumberOfRecords) + A.OTWB.B(1493668) + To_WsElvedorAccountBalanceAll + A.OTWB.B(1493675) + ToEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsElvedorAccountBalanceAll(dr);
        }

        public static async System.Threading.Tasks.Task<List<WsElvedorAccountBalanceAll>> WsElvedorAccountBalanceAll(string Filter, int PageNumber, int NumberOfRecords, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // OrderBy is appended right after the ALL text with no separator, so it must supply
            // its own leading clause text.
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorAccountBalanceAll.ALL(Filter, PageNumber, NumberOfRecords) + OrderBy);
            return DTO.WsElvedorAccountBalanceAll(dr);
        }

        /// <summary>
        /// Validation runs before any text is built, so a rejecting ValidateBeforePost throws
        /// before Utils.I is called. The where text combines WsElvedorAccountBalanceAllFK,
        /// AccountNumber and BalDate, while the other fields contribute only to cols, vals and
        /// updateExpression.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<WsElvedorAccountBalanceAllTrans>> WsElvedorAccountBalanceAllInsert(WsElvedorAccountBalanceAllTrans objTrans)
        {
            var cols = "";
            var whereExpression = "";
            var temp1 = "";
            var vals = "";
            var updateExpression = "";

            //Business logic
            await BusinessLogic.ValidateBeforePost(objTrans, MyCode.Utils.CrudAction.Create);

            //Perform database Insert
            cols = "";
            whereExpression = "";
            temp1 = "";
            vals = "";
            updateExpression = "";

            //Database Insert
            temp1 = MyCode.Utils.valNull(objTrans.WsElvedorAccountBalanceAllFK.ToString(CultureInfo.InvariantCulture), true);
            whereExpression = whereExpression + A.OTWB.B(2058220) + temp1;
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(2058285);
            updateExpression = updateExpression + A.OTWB.B(2058338) + temp1;

            // For nullable balances, ?. and ?? turn a missing value into "" before valNull, so
            // 100.25 becomes "100.25" and null becomes "".
            temp1 = MyCode.Utils.valNull(objTrans.DrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(2057220);
            updateExpression = updateExpression + A.OTWB.B(2057247) + temp1;

            temp1 = MyCode.Utils.valNull(objTrans.CrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(2057280);
            updateExpression = updateExpression + A.OTWB.B(2057307) + temp1;

            temp1 = MyCode.Utils.valNull(objTrans.Ccy);
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(2057340);
            updateExpression = updateExpression + A.OTWB.B(2057351) + temp1;

            temp1 = MyCode.Utils.valNull(objTrans.AccountNumber);
            whereExpression = whereExpression + A.OTWB.B(1858465) + temp1;
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(1858508);
            updateExpression = updateExpression + A.OTWB.B(1858539) + temp1;

            temp1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(objTrans.BalDate));
            whereExpression = whereExpression + A.OTWB.B(2057368) + temp1;
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(2057399);
            updateExpression = updateExpression + A.OTWB.B(2057418) + temp1;

            temp1 = MyCode.Utils.valNull(objTrans.CreatedBy.ToString(), true);
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(1492285);
            updateExpression = updateExpression + A.OTWB.B(1492308) + temp1;

            temp1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(objTrans.CreatedOn));
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(1492337);
            updateExpression = updateExpression + A.OTWB.B(1492360) + temp1;

            // These three audit columns take fixed fragments, so caller values for them never
            // reach the insert.
            temp1 = A.OTWB.B(1525);
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(1492389);
            updateExpression = updateExpression + A.OTWB.B(1492412) + temp1;

            temp1 = A.OTWB.B(1525);
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(1492441);
            updateExpression = updateExpression + A.OTWB.B(1492464) + temp1;

            temp1 = A.OTWB.B(1534);
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(1492493);
            updateExpression = updateExpression + A.OTWB.B(1492516) + temp1;

            // The available balances are appended after the audit columns, so the positions in
            // cols, vals and updateExpression still line up entry by entry.
            temp1 = MyCode.Utils.valNull(objTrans.DrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(2057443);
            updateExpression = updateExpression + A.OTWB.B(2057468) + temp1;

            temp1 = MyCode.Utils.valNull(objTrans.CrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            vals = vals + A.OTWB.B(2226) + temp1;
            cols += A.OTWB.B(2057499);
            updateExpression = updateExpression + A.OTWB.B(2057524) + temp1;

            // Substring(2) drops the lead of each list's first fragment and Substring(5) that of
            // the where text; changing any leading fragment requires checking these lengths.
            var dr = await MyCode.Utils.I(A.OTWB.B(2058397), cols.Substring(2), vals.Substring(2), updateExpression.Substring(2), whereExpression.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.WsElvedorAccountBalanceAllTrans(dr);
        }
    }
}
