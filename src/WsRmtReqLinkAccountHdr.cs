/*
 * Maps one row of dbo.tbWsRmtReqLinkAccountHdr, loads its gateway-function and sender-account
 * parents by foreign key on first use, and queries its In and Out child rows through DTO with SQL
 * built from EntryID. Static methods build EXEC text for one shared stored procedure, used for
 * paging and first/last/previous/next navigation. ToStringUrlParameters renders the fields as a
 * Name=value& string, which ToString, ToStringJson and ToStringUrl each reshape with text
 * replacements.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtReqLinkAccountHdr", Schema = "dbo")]
    public class WsRmtReqLinkAccountHdr
    {

        #region Constructors
        public WsRmtReqLinkAccountHdr()
        {

        }
        #endregion

        #region Fields
        /// <summary>
        /// Values below 1 are serialized as "EntryID = null", but the child queries put EntryID
        /// into their WHERE clause whatever its value.
        /// </summary>
        public int EntryID { get; set; }
        public int WsRmtGatewayFunctionsFK { get; set; }
        public string REQUEST_ID { get; set; }
        public string MERCHANT_ID { get; set; }
        public string REQUEST_TS { get; set; }
        public string REQUEST_HASH { get; set; }
        public string SenderName { get; set; }
        public string SenderId { get; set; }
        /// <summary>
        /// A value below 1 means there is no sender: CustomerBankAccountSenderFK returns null, and
        /// ToStringUrlParameters leaves the pair out.
        /// </summary>
        public int SenderFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// This cache is filled once and never cleared, so changing WsRmtGatewayFunctionsFK after
        /// the first read still returns the parent loaded earlier.
        /// </summary>
        private WsRmtGatewayFunctions _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;
        #endregion

        #region Properties
        public string _ModelName { get { return "WsRmtReqLinkAccountHdr"; } }

        public string _TableName { get { return "tbWsRmtReqLinkAccountHdr"; } }

        /// <summary>
        /// The field is static, so assigning SysDataSP redirects ALL and every Row* method for all
        /// callers in the process; the getter is private, so other code can set the name but not
        /// read it.
        /// </summary>
        private static string _SysDataSP = "spWsRmtReqLinkAccountHdr_X"; //Stored procedure to execute
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string _SelectSQL { get { return ""; } 
        }

        private CustomerBankAccount _CustomerBankAccountSenderFK;
        #endregion

        #region Relationships

        /// <returns>WsRmtGatewayFunctions</returns>
        [InverseProperty("WsRmtReqLinkAccountHdrWsRmtGatewayFunctionsFKs")]
        [ForeignKey("WsRmtGatewayFunctionsFK")]
        public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
        {
            get
            {
                // Only positive keys are looked up; 0 or a negative key returns null without a
                // query.
                if (this.WsRmtGatewayFunctionsFK >= 1)
                {
                    if (this._WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK == null)
                    {
                        // FirstOrDefault yields null when no row matches, which leaves the cache
                        // empty, so the next read queries again.
                        this._WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK = DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID = " + this.WsRmtGatewayFunctionsFK).FirstOrDefault(); //FK
                    }
                    return this._WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;
                }
                return null;
            }
        }

        /// <returns>CustomerBankAccount</returns>
        [ForeignKey("SenderFK")]
        [InverseProperty("WsRmtReqLinkAccountHdrSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                if (this.SenderFK >= 1)
                {
                    if (this._CustomerBankAccountSenderFK == null)
                    {
                        // Same lazy pattern as the gateway parent: one query per instance while a
                        // row is found, and a repeat query each time none is.
                        this._CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.SenderFK).FirstOrDefault(); //FK
                    }
                    return this._CustomerBankAccountSenderFK;
                }
                return null;
            }
        }

        //IEnumerable
        public virtual async Task<ICollection<WsRmtReqLinkAccountIn>> WsRmtReqLinkAccountInWsRmtReqLinkAccountHdrFKs(string sqlFilter = "")
        {
            // The filter must pass CRUD.IsFilterCondition or an Exception is thrown; an empty
            // filter gives the bare key query, otherwise " AND " is appended, e.g. EntryID 7 with
            // "IsDeleted = 0" gives "... WHERE WsRmtReqLinkAccountHdrFK = 7 AND IsDeleted = 0".
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.WsRmtReqLinkAccountIn_X("SELECT * FROM tbWsRmtReqLinkAccountIn WHERE WsRmtReqLinkAccountHdrFK = " + this.EntryID + (sqlFilter == "" ? "" : " AND " + sqlFilter));
        }

        //IEnumerable
        public virtual async Task<ICollection<WsRmtReqLinkAccountOut>> WsRmtReqLinkAccountOutWsRmtReqLinkAccountHdrFKs(string sqlFilter = "")
        {
            // Same key and filter rules as the In list, run against tbWsRmtReqLinkAccountOut.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.WsRmtReqLinkAccountOut_X("SELECT * FROM tbWsRmtReqLinkAccountOut WHERE WsRmtReqLinkAccountHdrFK = " + this.EntryID + (sqlFilter == "" ? "" : " AND " + sqlFilter));
        }

        #endregion

        #region Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ""
                        + "EXEC " + SysDataSP + " "
                        + "@pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
                        + "@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ""
                        + ", @pSearch = " + Utils.valNull(search)
			+ ", @pPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
			+ ", @pPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return ""
                        + "EXEC " + SysDataSP + " "
                        + "@pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
                        + "@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ""
                        + ", @pSearch = " + Utils.valNull(search)
			+ ", @pShowFirst = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowLast(int id, string search = "")
        {
            return ""
                        + "EXEC " + SysDataSP + " "
                        + "@pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
                        + "@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ""
                        + ", @pSearch = " + Utils.valNull(search)
			+ ", @pShowLast = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return ""
                        + "EXEC " + SysDataSP + " "
                        + "@pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
                        + "@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ""
                        + ", @pSearch = " + Utils.valNull(search)
			+ ", @pShowPrevious = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            return ""
                        + "EXEC " + SysDataSP + " "
                        + "@pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
                        + "@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ""
                        + ", @pSearch = " + Utils.valNull(search)
			+ ", @pShowNext = " + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        #endregion

        public override string ToString()
        {
            string ModelAsJSON;

            // Every & separator becomes a comma, and every "0001-01-01" is deleted, so a date
            // printed in that form disappears from the output.
            ModelAsJSON = ToStringUrlParameters();
            ModelAsJSON = ModelAsJSON.Replace("&", ",");
            ModelAsJSON = ModelAsJSON.Replace("/=", "/");
            ModelAsJSON = ModelAsJSON.Replace("0001-01-01", "");

            return ModelAsJSON;
        }

        public string ToStringJson(bool withParents = true)
        {
            string ModelAsJSON;

            ModelAsJSON = ToStringUrlParameters(withParents);
            ModelAsJSON = ModelAsJSON.Replace("&", ",");
            ModelAsJSON = ModelAsJSON.Replace("/=", "/");
            // A time ending ":00:00.000" inside quotes is trimmed, each pair of adjacent quotes
            // becomes null, and every "AM" is removed wherever it appears, including inside field
            // values.
            ModelAsJSON = ModelAsJSON.Replace(":00:00.000\"", "\"");
            ModelAsJSON = ModelAsJSON.Replace("\"\"", "null");
            ModelAsJSON = ModelAsJSON.Replace("AM", "");

            return ModelAsJSON;
        }

        //Parameter list to use in calls
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Output starts with a comma and each field ends with &; empty strings and null
            // nullables are written as " = null", and FKs below 1 are omitted. With withParents,
            // the FK pair is replaced by the parent's own string in parentheses, built with the
            // same flag.
            return ""
                        + ","
                        + "EntryID" + (this.EntryID < 1 ? " = null" : "=" + this.EntryID) + "&"
                        + ""
                        + (this.WsRmtGatewayFunctionsFK < 1 ? "" : !withParents ? "WsRmtGatewayFunctionsFK" + "=" + this.WsRmtGatewayFunctionsFK + "&" : "WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK" + "=(" + this.WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) + ")&")
			+ "REQUEST_ID" + (string.IsNullOrEmpty(this.REQUEST_ID) ? " = null" : "=" + this.REQUEST_ID) + "&"
			+ "MERCHANT_ID" + (string.IsNullOrEmpty(this.MERCHANT_ID) ? " = null" : "=" + this.MERCHANT_ID) + "&"
			+ "REQUEST_TS" + (string.IsNullOrEmpty(this.REQUEST_TS) ? " = null" : "=" + this.REQUEST_TS) + "&"
			+ "REQUEST_HASH" + (string.IsNullOrEmpty(this.REQUEST_HASH) ? " = null" : "=" + this.REQUEST_HASH) + "&"
			+ "SenderName" + (string.IsNullOrEmpty(this.SenderName) ? " = null" : "=" + this.SenderName) + "&"
			+ "SenderId" + (string.IsNullOrEmpty(this.SenderId) ? " = null" : "=" + this.SenderId) + "&"
			+ (this.SenderFK < 1 ? "" : !withParents ? "SenderFK" + "=" + this.SenderFK + "&" : "CustomerBankAccountSenderFK" + "=(" + this.CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + ")&")
			+ "CreatedBy" + (this.CreatedBy == null ? " = null" : "=" + this.CreatedBy) + "&"
			+ "CreatedOn" + (this.CreatedOn == null ? " = null" : "=" + this.CreatedOn) + "&"
			+ "UpdatedBy" + (this.UpdatedBy == null ? " = null" : "=" + this.UpdatedBy) + "&"
			+ "UpdatedOn" + (this.UpdatedOn == null ? " = null" : "=" + this.UpdatedOn) + "&"
			+ "IsDeleted" + "=" + this.IsDeleted + "&"
			+ "SysRowVersion" + "=" + this.SysRowVersion + "&"
			+ "SysRef" + (string.IsNullOrEmpty(this.SysRef) ? " = null" : "=" + this.SysRef) + "&"
			+ ""

                ;
        }

        /// <summary>
        /// All commas are stripped, both the leading one and any inside values, leaving the &amp;
        /// separated pairs.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(",", "");
        }
    }
}
