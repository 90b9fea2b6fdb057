/*
 * Reads CorporateFinancial rows by entry ID, financial year, unit and company, optional filter
 * text or creation range, and creates, updates and deletes CorporateFinancialDetails rows. String
 * entry IDs must be either the literal "null" in any case or an integer; anything else throws
 * before a query is built. Writes to the details table await BusinessLogic.ValidateBeforePost and,
 * for update and delete, CorporateFinancialDetailsCheck, then pass SQL fragments to Utils.I,
 * Utils.K or Utils.M. Each reader is turned into a typed list by a DTO method.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.UI;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    #region Corporate Financial CRUD METHODS

    public partial class CRUD
    {
        public static async Task<List<CorporateFinancial>> GetCorporateFinancial(int entryID)
        {
            SqlDataReader objSqlDataReader = await ErpWeb.Services.MyCode.Utils.V("select * from [Vw_CorporateFinancial] where (nrecstatus is null or nrecstatus=0)" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateFinancial(objSqlDataReader);
        }

        public async static Task<List<CorporateFinancial>> GetCorporateFinancial(string entryID, string financialYear)
        {
            // A null entryID throws NullReferenceException at ToLower. Otherwise the text must be
            // "null" (any case) or parse as int.
            if (entryID.ToLower() != "null" && !int.TryParse(entryID, out _))
            {
                throw new Exception("Invalid entryID");
            }

            // The financial year must be "null" or text that DateTime.TryParse accepts. The
            // original string, not the parsed date, is placed in the query.
            if (financialYear.ToLower() != "null" && !DateTime.TryParse(financialYear, out _))
            {
                throw new Exception("Invalid financial year");
            }

            // "null" becomes an IS NULL test and other values an equality test. For example,
            // entryID "5" with financialYear "null" gives "where entryID=5 and financialYear IS
            // NULL".
            var dr = await ErpWeb.Services.MyCode.Utils.V("select * from [Vw_CorporateFinancial] where entryID" + (entryID.ToLower() == "null" ? " IS NULL" : "=" + entryID) + " and financialYear" + (financialYear.ToLower() == "null" ? " IS NULL" : "='" + financialYear + "'"));
            return DTO.CorporateFinancial(dr);
        }

        public async static Task<List<CorporateFinancial>> GetCorporateFinancial(string entryID, int unitFK, int companyFK)
        {
            if (entryID.ToLower() != "null" && !int.TryParse(entryID, out _))
            {
                throw new Exception("Invalid entryID");
            }

            // After the entry ID check, the query text comes entirely from CorporateFinancial.ALL
            // with the entry, unit and company values.
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CorporateFinancial.ALL(
                entryID, unitFK, companyFK));
            return DTO.CorporateFinancial(dr);
        }

        public async static Task<List<CorporateFinancial>> GetCorporateFinancial(
            string entryID, int unitFK, int companyFK, string where)
        {
            // The filter is checked before the entry ID, so bad filter text is reported first even
            // when entryID is also invalid.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (entryID.ToLower() != "null" && !int.TryParse(entryID, out _))
            {
                throw new Exception("Invalid entryID");
            }
            // The checked where text is appended directly after the ALL output, so it must begin
            // with its own connector such as " and ".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CorporateFinancial.ALL(entryID, unitFK, companyFK) + where);
            return DTO.CorporateFinancial(dr);
        }


        public async static Task<List<CorporateFinancial>> GetCorporateFinancial(
            string entryID, string from, int to, int unitFK, int companyFK)
        {
            if (entryID.ToLower() != "null" && !int.TryParse(entryID, out _))
            {
                throw new Exception("Invalid entryID");
            }
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.CorporateFinancial.ALL(entryID, unitFK, companyFK)
                + " and createdon>= '" + from?.Replace("'", "''")
                + "' and createdon <= '" + to.ToString(CultureInfo.InvariantCulture) + "'");
            return DTO.CorporateFinancial(dr);
        }
    }

    #endregion



    #region Corporate Financial Details

    public partial class CRUD
    {
        public async static Task<List<CorporateFinancialDetails>> CreateCorporateFinancialDetails(CorporateFinancialDetails item)
        {
            // Validation is awaited before the column lists are built, so a failure skips the
            // insert.
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Create);
            // colNames, scolValues and updateHistory grow in step and must keep the same column
            // order. cond holds only the match condition.
            string colNames = "", cond = "", scol = "", scolValues = "", updateHistory = "";

            scol = valNull(item.CorporateFinancialFK.ToString(CultureInfo.InvariantCulture), true);
            // CorporateFinancialFK and FinancialItemFK are the only columns in cond. For example,
            // 5 and 9 give "CorporateFinancialFK=5 and FinancialItemFK=9" after trimming.
            cond = cond + " and CorporateFinancialFK=" + scol;
            colNames = colNames + ",CorporateFinancialFK";
            scolValues = scolValues + "," + scol;
            updateHistory = updateHistory + ",CorporateFinancialFK=" + scol;

            scol = valNull(item.FinancialItemFK.ToString(CultureInfo.InvariantCulture), true);
            cond = cond + " and FinancialItemFK=" + scol;
            colNames = colNames + ",FinancialItemFK";
            scolValues = scolValues + "," + scol;
            updateHistory = updateHistory + ",FinancialItemFK=" + scol;

            scol = valNull(item.Amount.ToString(CultureInfo.InvariantCulture), true);
            colNames = colNames + ",Amount";
            scolValues = scolValues + "," + scol;
            updateHistory = updateHistory + ",Amount=" + scol;

            scol = valNull(item.CurrencyFK.ToString(), true);
            colNames = colNames + ",CurrencyFK";
            scolValues = scolValues + "," + scol;
            updateHistory = updateHistory + ",CurrencyFK=" + scol;

            scol = valNull(item.CreatedBy.ToString(), true);
            colNames = colNames + ",CreatedBy";
            scolValues = scolValues + "," + scol;
            updateHistory = updateHistory + ",CreatedBy=" + scol;

            scol = valNull(ToDateString(item.CreatedOn));
            colNames = colNames + ",CreatedOn";
            scolValues = scolValues + "," + scol;
            updateHistory = updateHistory + ",CreatedOn=" + scol;

            // A new details row always starts with UpdatedBy and UpdatedOn as null and IsDeleted
            // as 0.
            scol = "null";
            colNames = colNames + ",UpdatedBy";
            scolValues = scolValues + "," + scol;
            updateHistory = updateHistory + ",UpdatedBy=" + scol;

            scol = "null";
            colNames = colNames + ",UpdatedOn";
            scolValues = scolValues + "," + scol;
            updateHistory = updateHistory + ",UpdatedOn=" + scol;
            scol = "0";
            colNames = colNames + ",IsDeleted";
            scolValues = scolValues + "," + scol;
            updateHistory = updateHistory + ",IsDeleted=" + scol;

            // Substring(1) removes the leading comma from each list, and Substring(5) removes "
            // and " from cond. Replace unquotes any 'null' left in the condition.
            var dr = await ErpWeb.Services.MyCode.Utils.I(
                "k123CorporateFinancialDetails",
                colNames.Substring(1),
                scolValues.Substring(1),
                updateHistory.Substring(1),
                cond.Substring(5).Replace("'null'", "null"));
            return DTO.CorporateFinancialDetails(dr);
        }
        public async static Task<List<CorporateFinancialDetails>> UpdateCorporateFinancialDetails(
            CorporateFinancialDetails item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Edit);

            string CSet = "", cond = "";
            string val;
            // CorporateFinancialDetailsCheck throws on not found, row-version mismatch or a failed
            // maker-checker check, so nothing is updated in those cases.
            CorporateFinancialDetails onDb = await CRUD.CorporateFinancialDetailsCheck(item);


            val = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            cond = cond + " and entryID=" + val;

            val = valNull(item.CorporateFinancialFK.ToString(CultureInfo.InvariantCulture), true);
            string valOnDB = valNull(onDb.CorporateFinancialFK.ToString(CultureInfo.InvariantCulture), true);
            // Each column is added to CSet only when its formatted value differs from the stored
            // row, so the UPDATE sets only changed columns.
            if (val != valOnDB) CSet = CSet + ",CorporateFinancialFK=" + val;

            val = valNull(item.FinancialItemFK.ToString(CultureInfo.InvariantCulture), true);
            valOnDB = valNull(onDb.FinancialItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != valOnDB) CSet = CSet + ",FinancialItemFK=" + val;

            val = valNull(item.Amount.ToString(CultureInfo.InvariantCulture), true);
            valOnDB = valNull(onDb.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (val != valOnDB) CSet = CSet + ",Amount=" + val;

            val = valNull(item.CurrencyFK.ToString(), true);
            valOnDB = valNull(onDb.CurrencyFK.ToString(), true);
            if (val != valOnDB) CSet = CSet + ",CurrencyFK=" + val;

            val = valNull(item.UpdatedBy.ToString(), true);
            valOnDB = valNull(onDb.UpdatedBy.ToString(), true);
            if (val != valOnDB) CSet = CSet + ",UpdatedBy=" + val;

            val = valNull(ToDateString(item.UpdatedOn));
            valOnDB = valNull(ToDateString(onDb.UpdatedOn));
            if (val != valOnDB) CSet = CSet + ",UpdatedOn=" + val;

            val = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valOnDB = valNull(onDb.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valOnDB) CSet = CSet + ",IsDeleted=" + val;

            // With no differing column, null is returned and Utils.K is not called.
            if (CSet == "") return null;
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("k123CorporateFinancialDetails", CSet.Substring(1),
                cond.Substring(5).Replace("'null'", "null"));
            return DTO.CorporateFinancialDetails(dr);
        }
        public async static Task<int> DeleteCorporateFinancialDetails(CorporateFinancialDetails item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Delete);

            string cond = "", val = "";
            // The check is awaited for its exceptions alone; the delete condition uses only
            // item.EntryID.
            CorporateFinancialDetails onDb = await CRUD.CorporateFinancialDetailsCheck(item);

            val = item.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty EntryID text would fall back to "entryID=null". The Replace below leaves
            // that unquoted null unchanged.
            if (string.IsNullOrEmpty(val)) val = "null";
            cond = cond + " and entryID=" + val;

            return await ErpWeb.Services.MyCode.Utils.M("k123CorporateFinancialDetails",
                cond.Substring(5).Replace("'null'", "null")
                );
        }
    }

    #endregion
}
