/*
 * Deletes WeddingWitness rows after a concurrency and permission check, reads them singly, by page
 * or through a stored procedure, and creates or updates WhtOnBankInterest rows. Delete calls
 * ValidateBeforeDelete, which reloads the row through WeddingWitness(int) and throws unless
 * exactly one row with the same SysRowVersion is found, then hands a bare "EntryID = n" condition
 * to Utils.M. The WhtOnBankInterest writers build comma-led column, value and assignment strings
 * and strip the leading separator with Substring before passing them to Utils.I or Utils.K. The
 * paged readers all start from the model's ALL builder and differ only in what they append to it.
 */
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The row is checked by ValidateBeforeDelete before the condition is built, so a missing
        /// or stale row throws and nothing is deleted.
        /// </summary>
        public static async Task<int> Delete(WeddingWitness obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string query = "";

            WeddingWitness dbObj = await CRUD.ValidateBeforeDelete(obj);
            string EntryID = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID)) { EntryID = "-1"; }
            // Example: EntryID 42 gives " AND EntryID = 42", which Substring(5) cuts to "EntryID =
            // 42"; any </br> in the condition is turned into a newline.
            query = query + " AND EntryID = " + EntryID;
            int n = await Utils.M("tbWeddingWitness", query.Substring(5).Replace("</br>", "\n"));
            return n;
        }

        /// <summary>
        /// Returns the stored row once it is confirmed unique and unchanged since the caller read
        /// it; a differing SysRowVersion means another operation saved the row in between.
        /// </summary>
        static async Task<WeddingWitness> ValidateBeforeDelete(WeddingWitness obj)
        {
            List<WeddingWitness> zObj = await CRUD.WeddingWitness(obj.EntryID);
            if (zObj == null || zObj.Count != 1) throw new Exception("Error:Data not found in database");
            WeddingWitness dbObj = zObj[0];
            if (dbObj.SysRowVersion != obj.SysRowVersion) throw new Exception("Error:Data referreshed by other operation.");
            // When the updater is not the creator, a lookup in [User] for an active, undeleted
            // user with the updater's id, mapped through DTO.Config, decides the next step: any
            // row found ends the check.
            if (obj.UpdatedBy.HasValue && dbObj.CreatedBy.HasValue && (dbObj.CreatedBy.Value != obj.UpdatedBy.Value))
            {
                string ss = " Select * from [User] where UserEntryID = " + obj.UpdatedBy.Value.ToString() + " and IsActive = 1 and IsDeleted <> 1 ";
                List<Config> zConfig = await DTO.Config(ss);
                if (zConfig == null || zConfig.Count == 0)
                {
                    // Builds the five arguments for the security junction procedure: the session
                    // user id (default 0), the session id passed through SingleQuotesExceptNull,
                    // the creator's id, then 1 and 1. Session user 12 and creator 40 give "12,"
                    // plus the quoted session id plus ",40,1,1".
                    string SecurityJunctionParam = Utils.GetSessionValue(Sessions.UserEntryID,"0") + "," +
                      Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
                      dbObj.CreatedBy.Value.ToString() + ",";// page owner user id
                    SecurityJunctionParam += "1,";// Page Entry id
                    SecurityJunctionParam += "1";

                    List<UserData> dzUserData = await DTO.UserData(" Exec dbo.[PRFNV12_SECURITY_JUNCTION] " + SecurityJunctionParam);
                    // The rights procedure runs only when the junction returns an active,
                    // undeleted user; an empty result, or a first cell equal to 1, blocks the
                    // delete.
                    if (dzUserData != null && dzUserData.Count > 0 && dzUserData[0].IsActive && !dzUserData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("dbo.[PRFNV12_CREATE_OR_VALIDATE_SESSION_WITH_PAGE_RIGHTS] " + obj.UpdatedBy.Value.ToString() + "," + dbObj.CreatedBy.Value.ToString() + ",1", false);
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("Error:Unable to generate User authentication.");
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                    zConfig = null;
                    dzUserData = null;
                }
            }
            return dbObj;
        }

        public static async Task<List<WeddingWitness>> WeddingWitness()
        {
            // Uses an empty filter and the default page number and page size from Utils.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WeddingWitness.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WeddingWitness(rdr);
        }

        public static async Task<List<WeddingWitness>> WeddingWitness(int EntryID)
        {
            // Reads the WeddingWitness table by EntryID, rendered in the invariant culture;
            // ValidateBeforeDelete relies on this lookup.
            SqlDataReader rdr = await Utils.V(" Select * from WeddingWitness where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WeddingWitness(rdr);
        }

        /// <summary>
        /// Each bound must be non-null and either the word null in any letter case or text that
        /// parses as an int, else an exception names the bad parameter. The text is then passed as
        /// given, so "5" and "NULL" produce "Exec dbo.[ALL_WHT_ON_BANK_INTEREST] 5,NULL", and the
        /// rows are mapped with the WeddingWitness mapper.
        /// </summary>
        public static async Task<List<WeddingWitness>> Alls(string FromDate, string ToDate)
        {
            if (FromDate.ToLower() != "null" && !int.TryParse(FromDate, out int fromValue)) { throw new Exception("Parameter error: FromDate"); }
            if (ToDate.ToLower() != "null" && !int.TryParse(ToDate, out int toValue)) { throw new Exception("Parameter error: ToDate"); }
            SqlDataReader rdr = await Utils.V(" Exec dbo.[ALL_WHT_ON_BANK_INTEREST] " + FromDate + "," + ToDate);
            return DTO.WeddingWitness(rdr);
        }

        /// <summary>
        /// Creates a WhtOnBankInterest row. WhtDeductionFK, BankFK and InvestmentTypeFK also go
        /// into the match condition, while the amounts, the customer account and the audit fields
        /// go only into the column and value lists.
        /// </summary>
        public static async Task<List<WhtOnBankInterest>> WhtOnBankInterest(WhtOnBankInterest obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            string siteQry = "";
            string InfoFld = "";
            string InfoVal = "";
            string InfoSq = "";

            string F = MyCode.Utils.valNull(obj.WhtDeductionFK.ToString(CultureInfo.InvariantCulture), true);
            siteQry = siteQry + " AND WhtDeductionFK = " + F; InfoFld = InfoFld + ",WhtDeductionFK"; InfoVal = InfoVal + "," + F; InfoSq = InfoSq + ",WhtDeductionFK" + F; 

            F = MyCode.Utils.valNull(obj.BankFK.ToString(CultureInfo.InvariantCulture), true);
            siteQry = siteQry + " AND BankFK = " + F; InfoFld = InfoFld + ",BankFK"; InfoVal = InfoVal + "," + F; InfoSq = InfoSq + ",BankFK" + F; 

            F = MyCode.Utils.valNull(obj.CustomerBankAccountFK.ToString(), true); // Param. Type : Int
            InfoFld = InfoFld + ",CustomerBankAccountFK"; InfoVal = InfoVal + "," + F; InfoSq = InfoSq + ",CustomerBankAccountFK" + F; 

            F = MyCode.Utils.valNull(obj.InvestmentTypeFK.ToString(CultureInfo.InvariantCulture), true);
            siteQry = siteQry + " AND InvestmentTypeFK = " + F; InfoFld = InfoFld + ",InvestmentTypeFK"; InfoVal = InfoVal + "," + F; InfoSq = InfoSq + ",InvestmentTypeFK" + F; 

            F = MyCode.Utils.valNull(obj.InvestmentAmount.ToString(CultureInfo.InvariantCulture), true);
            InfoFld = InfoFld + ",InvestmentAmount"; InfoSq = InfoSq + ",InvestmentAmount" + F; InfoVal = InfoVal + "," + F;

            F = MyCode.Utils.valNull(obj.WhtDeducted.ToString(CultureInfo.InvariantCulture), true);
            InfoFld = InfoFld + ",WhtDeducted"; InfoSq = InfoSq + ",WhtDeducted" + F; InfoVal = InfoVal + "," + F;

            F = MyCode.Utils.valNull(obj.CreatedBy.ToString(), true); // Param. Type : Int
            InfoFld = InfoFld + ",CreatedBy"; InfoVal = InfoVal + "," + F; InfoSq = InfoSq + ",CreatedBy" + F; 

            F = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.CreatedOn));
            InfoFld = InfoFld + ",CreatedOn"; InfoVal = InfoVal + "," + F; InfoSq = InfoSq + ",CreatedOn" + F; 

            // IsDeleted and IsActive are both sent as 0 and EntryName as 1 for every new row,
            // whatever obj holds.
            F = "0";
            InfoFld = InfoFld + ",IsDeleted"; InfoVal = InfoVal + "," + F; InfoSq = InfoSq + ",IsDeleted" + F; 

            F = "0";
            InfoFld = InfoFld + ",IsActive"; InfoVal = InfoVal + "," + F; InfoSq = InfoSq + ",IsActive" + F; 

            F = "1";
            InfoFld = InfoFld + ",EntryName"; InfoVal = InfoVal + "," + F; InfoSq = InfoSq + ",EntryName" + F; 

            // Substring(1) removes the leading comma of each list and Substring(5) the leading "
            // AND " of the condition, which is never empty because three columns always add to it.
            SqlDataReader rdr = await Utils.I("WhtOnBankInterest", InfoFld.Substring(1), InfoVal.Substring(1), InfoSq.Substring(1), siteQry.Substring(5).Replace("</br>", "\n"));
            return DTO.WhtOnBankInterest(rdr);
        }

        /// <summary>
        /// Sends all six business columns on every call, changed or not, and does not call
        /// ValidateBeforePost; the row is chosen by WhtOnBankInterestEntryID. Here valNull gets no
        /// second argument, unlike in the create path.
        /// </summary>
        public static async Task<List<WhtOnBankInterest>> UpdateObj(WhtOnBankInterest obj)
        {
            string siteQry = "";

            string F = MyCode.Utils.valNull(obj.WhtDeductionFK.ToString(CultureInfo.InvariantCulture));
            siteQry = siteQry + ",WhtDeductionFK = " + F;

            F = MyCode.Utils.valNull(obj.BankFK.ToString(CultureInfo.InvariantCulture));
            siteQry = siteQry + ",BankFK = " + F;


            F = MyCode.Utils.valNull(obj.CustomerBankAccountFK.ToString()); // Param. Type : Int
            siteQry = siteQry + ",CustomerBankAccountFK = " + F;

            F = MyCode.Utils.valNull(obj.InvestmentTypeFK.ToString(CultureInfo.InvariantCulture));
            siteQry = siteQry + ",InvestmentTypeFK = " + F;

            F = MyCode.Utils.valNull(obj.InvestmentAmount.ToString(CultureInfo.InvariantCulture));
            siteQry = siteQry + ",InvestmentAmount = " + F;

            F = MyCode.Utils.valNull(obj.WhtDeducted.ToString(CultureInfo.InvariantCulture));
            siteQry = siteQry + ",WhtDeducted = " + F;

            // Example: EntryID 8 gives the condition "WhtOnBankInterestEntryID = 8", and the
            // assignment list starts at "WhtDeductionFK = " once Substring(1) drops its comma.
            SqlDataReader rdr = await Utils.K("WhtOnBankInterest", siteQry.Substring(1), "WhtOnBankInterestEntryID = " + obj.EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtOnBankInterest(rdr);
        }
 

        /// <summary>
        /// Passes the filter text and page values straight to ALL with nothing appended.
        /// </summary>
        public static async Task<List<WeddingWitness>> WeddingWitness(string xmlFilter, int currentPageNo, int gridPageSize)
        {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WeddingWitness.ALL(xmlFilter, currentPageNo, gridPageSize));
            return DTO.WeddingWitness(rdr);
        }

        public static async Task<List<WeddingWitness>> WeddingWitness(string xmlFilter, string parentColumn, int parentEntryID, int currentPageNo, int gridPageSize)
        {
            // Doubling single quotes keeps a name that contains one inside its literal, and a null
            // column becomes an empty literal; column WeddingFK with id 9 appends ", 'WeddingFK',
            // 9" to the ALL text.
            string parentColumnLiteral = (parentColumn ?? "").Replace("'", "''");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WeddingWitness.ALL(xmlFilter, currentPageNo, gridPageSize) + ", '" + parentColumnLiteral + "', " + parentEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WeddingWitness(rdr);
        }

        public static async Task<List<WeddingWitness>> WeddingWitness(string xmlFilter, int currentPageNo, int gridPageSize, string querySuffix)
        {
            // The suffix goes after the ALL text with no separator, so it must start with its own
            // space and keyword, and it is refused unless IsFilterCondition accepts it.
            if (!IsFilterCondition(querySuffix)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.WeddingWitness.ALL(xmlFilter, currentPageNo, gridPageSize) + querySuffix);
            return DTO.WeddingWitness(rdr);
        }

    }

}
