/*
 * Deletes and reads StockSharesHolding rows, and inserts StockSharesPricingHistory rows.
 * DtoStockSharesHoldingDelete validates, then calls DtoStockSharesHoldingUpdate, which writes
 * nothing: it reloads the row, compares SysRowVersion and applies cross-user authority checks,
 * throwing to stop the delete. Only after that is a DELETE statement built and run against
 * MyCode.Database.StockDB. Reads pass SQL text to MyCode.Utils.V and map the reader with
 * DTO.StockSharesHolding, once any caller-supplied column or sort text has matched a regular
 * expression. The pricing insert builds parallel column, value, assignment and match lists for
 * MyCode.Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Net.Mail;
using System.Linq.Expressions;
using System.Security.Policy;
using System.Web.SessionState;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Globalization; 
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    { 
        //1
        public async static Task<int> DtoStockSharesHoldingDelete(StockSharesHolding row)
        {  

            // Both validation and the row gate in DtoStockSharesHoldingUpdate must pass; an
            // exception from either leaves the row in place.
            await BusinessLogic.ValidateBeforePost(row, MyCode.Utils.CrudAction.Delete);
           
             string strSQL = "";
            string strRowID = "";

            /* the code below keeps the record that will be deleted */

            StockSharesHolding rowDeleted = await CRUD.DtoStockSharesHoldingUpdate(row);
            // An empty id text falls back to MyCode.Config.DefaultRowID. Example: EntryID 12
            // produces DELETE Stock.StockSharesHolding WHERE (EntryID = 12).
            strRowID = row.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strRowID))
                strRowID = MyCode.Config.DefaultRowID;

            /*end */

            strSQL = strSQL + "DELETE Stock.StockSharesHolding" +
                 " WHERE (EntryID = " + strRowID + ")";

            // Every MyCode.UI.SingleEnter in the statement is replaced by
            // MyCode.UI.CloseUI_Elements before execution. The integer from ExecSQLAsync is
            // returned.
            return await MyCode.Utils.ExecSQLAsync(MyCode.Database.StockDB, strSQL.Replace(MyCode.UI.SingleEnter, MyCode.UI.CloseUI_Elements));

        }
        
        //2	
        public async static Task<StockSharesHolding> DtoStockSharesHoldingUpdate(StockSharesHolding row)
        {   
             
            //before Post ...
            StockSharesHolding currentRow;

            // Exactly one stored row is required; none or several throw with the
            // EnWords.Please_Reenter_Your_SingIn text.
            List<StockSharesHolding> rowList = await CRUD.StockSharesHolding(row.EntryID);
            if (rowList == null || rowList.Count != 1)  throw new Exception(EnWords.Please_Reenter_Your_SingIn);
            currentRow = rowList[0];
            // A SysRowVersion different from the client's means the row was saved after the client
            // read it.
            if (currentRow.SysRowVersion != row.SysRowVersion)  throw new Exception(EnWords.RowWasEdittedByAnotherUser);
            // The authority checks apply only when both UpdatedBy and the stored CreatedBy are set
            // and differ.
            if ( row.UpdatedBy.HasValue && currentRow.CreatedBy.HasValue && currentRow.CreatedBy.Value != row.UpdatedBy.Value) 
            {
                // Approved Config rows for the updater exempt the updater from the remaining
                // checks.
                List<Config> l = await DTO.Config("and xuser = " + row.UpdatedBy.Value + " and approved = 1 ") ;
                if (l == null || l.Count == 0)
                {
                    // Adm.DboCSC_Msp_UserData receives the session user id, the quoted session id,
                    // 0, the creator, then 1 and 1. A missing, inactive or deleted first row skips
                    // the authority check.
                    List<UserData> luser = await DTO.UserData("exec Adm.DboCSC_Msp_UserData " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "," +
                                MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",0," + currentRow.CreatedBy.Value.ToString() + ",1,1");
                    if (luser != null && luser.Count > 0 && luser[0].IsActive == true && luser[0].IsDeleted == false) 
                    {
                        DataTable lCheck = await MyCode.Utils.GetDTAsync("exec Prs.Mst_DP_Authority_Check_Advanced @EVEntryId = " + row.UpdatedBy.Value + ",@CreatedBy = " + currentRow.CreatedBy.Value + ",@DepartmentFK = -1",false,"","");
                        // Prs.Mst_DP_Authority_Check_Advanced gets the updater, the creator and
                        // DepartmentFK -1. Here a first cell of 1 refuses the change, unlike the 0
                        // that StampDutyPost and StockShares_CheckOwner treat as refusal; an empty
                        // result also throws.
                        if (lCheck == null || lCheck.Rows.Count == 0 || lCheck.Rows[0][0].ToString() == "1")
                            {throw new Exception( EnWords.Error_User_has_no_authority_to_change_data );}
                        lCheck = null;
                    }
                    luser = null;
                }
                l = null;
            } 
           
            //end of Before post 

            return (currentRow);  

        }

        //StockSharesHolding  StockSharesHolding   StockSharesHolding  StockSharesHolding

        //6	
        public async static Task<List<StockSharesHolding>> StockSharesHolding()
        {
            SqlDataReader reader;
            
            reader = await MyCode.Utils.V(Models.StockSharesHolding.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

            return DTO.StockSharesHolding(reader); 
        }
        //7	
        public async static Task<List<StockSharesHolding>> StockSharesHolding(int ID)
        {
            SqlDataReader reader;
            
            // Appends the id condition to MyHelper.StockSharesHoldingSelect. The int renders
            // without group separators in the invariant culture.
            reader = await MyCode.Utils.V(MyHelper.StockSharesHoldingSelect + " WHERE EntryID = " + ID.ToString(CultureInfo.InvariantCulture));

            return DTO.StockSharesHolding(reader); 
        }
        //7a	
        public async static Task<List<StockSharesHolding>> StockSharesHolding(
            string strEntryID, string strStockSharesFK, string strBrokerFK, string strHoldingDate, string strNotes)
        {
            SqlDataReader reader;
            int intValue;
            DateTime dateValue;

            // Each argument must be null (any case) or parse as its type, and Notes may hold at
            // most 50 characters. The checked texts are inserted unchanged, so integer arguments
            // keep any surrounding spaces that TryParse allowed.
            if (strEntryID.ToLower() != "null" && !int.TryParse(strEntryID, out intValue))
                throw new Exception("Invalid EntryID");
            if (strStockSharesFK.ToLower() != "null" && !int.TryParse(strStockSharesFK, out intValue))
                throw new Exception("Invalid StockSharesFK");
            if (strBrokerFK.ToLower() != "null" && !int.TryParse(strBrokerFK, out intValue))
                throw new Exception("Invalid BrokerFK");
            if (strHoldingDate.ToLower() != "null" && !DateTime.TryParse(strHoldingDate, out dateValue))
                throw new Exception("Invalid HoldingDate");
            if (strNotes.ToLower() != "null" && strNotes.Length > 50)
                throw new Exception("Notes is too long");

            // Integer tokens are placed bare, while HoldingDate and Notes go through
            // SingleQuotesExceptNull.
            reader = await MyCode.Utils.V("exec Stock.Msp_StockSharesHolding_Filter @EntryID = " + strEntryID +
                ", @StockSharesFK = " + strStockSharesFK +
                ", @BrokerFK = " + strBrokerFK +
                ", @HoldingDate = " + MyCode.Utils.SingleQuotesExceptNull(strHoldingDate) +
                ", @Notes = " + MyCode.Utils.SingleQuotesExceptNull(strNotes) + ";");

            return DTO.StockSharesHolding(reader);
        }
        //8	
        public async static Task<List<StockSharesHolding>> StockSharesHolding(
	    string strFilter, int intPageNumber, int TopRows)
        {
            SqlDataReader reader;

            // intPageNumber and TopRows are passed to ALL in the page number and page size
            // positions.
            reader = await MyCode.Utils.V(Models.StockSharesHolding.ALL(
            strFilter, intPageNumber, TopRows));

            return DTO.StockSharesHolding(reader);
        }
        //8a	
        public async static Task<List<StockSharesHolding>> StockSharesHolding(
	    string strFilter, string strColumnName, int intColumnValue, int intFromRow, int TopRows)
        {
            SqlDataReader reader;

            // The column name may contain only word characters, dots and square brackets, so
            // s.[BrokerFK] passes and BrokerFK OR 1 throws. The integer value is rendered in the
            // invariant culture.
            if (!string.IsNullOrEmpty(strColumnName) && !Regex.IsMatch(strColumnName, @"^[\w\.\[\]]+$"))
                throw new ArgumentException("Invalid column name");

            reader = await MyCode.Utils.V(Models.StockSharesHolding.ALL(
            strFilter, intFromRow, TopRows) + " AND " + strColumnName + " = " + intColumnValue.ToString(CultureInfo.InvariantCulture));

            return DTO.StockSharesHolding(reader);
        }
        //9	
        public async static Task<List<StockSharesHolding>> StockSharesHolding(
	    string strFilter, int intFromRow, int TopRows, string strColumnToSort)
        {
            SqlDataReader reader;

            // Accepts an empty string, or an optional order by prefix followed by comma-separated
            // names, each with an optional asc or desc, in any letter case. ORDER BY QuoteDate
            // DESC, EntryID passes; EntryID; x throws. The text is appended directly, so it must
            // supply its own leading space.
            if (!string.IsNullOrEmpty(strColumnToSort) && !Regex.IsMatch(strColumnToSort, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Invalid sort expression");

            reader = await MyCode.Utils.V(Models.StockSharesHolding.ALL(
            strFilter, intFromRow, TopRows) + strColumnToSort);

            return DTO.StockSharesHolding(reader);
        }

        //StockSharesPricingHistory  StockSharesPricingHistory   StockSharesPricingHistory

        //10	
        public async static Task<List<StockSharesPricingHistory>> DtoStockSharesPricingHistoryInsert(StockSharesPricingHistory row)
        {
            // Builds four parallel lists: strColumns, strValues, strUpdate with column = value
            // pairs, and strWhere matching on StockSharesFK and QuoteDate only. UpdatedBy and
            // UpdatedOn are always null, and SysRowVersion starts at 1.
            await BusinessLogic.ValidateBeforePost(row, MyCode.Utils.CrudAction.Create);

            string strColumns = "";
            string strWhere = "";
            string strValue = "";
            string strValues = "";
            string strUpdate = "";

            strValue = MyCode.Utils.valNull(row.StockSharesFK.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " AND StockSharesFK = " + strValue;
            strValues = strValues + ", " + strValue;
            strColumns += ", StockSharesFK";
            strUpdate = strUpdate + ", StockSharesFK = " + strValue;

            strValue = MyCode.Utils.valNull(row.QuotedPrice.ToString(CultureInfo.InvariantCulture), true);
            strValues = strValues + ", " + strValue;
            strColumns += ", QuotedPrice";
            strUpdate = strUpdate + ", QuotedPrice = " + strValue;

            strValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(row.QuoteDate));
            strWhere = strWhere + " AND QuoteDate = " + strValue;
            strValues = strValues + ", " + strValue;
            strColumns += ", QuoteDate";
            strUpdate = strUpdate + ", QuoteDate = " + strValue;

            strValue = MyCode.Utils.valNull(row.Notes);
            strValues = strValues + ", " + strValue;
            strColumns += ", Notes";
            strUpdate = strUpdate + ", Notes = " + strValue;

            strValue = MyCode.Utils.valNull(row.CreatedBy.ToString(), true);
            strValues = strValues + ", " + strValue;
            strColumns += ", CreatedBy";
            strUpdate = strUpdate + ", CreatedBy = " + strValue;

            strValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(row.CreatedOn));
            strValues = strValues + ", " + strValue;
            strColumns += ", CreatedOn";
            strUpdate = strUpdate + ", CreatedOn = " + strValue;

            strValue = "null";
            strValues = strValues + ", " + strValue;
            strColumns += ", UpdatedBy";
            strUpdate = strUpdate + ", UpdatedBy = " + strValue;

            strValue = "null";
            strValues = strValues + ", " + strValue;
            strColumns += ", UpdatedOn";
            strUpdate = strUpdate + ", UpdatedOn = " + strValue;

            strValue = "1";
            strValues = strValues + ", " + strValue;
            strColumns += ", SysRowVersion";
            strUpdate = strUpdate + ", SysRowVersion = " + strValue;

            // Substring(2) drops each leading comma and space, and Substring(5) drops the leading
            // " AND ", so StockSharesFK 4 gives StockSharesFK = 4 AND QuoteDate = ... Any
            // SingleEnter in the match text is then replaced by CloseUI_Elements.
            SqlDataReader reader = await MyCode.Utils.I("Stock.StockSharesPricingHistory",
                strColumns.Substring(2), strValues.Substring(2), strUpdate.Substring(2),
                strWhere.Substring(5).Replace(MyCode.UI.SingleEnter, MyCode.UI.CloseUI_Elements));

            return DTO.StockSharesPricingHistory(reader);
        }
    }

}
