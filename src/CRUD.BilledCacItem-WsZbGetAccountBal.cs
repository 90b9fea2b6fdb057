/*
 * Reads BilledCacItem rows by default page, batch id, filter, column match, raw suffix or a
 * four-value batch lookup, and inserts WsZbGetAccountBal records. Each reader builds query text,
 * runs it through Utils.V and maps the reader with DTO.BilledCacItem. The batch lookup checks each
 * string argument before splicing it into the query. CreateAccountBalanceLog validates the item
 * and accumulates a column list, a value list, an update list and a condition. It passes them to
 * Utils.I and maps the result with DTO.WsZbGetAccountBal.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<BilledCacItem>> GetBilledCacItems()
        {
            // An empty filter with the default page number and size returns just that default
            // page.
            SqlDataReader dr =
                await Utils.V(BilledCacItem.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<BilledCacItem> li = DTO.BilledCacItem(dr);
            return li;
        }


        public async Task<List<BilledCacItem>> GetBilledCacItems(int batchId)
        {
            // batchId is formatted with the invariant culture and appended to a fixed query
            // prefix.
            SqlDataReader dr = await Utils.V(A.OTWB.B(2172606) + batchId.ToString(CultureInfo.InvariantCulture));
            List<BilledCacItem> li = DTO.BilledCacItem(dr);
            return li;
        }


        public async Task<List<BilledCacItem>> GetBilledCacItems(string where, int page, int pageSize)
        {
            SqlDataReader dr =
                await Utils.V(BilledCacItem.ALL(where, page, pageSize));
            List<BilledCacItem> li = DTO.BilledCacItem(dr);
            return li;
        }


        public async Task<List<BilledCacItem>> GetBilledCacItemsByFilter(string where, string prop, int value,
            int page, int pageSize)
        {
            // An empty or null prop skips the check. Otherwise only word characters, dots and
            // square brackets are allowed; for example "dbo.[BatchId]" passes, while "Amount + 1"
            // throws because of the spaces and plus sign.
            if (!string.IsNullOrEmpty(prop) && !Regex.IsMatch(prop, @"^[\w\.\[\]]+$"))
            {
                throw new ArgumentException("Invalid column name.", nameof(prop));
            }

            string qry = BilledCacItem.ALL(where, page, pageSize);
            // The column name and the invariant-formatted integer are appended after the query
            // from ALL.
            qry += A.OTWB.B(1493668) + prop + A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(qry);
            List<BilledCacItem> li = DTO.BilledCacItem(dr);
            return li;
        }


        public async Task<List<BilledCacItem>> GetBilledCacItemsBySql(string where, int page, int pageSize,
            string extra)
        {
            // extra is appended as raw query text, so it must first pass IsFilterCondition.
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(BilledCacItem.ALL(where, page, pageSize) + extra);
            List<BilledCacItem> li = DTO.BilledCacItem(dr);
            return li;
        }


        /// <summary>
        /// Each argument must either equal the fixed sentinel text, ignoring case, or parse as an
        /// int (the last one as a DateTime). A null argument throws from ToLower before any check.
        /// </summary>
        public async Task<List<BilledCacItem>> GetBilledCacItemsBatch(string cini, string AccountNumber,
            string customerid, string strSQLfilter)
        {
            int n;
            DateTime d;
            if (cini.ToLower() != A.OTWB.B(1525) && !int.TryParse(cini, out n))
            {
                throw new Exception(A.OTWB.B(1516294));
            }

            // int.TryParse limits numbers to the int range, so "12345678901" is rejected even
            // though it is all digits.
            if (AccountNumber.ToLower() != A.OTWB.B(1525) && !int.TryParse(AccountNumber, out n))
            {
                throw new Exception(A.OTWB.B(1592429));
            }

            if (customerid.ToLower() != A.OTWB.B(1525) && !int.TryParse(customerid, out n))
            {
                throw new Exception(A.OTWB.B(1521111));
            }

            // The last argument is checked as a DateTime, so "2" or "abc" that fail
            // DateTime.TryParse throw here.
            if (strSQLfilter.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(strSQLfilter, out d))
            {
                throw new Exception(A.OTWB.B(1495405));
            }

            // The four checked values are spliced into fixed query text in argument order.
            SqlDataReader dr = await Utils.V(A.OTWB.B(2172719) + cini + A.OTWB.B(1772092) +
                                             AccountNumber + A.OTWB.B(1520474) + customerid +
                                             A.OTWB.B(1494544) + strSQLfilter);
            List<BilledCacItem> li = DTO.BilledCacItem(dr);
            return li;
        }


        /// <summary>
        /// Validation runs before any fragment is built.
        /// </summary>
        public async Task<List<WsZbGetAccountBal>> CreateAccountBalanceLog(WsZbGetAccountBal attr)
        {
            await BusinessLogic.ValidateBeforePost(attr, Utils.CrudAction.Create);
            string strField = string.Empty;
            string strParam = string.Empty;
            string strValue = string.Empty;
            string DynSQL = string.Empty;
            string DynSQL2 = string.Empty;
            // WsZbApiFK, BatchId, RequestDate and SenderFK are the only fields also added to
            // DynSQL2, so the condition passed to Utils.I matches on these four.
            strField = attr.WsZbApiFK.ToString(CultureInfo.InvariantCulture);
            strField = Utils.valNull(strField, true);
            DynSQL2 = DynSQL2 + A.OTWB.B(1967717) + strField;
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1967752);
            DynSQL = DynSQL + A.OTWB.B(1967775) + strField;
            strField = attr.BatchId;
            strField = Utils.valNull(strField);
            DynSQL2 = DynSQL2 + A.OTWB.B(1963857) + strField;
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1963888);
            DynSQL = DynSQL + A.OTWB.B(1963907) + strField;
            // Fields from here that skip DynSQL2 only go into the value, column and update lists.
            strField = attr.AccountNumber;
            strField = Utils.valNull(strField);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1858508);
            DynSQL = DynSQL + A.OTWB.B(1858539) + strField;
            strField = attr.CustomerID;
            strField = Utils.valNull(strField);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(2126060);
            DynSQL = DynSQL + A.OTWB.B(2126085) + strField;
            strField = attr.Username;
            strField = Utils.valNull(strField);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1961952);
            DynSQL = DynSQL + A.OTWB.B(1961973) + strField;
            strField = attr.Password;
            strField = Utils.valNull(strField);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1506853);
            DynSQL = DynSQL + A.OTWB.B(1506874) + strField;
            strField = Utils.valNull(Utils.ToDateString(attr.RequestDate));
            DynSQL2 = DynSQL2 + A.OTWB.B(2069870) + strField;
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1981945);
            DynSQL = DynSQL + A.OTWB.B(1981972) + strField;
            strField = attr.SenderFK.ToString(CultureInfo.InvariantCulture);
            strField = Utils.valNull(strField, true);
            DynSQL2 = DynSQL2 + A.OTWB.B(1506321) + strField;
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1506354);
            DynSQL = DynSQL + A.OTWB.B(1506375) + strField;
            strField = attr.ResponseCode;
            strField = Utils.valNull(strField);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1868959);
            DynSQL = DynSQL + A.OTWB.B(1868988) + strField;
            strField = attr.ResponseDescription;
            strField = Utils.valNull(strField);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1869023);
            DynSQL = DynSQL + A.OTWB.B(1869066) + strField;
            strField = attr.DrCurrentBalance.ToString();
            strField = Utils.valNull(strField, true);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(2172871);
            DynSQL = DynSQL + A.OTWB.B(2172908) + strField;
            strField = attr.CrCurrentBalance.ToString();
            strField = Utils.valNull(strField, true);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(2172951);
            DynSQL = DynSQL + A.OTWB.B(2172988) + strField;
            strField = attr.CreatedBy.ToString();
            strField = Utils.valNull(strField, true);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1492285);
            DynSQL = DynSQL + A.OTWB.B(1492308) + strField;
            strField = Utils.valNull(Utils.ToDateString(attr.CreatedOn));
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1492337);
            DynSQL = DynSQL + A.OTWB.B(1492360) + strField;
            // These three columns get the fixed values 1, 1 and 0 rather than values from attr.
            strField = "1";
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1492389);
            DynSQL = DynSQL + A.OTWB.B(1492412) + strField;
            strField = "1";
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1492441);
            DynSQL = DynSQL + A.OTWB.B(1492464) + strField;
            strField = "0";
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1492493);
            DynSQL = DynSQL + A.OTWB.B(1492516) + strField;
            strField = attr.DrAvailableBalance.ToString();
            strField = Utils.valNull(strField, true);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(2099258);
            DynSQL = DynSQL + A.OTWB.B(2099299) + strField;
            strField = attr.CrAvailableBalance.ToString();
            strField = Utils.valNull(strField, true);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(2099478);
            DynSQL = DynSQL + A.OTWB.B(2099519) + strField;
            strField = Utils.valNull(Utils.ToDateString(attr.DateConfirmed));
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1507285);
            DynSQL = DynSQL + A.OTWB.B(1507316) + strField;
            strField = attr.CustomerMandateFK.ToString();
            strField = Utils.valNull(strField, true);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1545310);
            DynSQL = DynSQL + A.OTWB.B(1545349) + strField;
            strField = attr.IppFundingAccountFK.ToString();
            strField = Utils.valNull(strField, true);
            strValue = strValue + A.OTWB.B(2226) + strField;
            strParam += A.OTWB.B(1547865);
            DynSQL = DynSQL + A.OTWB.B(1547908) + strField;

            // The column, value and update lists lose their first two characters, and the
            // condition loses five, before Utils.I runs.
            SqlDataReader dr = await Utils.I(A.OTWB.B(2173031), strParam.Substring(2), strValue.Substring(2),
                DynSQL.Substring(2), DynSQL2.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            List<WsZbGetAccountBal> li = DTO.WsZbGetAccountBal(dr);
            return li;
        }
    }
}
