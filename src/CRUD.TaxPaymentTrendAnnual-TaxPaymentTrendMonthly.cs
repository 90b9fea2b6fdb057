/*
 * Handles TaxPaymentTrendAnnual reads and a concurrency and permission check, and inserts
 * TaxPaymentTrendMonthly rows. Reads either use the model's ALL builder or call
 * [hrd].[TaxPaymentTrendAnnual_All], and every reader is mapped by DTO.TaxPaymentTrendAnnual.
 * UpdateTaxPaymentTrendAnnual writes nothing: it reloads the row through the EntryID overload,
 * compares SysRowVersion, runs the branch-access checks and returns the stored row.
 * CreateTaxPaymentTrendMonthly validates and then builds four parallel strings of column names and
 * values, which are passed together to Utils.I. Errors are raised as key-like message strings
 * rather than readable text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws the _Missing key unless exactly one row comes back for r.EntryID, and the
        /// _RowIsChanged key when SysRowVersion differs. Otherwise the stored row is returned
        /// unchanged.
        /// </summary>
        public static async Task<TaxPaymentTrendAnnual> UpdateTaxPaymentTrendAnnual(TaxPaymentTrendAnnual r)
        {
            TaxPaymentTrendAnnual x;

            List<TaxPaymentTrendAnnual> Items = await TaxPaymentTrendAnnual(r.EntryID);

            if ((Items == null) || (Items.Count != 1)) { throw new Exception("ErpWeb.Services.Data.TaxPaymentTrendAnnual_Missing"); }

            x = Items[0];
            if (x.SysRowVersion != r.SysRowVersion) throw new Exception("ErpWeb.Services.Data.TaxPaymentTrendAnnual_RowIsChanged");

            // The branch checks apply only when r.UpdatedBy and the stored CreatedBy are both set
            // and differ. Otherwise x is returned straight away.
            if (r.UpdatedBy != null && x.CreatedBy != null && (x.CreatedBy.Value != r.UpdatedBy.Value))
            {
                List<Config> Conftemp = await DTO.Config("IsMultiBranch_Log" + r.UpdatedBy.Value.ToString());
                // Any Config row found for this lookup skips the rest of the checks.
                if (Conftemp == null || Conftemp.Count == 0)
                {
                    List<UserData> UserAccess = await DTO.UserData("/AccountUnit/ValidateAccess?UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "&BranchEntryID=" + x.CreatedBy.Value.ToString() + "&Create=" + 1.ToString() + "&BranchEntryID=" + 1.ToString());
                    // An inactive or deleted user row, or no row at all, skips the procedure call
                    // and throws nothing.
                    if (UserAccess != null && UserAccess.Count > 0 && UserAccess[0].IsActive && !UserAccess[0].IsDeleted)
                    {
                        System.Data.DataTable ValidationStr = await ErpWeb.Services.MyCode.Utils.GetDTAsync("exec [hrd].[ValidateBranchAccess] " + r.UpdatedBy.Value.ToString() + "," + x.CreatedBy.Value.ToString() + ",0,'" + "TaxPaymentTrendAnnual" + "'", false);
                        // Access is denied only when the table is null or empty, or its first cell
                        // is exactly "False". Any other value lets the check pass.
                        if (ValidationStr == null || ValidationStr.Rows.Count == 0 || ValidationStr.Rows[0][0].ToString() == "False") throw new Exception("ErpWeb.Services.Data.TaxPaymentTrendAnnual_BranchPrivilege");
                        ValidationStr = null;
                    }
                }
                Conftemp = null;
            }
            return x;
        }

        public static async Task<List<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnual()
        {
			List<TaxPaymentTrendAnnual> Items;
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxPaymentTrendAnnual.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            Items = DTO.TaxPaymentTrendAnnual(dr);

            return Items;
        }

        public static async Task<List<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnual(int EntryID)
        {
			List<TaxPaymentTrendAnnual> Items;
            // The EntryID overload passes a single argument to the procedure, formatted with the
            // invariant culture.
            string SQL = "EXEC [hrd].[TaxPaymentTrendAnnual_All] " + EntryID.ToString(CultureInfo.InvariantCulture);
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(SQL);
            Items = DTO.TaxPaymentTrendAnnual(dr);

            return Items;
        }

        /// <summary>
        /// Each string must be "null" in any case or parse as an Int32. Otherwise the key for that
        /// argument is thrown. The raw strings go into the EXEC, so ("5", "NULL", "2") gives "EXEC
        /// [hrd].[TaxPaymentTrendAnnual_All] 5, NULL, 2". A null argument throws at ToLower.
        /// </summary>
        public static async Task<List<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnual(string QueryString, string WhereString, string OrderString)
        {
			List<TaxPaymentTrendAnnual> Items;
            int x;
            if (QueryString.ToLower() != "null" && !Int32.TryParse(QueryString, out x)) { throw new Exception("ErpWeb.Services.Data.TaxPaymentTrendAnnual_QueryString"); }
            if (WhereString.ToLower() != "null" && !Int32.TryParse(WhereString, out x)) { throw new Exception("ErpWeb.Services.Data.TaxPaymentTrendAnnual_WhereString"); }
            if (OrderString.ToLower() != "null" && !Int32.TryParse(OrderString, out x)) { throw new Exception("ErpWeb.Services.Data.TaxPaymentTrendAnnual_OrderString"); }
            string SQL = "EXEC [hrd].[TaxPaymentTrendAnnual_All] " + QueryString + ", " + WhereString + ", " + OrderString;
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(SQL);
            Items = DTO.TaxPaymentTrendAnnual(dr);

            return Items;
        }

        public static async Task<List<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnual(string QueryString, int RowFrom, int RowTo)
        {
			List<TaxPaymentTrendAnnual> Items;

            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxPaymentTrendAnnual.ALL(QueryString, RowFrom, RowTo));
            Items = DTO.TaxPaymentTrendAnnual(dr);

            return Items;
        }

        public static async Task<List<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnual(string QueryString, string FilterString, int FilterID, int RowFrom, int RowTo)
        {
			List<TaxPaymentTrendAnnual> Items;

            // FilterString has its single quotes doubled and is wrapped in quotes, and FilterID
            // follows after a comma. For example, "a'b" with 3 appends " 'a''b', 3", and a null
            // FilterString appends " '', 3".
            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxPaymentTrendAnnual.ALL(QueryString, RowFrom, RowTo) + " '" + (FilterString ?? "").Replace("'", "''") + "', " + FilterID.ToString(CultureInfo.InvariantCulture));
            Items = DTO.TaxPaymentTrendAnnual(dr);

            return Items;
        }

        public static async Task<List<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnual(string QueryString, int RowFrom, int RowTo, string AditionalStr)
        {
			// AditionalStr is appended verbatim, so IsFilterCondition must accept it. The check
			// runs before any text is built.
			if (!IsFilterCondition(AditionalStr)) throw new Exception("Invalid filter");
			List<TaxPaymentTrendAnnual> Items;

            System.Data.SqlClient.SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxPaymentTrendAnnual.ALL(QueryString, RowFrom, RowTo) + AditionalStr);
            Items = DTO.TaxPaymentTrendAnnual(dr);

            return Items;
        }

        /// <summary>
        /// InsertColumns holds ", [col]" pieces, ColumnValueRaw holds ",value" pieces, and
        /// ColumnsStr holds "~name" followed directly by the value with no separator. ValuesStr
        /// gets ";value" only for the first four columns, not for TotalPaid or any later one.
        /// </summary>
        public static async Task<List<TaxPaymentTrendMonthly>> CreateTaxPaymentTrendMonthly(TaxPaymentTrendMonthly r)
        {
            await BusinessLogic.ValidateBeforePost(r, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string ColumnValueRaw = "", ValuesStr, ColumnsStr;
            string InsertColumns;

            ValuesStr = ""; ColumnsStr = ""; InsertColumns = ""; ColumnValueRaw = "";

            string _CustomerTaxAuthorityFK = ErpWeb.Services.MyCode.Utils.valNull(r.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true); InsertColumns = InsertColumns + ", [CustomerTaxAuthorityFK]"; ColumnValueRaw = ColumnValueRaw + "," + _CustomerTaxAuthorityFK; ColumnsStr = ColumnsStr + "~CustomerTaxAuthorityFK" + _CustomerTaxAuthorityFK; ValuesStr = ValuesStr + ";" + _CustomerTaxAuthorityFK;
            string _TaxTypeFK = ErpWeb.Services.MyCode.Utils.valNull(r.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true); InsertColumns = InsertColumns + ", [TaxTypeFK]"; ColumnValueRaw = ColumnValueRaw + "," + _TaxTypeFK; ColumnsStr = ColumnsStr + "~TaxTypeFK" + _TaxTypeFK; ValuesStr = ValuesStr + ";" + _TaxTypeFK;
            string _pYear = ErpWeb.Services.MyCode.Utils.valNull(r.pYear.ToString(CultureInfo.InvariantCulture), true); InsertColumns = InsertColumns + ", [pYear]"; ColumnValueRaw = ColumnValueRaw + "," + _pYear; ColumnsStr = ColumnsStr + "~pYear" + _pYear; ValuesStr = ValuesStr + ";" + _pYear;
            string _pMonth = ErpWeb.Services.MyCode.Utils.valNull(r.pMonth.ToString(CultureInfo.InvariantCulture), true); InsertColumns = InsertColumns + ", [pMonth]"; ColumnValueRaw = ColumnValueRaw + "," + _pMonth; ColumnsStr = ColumnsStr + "~pMonth" + _pMonth; ValuesStr = ValuesStr + ";" + _pMonth;
            string _TotalPaid = ErpWeb.Services.MyCode.Utils.valNull(r.TotalPaid.ToString(CultureInfo.InvariantCulture), true); InsertColumns = InsertColumns + ", [TotalPaid]"; ColumnValueRaw = ColumnValueRaw + "," + _TotalPaid; ColumnsStr = ColumnsStr + "~TotalPaid" + _TotalPaid;
            string _Notes = ErpWeb.Services.MyCode.Utils.valNull(r.Notes); InsertColumns = InsertColumns + ", [Notes]"; ColumnValueRaw = ColumnValueRaw + "," + _Notes; ColumnsStr = ColumnsStr + "~_Notes" + _Notes;
            string _LastRefreshDate = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(r.LastRefreshDate)); InsertColumns = InsertColumns + ", [LastRefreshDate]"; ColumnValueRaw = ColumnValueRaw + "," + _LastRefreshDate; ColumnsStr = ColumnsStr + "~LastRefreshDate" + _LastRefreshDate;
            string _CreatedBy = ErpWeb.Services.MyCode.Utils.valNull(r.CreatedBy.ToString(), true); InsertColumns = InsertColumns + ", [CreatedBy]"; ColumnValueRaw = ColumnValueRaw + "," + _CreatedBy; ColumnsStr = ColumnsStr + "~CreatedBy" + _CreatedBy;
            string _CreatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(r.CreatedOn)); InsertColumns = InsertColumns + ", [CreatedOn]"; ColumnValueRaw = ColumnValueRaw + "," + _CreatedOn; ColumnsStr = ColumnsStr + "~CreatedOn" + _CreatedOn;
            // UpdatedBy and UpdatedOn are fixed to null and IsDeleted to 0, whatever r holds.
            string _UpdatedBy = "null"; InsertColumns = InsertColumns + ", [UpdatedBy]"; ColumnValueRaw = ColumnValueRaw + "," + _UpdatedBy; ColumnsStr = ColumnsStr + "~UpdatedBy" + _UpdatedBy;
            string _UpdatedOn = "null"; InsertColumns = InsertColumns + ", [UpdatedOn]"; ColumnValueRaw = ColumnValueRaw + "," + _UpdatedOn; ColumnsStr = ColumnsStr + "~UpdatedOn" + _UpdatedOn;
            string _IsDeleted = "0"; InsertColumns = InsertColumns + ", [IsDeleted]"; ColumnValueRaw = ColumnValueRaw + "," + _IsDeleted; ColumnsStr = ColumnsStr + "~IsDeleted" + _IsDeleted;
            // Substring trims the leading separators from each string. ValuesStr has only four
            // ";"-prefixed entries, so Substring(5) throws ArgumentOutOfRangeException if it is
            // shorter than five characters. Each "null" left in it is then replaced by the fixed
            // GUID text.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("TaxPaymentTrendMonthly", InsertColumns.Substring(2), ColumnValueRaw.Substring(1), ColumnsStr.Substring(2), ValuesStr.Substring(5).Replace("null", "6E8A3672-1A52-E911-A2F7-005056C00008"));
            return DTO.TaxPaymentTrendMonthly(dr);
        }
    }
}
