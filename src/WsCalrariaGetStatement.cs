/*
 * Maps one row of tbWsCalrariaGetStatement, which holds an account number, a start and end date, a
 * status, a customer bank account link and audit columns. It also turns that row into text, loads
 * its parent records on demand and queries its child transaction rows. ToStringUrlParameters
 * builds the key=value text, and ToString, ToStringJson and ToStringUrl only reshape that text.
 * The two navigation getters query DTO on first use and keep the result in private fields. The
 * static Dapper helpers build procedure-call strings from one procedure name that every instance
 * shares.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Generated Model - will be overriden if exists and RegenerateModels = True.
    /// Copy to ModelsPartial folders to persist
    /// </summary>
    [Table("tbWsCalrariaGetStatement", Schema = "dbo")]
    public class WsCalrariaGetStatement
    {
        /*----------------------------------
          * START: PUBLIC DATA MEMBERS  
          *----------------------------------*/


        /// <summary>
        /// EntryID Property
        /// </summary>

        public int EntryID { get; set; }

        /// <summary>
        /// WsCalrariaApiFK Property
        /// </summary>

        public int WsCalrariaApiFK { get; set; }

        /// <summary>
        /// AppId Property
        /// </summary>

        public string AppId { get; set; }


        /// <summary>
        /// AppKey Property
        /// </summary>

        public string AppKey { get; set; }


        /// <summary>
        /// AccountNumber Property
        /// </summary>

        public string AccountNumber { get; set; }


        /// <summary>
        /// StartDate Property
        /// </summary>

        public DateTime StartDate { get; set; }


        /// <summary>
        /// EndDate Property
        /// </summary>

        public DateTime EndDate { get; set; }


        /// <summary>
        /// StatusCode Property
        /// </summary>

        public string StatusCode { get; set; }


        /// <summary>
        /// StatusMessage Property
        /// </summary>

        public string StatusMessage { get; set; }


        /// <summary>
        /// CustomerBankAccountFK Property
        /// </summary>

        public int CustomerBankAccountFK { get; set; }


        /// <summary>
        /// CreatedBy Property
        /// </summary>

        public int? CreatedBy { get; set; }


        /// <summary>
        /// CreatedOn Property
        /// </summary>

        public DateTime? CreatedOn { get; set; }


        /// <summary>
        /// UpdatedBy Property
        /// </summary>

        public int? UpdatedBy { get; set; }


        /// <summary>
        /// UpdatedOn Property
        /// </summary>

        public DateTime? UpdatedOn { get; set; }


        /// <summary>
        /// IsDeleted Property
        /// </summary>

        public bool IsDeleted { get; set; }


        /// <summary>
        /// SysRowVersion Property
        /// </summary>

        public long SysRowVersion { get; set; }


        /// <summary>
        /// SysRef Property
        /// </summary>

        public string SysRef { get; set; }


        /// <summary>
        /// Cache for WsCalrariaApiWsCalrariaApiFK; it stays null until the getter finds a matching
        /// row.
        /// </summary>
        private WsCalrariaApi _WsCalrariaApiWsCalrariaApiFK;

        /// <summary>
        /// Cache for CustomerBankAccountCustomerBankAccountFK; it is filled the same way as the
        /// field above.
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;


        /*----------------------------------
         * END: PUBLIC DATA MEMBERS 
         *----------------------------------*/


        public WsCalrariaGetStatement()
        {
        }


        /*----------------------------------
        * START: DISPLAY NAMES  
        *----------------------------------*/

        public string _ModelName
        {
            get { return "WsCalrariaGetStatement"; }
        }

        public string _TableName
        {
            get { return "tbWsCalrariaGetStatement"; }
        }

        public string _SelectSQL
        {
            get
            {
                // Reads from the view erp.vWsCalrariaGetStatement, not from the mapped table. The
                // trailing space lets a caller append a where clause directly.
                return "select * from erp.vWsCalrariaGetStatement ";
            }
        }

        public override string ToString()
        {
            // Reshapes the parameter text for display. For example, "?EntryID=5&AppId=empty&"
            // becomes "EntryID = 5, AppId = empty, ". Every "&", "=" and "?" is replaced,
            // including any that appear inside a value.
            return this.ToStringUrlParameters().Replace("&", ", ").Replace("=", " = ").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Same as ToString, but parents are expanded by default, double quotes become single
            // quotes, and every occurrence of the text null becomes {}. That includes the text
            // null inside a value.
            return this.ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=", " = ").Replace("\"", "'").Replace("?", "").Replace("null", "{}");
        }

        /// <summary>
        /// Use for http://localhost:xxxx/api/Controller/1/?parameter1=a&parameter2=b
        /// </summary>
        /// <param name="withParents">True = With Parents And Its Reference Parameters</param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID below 1 leaves its key with an empty value, and a foreign key below 1 drops
            // its key entirely. Empty strings and null nullable values print as "empty". Dates and
            // bools use their default culture-dependent ToString. For example, EntryID 0 with
            // WsCalrariaApiFK 0 starts the text as "?EntryID=&AppId=...".
            return ""
                + "?EntryID=" + (EntryID < 1 ? "" : (EntryID.ToString())) + "&"

                + (WsCalrariaApiFK < 1 ? "" : withParents ? ("WsCalrariaApiFK=" + WsCalrariaApiWsCalrariaApiFK.ToStringUrlParameters(withParents) + "&") : ("WsCalrariaApiFK=" + WsCalrariaApiFK.ToString() + "&"))

                + "AppId=" + (string.IsNullOrEmpty(AppId) ? "empty&" : (AppId + "&"))
                + "AppKey=" + (string.IsNullOrEmpty(AppKey) ? "empty&" : (AppKey + "&"))
                + "AccountNumber=" + (string.IsNullOrEmpty(AccountNumber) ? "empty&" : (AccountNumber + "&"))
                + "StartDate=" + StartDate + "&"
                + "EndDate=" + EndDate + "&"
                + "StatusCode=" + (string.IsNullOrEmpty(StatusCode) ? "empty&" : (StatusCode + "&"))
                + "StatusMessage=" + (string.IsNullOrEmpty(StatusMessage) ? "empty&" : (StatusMessage + "&"))
                + (CustomerBankAccountFK < 1 ? "" : withParents ? ("CustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&") : ("CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&"))

                + "CreatedBy=" + (CreatedBy == null ? "empty&" : (CreatedBy.ToString() + "&"))
                + "CreatedOn=" + (CreatedOn == null ? "empty&" : (CreatedOn.ToString() + "&"))
                + "UpdatedBy=" + (UpdatedBy == null ? "empty&" : (UpdatedBy.ToString() + "&"))
                + "UpdatedOn=" + (UpdatedOn == null ? "empty&" : (UpdatedOn.ToString() + "&"))

                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "empty&" : (SysRef + "&"))

                + "";
        }

        /// <summary>
        /// To Use on RestFul Standards: http://localhost:xxxx/api/Controller/1/parameter1/parameter2
        /// </summary>
        /// <returns>No parameters from Parents</returns>
        public string ToStringUrl()
        {
            // Strips every "&" and "?" with no separator in their place. So EntryID 5 and an empty
            // AppId give "EntryID=5AppId=empty…", and withParents stays false, so parent rows are
            // never loaded here.
            return ToStringUrlParameters().Replace("&", "").Replace("?", "");
        }

        /*----------------------------------
         * END: DISPLAY NAMES 
         *----------------------------------*/


        /*----------------------------------
         * START: SYS_CHILDREN_INFO  
         *----------------------------------*/



         public async virtual Task<ICollection<WsCalrariaGetStatementTrans>> WsCalrariaGetStatementTransWsCalrariaGetStatementFKs(string sqlFilter = "")
        {
                // Appends sqlFilter straight after the key comparison, so a filter must begin with
                // its own connector. For example, EntryID 7 with " AND IsDeleted = 0" gives
                // "...WHERE WsCalrariaGetStatementFK = 7 AND IsDeleted = 0". An empty filter
                // returns every child row.
                return await DTO.WsCalrariaGetStatementTrans("SELECT * FROM erp.tbWsCalrariaGetStatementTrans WHERE WsCalrariaGetStatementFK = " + EntryID.ToString() + sqlFilter);
        }
        /*----------------------------------
         * END: SYS_CHILDREN_INFO 
         *----------------------------------*/


        /*----------------------------------
         * START: NAVIGATION PROPERTIES  
         *----------------------------------*/



        /// <summary>
        /// EF Foreign Key: WsCalrariaGetStatement_WsCalrariaApiFKFK
        /// EF Inverse Relationship Property
        /// </summary>
        [ForeignKey("WsCalrariaApiFK")]
        [InverseProperty("WsCalrariaGetStatementWsCalrariaApiFKs")]
        public virtual WsCalrariaApi WsCalrariaApiWsCalrariaApiFK
        {
            get
            {
                // Returns null at once for a key below 1. Otherwise it returns the cached parent,
                // or runs one DTO lookup and stores its FirstOrDefault. If no row matches, the
                // cache stays null, so each later read repeats the query.
                return WsCalrariaApiFK < 1 ? null : _WsCalrariaApiWsCalrariaApiFK != null ? _WsCalrariaApiWsCalrariaApiFK : _WsCalrariaApiWsCalrariaApiFK = DTO.WsCalrariaApi_X(sql: "EntryID = " + WsCalrariaApiFK.ToString()).FirstOrDefault();
            }
        }


        /// <summary>
        /// EF Foreign Key: WsCalrariaGetStatement_CustomerBankAccountFKFK
        /// EF Inverse Relationship Property
        /// </summary>
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsCalrariaGetStatementCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                // Works like the WsCalrariaApi getter: a key below 1 gives null, and a found row
                // is cached. A lookup that finds nothing leaves the field null, so the next read
                // queries again.
                return CustomerBankAccountFK < 1 ? null : _CustomerBankAccountCustomerBankAccountFK != null ? _CustomerBankAccountCustomerBankAccountFK : _CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X(sql: "EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault();
            }
        }



        /*----------------------------------
         * END: NAVIGATION PROPERTIES 
         *----------------------------------*/


        #region Dapper

        private static string _SysDataSP = "[Erp.WsCalrariaGetStatement_Q]";

        /// <summary>
        /// Static, so every instance and every request shares one value. Setting it changes the
        /// procedure that all later ALL and Row* strings call.
        /// </summary>
        public static string SysDataSP
        {
            set { _SysDataSP = value; }
            // The getter is private, so outside code can replace the procedure name but never read
            // it back.
            private get { return _SysDataSP; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The string starts with the procedure name, then the session user id and the session
            // id, with "null" passed as the fallback for each. It ends with the search text and
            // the paging values. Page and row counts use InvariantCulture, so their text does not
            // depend on the server culture.
            return SysDataSP
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @Page = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @Rows = " + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            // Shares the ALL prefix but sends @FindFirst with id in place of the paging values.
            // The stored procedure decides which row that selects.
            return SysDataSP
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @FindFirst = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowLast(int id, string search = "")
        {
            // Same prefix as RowFirst, but the id goes in @FindLast.
            return SysDataSP
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @FindLast = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same prefix as RowFirst, but the id goes in @FindPrevious.
            return SysDataSP
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @FindPrevious = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            // Same prefix as RowFirst, but the id goes in @FindNext. Only the parameter name
            // separates the four Row* builders.
            return SysDataSP
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @FindNext = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        #endregion



    }
}
