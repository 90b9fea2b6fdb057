/*
 * Read, insert and edit-guard operations for customer bank accounts and their monthly balances.
 * The reads build SQL text, run it through Utils.V and map the reader through
 * DTO.CustomerBankAccount. Create turns a CustomerBankAccountBalance model into several parallel
 * strings and hands them, with the table name, to one Utils.I call. Update reloads the account
 * through the single-EntryID read, checks SysRowVersion and then the cross-user ownership rules.
 * It returns the stored row when editing is allowed and throws otherwise.
 */
using ErpWeb.Services.MyCode;
using System; using System.Collections.Generic; using System.Globalization;
using System.Linq; using System.Threading.Tasks;
using System.Data; using Newtonsoft.Json;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CustomerBankAccount

        public static async Task<List<CustomerBankAccount>> CustomerBankAccount()
        {
            List<CustomerBankAccount> l = DTO.CustomerBankAccount(await Utils.V(Models.CustomerBankAccount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return l;
        }

        public static async Task<List<CustomerBankAccount>> CustomerBankAccount(int EntryID)
        {
            // EntryID is an int rendered with the invariant culture and appended to the query
            // text; Update expects exactly one row back.
            List<CustomerBankAccount> l = DTO.CustomerBankAccount(await Utils.V("<customerbankaccount by entryid>" + EntryID.ToString(CultureInfo.InvariantCulture)));
            return l;
        }

        public static async Task<List<CustomerBankAccount>> CustomerBankAccount(string xWhere, int PageIndex, int PageSize)
        {
            List<CustomerBankAccount> l = DTO.CustomerBankAccount(await Utils.V(Models.CustomerBankAccount.ALL(xWhere, PageIndex, PageSize)));
            return l;
        }

        public static async Task<List<CustomerBankAccount>> CustomerBankAccount(string xWhere, int PageIndex, int PageSize, string OrderBy)
        {
            // OrderBy is appended unchanged after the ALL query and must pass IsFilterCondition.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            List<CustomerBankAccount> l = DTO.CustomerBankAccount(await Utils.V(Models.CustomerBankAccount.ALL(xWhere, PageIndex, PageSize) + OrderBy));
            return l;
        }

        public static async Task<List<CustomerBankAccount>> CustomerBankAccount(string xWhere, string OrderBy, int Top, int PageIndex, int PageSize)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // Adds ORDER BY plus OFFSET 0 ROWS FETCH NEXT Top ROWS ONLY, so only the first Top
            // rows of the sorted result come back; with Top 10, at most 10 rows are returned.
            List<CustomerBankAccount> l = DTO.CustomerBankAccount(await Utils.V(Models.CustomerBankAccount.ALL(xWhere, PageIndex, PageSize) + " ORDER BY " + OrderBy + " OFFSET 0 ROWS FETCH NEXT " + Top.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));
            return l;
        }

        public static async Task<List<CustomerBankAccount>> CustomerBankAccount(string EntryID, string IncludeEntryIds)
        {
            int r = 0;
            // EntryID must be "null" in any letter case or an integer. IncludeEntryIds may be
            // "null" or any text up to 150 characters.
            if (EntryID.ToLower() != "null" && int.TryParse(EntryID, out r)==false)
                throw new Exception("The query string EntryID must be an Integer");
            if(IncludeEntryIds.ToLower()!="null" && IncludeEntryIds.Length>150)
                throw new Exception("The query string IncludeEntryIds length must be less than 150.");
            // EntryID goes into the first IN list unquoted, while IncludeEntryIds passes through
            // SingleQuotesExceptNull first.
            List<CustomerBankAccount> l = DTO.CustomerBankAccount(await Utils.V("SELECT * FROM dbo.tbCustomerBankAccount WHERE entryid  IN (" + EntryID + ") OR entryid  IN (" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(IncludeEntryIds)));
            return l;
        }

        /// <summary>
        /// Builds S as an AND-joined key match on account, year and month, P as &amp;name=value
        /// pairs, G as CRLF-separated column names, and PostData as data[0][column_suffix]=value
        /// entries, all from the balance model.
        /// </summary>
        public static async Task<List<Models.CustomerBankAccountBalance>> Create(Models.CustomerBankAccountBalance X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Create);
            string G = "", S = "", V = "", P = "", PostData = "";
            // The first fragment of S, P and G carries the separator trimmed later: S loses ' AND
            // ' via Substring(5), P loses '&' via Substring(1), and G loses CRLF via Substring(2).
            V = Utils.valNull(X.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true); S +=  " AND customerbankaccountfk = "+ V; P += "&customerbankaccountfk="+ V ; G +="\r\nCustomerBankAccountFK";
            PostData += "data[0][customerbankaccountfk_e3]="+ V;

            V = Utils.valNull(X.pYear.ToString(CultureInfo.InvariantCulture), true); S +=  " AND year = "+ V; P += "&year="+ V ; G +="\r\nYear";
            PostData += "&data[0][year_n3]="+ V;

            V = Utils.valNull(X.pMonth.ToString(CultureInfo.InvariantCulture), true); S +=  " AND month = "+ V; P += "&month="+ V ; G +="\r\nMonth";
            PostData += "&data[0][month_n3]="+ V;

            // OpeningBalance and ClosingBalance are rendered with the invariant culture, so a
            // decimal point appears as '.' whatever the server locale.
            V = Utils.valNull(X.OpeningBalance.ToString(CultureInfo.InvariantCulture), true); P += "&openingbalance="+ V ; G +="\r\nOpeningBalance";
            PostData += "&data[0][openingbalance_n3]="+ V;

            V = Utils.valNull(X.ClosingBalance.ToString(CultureInfo.InvariantCulture), true); P += "&closingbalance="+ V ; G +="\r\nClosingBalance";
            PostData += "&data[0][closingbalance_n3]="+ V;

            V = Utils.valNull(Utils.ToDateString(X.LastIceDate)); P += "&lasticedate="+ V ; G +="\r\nLastIceDate";
            PostData += "&data[0][lasticedate_d3]="+ V;

            V = Utils.valNull(X.CreatedBy.ToString(), true); P += "&createdby="+ V ; G +="\r\nCreatedBy";
            PostData += "&data[0][createdby_n3]="+ V;

            V = Utils.valNull(Utils.ToDateString(X.CreatedOn)); P += "&createdon="+ V ; G +="\r\nCreatedOn";
            PostData += "&data[0][createdon_d3]="+ V;

            // DeletedBy, DeletedOn and DeletedByComment are always sent as NULL for a new balance
            // row, whatever the model holds.
            V = "NULL"; P += "&deletedby="+ V ; G +="\r\nDeletedBy";
            PostData += "&data[0][deletedby_n3]="+ V;

            V = "NULL"; P += "&deletedon="+ V ; G +="\r\nDeletedOn";
            PostData += "&data[0][deletedon_d3]="+ V;

            V = "NULL"; P += "&deletedbycomment="+ V ; G +="\r\nDeletedByComment";
            PostData += "&data[0][deletedbycomment_s3]="+ V;

            // After S.Substring(5) removes the leading ' AND ', the Replace turns every lowercase
            // "and" left in the condition, including any inside values, into "AND".
            System.Data.SqlClient.SqlDataReader L1 = await Utils.I( "customerbankaccountbalance",G.Substring(2),P.Substring(1),PostData.Substring(2),S.Substring(5).Replace("and","AND"));

            List <Models.CustomerBankAccountBalance> l = DTO.CustomerBankAccountBalance(L1); 
            return l;
        }
        #endregion
        /// <summary>
        /// Writes nothing itself. It returns the stored account when the caller may edit it and
        /// throws otherwise.
        /// </summary>
        public static async Task<CustomerBankAccount> Update(CustomerBankAccount X)
        {
            List<CustomerBankAccount> L = await CustomerBankAccount(X.EntryID);
            if (L == null || L.Count != 1)
                throw new Exception("Query String Id Not Found.");
            CustomerBankAccount E = L[0];
            if (E.SysRowVersion != X.SysRowVersion)
                throw new Exception("The record was changed by another user.");
            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (X.UpdatedBy.HasValue && E.CreatedBy.HasValue && E.CreatedBy.Value != X.UpdatedBy.Value)
            {
                List<Models.Config> cc = await DTO.Config("SELECT rowguid as RecID FROM config WHERE entryid=" + X.UpdatedBy.Value.ToString() + "");
                // The user lookup and permission query run only when no Config row matches the
                // updater; a match skips straight to returning E.
                if (cc == null || cc.Count == 0)
                {
                    List<UserData> Me = await DTO.UserData("SELECT * FROM dbo.get_userdata((SELECT TOP 1 rowid FROM dbo.erpusersessions WHERE connectionid = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "'   AND statuscode = 0  OR sessionfk = (SELECT rowid  FROM dbo.erpuserlogins WHERE rowguid='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "')),3," + E.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString() + ")");
                    if (Me != null && Me.Count > 0 && Me[0].IsActive && !Me[0].IsDeleted)
                    {
                        System.Data.DataTable dtbl = await Utils.GetDTAsync("SELECT  CASE WHEN (createdby =" + X.UpdatedBy.Value.ToString() + " OR " + E.CreatedBy.Value.ToString() + "  = createdby ) THEN 'GRANT'  ELSE 'DENY' END AS Permission FROM systables WHERE parenttable='customerbankaccount'", false, "", "");
                        // Throws when the permission query returns no table or no rows, or when
                        // its first row reads "DENY". Only the first row is examined.
                        if (dtbl == null || dtbl.Rows.Count == 0 || (dtbl.Rows[0][0].ToString() == "DENY"))
                        {
                            throw new Exception("User Doest not have the Edit Rights.");
                        }
                        dtbl = null;
                    }
                    Me = null;
                }
                cc = null;
            }
            return E;
         }
        
     }
}
