/*
 * Holds the AppraisalPeriod reads, an update check for AppraisalPeriod, and create and update for
 * ApprovalType. Update_AppraisalPeriod loads the stored row and compares SysRowVersion. When the
 * editor is not the creator, it also runs config and user-data lookups, then returns the stored
 * row without writing anything. The ApprovalType methods build comma-led SQL fragments, strip the
 * separators, and pass them to Utils.I or Utils.K; DTO.ApprovalType turns the result into a list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<AppraisalPeriod> Update_AppraisalPeriod(AppraisalPeriod C)
        {
            // Needs exactly one row for C.EntryID; no row or a duplicate throws "Cannot update.
            // Record doesn't exist."
            var p = await AppraisalPeriod(C.EntryID);
            if (p == null || p.Count != 1) throw new Exception("Cannot update. Record doesn't exist.");
            var DB = p[0];
            // For example, a stored SysRowVersion of 5 against C's 4 means another save happened
            // in between, so this throws.
            if (DB.SysRowVersion != C.SysRowVersion) throw new Exception("Record already updated by other user. Cannot overwrite.");
            //If creator is same person who is trying to update then allow update
            if (((C.UpdatedBy.HasValue && DB.CreatedBy.HasValue) && (DB.CreatedBy.Value != C.UpdatedBy.Value)))
            {
                //If not creator then check if admin or has rights explixitly granted via allowed pages
                //check if user is admin
                var cfg = await DTO.Config("Select ConfigValue from config where EntryID=" + C.UpdatedBy.Value.ToString() + " and ConfigID=-100");
                // If the config lookup returns any row, every user-data check below is skipped.
                if (cfg == null || cfg.Count == 0)
                {
                    //check if user has rights to update, intentionally disaling can export right now
                    var uds = await DTO.UserData("Select * from userdata where UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " and SessionGUID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " and EntryID=" + DB.CreatedBy.Value.ToString() + " and CanEdit=" + 1.ToString() + " and CanView=" + 1.ToString());
                    // The stricter CanCreate and CanView query runs only when the first user-data
                    // row is active and not deleted.
                    if ((uds != null && uds.Count > 0 && uds[0].IsActive && !uds[0].IsDeleted))
                    {
                        //this next step seems redundant but if he has edit rights then why he need view rights also . 
                        //Its a voluntary code should not be violated
                        var d = await MyCode.Utils.GetDTAsync("Select 1 from userdata where UserEntryID=" + C.UpdatedBy.Value.ToString()
+ " and EntryID=" + DB.CreatedBy.Value.ToString() + " and CanCreate=1 and CanView=1");
                        // The update is allowed only when the first cell of the first row reads
                        // "1". A null result or an empty table throws "Access denied."
                        if (d != null && d.Rows.Count > 0 && d.Rows[0][0].ToString() == "1")
                        {
                            //do nothing. Allow user to modify here
                        }
                        else throw new Exception("Access denied.");
                    }
                }
            }
            // Returns the stored copy, not C, so the caller gets database values.
            return DB;
        }
        public static async Task<List<ApprovalType>> Post_ApprovalType(ApprovalType C)
        {
            await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Create);
            var n = "";
            var f = "";
            var v = "";
            var lcc = "";
            var ucc = "";
            // Four strings grow in step: n gets column names, lcc the values, ucc name= value
            // pairs, and f the match on ApprovalTypeName alone.
            v = MyCode.Utils.valNull(C.ApprovalTypeName);
            f = f + " and ApprovalTypeName=" + v;
            lcc = lcc + "," + v;
            n = n + ",ApprovalTypeName";
            ucc = ucc + ",ApprovalTypeName= " + v;
            // CreatedBy and CreatedOn come from C. UpdatedBy, UpdatedOn and IsDeleted are fixed to
            // NULL, NULL and 0 on create.
            n = n + ",CreatedBy";
            v = MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            lcc = lcc + "," + v;
            ucc = ucc + ",CreatedBy= " + v;
            n = n + ",CreatedOn";
            v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.CreatedOn));
            lcc = lcc + "," + v;
            ucc = ucc + ",CreatedOn= " + v;
            n = n + ",UpdatedBy";
            v = "NULL";
            lcc = lcc + "," + v;
            ucc = ucc + ",UpdatedBy= " + v;
            n = n + ",UpdatedOn";
            v = "NULL";
            lcc = lcc + "," + v;
            ucc = ucc + ",UpdatedOn= " + v;
            n = n + ",IsDeleted";
            v = "0";
            lcc = lcc + "," + v;
            ucc = ucc + ",IsDeleted= " + v;

            // Substring(1) drops each leading comma. f.Substring(5) drops the leading " and ", so
            // f becomes "ApprovalTypeName=" followed by the name's valNull text.
            var sqrdr = await MyCode.Utils.I("ApprovalType", n.Substring(1), lcc.Substring(1), ucc.Substring(1), f.Substring(5).Replace(" where ", ""));
            return DTO.ApprovalType(sqrdr);
        }
        public static async Task<List<ApprovalType>> Update_ApprovalType(ApprovalType C)
        {
            await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Edit);
            var n = "";
            var f = "";
            var v = "";
            var ucc = "";
            // Awaited after validation; its result supplies the stored values that the changed
            // ones are compared against below.
            var DB = await CheckApprovalTypeUpdate(C);
            v = MyCode.Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            f = f + " and EntryID=" + v;
            v = MyCode.Utils.valNull(C.ApprovalTypeName);
            // ucc is reused here to hold the stored value's text for the comparison, not as an
            // assignment list.
            ucc = MyCode.Utils.valNull(DB.ApprovalTypeName);
            // Only ApprovalTypeName, UpdatedBy, UpdatedOn and IsDeleted are compared, and each one
            // is appended to n only when its text changed.
            if ((v != ucc))
                n = n + ",ApprovalTypeName= " + v;
            v = MyCode.Utils.valNull(C.UpdatedBy.ToString(), true);
            ucc = MyCode.Utils.valNull(DB.UpdatedBy.ToString(), true);
            if ((v != ucc))
                n = n + ",UpdatedBy= " + v;
            v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.UpdatedOn));
            ucc = MyCode.Utils.valNull(MyCode.Utils.ToDateString(DB.UpdatedOn));
            if ((v != ucc))
                n = n + ",UpdatedOn= " + v;
            v = MyCode.Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ucc = MyCode.Utils.valNull(DB.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if ((v != ucc))
                n = n + ",IsDeleted= " + v;
            // An empty n means no compared value changed, and null is returned instead of a list.
            if ((n == ""))
            {
                //nothing to update.
                return null;
            }
            var sqrdr = await MyCode.Utils.K("ApprovalType", n.Substring(1), f.Substring(5).Replace(" where ", ""));
            return DTO.ApprovalType(sqrdr);
        }
        /// <summary>
        /// Uses an empty criteria with Utils' default page number and size.
        /// </summary>
        public static async Task<List<AppraisalPeriod>> AppraisalPeriod()
        {
            var sqrdr = await MyCode.Utils.V(ErpWeb.Services.Models.AppraisalPeriod.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AppraisalPeriod(sqrdr);
        }
        public static async Task<List<AppraisalPeriod>> AppraisalPeriodWHERE(string Criteria, int PageNo, int Rows)
        {
            var sqrdr = await MyCode.Utils.V(ErpWeb.Services.Models.AppraisalPeriod.ALL(Criteria, PageNo, Rows));
            return DTO.AppraisalPeriod(sqrdr);
        }
        public static async Task<List<AppraisalPeriod>> AppraisalPeriodWHERE(string Criteria, string ColumnName, int Value, int PageNo, int Rows)
        {
            // ColumnName and the invariant Value are appended after commas; for example, Value 3
            // with ColumnName Col adds ", Col, 3".
            var sqrdr = await MyCode.Utils.V(ErpWeb.Services.Models.AppraisalPeriod.ALL(Criteria, PageNo, Rows) + ", " + ColumnName + ", " + Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AppraisalPeriod(sqrdr);
        }
        public static async Task<List<AppraisalPeriod>> AppraisalPeriodWHERE(string Criteria, int PageNo, int Rows, string OrderByExpression)
        {
            // OrderByExpression is appended straight after the ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(OrderByExpression)) throw new Exception("Invalid filter");
            var sqrdr = await MyCode.Utils.V(ErpWeb.Services.Models.AppraisalPeriod.ALL(Criteria, PageNo, Rows) + OrderByExpression);
            return DTO.AppraisalPeriod(sqrdr);
        }
        public static async Task<List<AppraisalPeriod>> AppraisalPeriod(int EntryID)
        {
            // EntryID is qualified with the table name; 12 gives "...where
            // AppraisalPeriod.EntryID=12".
            var sqrdr = await MyCode.Utils.V("Select * from AppraisalPeriod where AppraisalPeriod.EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AppraisalPeriod(sqrdr);
        }
        public static async Task<List<AppraisalPeriod>> AppraisalPeriod(string EntryID)
        {
            // The word null in any case becomes "IS NULL". Any other value longer than 50
            // characters throws, and shorter ones are wrapped by SingleQuotesExceptNull, so "NULL"
            // and "null" both select rows with no EntryID.
            if (EntryID.ToLower() != "null" && EntryID.Length > 50) throw new Exception("Invalid EntryID");
            var sqrdr = await MyCode.Utils.V("Select * from AppraisalPeriod where AppraisalPeriod.EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : "=" + MyCode.Utils.SingleQuotesExceptNull(EntryID)));
            return DTO.AppraisalPeriod(sqrdr);
        }
    }
}
