using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WsAccessAccountBalance.Mapped.cs
    [Table("tbWsAccessAccountBalance", Schema = "dbo")]
    #endif
    public partial class WsAccessAccountBalance
    {
        #if REPEAT // built in WsAccessAccountBalance.Mapped.cs
        public WsAccessAccountBalance() { }
        #endif

        /// <summary>
        /// Static, so setting SysDataSP changes the command prefix for every caller in the process,
        /// not just one instance.
        /// </summary>
        private static string sysDataSP = "sprdbApiSys";

        public string _ModelName
        {
            get { return "WsAccessAccountBalance"; }
        }

        public string _TableName
        {
            get { return "tbWsAccessAccountBalance"; }
        }

        public string _SelectSQL
        {
            get
            {
                return "select * from vwWsAccessAccountBalance where EntryID~=0 ";
            }
        }

        /// <summary>
        /// Non-nullable fields are written with "∆" instead of "=" in ToStringUrlParameters. Here
        /// "∆" becomes "=" and every "&amp;" is removed, so the fields run together with no
        /// separator.
        /// </summary>
        #if REPEAT // built in WsAccessAccountBalance.Mapped.cs
        public override String ToString()
        {
            return this.ToStringUrlParameters().Replace("Id=&", "v=4&").Replace("∆", "=").Replace("&", "");
        }
        #endif
        public string ToStringJson(bool withParents=true)
        {
            // The steps run in order. "∆" becomes "=", then each "&" becomes "§", then "=§"
            // becomes "∆". An empty value therefore ends up marked with "∆", while filled values
            // keep "=" followed by "§".
            return this.ToStringUrlParameters(withParents).Replace("Id=&", "v=4&").Replace("∆", "=").Replace("&", "§").Replace("=§", "∆").Replace("«", "»");
        }
        
        /// <summary>
        /// Output starts with "&amp;", and each field ends with "&amp;". Nullable and string fields
        /// always emit their key, with an empty value when null or empty. The two foreign keys are
        /// left out entirely when below 1. With withParents, a foreign key is replaced by the
        /// parent record's own parameter text, which recurses through the parent's parents.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            
            return ("&")
            + 
            ( EntryID >= 1 ? "EntryID="+EntryID.ToString()+"&" : "" )
             + 
            ( WsAccessAuthorizationTokenFK < 1 ? "" : ( withParents ? "WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK="+WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK.ToStringUrlParameters(withParents)+"&" : "WsAccessAuthorizationTokenFK="+WsAccessAuthorizationTokenFK.ToString()+"&" ) )
             + 
            ( String.IsNullOrEmpty(BatchId) ? "BatchId=&" : "BatchId="+BatchId+"&" )
             + 
            ( CustomerBankAccountFK < 1 ? "" : ( withParents ? "CustomerBankAccountCustomerBankAccountFK="+CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents)+"&" : "CustomerBankAccountFK="+CustomerBankAccountFK.ToString()+"&" ) )
            + "RequestDate∆" + RequestDate.ToString() + "&"
             + 
            ( ResponseDate == null ? "ResponseDate=&" : "ResponseDate="+ResponseDate+"&" )
             + 
            ( String.IsNullOrEmpty(Ccy) ? "Ccy=&" : "Ccy="+Ccy+"&" )
             + 
            ( String.IsNullOrEmpty(AccountNumber) ? "AccountNumber=&" : "AccountNumber="+AccountNumber+"&" )
             + 
            ( String.IsNullOrEmpty(BankSortcode) ? "BankSortcode=&" : "BankSortcode="+BankSortcode+"&" )
             + 
            ( DrAvailBal == null ? "DrAvailBal=&" : "DrAvailBal="+DrAvailBal+"&" )
             + 
            ( CrAvailBal == null ? "CrAvailBal=&" : "CrAvailBal="+CrAvailBal+"&" )
             + 
            ( TraceID == null ? "TraceID=&" : "TraceID="+TraceID+"&" )
             + 
            ( String.IsNullOrEmpty(Hash) ? "Hash=&" : "Hash="+Hash+"&" )
             + 
            ( SessionId == null ? "SessionId=&" : "SessionId="+SessionId+"&" )
             + 
            ( String.IsNullOrEmpty(ResponseCode) ? "ResponseCode=&" : "ResponseCode="+ResponseCode+"&" )
             + 
            ( String.IsNullOrEmpty(ResponseMsg) ? "ResponseMsg=&" : "ResponseMsg="+ResponseMsg+"&" )
             + 
            ( String.IsNullOrEmpty(ResponseDesc) ? "ResponseDesc=&" : "ResponseDesc="+ResponseDesc+"&" )
             + 
            ( CreatedBy == null ? "CreatedBy=&" : "CreatedBy="+CreatedBy+"&" )
             + 
            ( CreatedOn == null ? "CreatedOn=&" : "CreatedOn="+CreatedOn+"&" )
             + 
            ( UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy="+UpdatedBy+"&" )
             + 
            ( UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn="+UpdatedOn+"&" )
            + "IsDeleted∆" + IsDeleted + "&"
            + "SysRowVersion∆" + SysRowVersion.ToString() + "&"
             + 
            ( String.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef="+SysRef+"&" )
             + 
            ( DrBookBal == null ? "DrBookBal=&" : "DrBookBal="+DrBookBal+"&" )
             + 
            ( CrBookBal == null ? "CrBookBal=&" : "CrBookBal="+CrBookBal+"&" )
            + ("");
        }

        #if REPEAT // built in WsAccessAccountBalance.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "").Replace("=&", "");
        }
        #endif

        WsAccessAuthorizationToken cWsAccessAuthorizationTokenWsAccessAuthorizationTokenFK;
        [ForeignKey("WsAccessAuthorizationTokenFK")]
        [InverseProperty("WsAccessAccountBalanceWsAccessAuthorizationTokenFKs")]
        public virtual WsAccessAuthorizationToken WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK
        {
            // No query runs when the key is below 1, and the property returns null. Otherwise the
            // first row of the view lookup is cached in the field and returned on later reads
            // without querying again. If the lookup returns no rows, indexing [0] throws.
            get { return (WsAccessAuthorizationTokenFK >= 1 ? cWsAccessAuthorizationTokenWsAccessAuthorizationTokenFK ?? ( cWsAccessAuthorizationTokenWsAccessAuthorizationTokenFK = (DTO.WsAccessAuthorizationToken_X("SELECT * FROM vwWsAccessAuthorizationToken WHERE EntryID = " + WsAccessAuthorizationTokenFK.ToString() + "")).FirstOrDefault() ) : null); }
        }
        CustomerBankAccount cCustomerBankAccountCustomerBankAccountFK;
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsAccessAccountBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            // Same rule as the token parent. A key below 1 gives null, and a key of 1 or more
            // loads once, caches the first row, and throws if the view returns no rows.
            get { return (CustomerBankAccountFK >= 1 ? cCustomerBankAccountCustomerBankAccountFK ?? ( cCustomerBankAccountCustomerBankAccountFK = (DTO.CustomerBankAccount_X("SELECT * FROM vwCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString() + "")).FirstOrDefault() ) : null); }
        }
        
        
        public static string SysDataSP
        {
            // The getter is private, so code outside this class can assign the command name but
            // not read it.
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }
        /// <summary>
        /// Builds a paged list command with the search text in q, the page number in sp and the
        /// page size in ps. With pageNo 3 and pageSize 25 the text ends "&amp;sp=3&amp;ps=25".
        /// Invariant culture keeps the numbers free of group separators in any locale.
        /// </summary>
        #if REPEAT // built in WsAccessAccountBalance.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + @" v=7&w=-&x=-&id="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( ErpWeb.Services.Models.Sessions.UserEntryID )+ @"&s="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( ErpWeb.Services.Models.Sessions.SessionID )+ @"&q=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + @"&sp=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"&ps=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// The row navigation methods share the same prefix and search text. They differ only in
        /// the key that carries id: F for first, L for last, P for previous and N for next.
        /// </summary>
        #if REPEAT // built in WsAccessAccountBalance.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP + @" v=7&w=-&x=-&id="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( ErpWeb.Services.Models.Sessions.UserEntryID )+ @"&s="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( ErpWeb.Services.Models.Sessions.SessionID )+ @"&q=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + @"&F=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + @" v=7&w=-&x=-&id="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( ErpWeb.Services.Models.Sessions.UserEntryID )+ @"&s="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( ErpWeb.Services.Models.Sessions.SessionID )+ @"&q=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + @"&L=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + @" v=7&w=-&x=-&id="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( ErpWeb.Services.Models.Sessions.UserEntryID )+ @"&s="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( ErpWeb.Services.Models.Sessions.SessionID )+ @"&q=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + @"&P=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + @" v=7&w=-&x=-&id="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( ErpWeb.Services.Models.Sessions.UserEntryID )+ @"&s="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( ErpWeb.Services.Models.Sessions.SessionID )+ @"&q=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + @"&N=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
