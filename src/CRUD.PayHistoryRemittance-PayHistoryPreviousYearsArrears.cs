/*
 * Adds PayHistoryRemittance reads and two PayHistoryPreviousYearsArrears writes to the CRUD class.
 * The remittance overloads either validate string arguments or take integers, build a SELECT with
 * optional paging, run it through Utils.V and map it with DTO.PayHistoryRemittance.
 * PayHistoryArrears builds column, value, pair and condition lists for an "nInsert" call to
 * Utils.I. PayHistoryArrearsUpdate loads the stored row and builds matching old and new value
 * lists, a property list and a status string for an "EntityUpdate" call. Both writes call
 * BusinessLogic.ValidateBeforePost first.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Runs the ALL query with an empty search and the default page number and size.
        /// </summary>
        public static async Task<List<PayHistoryRemittance>> PayHistoryRemittance()
        {
            var rs = await Utils.V(ErpWeb.Services.Models.PayHistoryRemittance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PayHistoryRemittance(rs);
        }


        /// <summary>
        /// The Id is formatted with the invariant culture and appended to a fixed SELECT.
        /// </summary>
        public static async Task<List<PayHistoryRemittance>> PayHistoryRemittance(int Id)
        {
            var rs = await Utils.V(@"SELECT * FROM [dbo].[PayHistoryRemittance] WHERE Id=" + Id.ToString(CultureInfo.InvariantCulture));
            return DTO.PayHistoryRemittance(rs);
        }


        /// <summary>
        /// Every argument must be "null" in any case, or parse as an integer, or the method throws.
        /// Search is checked the same way, whatever its message says.
        /// </summary>
        public static async Task<List<PayHistoryRemittance>> PayHistoryRemittance(string Search, string YearFrom, string MonthFrom, string YearTo, string MonthTo, string Increment)
        {
            int n;
            if (Search.ToLower() != "null" && !int.TryParse(Search, out n))
            {
                throw new Exception("Search value must be only a string for example alphabetical ");
            }
            if (YearFrom.ToLower() != "null" && !int.TryParse(YearFrom, out n))
            {
                throw new Exception("YearFrom value must be INT (a whole number data type)");
            }
            if (MonthFrom.ToLower() != "null" && !int.TryParse(MonthFrom, out n))
            {
                throw new Exception("MonthFrom value must be INT (a whole number data type)");
            }
            if (YearTo.ToLower() != "null" && !int.TryParse(YearTo, out n))
            {
                throw new Exception("YearTo value must be INT (a whole number data type)");
            }
            if (MonthTo.ToLower() != "null" && !int.TryParse(MonthTo, out n))
            {
                throw new Exception("MonthTo value must be INT (a whole number data type)");
            }
            if (Increment.ToLower() != "null" && !int.TryParse(Increment, out n))
            {
                throw new Exception("Increment value must be INT (a whole number data type)");
            }

            // A Search of "null" becomes "EmployeeFK IS NULL"; any other value is compared with
            // "=". Year and month bounds are tested as separate columns. Rows are sorted by
            // PayYear descending, and only the first Increment rows are returned.
            var rs = await Utils.V(@"SELECT * FROM [dbo].[PayHistoryRemittance] pyr WHERE pyr.[EmployeeFK]" + (Search.ToLower() == "null" ? " IS NULL" : " = " + Search) + @" AND pyr.[PayYear] >= " + YearFrom + @" AND pyr.[PayMonth] >= " + MonthFrom + @" AND pyr.[PayYear] <= " + YearTo + @" AND pyr.[PayMonth] <= " + MonthTo + @" ORDER BY pyr.[PayYear] DESC OFFSET 0 ROWS FETCH NEXT " + Increment + @" ROWS ONLY");
            return DTO.PayHistoryRemittance(rs);
        }


        /// <summary>
        /// The search text and the pay year and month are handed to ALL unchanged, with no ordering
        /// or paging added.
        /// </summary>
        public static async Task<List<PayHistoryRemittance>> PayHistoryEmployeeOnlyRemittance(string Search, int LoadPayYear, int LoadPayMonth)
        {
            var rs = await Utils.V(ErpWeb.Services.Models.PayHistoryRemittance.ALL(Search, LoadPayYear, LoadPayMonth));
            return DTO.PayHistoryRemittance(rs);
        }


        /// <summary>
        /// Pages through the ALL result ordered by eData.ADNO descending. Cont is the row offset
        /// and Increment is the page size.
        /// </summary>
        public static async Task<List<PayHistoryRemittance>> PayHistoryRemittance(string Search, string Cont, int Increment, int LoadPayYear, int LoadPayMonth)
        {
            int offset;
            // Cont is parsed with the invariant culture and is then re-emitted from the parsed
            // int, not the raw text.
            if (!int.TryParse(Cont, NumberStyles.Integer, CultureInfo.InvariantCulture, out offset))
            {
                throw new Exception("Cont value must be INT (a whole number data type)");
            }
            // Example: Cont "40" with Increment 20 skips 40 rows and returns rows 41 to 60.
            var rs = await Utils.V(ErpWeb.Services.Models.PayHistoryRemittance.ALL(Search, LoadPayYear, LoadPayMonth) + @" ORDER BY eData.ADNO DESC OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + Increment.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");
            return DTO.PayHistoryRemittance(rs);
        }


        public static async Task<List<PayHistoryRemittance>> PayHistoryEmployeeOnlyRemittance(string Search, int LoadPayYear, int LoadPayMonth, string OrderBy)
        {
            // OrderBy is appended unchanged, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var rs = await Utils.V(ErpWeb.Services.Models.PayHistoryRemittance.ALL(Search, LoadPayYear, LoadPayMonth) + OrderBy);
            return DTO.PayHistoryRemittance(rs);
        }

        /// <summary>
        /// Validates as Create. Vals collects the match condition, insertStatus the values, Cols
        /// the column names and NotInserted the "[Col] = value" pairs.
        /// </summary>
        public static async Task<List<PayHistoryPreviousYearsArrears>> PayHistoryArrears(PayHistoryPreviousYearsArrears md)
        {
            await BusinessLogic.ValidateBeforePost(md, MyCode.Utils.CrudAction.Create);
            string Cols = "", Vals = "", s = "", insertStatus = "", NotInserted = "";

            // Only EmployeeFK, PayItemFK, pYear and pMonth add a Vals term, so these four identify
            // the row.
            s = Utils.valNull(md.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            Vals += " AND [EmployeeFK] = " + s;
            insertStatus += ", " + s;
            Cols += ", [EmployeeFK]";
            NotInserted += ", [EmployeeFK] = " + s;

            s = Utils.valNull(md.PayItemFK.ToString(CultureInfo.InvariantCulture), true);
            Vals += " AND [PayItemFK] = " + s;
            insertStatus += ", " + s;
            Cols += ", [PayItemFK]";
            NotInserted += ", [PayItemFK] = " + s;

            s = Utils.valNull(md.pYear.ToString(CultureInfo.InvariantCulture), true);
            Vals += " AND [pYear] = " + s;
            insertStatus += ", " + s;
            Cols += ", [pYear]";
            NotInserted += ", [pYear] = " + s;

            s = Utils.valNull(md.pMonth.ToString(CultureInfo.InvariantCulture), true);
            Vals += " AND [pMonth] = " + s;
            insertStatus += ", " + s;
            Cols += ", [pMonth]";
            NotInserted += ", [pMonth] = " + s;

            // Amount uses the invariant culture so the decimal separator in the SQL is always a
            // point.
            s = Utils.valNull(md.Amount.ToString(CultureInfo.InvariantCulture), true);
            insertStatus += ", " + s;
            Cols += ", [Amount]";
            NotInserted += ", [Amount] = " + s;

            s = Utils.valNull(md.CurrencyFK.ToString(), true);
            insertStatus += ", " + s;
            Cols += ", [CurrencyFK]";
            NotInserted += ", [CurrencyFK] = " + s;

            s = Utils.valNull(md.CustomerBankAccountFK.ToString(), true);
            insertStatus += ", " + s;
            Cols += ", [CustomerBankAccountFK]";
            NotInserted += ", [CustomerBankAccountFK] = " + s;

            s = Utils.valNull(md.DeductionBeneficiaryFK.ToString(), true);
            insertStatus += ", " + s;
            Cols += ", [DeductionBeneficiaryFK]";
            NotInserted += ", [DeductionBeneficiaryFK] = " + s;

            s = Utils.valNull(md.DeductionBeneficiaryAccountFK.ToString(), true);
            insertStatus += ", " + s;
            Cols += ", [DeductionBeneficiaryAccountFK]";
            NotInserted += ", [DeductionBeneficiaryAccountFK] = " + s;

            s = Utils.valNull(md.PayItemDeductionBeneficiaryFK.ToString(), true);
            insertStatus += ", " + s;
            Cols += ", [PayItemDeductionBeneficiaryFK]";
            NotInserted += ", [PayItemDeductionBeneficiaryFK] = " + s;

            s = Utils.valNull(md.PayItemScheduleFK.ToString(), true);
            insertStatus += ", " + s;
            Cols += ", [PayItemScheduleFK]";
            NotInserted += ", [PayItemScheduleFK] = " + s;

            s = Utils.valNull(md.CreatedBy.ToString(), true);
            insertStatus += ", " + s;
            Cols += ", [CreatedBy]";
            NotInserted += ", [CreatedBy] = " + s;

            s = Utils.valNull(Utils.ToDateString(md.CreatedOn));
            insertStatus += ", " + s;
            Cols += ", [CreatedOn]";
            NotInserted += ", [CreatedOn] = " + s;

            // New arrears rows always get null ModifiedBy and ModifiedOn and a Deleted value of 0.
            s = "null";
            insertStatus += ", " + s;
            Cols += ", [ModifiedBy]";
            NotInserted += ", [ModifiedBy] = " + s;

            s = "null";
            insertStatus += ", " + s;
            Cols += ", [ModifiedOn]";
            NotInserted += ", [ModifiedOn] = " + s;

            s = "0";
            insertStatus += ", " + s;
            Cols += ", [Deleted]";
            NotInserted += ", [Deleted] = " + s;

            // Utils.I receives the target "nInsert", then the columns, values, pairs and
            // condition. The first three have their leading ", " removed and the condition has its
            // first " AND " removed.
            var rs = await Utils.I("nInsert", Cols.Substring(2), insertStatus.Substring(2), NotInserted.Substring(2), Vals.Substring(5).Replace("0", ""));
            return DTO.PayHistoryPreviousYearsArrears(rs);
        }

        /// <summary>
        /// Builds parallel old and new value lists for one arrears row and passes them to Utils.I
        /// with the target "EntityUpdate". Validation is called with CrudAction.Create.
        /// </summary>
        public static async Task<List<PayHistoryPreviousYearsArrears>> PayHistoryArrearsUpdate(PayHistoryPreviousYearsArrears md)
        {
            await BusinessLogic.ValidateBeforePost(md, MyCode.Utils.CrudAction.Create);

            // Loads the stored row by its key through getListStatement and ParseListTo.
            // FirstOrDefault yields null when no row matches, and o's members are read whenever
            // the key's text is not "null", so the row must exist.
            PayHistoryPreviousYearsArrears o = (await Utils.getListStatement("SELECT * FROM [dbo].[PayHistoryPreviousYearsArrears] WHERE [PayHistoryPreviousYearsArrearsPK] = " + md.PayHistoryPreviousYearsArrearsPK).ExecuteReaderAsync().ParseListTo<PayHistoryPreviousYearsArrears>()).FirstOrDefault();
            // InsertStatus starts as "1". Each of the fifteen fields then appends "1" when old
            // values are read and "0" otherwise.
            string Prop = "", InsertStatus = "1", s = "", oldValues = "", newValues = "";

            s = Utils.valNull(md.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            Prop += "," + s;
            // Old values are taken from the stored row only when the key's text is not "null". The
            // same test repeats for every field.
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                // Old values pass through valNull without the true flag, while some new values use
                // it.
                oldValues = oldValues + "," + Utils.valNull(o.EmployeeFK.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            s = Utils.valNull(md.PayItemFK.ToString(CultureInfo.InvariantCulture), true);
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.PayItemFK.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            s = Utils.valNull(md.pYear.ToString(CultureInfo.InvariantCulture), true);
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.pYear.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            s = Utils.valNull(md.pMonth.ToString(CultureInfo.InvariantCulture), true);
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.pMonth.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            // Amount and CurrencyFK add to the old and new lists and to InsertStatus, but not to
            // Prop.
            s = Utils.valNull(md.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.Amount.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            s = Utils.valNull(md.CurrencyFK.ToString());
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.CurrencyFK.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            s = Utils.valNull(md.CustomerBankAccountFK.ToString());
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.CustomerBankAccountFK.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            s = Utils.valNull(md.DeductionBeneficiaryFK.ToString());
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.DeductionBeneficiaryFK.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            s = Utils.valNull(md.DeductionBeneficiaryAccountFK.ToString());
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.DeductionBeneficiaryAccountFK.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            s = Utils.valNull(md.PayItemDeductionBeneficiaryFK.ToString());
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.PayItemDeductionBeneficiaryFK.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            s = Utils.valNull(md.PayItemScheduleFK.ToString());
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.PayItemScheduleFK.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            s = Utils.valNull(md.CreatedBy.ToString());
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.CreatedBy.ToString());
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            s = Utils.valNull(Utils.ToDateString(md.CreatedOn));
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                // The cast requires the stored CreatedOn to have a value.
                oldValues = oldValues + "," + Utils.valNull(Utils.ToDateString((DateTime)o.CreatedOn));
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            // The new IsProcessed value is always "1".
            s = "1";
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                // The stored flag text becomes "1" when it is "1" or equals "True" ignoring case,
                // and "0" otherwise.
                oldValues = oldValues + "," + Utils.valNull(o.IsProcessed.ToUpper() == true.ToString().ToUpper() || o.IsProcessed == "1" ? "1" : "0");
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            // The new Deleted value is always "0". The stored value is normalised as for
            // IsProcessed.
            s = "0";
            Prop += "," + s;
            if (md.PayHistoryPreviousYearsArrearsPK.ToString().ToLower() != "null")
            {
                oldValues = oldValues + "," + Utils.valNull(o.Deleted.ToUpper() == true.ToString().ToUpper() || o.Deleted == "1" ? "1" : "0");
                InsertStatus += "1";
            }
            else
            {
                InsertStatus += "0";
            }
            newValues = newValues + "," + s;

            // Removing the zeros leaves a run of ones. With old values read for all fifteen fields
            // that is sixteen ones; with none, a single "1".
            InsertStatus = InsertStatus.Replace("0", "");

            // Substring(1) drops the leading comma from Prop, oldValues and newValues, which are
            // joined with "," and no space.
            var rs = await Utils.I("EntityUpdate", Prop.Substring(1), oldValues.Substring(1), newValues.Substring(1), InsertStatus);
            return DTO.PayHistoryPreviousYearsArrears(rs);
        }

    }
}
