/*
 * Reads and pre-update checks for non-corporate billing payments, plus insert and update for menu
 * assignments, each building SQL text from fragments returned by OTWB.B and passing it to the
 * Utils helpers. Payment reads either use the model's ALL query with appended search or filter
 * text, or a fixed query with the id or key and word appended, and map the reader through
 * DTO.MembershipNoncorporateBillingPayments. The payment update check reloads the stored row and
 * applies SysRowVersion and cross-user rules. MenuAssign follows the four-list insert pattern, and
 * MenuAssignUpdate sends only changed columns after loading the current row.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using A;
using System.Threading.Tasks;
using System.Data;
using System.Dynamic;
using System.Globalization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data.SqlTypes;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        #region MembershipNoncorporateBillingPayments
        public static async Task<List<MembershipNoncorporateBillingPayments>> MembershipNoncorporateBillingPayments()
        {
            return DTO.MembershipNoncorporateBillingPayments(await Utils.V(ErpWeb.Services.Models.MembershipNoncorporateBillingPayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<MembershipNoncorporateBillingPayments>> MembershipNoncorporateBillingPayments(Int32 EntryID)
        {
            // EntryID is appended with invariant formatting;
            // MembershipNoncorporateBillingPaymentsUpdate calls this overload to reload the stored
            // row.
            return DTO.MembershipNoncorporateBillingPayments(await Utils.V(OTWB.B(2752621) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        //READ:
        public static async Task<List<MembershipNoncorporateBillingPayments>> MembershipNoncorporateBillingPayments(String key, String word)
        {
            // key and word are joined around a fixed fragment exactly as given.
            return DTO.MembershipNoncorporateBillingPayments(await Utils.V(OTWB.B(2752783) + key + OTWB.B(1499595) + word));
        }
        //SEARCH:
        public static async Task<List<MembershipNoncorporateBillingPayments>> MembershipNoncorporateBillingPaymentsFind(String search, Int32 page, Int32 items)
        {
            return DTO.MembershipNoncorporateBillingPayments(await Utils.V(ErpWeb.Services.Models.MembershipNoncorporateBillingPayments.ALL(search, page, items)));
        }

        // SEARCH with an extra condition
        public static async Task<List<MembershipNoncorporateBillingPayments>> MembershipNoncorporateBillingPayments(String Search, Int32 page, Int32 items, String Filter)
        {
            // Filter is appended verbatim after the ALL text, so it has to pass IsFilterCondition;
            // otherwise the method throws before any query.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.MembershipNoncorporateBillingPayments(await Utils.V(ErpWeb.Services.Models.MembershipNoncorporateBillingPayments.ALL(Search, page, items) + Filter));
        }
        // SEARCH CHILDREN with Parent information
        public static async Task<List<MembershipNoncorporateBillingPayments>> MembershipNoncorporateBillingPayments(String Search, String Children, Int32 ChildrenSeq, Int32 page, Int32 items)
        {
            // Only Children is validated; it sits between two fixed fragments, and ChildrenSeq
            // follows as an invariant-formatted integer.
            if (!IsFilterCondition(Children)) throw new Exception("Invalid filter");
            return DTO.MembershipNoncorporateBillingPayments(await Utils.V(ErpWeb.Services.Models.MembershipNoncorporateBillingPayments.ALL(Search, page, items) + OTWB.B(1493668) + Children + OTWB.B(1493675) + ChildrenSeq.ToString(CultureInfo.InvariantCulture)));
        }
        //CHECK BEFORE UPDATE:
        public static async Task<MembershipNoncorporateBillingPayments> MembershipNoncorporateBillingPaymentsUpdate(MembershipNoncorporateBillingPayments item)
        {

            // Returns the stored row after three checks: exactly one row for the EntryID, an equal
            // SysRowVersion, and, when UpdatedBy and CreatedBy are both set and differ, the
            // cross-user rule. Unlike MembershipNoncorporateBillingByID, no Config lookup can skip
            // the cross-user rule here.
            List<MembershipNoncorporateBillingPayments> rows = await CRUD.MembershipNoncorporateBillingPayments(item.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception(OTWB.B(1492669));
            MembershipNoncorporateBillingPayments current = rows[0];
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception(OTWB.B(1492740));

            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {

                var users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                        + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                        + OTWB.B(393186) + current.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // The final query runs only when the session user lookup finds an active,
                // undeleted first row; otherwise the stored row is returned without it.
                if (users != null && users.Count > 0 && users[0].IsActive && users[0].IsDeleted == false)
                {
                    DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + current.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // A null table, zero rows or a first cell equal to the B(1534) text throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new Exception(OTWB.B(1492988));
                    dt = null;
                }
                users = null;
            }
            return current;
        }

        #endregion

        #region MenuAssign
        public static async Task<List<MenuAssign>> MenuAssign(MenuAssign item)
        {
            // Validation runs before any text is built. strColumns and strValues form the insert
            // lists, ColumnNames collects the column assignments, and strFields holds the match
            // condition from ACLRoleFK and ObjectMenuFK only.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            String strColumns = "", strFields = "", Value = "", strValues = "", ColumnNames = "";
            Value = Utils.valNull(item.ACLRoleFK.ToString(CultureInfo.InvariantCulture), true);
            strFields += OTWB.B(2420264) + Value; strValues += OTWB.B(2226) + Value;
            strColumns += OTWB.B(1730742); ColumnNames += OTWB.B(1730765) + Value;

            Value = Utils.valNull(item.ObjectMenuFK.ToString(), true);
            strFields += OTWB.B(1704494) + Value; strValues += OTWB.B(2226) + Value;
            strColumns += OTWB.B(1704535); ColumnNames += OTWB.B(1704564) + Value;

            // Notes goes through valNull without the second argument passed for the key fields.
            Value = Utils.valNull(item.Notes);
            strValues += OTWB.B(2226) + Value;
            strColumns += OTWB.B(1493949); ColumnNames += OTWB.B(1493964) + Value;

            Value = Utils.valNull(item.CreatedBy.ToString(), true);
            strValues += OTWB.B(2226) + Value;
            strColumns += OTWB.B(1492285); ColumnNames += OTWB.B(1492308) + Value;

            Value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            strValues += OTWB.B(2226) + Value;
            strColumns += OTWB.B(1492337); ColumnNames += OTWB.B(1492360) + Value;

            // The last three columns get fixed fragments from B rather than values from item.
            Value = OTWB.B(1525);
            strValues += OTWB.B(2226) + Value;
            strColumns += OTWB.B(1492389); ColumnNames += OTWB.B(1492412) + Value;

            Value = OTWB.B(1525);
            strValues += OTWB.B(2226) + Value;
            strColumns += OTWB.B(1492441); ColumnNames += OTWB.B(1492464) + Value;

            Value = OTWB.B(1534);
            strValues += OTWB.B(2226) + Value;
            strColumns += OTWB.B(1492493); ColumnNames += OTWB.B(1492516) + Value;

            // The lists lose their first two characters and strFields its first five, and
            // strFields has B(1492606) replaced by B(1492621) before Utils.I receives them.
            return DTO.MenuAssign(await Utils.I(
                OTWB.B(2752993), strColumns.Substring(2), strValues.Substring(2), ColumnNames.Substring(2), strFields.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }


        public static async Task<List<MenuAssign>> MenuAssignUpdate(MenuAssign item)
        {
            // Validation runs before MenuAssignCheckBeforeDelete is called; the record it returns
            // is the baseline each field is compared against.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            String ValueNew = "", strWhere = "", value = "", strValueActual = "";

            MenuAssign current = await CRUD.MenuAssignCheckBeforeDelete(item);
            // The where condition holds only EntryID, while ValueNew gains an assignment, with the
            // incoming value, for each column that differs from current; if only Notes changed,
            // ValueNew holds just the Notes assignment.
            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhere += OTWB.B(1492638) + value;

            value = Utils.valNull(item.ACLRoleFK.ToString(CultureInfo.InvariantCulture), true);
            strValueActual = Utils.valNull(current.ACLRoleFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != strValueActual)
            { ValueNew += OTWB.B(1730765) + value; }

            value = Utils.valNull(item.ObjectMenuFK.ToString(), true);
            strValueActual = Utils.valNull(current.ObjectMenuFK.ToString(), true);
            if (value != strValueActual)
            { ValueNew += OTWB.B(1704564) + value; }

            value = Utils.valNull(item.Notes);
            strValueActual = Utils.valNull(current.Notes);
            if (value != strValueActual)
            { ValueNew += OTWB.B(1493964) + value; }

            // UpdatedBy, UpdatedOn and IsDeleted are compared like the other fields, so an
            // unchanged audit value is not resent.
            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            strValueActual = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (value != strValueActual)
            { ValueNew += OTWB.B(1492412) + value; }

            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            strValueActual = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (value != strValueActual)
            { ValueNew += OTWB.B(1492464) + value; }

            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strValueActual = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != strValueActual)
            { ValueNew += OTWB.B(1492516) + value; }

            // With no differences the method returns null and Utils.K is never called.
            if (ValueNew == "")
                return null;

            return DTO.MenuAssign(await Utils.K(OTWB.B(2752993), ValueNew.Substring(2), strWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));

        }
        #endregion
    }
}
