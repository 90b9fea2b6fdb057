using System.Globalization;
 using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // BankAccountBalance : BankAccount
            public async static Task<List<BankAccountBalance>> BankAccountBalances(BankAccountBalance X)
            {
                // cmd receives only CustomerBankAccountFK and TransDate. The other fields add to
                // columns, column_values and updateValues only, so the condition is built from
                // those two columns.
                string cmd = "", columns = "", column_values = "", updateValues = "";
                string val;

                await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(X, CrudAction.Create);
           
                columns = "";
                column_values = "";

                val = valNull(X.CustomerBankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                cmd = cmd + " and CustomerBankAccountFK = " + val;
                column_values = column_values + ", " + val;
                columns = columns + ", CustomerBankAccountFK";
                updateValues = updateValues + ", CustomerBankAccountFK = " + val;
                val = valNull(Utils.ToDateString(X.TransDate));
                cmd = cmd + " and TransDate = " + val;
                column_values = column_values + ", " + val;
                columns = columns + ", TransDate";
                updateValues = updateValues + ", TransDate = " + val;
                // A missing balance reaches valNull as an empty string, not null, through the ?.
                // and ?? pair.
                val = valNull(X.DrTotalBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                column_values = column_values + ", " + val;
                columns = columns + ", DrTotalBankBalance";
                updateValues = updateValues + ", DrTotalBankBalance = " + val;
                val = valNull(X.CrTotalBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                column_values = column_values + ", " + val;
                columns = columns + ", CrTotalBankBalance";
                updateValues = updateValues + ", CrTotalBankBalance = " + val;
                val = valNull(X.DrAvailBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                column_values = column_values + ", " + val;
                columns = columns + ", DrAvailBankBalance";
                updateValues = updateValues + ", DrAvailBankBalance = " + val;
                val = valNull(X.Notes);
                column_values = column_values + ", " + val;
                columns = columns + ", Notes";
                updateValues = updateValues + ", Notes = " + val;
                val = valNull(X.CreatedBy.ToString(), true);
                column_values = column_values + ", " + val;
                columns = columns + ", CreatedBy";
                updateValues = updateValues + ", CreatedBy = " + val;
                val = valNull(Utils.ToDateString(X.CreatedOn));
                column_values = column_values + ", " + val;
                columns = columns + ", CreatedOn";
                updateValues = updateValues + ", CreatedOn = " + val;
                // UpdatedBy and UpdatedOn are always sent as null and IsActive as 1, whatever the
                // incoming object holds.
                val = "null";
                column_values = column_values + ", " + val;
                columns = columns + ", UpdatedBy";
                updateValues = updateValues + ", UpdatedBy = " + val;
                val = "null";
                column_values = column_values + ", " + val;
                columns = columns + ", UpdatedOn";
                updateValues = updateValues + ", UpdatedOn = " + val;
                val = "1";
                column_values = column_values + ", " + val;
                columns = columns + ", IsActive";
                updateValues = updateValues + ", IsActive = " + val;
                val = valNull(X.CrAvailBankBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                column_values = column_values + ", " + val;
                columns = columns + ", CrAvailBankBalance";
                updateValues = updateValues + ", CrAvailBankBalance = " + val;
                val = valNull(X.DrSystemBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                column_values = column_values + ", " + val;
                columns = columns + ", DrSystemBalance";
                updateValues = updateValues + ", DrSystemBalance = " + val;
                val = valNull(X.CrSystemBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                column_values = column_values + ", " + val;
                columns = columns + ", CrSystemBalance";
                updateValues = updateValues + ", CrSystemBalance = " + val;
                
                // Substring(2) drops the leading ", " from the three lists. Substring(5) drops "
                // and " from cmd, so " and CustomerBankAccountFK = 3 and TransDate = D" becomes
                // "CustomerBankAccountFK = 3 and TransDate = D".
                return ErpWeb.Services.Models.DTO.BankAccountBalance(await I("BankAccountBalances", columns.Substring(2), column_values.Substring(2), updateValues.Substring(2), cmd.Substring(5).Replace("UpdatedBy,", "")));

            }
         
        // BankAccount: 
            public async static Task<BankAccount> BankAccount(BankAccount X)
            {
                List<BankAccount> x = null;
                x = await BankAccount(X.EntryID);
                // Zero rows and more than one row both throw.
                if (x == null || x.Count != 1)
                    throw new Exception("BankAccount Not Found");

                BankAccount oldXID = x[0];
                // A differing SysRowVersion means another write happened after the caller read the
                // row.
                if (oldXID.SysRowVersion != X.SysRowVersion)
                    throw new Exception("BankAccount been Updated By another user.");


                // The creator checks run only when UpdatedBy and CreatedBy are both set and
                // differ.
                if (X.UpdatedBy.HasValue && oldXID.CreatedBy.HasValue && oldXID.CreatedBy.Value != X.UpdatedBy.Value)
                {

                    List<Config> l = null;
                    // Any UserLevels row for the updater's id returns the stored row at once.
                    l = await ErpWeb.Services.Models.DTO.Config("Select * from UserLevels Where Cod in(" + X.UpdatedBy.Value.ToString() + ")");
                    if (l != null && l.Count > 0)
                        return oldXID;


                    List<UserData> uo = null;
                    // Built from the session user id and session id, with "null" passed as the
                    // default for each, plus the creator id and the constants 1.
                    uo = await ErpWeb.Services.Models.DTO.UserData("Select * From Users Where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
 + " and SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
 + " and UserEntryID in(Select EntryID From Users Where CreatedBy=" + oldXID.CreatedBy.Value.ToString()
 + ") and MenuID=" + 1.ToString() + " and SubMenuID = " + 1.ToString());

                    // Here a missing, inactive or deleted user record ends the check successfully.
                    // Only an active user record goes on to the Cod lookup, which is the reverse
                    // of the Bank and BalanceCheck checks.
                    if (uo == null || uo.Count == 0 || !uo[0].IsActive || uo[0].IsDeleted)
                        return oldXID;


                    System.Data.DataTable dt = null;
                    dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select Cod From Users Where EntryID in(" + X.UpdatedBy.Value.ToString()
 + ", " + oldXID.CreatedBy.Value.ToString() + ")");

                    // No table, no rows, or a first Cod of "1" throws. Any other first value
                    // allows the edit.
                    if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0].ToString() == "1"))
                    {
                        throw new Exception("Please Login with Above User to Edit this Entry");
                    }

                }

                return oldXID;
   
            }
       
        // BankAccount : ID ===  
            public async static Task<List<BankAccount>> BankAccount(int EntryID)
            {
                // Single-row read by EntryID against BankAccount.FullTableName, with the id
                // formatted invariantly.
                return ErpWeb.Services.Models.DTO.BankAccount(await V("Select * From " + ErpWeb.Services.Models.BankAccount.FullTableName + " WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            }
        
        
        
        // BankAccounts : (GridView)
            public async static Task<List<BankAccount>> BankAccounts()
            {
                // First page, using Utils.PageNumberDefault and Utils.PageSizeDefault with an
                // empty search text.
                return ErpWeb.Services.Models.DTO.BankAccount(await V(ErpWeb.Services.Models.BankAccount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
   
            }
            public async static Task<List<BankAccount>> BankAccounts(string searchText, int page, int pageSize)
            {
                return ErpWeb.Services.Models.DTO.BankAccount(await V(ErpWeb.Services.Models.BankAccount.ALL(searchText, page , pageSize)));
   
            }
           
            /// <summary>
            /// searchText must be "null" or parse as an int. value must be "null" or at most 150
            /// characters. A null reference throws from ToLower.
            /// </summary>
            public async static Task<List<BankAccount>> BankAccounts(string searchText, string value)
            {
                if (searchText.ToLower() != "null" && !int.TryParse(searchText, out var i))
                {
                    throw new Exception("Invalid Search Text");
                }

                if (value.ToLower() != "null" && value.Length > 150)
                {
                    throw new Exception("Invalid Value");
                }

              
                // searchText is matched anywhere in EntryID joined with Name, so "12" finds
                // EntryID 120 or a name containing "12". A searchText of "null" passes the check
                // and is searched for literally. A value of "null" tests Name IS NULL.
                return ErpWeb.Services.Models.DTO.BankAccount(await V("SELECT TOP (@PageSize) * FROM " + ErpWeb.Services.Models.BankAccount.FullTableName + " where CONCAT(EntryID,Name)LIKE '%" + searchText + "%' and Name" + (value.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(value))));
   
            }
           
            /// <summary>
            /// colName must pass IsColumnName. min and max go to ALL as its paging arguments, and
            /// val is appended after " AND ".
            /// </summary>
            public async static Task<List<BankAccount>> BankAccounts(string searchText, string colName, int val, int min, int max)
            {
                
                if (!IsColumnName(colName)) throw new ArgumentException("Invalid column name.", nameof(colName));
                return ErpWeb.Services.Models.DTO.BankAccount(await V(ErpWeb.Services.Models.BankAccount.ALL(searchText, min, max) + " AND " + colName + " = " + val.ToString(System.Globalization.CultureInfo.InvariantCulture)));
             
            }
           
            /// <summary>
            /// query is appended with no separator after passing IsFilterCondition, so it must
            /// begin with its own space.
            /// </summary>
            public async static Task<List<BankAccount>> BankAccounts(string searchText, int min, int max, string query)
            {
                   
                if (!IsFilterCondition(query)) throw new System.Exception("Invalid filter");
                return ErpWeb.Services.Models.DTO.BankAccount(await V(ErpWeb.Services.Models.BankAccount.ALL(searchText, min, max) + query));
            }
         
    }
}
