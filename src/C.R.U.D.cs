/*
 * Wraps SQL text for stock share registrar reads and stock share split create, update and delete.
 * Registrar reads build a WHERE text, either inline or by extending the base query from
 * StockSharesRegistrar.ALL. The text goes to MyCode.Utils.V, and DTO.StockSharesRegistrar maps the
 * returned reader to a list. Split writes first run BusinessLogic.ValidateBeforePost. Update and
 * delete then load the stored row through StockSharesSplitCheck, which rejects a stale
 * SysRowVersion before any SQL text is built.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each argument is either the literal text "null" in any letter case or a value that must
        /// parse, so a caller can ask for rows where that column has no value; a null string
        /// reference throws NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<StockSharesRegistrar>> DATA(string P_1, string P_2, string P_3)
        {
            int O;
            DateTime P;
            // Only the parse check matters here; the parsed number is discarded and the original
            // text is what gets spliced into the query.
            if (P_1.ToLower() != "null" && !Int32.TryParse(P_1, out O)) { throw new Exception("من فضلك قم بإختيار المصرف"); }
            if (P_2.ToLower() != "null" && !Int32.TryParse(P_2, out O)) { throw new Exception("من فضلك قم بإختيار المحفظة"); }
            if (P_3.ToLower() != "null" && !DateTime.TryParse(P_3, out P)) { throw new Exception("من فضلك قم بإختيار تاريخ صحيح"); }

            // A "null" argument becomes an IS NULL test instead of an equality test, for example
            // P_1 "null" and P_2 "5" give "BusinessObjectFK IS NULL And E.BranchFK = 5". The date
            // is matched against style 23 of CONVERT, which renders the stored value as
            // yyyy-mm-dd, so the time of day is ignored.
            SqlDataReader _sqlDataReader = await MyCode.Utils.V("" +
                " Select " +
                " E.*, C.[Text] AS [BranchName], " +
                " [dbo].[UDF_Get_KpiTypeLinkedToVariableInCaseUseVariable](E.KPITypeFK, E.[Date]) [StockPrice] " +
                " From Core_BusinessObjectsEntries E " +
                " Left Join Core_Config C On C.REF_ID = E.BranchFK AND C.REF_Table = 'Core_Branches' " +
                " Where E.IsDeleted = 0 And E.BusinessObjectFK" + (P_1.ToLower() == "null" ? " IS NULL" : " = " + P_1) +
                " And E.BranchFK" + (P_2.ToLower() == "null" ? " IS NULL" : " = " + P_2) +
                " And (CONVERT(VARCHAR(10), E.[Date],23)) = " + MyCode.Utils.SingleQuotesExceptNull(P_3));
            return DTO.StockSharesRegistrar(_sqlDataReader);
        }
        public static async Task<List<StockSharesRegistrar>> StockSharesRegistrar(string P_1, int P_2, int P_3)
        {
            SqlDataReader _sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.StockSharesRegistrar.ALL(P_1, P_2, P_3));
            return DTO.StockSharesRegistrar(_sqlDataReader);
        }
        /// <summary>
        /// Extends the base query with a lower date bound of the month end P_3 months before P_2.
        /// For example, P_2 in May with P_3 = 3 makes EOMONTH return the last day of February.
        /// Single quotes in P_2 are doubled before it is placed inside the literal.
        /// </summary>
        public static async Task<List<StockSharesRegistrar>> StockSharesRegistrar(string P_1, string P_2, int P_3, int P_4, int P_5)
        {
            SqlDataReader _sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.StockSharesRegistrar.ALL(P_1, P_4, P_5) +
                " And (CONVERT(VARCHAR(10), [Date],23)) >= cast(EOMONTH(convert(date, '" + (P_2 ?? "").Replace("'", "''") + "'),-" + P_3.ToString(CultureInfo.InvariantCulture) + ") as date)");
            return DTO.StockSharesRegistrar(_sqlDataReader);
        }
        /// <summary>
        /// P_4 is appended raw after the base query, so it is rejected unless IsFilterCondition
        /// accepts it.
        /// </summary>
        public static async Task<List<StockSharesRegistrar>> StockSharesRegistrar(string P_1, int P_2, int P_3, string P_4)
        {
            if (!IsFilterCondition(P_4)) throw new Exception("Invalid filter");
            SqlDataReader _sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.StockSharesRegistrar.ALL(P_1, P_2, P_3) + P_4);
            return DTO.StockSharesRegistrar(_sqlDataReader);
        }
        /// <summary>
        /// Builds four parallel strings in one pass: the column list (M_1), the value list (P_4), a
        /// SET-style list (P_5) and a match condition (P_1). Only StockSharesFK and SplitDate go
        /// into the condition. Each piece starts with ", " or " And ", which Substring(2) and
        /// Substring(5) strip later.
        /// </summary>
        public static async Task<List<StockSharesSplit>> StockSharesSplitCreate(StockSharesSplit P)
        {
            await BusinessLogic.ValidateBeforePost(P, MyCode.Utils.CrudAction.Create);

            string M_1 = "";
            string P_1 = "";
            string P_3 = "";
            string P_4 = "";
            string P_5 = "";

            // P_3 holds the formatted value of the current column and is overwritten for each
            // column, so every value must be appended to all its lists before the next assignment.
            P_3 = MyCode.Utils.valNull(P.StockSharesFK.ToString(CultureInfo.InvariantCulture), true);
            P_1 = P_1 + " And [StockSharesFK] = " + P_3;
            P_4 = P_4 + ", " + P_3;
            M_1 = M_1 + ", [StockSharesFK]";
            P_5 = P_5 + ", [StockSharesFK] = " + P_3;
            P_3 = MyCode.Utils.valNull(P.SplitFactor.ToString(CultureInfo.InvariantCulture), true);
            P_4 = P_4 + ", " + P_3;
            M_1 = M_1 + ", [SplitFactor]";
            P_5 = P_5 + ", [SplitFactor] = " + P_3;
            P_3 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(P.SplitDate));
            P_1 = P_1 + " And [SplitDate] = " + P_3;
            P_4 = P_4 + ", " + P_3;
            M_1 = M_1 + ", [SplitDate]";
            P_5 = P_5 + ", [SplitDate] = " + P_3;
            P_3 = MyCode.Utils.valNull(P.Notes);
            P_4 = P_4 + ", " + P_3;
            M_1 = M_1 + ", [Notes]";
            P_5 = P_5 + ", [Notes] = " + P_3;
            P_3 = MyCode.Utils.valNull(P.CreatedBy.ToString(), true);
            P_4 = P_4 + ", " + P_3;
            M_1 = M_1 + ", [CreatedBy]";
            P_5 = P_5 + ", [CreatedBy] = " + P_3;
            P_3 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(P.CreatedOn));
            P_4 = P_4 + ", " + P_3;
            M_1 = M_1 + ", [CreatedOn]";
            P_5 = P_5 + ", [CreatedOn] = " + P_3;
            // A new row always starts with null UpdatedBy and UpdatedOn and IsDeleted 0, whatever
            // the passed object holds.
            P_3 = "null";
            P_4 = P_4 + ", " + P_3;
            M_1 = M_1 + ", [UpdatedBy]";
            P_5 = P_5 + ", [UpdatedBy] = " + P_3;
            P_3 = "null";
            P_4 = P_4 + ", " + P_3;
            M_1 = M_1 + ", [UpdatedOn]";
            P_5 = P_5 + ", [UpdatedOn] = " + P_3;
            P_3 = "0";
            P_4 = P_4 + ", " + P_3;
            M_1 = M_1 + ", [IsDeleted]";
            P_5 = P_5 + ", [IsDeleted] = " + P_3;


            // For example, StockSharesFK 7 leaves P_1 as " And [StockSharesFK] = 7 And [SplitDate]
            // = …", and Substring(5) turns it into "[StockSharesFK] = 7 And …".
            SqlDataReader _sqlDataReader = await MyCode.Utils.I(
              "Core_StockSharesSplits",
              M_1.Substring(2),
              P_4.Substring(2),
              P_5.Substring(2),
              P_1.Substring(5).Replace("=,", "="));
            return DTO.StockSharesSplit(_sqlDataReader);
        }
        /// <summary> EntryID required </summary>
        public static async Task<List<StockSharesSplit>> StockSharesSplitUpdate(StockSharesSplit P)
        {
            // Every field of P is sent, but only columns whose formatted value differs from the
            // stored row end up in the SET list.
            await BusinessLogic.ValidateBeforePost(P, MyCode.Utils.CrudAction.Edit);

            string M_1 = "";
            string P_1 = "";
            string P_2 = "";
            string P_3 = "";

            // Throws if the stored row's SysRowVersion differs from P's, so an edit based on an
            // outdated read stops before anything is written.
            StockSharesSplit O_1 = await StockSharesSplitCheck(P);
            StockSharesSplit O_2 = O_1; O_1 = null;

            P_1 = P.EntryID.ToString(CultureInfo.InvariantCulture); P_1 = MyCode.Utils.valNull(P_1, true);
            P_3 = P_3 + " And [EntryID] = " + P_1;

            P_1 = P.StockSharesFK.ToString(CultureInfo.InvariantCulture); P_1 = MyCode.Utils.valNull(P_1, true);
            P_2 = O_2.StockSharesFK.ToString(CultureInfo.InvariantCulture); P_2 = MyCode.Utils.valNull(P_2, true);
            if (P_1 != P_2) M_1 = M_1 + ", [StockSharesFK] = " + P_1;

            P_1 = P.SplitFactor.ToString(CultureInfo.InvariantCulture); P_1 = MyCode.Utils.valNull(P_1, true);
            P_2 = O_2.SplitFactor.ToString(CultureInfo.InvariantCulture); P_2 = MyCode.Utils.valNull(P_2, true);
            if (P_1 != P_2) M_1 = M_1 + ", [SplitFactor] = " + P_1;

            P_1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(P.SplitDate));
            P_2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(O_2.SplitDate));
            if (P_1 != P_2) M_1 = M_1 + ", [SplitDate] = " + P_1;

            P_1 = MyCode.Utils.valNull(P.Notes);
            P_2 = MyCode.Utils.valNull(O_2.Notes);
            if (P_1 != P_2) M_1 = M_1 + ", [Notes] = " + P_1;

            P_1 = MyCode.Utils.valNull(P.UpdatedBy.ToString(), true);
            P_2 = MyCode.Utils.valNull(O_2.UpdatedBy.ToString(), true);
            if (P_1 != P_2) M_1 = M_1 + ", [UpdatedBy] = " + P_1;

            P_1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(P.UpdatedOn));
            P_2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(O_2.UpdatedOn));
            if (P_1 != P_2) M_1 = M_1 + ", [UpdatedOn] = " + P_1;

            P_1 = MyCode.Utils.valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            P_2 = MyCode.Utils.valNull(O_2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (P_1 != P_2) M_1 = M_1 + ", [IsDeleted] = " + P_1;

            // When nothing differs, no statement is issued and the caller receives null instead of
            // a list.
            if (M_1 == "") return null;

            SqlDataReader _sqlDataReader = await MyCode.Utils.K(
                "Core_StockSharesSplits",
                M_1.Substring(2),
                P_3.Substring(5).Replace("=,", "="));
            return DTO.StockSharesSplit(_sqlDataReader);
        }
        /// <summary> EntryID required </summary>
        public static async Task<int> StockSharesSplitDelete(StockSharesSplit P)
        {
            // Runs the same row-version check as update, so a delete based on an outdated read
            // throws instead of removing the row.
            await BusinessLogic.ValidateBeforePost(P, MyCode.Utils.CrudAction.Delete);

            string M_1 = "";
            string P_2 = "";

            StockSharesSplit O_1 = await StockSharesSplitCheck(P);
            StockSharesSplit O_2 = O_1; O_1 = null;

            P_2 = P.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(P_2)) { P_2 = "null"; }

            M_1 = M_1 + " And [EntryID] = " + P_2;
            // The condition is only "[EntryID] = n" after the leading " And " is cut off, and the
            // returned count comes straight from M.
            int rowEffected = await MyCode.Utils.M("Core_StockSharesSplits",
                M_1.Substring(5).Replace("=,", "="));
            return rowEffected;
        }


        /// <summary> @param : EntryID </summary>
        private static async Task<StockSharesSplit> StockSharesSplitCheck(StockSharesSplit P)
        {
            try
            {
                SqlDataReader _sqlDataReader = await MyCode.Utils.V(
                    MyCode.Utils.SingleDataAccessLogic(source: "Core_StockSharesSplits one",
                    condition: "EntryID = " + P.EntryID));
                List<StockSharesSplit> O = DTO.StockSharesSplit(_sqlDataReader);
                if (O.First().SysRowVersion != P.SysRowVersion) throw new Exception("The record has been changed by another user.");
                // The row is already loaded, so Task.Run only wraps it in a task for the await.
                return await Task.Run(() => { return O.First(); });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
