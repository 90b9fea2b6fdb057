/*
 * Reads duty-payment rows and inserts item rows. The FormqDutyPayment overloads differ only in how
 * the query is formed: paged through FormqDutyPayment.ALL, by EntryID, by "all" or an id, or with
 * a checked filter or sort appended. Each maps the reader with DTO.FormqDutyPayment. The overload
 * taking a FormqDutyPayment entity is the pre-write check used by the update and delete methods;
 * it returns the stored row or throws. FormqItems(FormqItems) validates an item and inserts it
 * with fixed SortOrder, Inactive and Deleted values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<FormqDutyPayment>> FormqDutyPayment()
        {
            // Uses an empty select text with the default page number and page size.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.FormqDutyPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FormqDutyPayment(DR);
        }
        public static async Task<List<FormqDutyPayment>> FormqDutyPayment(int EntryID)
        {
            var DR = await Utils.V("select * from Table_FormqDutyPayment where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FormqDutyPayment(DR);
        }
        public static async Task<List<FormqDutyPayment>> FormqDutyPayment(string ID)
        {
            // "all" in any letter case reads the whole table with no condition; any other ID must
            // parse as an int. So "ALL" adds no WHERE, "42" adds " where EntryID=42", and "abc"
            // throws "Incorrect value".
            if (ID.ToLower() != "all" && !int.TryParse(ID, out int EntryID)) { throw new Exception("Incorrect value"); }
            SqlDataReader DR = await Utils.V("select * from Table_FormqDutyPayment" + (ID.ToLower() != "all" ? " where EntryID=" + ID : ""));
            return DTO.FormqDutyPayment(DR);
        }
        public static async Task<List<FormqDutyPayment>> FormqDutyPayment(string Select, int Start, int End)
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.FormqDutyPayment.ALL(Select, Start, End));
            return DTO.FormqDutyPayment(DR);
        }
        public static async Task<List<FormqDutyPayment>> FormqDutyPayment(string Select, int Start, int End, string Filter)
        {
            // Filter is appended verbatim after the ALL query, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.FormqDutyPayment.ALL(Select, Start, End) + Filter);
            return DTO.FormqDutyPayment(DR);
        }
        public static async Task<List<FormqDutyPayment>> FormqDutyPayment(string Select, string SortKey, int SortDirection, int Start, int End)
        {
            // SortKey must pass IsFilterCondition; the appended text is " order by " + SortKey + "
            // " followed by SortDirection as invariant digits.
            if (!IsFilterCondition(SortKey)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.FormqDutyPayment.ALL(Select, Start, End) + " order by " + SortKey + " " + SortDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.FormqDutyPayment(DR);
        }
        public static async Task<FormqDutyPayment> FormqDutyPayment(FormqDutyPayment C)
        {
            // Requires exactly one stored row for C.EntryID and an equal SysRowVersion; otherwise
            // it throws "Save failed!" or the modification message.
            List<FormqDutyPayment> L = await FormqDutyPayment(C.EntryID);
            if (L == null || L.Count != 1) { throw new Exception("Save failed!");}
            FormqDutyPayment O = L[0];
            if (O.SysRowVersion != C.SysRowVersion) throw new Exception("The record was modified after you last retrieved it!");
            // Authority is checked only when the editor and the creator are both known and differ.
            if (C.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> SupervisorID = await DTO.Config("exec sp_getReportingManager " + C.UpdatedBy.Value.ToString() + ",0");
                // If the reporting-manager procedure returns any row, the user checks are skipped
                // and the stored row is returned.
                if (SupervisorID == null || SupervisorID.Count == 0)
                {
                    List<UserData> L1 = await DTO.UserData("select SupervisorID=isnull(SupervisorID,1) from Table_Users where Employee_ID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and Table_Users.SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " and Table_Users.EntryID=" + O.CreatedBy.Value.ToString() + " and InActive=" + 1.ToString() + " and Deleted=" + 1.ToString());
                    // The supervision query runs only when the creator's user row is found active
                    // and not deleted; otherwise the stored row is returned without it.
                    if (L1 != null && L1.Count > 0 && L1[0].IsActive && !L1[0].IsDeleted)
                    {
                        DataTable dt1 = await Utils.GetDTAsync("select UserName from Table_Users where EntryID=" + C.UpdatedBy.Value.ToString() + " and exists(select * from Table_Users where SupervisorID=EntryID and EntryID=" + O.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Refuses the change when the query returns no table, no rows, or an empty
                        // first cell.
                        if (dt1 == null || dt1.Rows.Count == 0 || dt1.Rows[0][0].ToString() == "")
                        {
                            throw new Exception("You are not authorized to update this record as they are not supervised by you!");
                        }
                        dt1 = null;
                    }
                    L1 = null;
                }
                SupervisorID = null;
            }
            return O;
        }
        public static async Task<List<FormqItems>> FormqItems(FormqItems C)
        {
            // Col, Val and sqlText receive every field in the same order, while st3 gets only
            // FormqFK and ItemDescription, each joined with " and ".
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string sqlText="", Col="",check="",Val="",st3="";
            check = Utils.valNull(C.FormqFK.ToString(CultureInfo.InvariantCulture), true);st3+= " and FormqFK = " + check;Col+= ", FormqFK";Val+= ", " + check;sqlText +=  ", FormqFK = "  +  check;
            check = Utils.valNull(C.ItemDescription);st3+= " and ItemDescription = " + check;Col+= ", ItemDescription";Val+= ", " + check;sqlText +=  ", ItemDescription = "  +  check;
            // A null Quantity reaches Utils.valNull as null, and a null UnitCost arrives as the
            // empty string.
            check = Utils.valNull(C.Quantity?.ToString(CultureInfo.InvariantCulture), true);Col+= ", Quantity";Val+= ", " + check;sqlText +=  ", Quantity = "  +  check;
            check = Utils.valNull(C.UnitsOfMeasureFK.ToString(), true);Col+= ", UnitsOfMeasureFK";Val+= ", " + check;sqlText +=  ", UnitsOfMeasureFK = "  +  check;
            check = Utils.valNull(C.UnitCost?.ToString(CultureInfo.InvariantCulture) ?? "", true);Col+= ", UnitCost";Val+= ", " + check;sqlText +=  ", UnitCost = "  +  check;
            check = Utils.valNull(C.IsDiscount.ToString(CultureInfo.InvariantCulture), true);Col+= ", IsDiscount";Val+= ", " + check;sqlText +=  ", IsDiscount = "  +  check;
            check = Utils.valNull(C.CreatedBy.ToString(), true);Col+= ", CreatedBy";Val+= ", " + check;sqlText +=  ", CreatedBy = "  +  check;
            check = Utils.valNull(Utils.ToDateString(C.CreatedOn));Col+= ", CreatedOn";Val+= ", " + check;sqlText +=  ", CreatedOn = "  +  check;
            // A new item always gets SortOrder 1, Inactive 1 and Deleted 0, whatever the caller
            // sent.
            check = "1";Col+= ", SortOrder";Val+= ", " + check;sqlText +=  ", SortOrder = "  +  check;
            check = "1";Col+= ", Inactive";Val+= ", " + check;sqlText +=  ", Inactive = "  +  check;
            check = "0";Col+= ", Deleted";Val+= ", " + check;sqlText +=  ", Deleted = "  +  check;
            // Substring(2) and Substring(5) drop the leading ", " and " and ". The Replace turns
            // "= NULL" into "is NULL" so that a NULL FormqFK or ItemDescription can still match,
            // because "= NULL" never holds in SQL.
            SqlDataReader DR = await Utils.I("Table_FormqItems", Col.Substring(2), Val.Substring(2), sqlText.Substring(2), st3.Substring(5).Replace("= NULL", "is NULL"));
            return DTO.FormqItems(DR);
        }
    }
}
