/*
 * Reads InvoiceItemDeduction rows, checks version and ownership before an edit, and inserts
 * PayItemApproval rows. The SQL text and error messages are assembled from B(...) results
 * concatenated with the caller's values, then run through Utils.V, Utils.I, DTO.Config,
 * DTO.UserData and Utils.GetDTAsync. Update follows the same reload, version and ownership
 * sequence as CheckInvoiceItemCategoryOwner and returns the stored row. New builds parallel
 * column, value, update and criteria strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<InvoiceItemDeduction>> InvoiceItemDeduction()
        {
            // Reads the default page with an empty filter.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InvoiceItemDeduction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceItemDeduction(dr); 
        }

        public static async System.Threading.Tasks.Task<List<InvoiceItemDeduction>> InvoiceItemDeduction(int TempID)
        {
            // The id is appended in invariant digits after the B(2381298) text.
            SqlDataReader dr = await Utils.V(B(2381298) + TempID.ToString(System.Globalization.CultureInfo.InvariantCulture)); 
            return DTO.InvoiceItemDeduction(dr); 
        }
        public static async System.Threading.Tasks.Task<List<InvoiceItemDeduction>> InvoiceItemDeduction(string CreatedByFK, string UpdatedByFK, string DateFrom, string InvoiceItemFKFK)
        {
            int num;
            // Each id filter must parse as an int unless it lowercases to B(1525), and DateFrom
            // must parse as a DateTime; the parsed values are discarded.
            if (CreatedByFK.ToLower() != B(1525) && !Int32.TryParse(CreatedByFK, out num)) throw new Exception(B(1592512));
            if (UpdatedByFK.ToLower() != B(1525) && !Int32.TryParse(UpdatedByFK, out num)) throw new Exception(B(2097664));
            DateTime d;
            if (DateFrom.ToLower() != B(1525) && !DateTime.TryParse(DateFrom, out d)) throw new Exception(B(1495405));
            if (InvoiceItemFKFK.ToLower() != B(1525) && !Int32.TryParse(InvoiceItemFKFK, out num)) throw new Exception(B(2381425));
            // The raw filter strings, not the parsed values, are concatenated between B pieces.
            SqlDataReader dr = await Utils.V(B(2381520) + CreatedByFK + B(2031974) + UpdatedByFK + B(1494544) + DateFrom + B(2381110) + InvoiceItemFKFK); 
            return DTO.InvoiceItemDeduction(dr); 
        }
        public static async System.Threading.Tasks.Task<List<InvoiceItemDeduction>> InvoiceItemDeduction(string WhereCondition, int pageIndex, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InvoiceItemDeduction.ALL(WhereCondition, pageIndex, pageSize)); 
            return DTO.InvoiceItemDeduction(dr);
        }
        public static async System.Threading.Tasks.Task<List<InvoiceItemDeduction>> InvoiceItemDeduction(string WhereCondition, string ColumnName, int CreatedBy, int pageIndex, int pageSize)
        {
            // Appends the column name and the invariant CreatedBy digits after the paged text from
            // ALL, separated by B(1493668) and B(1493675).
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InvoiceItemDeduction.ALL(WhereCondition, pageIndex, pageSize) + B(1493668) + ColumnName + B(1493675) + CreatedBy.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.InvoiceItemDeduction(dr);
        }
        public static async System.Threading.Tasks.Task<List<InvoiceItemDeduction>> InvoiceItemDeduction(string WhereCondition, int pageIndex, int pageSize, string OrderBy)
        {
            // The trailing text must pass IsFilterCondition before it is appended verbatim.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InvoiceItemDeduction.ALL(WhereCondition, pageIndex, pageSize) + OrderBy); 
            return DTO.InvoiceItemDeduction(dr); 
        }

        /// <summary>
        /// Writes nothing for the deduction itself; it returns the stored row once the row count,
        /// version and ownership checks pass.
        /// </summary>
        public static async System.Threading.Tasks.Task<InvoiceItemDeduction> Update(InvoiceItemDeduction Obj)
        {
            List<InvoiceItemDeduction> ListOld = await InvoiceItemDeduction(Obj.EntryID);
            // Missing or duplicate rows throw with the B(1492669) message.
            if (ListOld == null || !(ListOld.Count == 1)) throw new Exception(B(1492669));
            InvoiceItemDeduction ObjOld = ListOld[0];
            // A stale SysRowVersion throws before any ownership query.
            if (!(ObjOld.SysRowVersion == Obj.SysRowVersion)) throw new Exception(B(1492740));
            if (Obj.UpdatedBy.HasValue && ObjOld.CreatedBy.HasValue && ObjOld.CreatedBy.Value != Obj.UpdatedBy.Value)
            {
                List<Config> ListConfig = await DTO.Config(B(14533) + Obj.UpdatedBy.Value.ToString() + B(14705));
                // Unlike the early return in the sibling checks, this nests the rest under an
                // empty-Config condition; a found Config row just falls through to return ObjOld.
                if (ListConfig == null || ListConfig.Count == 0)
                {
                    // Session values default to B(1525), and both trailing flag values passed here
                    // are 1.
                    List<UserData> ListUD = await DTO.UserData(B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + ObjOld.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString());
                    if (ListUD != null && ListUD.Count > 0 && ListUD[0].IsActive && !ListUD[0].IsDeleted)
                    {
                        DataTable DT = await Utils.GetDTAsync(B(1492892) + Obj.UpdatedBy.Value.ToString() + B(2226) + ObjOld.CreatedBy.Value.ToString() + B(1492969), false, "", "");
                        // A null or empty table, or a first cell equal to B(1534), throws;
                        // otherwise the table reference is dropped.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == B(1534)) throw new Exception(B(1492988)); DT = null;
                    }
                    ListUD = null;
                }
                ListConfig = null;
            }
            return ObjOld;
        }

        /// <summary>
        /// colVL gathers column names, ColumnWithValue the insert values, vl the update pairs and
        /// colNM the criteria. Only PayItemFK, EmployeeFK, pYear and pMonth enter the criteria.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PayItemApproval>> New(PayItemApproval Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Create);
            string colNM = "", colVL = "", IdentifyNOStr = "", vl = "", ColumnWithValue = "";
            // PayItemFK uses ?. so a null key reaches valNull as null rather than throwing.
            IdentifyNOStr = Utils.valNull(Obj.PayItemFK?.ToString(System.Globalization.CultureInfo.InvariantCulture), true); colNM += B(2033452) + IdentifyNOStr; ColumnWithValue += B(2226) + IdentifyNOStr; colVL += B(1547333); vl = vl + B(1547356) + IdentifyNOStr;
            IdentifyNOStr = Utils.valNull(Obj.EmployeeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); colNM += B(1521580) + IdentifyNOStr; ColumnWithValue += B(2226) + IdentifyNOStr; colVL += B(1521617); vl = vl + B(1521642) + IdentifyNOStr;
            IdentifyNOStr = Utils.valNull(Obj.pYear.ToString(System.Globalization.CultureInfo.InvariantCulture), true); colNM += B(1635938) + IdentifyNOStr; ColumnWithValue += B(2226) + IdentifyNOStr; colVL += B(1635965); vl = vl + B(1635980) + IdentifyNOStr;
            IdentifyNOStr = Utils.valNull(Obj.pMonth.ToString(System.Globalization.CultureInfo.InvariantCulture), true); colNM += B(1636479) + IdentifyNOStr; ColumnWithValue += B(2226) + IdentifyNOStr; colVL += B(1636508); vl = vl + B(1636525) + IdentifyNOStr;
            IdentifyNOStr = Utils.valNull(Obj.CreatedBy.ToString(), true); ColumnWithValue += B(2226) + IdentifyNOStr; colVL += B(1492285); vl = vl + B(1492308) + IdentifyNOStr;
            IdentifyNOStr = Utils.valNull(Utils.ToDateString(Obj.CreatedOn)); ColumnWithValue += B(2226) + IdentifyNOStr; colVL += B(1492337); vl = vl + B(1492360) + IdentifyNOStr;
            // The last three columns take fixed B(1525), B(1525) and B(1534) values instead of
            // fields of Obj.
            IdentifyNOStr = B(1525); ColumnWithValue += B(2226) + IdentifyNOStr; colVL += B(1492389); vl = vl + B(1492412) + IdentifyNOStr;
            IdentifyNOStr = B(1525); ColumnWithValue += B(2226) + IdentifyNOStr; colVL += B(1492441); vl = vl + B(1492464) + IdentifyNOStr;
            IdentifyNOStr = B(1534); ColumnWithValue += B(2226) + IdentifyNOStr; colVL += B(1492493); vl = vl + B(1492516) + IdentifyNOStr;
            SqlDataReader dr = await Utils.I(B(2381660), colVL.Substring(2), ColumnWithValue.Substring(2), vl.Substring(2), colNM.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.PayItemApproval(dr);
        }
    }
}
