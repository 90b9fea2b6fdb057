/*
 * Maps one row of tbWsHeritageAuthorizationToken and turns it into text and SQL command strings.
 * ToStringUrlParameters builds the ampersand-joined field list. ToStringMaskedParameters,
 * ToString, ToStringJson and ToStringUrl all reshape that list. With withParents it nests the
 * parent WsHeritageApi through the lazily loaded navigation property, which runs a query on first
 * use. The child-collection methods and the parent getter build raw SELECT text for DTO. The
 * static ALL and Row* builders share one stored-procedure name kept in a static field, so setting
 * SysDataSP affects every later call in the process.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[Table("tbWsHeritageAuthorizationToken", Schema = "dbo")]
    public partial class WsHeritageAuthorizationToken
    {

        public WsHeritageAuthorizationToken()
        {
        }

    	public string _ModelName
		{
			get { return "WsHeritageAuthorizationToken"; }
		}
		public string _TableName
		{
			get { return "tbWsHeritageAuthorizationToken"; }
		}
		public string _SelectSQL
		{
			// The row_number alias numbers each row as PrimaryKeyID from 1 in descending key
			// order; callers can append a WHERE clause after the trailing space.
			get { return "SELECT row_number() OVER (ORDER BY wsheritage_authorization_tokenpk DESC) AS PrimaryKeyID,* \r\nFROM tbWsHeritageAuthorizationToken "; }
		}

        public override string ToString()
        {
            // Example: "Exclude=&EntryID=5" becomes "Exclude=<i><br/>EntryID=<i>5", which puts one
            // field on each HTML line.
            return this.ToStringMaskedParameters(false).Replace("&", "<br/>").Replace("=", "=<i>").Replace("&", "");
        }

        /// <summary>
        /// Masks by exact substring match against the current field values, so it depends on the
        /// field order that ToStringUrlParameters writes. A Token of abc turns
        /// "&amp;Token=abc&amp;ResponseCode=" into "&amp;Token=***&amp;ResponseCode=".
        /// </summary>
        private string ToStringMaskedParameters(bool withParents)
        {
            var s = this.ToStringUrlParameters(withParents);
            if (!string.IsNullOrEmpty(this.Password)) s = s.Replace("&Password=" + this.Password + "&Token=", "&Password=***&Token=");
            if (!string.IsNullOrEmpty(this.Token)) s = s.Replace("&Token=" + this.Token + "&ResponseCode=", "&Token=***&ResponseCode=");
            return s;
        }

        public string ToStringJson(bool withParents = true)
        {
            // Quotes become &quot; and braces are wrapped in code tags, so nested parent text
            // shows literally in HTML.
            return this.ToStringMaskedParameters(withParents).Replace("&", "<br/>").Replace("=", "=<i>")
            .Replace("\"", "&quot;").Replace("{", "<code>{</code>").Replace("}", "<code>}</code>");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every key is always written, and an EntryID below 1 or a null or empty value leaves
            // that value blank. A WsheritageApiFK below 1 drops its pair entirely. With
            // withParents the parent's own parameter string is nested after a
            // "WsheritageApiFKWsHeritageApi:" prefix, which reads the navigation property and may
            // query the database.
            return "" + "Exclude=" + "" + "&EntryID=" + (this.EntryID < 1 ? "" : "" + this.EntryID.ToString() + "") + (this.WsheritageApiFK < 1 ? "" : withParents ? "&WsheritageApiFK="
            + "WsheritageApiFKWsHeritageApi:" + this.WsHeritageApiWsheritageApiFK.ToStringUrlParameters(withParents) + "" : "&WsheritageApiFK="
            + this.WsheritageApiFK + "") + "" + "&" + "CustomerID=" + (string.IsNullOrEmpty(this.CustomerID) ? "" : "" + this.CustomerID + "") + "&" + "UserName=" + (string.IsNullOrEmpty(this.UserName) ? "" : "" + this.UserName + "") + "&" + "Password=" + (string.IsNullOrEmpty(this.Password) ? "" : "******") + "&" + "Token=" + (string.IsNullOrEmpty(this.Token) ? "" : "" + this.Token + "") + "&" + "ResponseCode=" + (string.IsNullOrEmpty(this.ResponseCode) ? "" : "" + this.ResponseCode + "") + "&" + "ErrorMessage=" + (string.IsNullOrEmpty(this.ErrorMessage) ? "" : "" + this.ErrorMessage + "") + "&CreatedBy=" + (this.CreatedBy == null ? "" : "" + this.CreatedBy.ToString() + "") + "&CreatedOn=" + (this.CreatedOn == null ? "" : "" + this.CreatedOn.ToString() + "") + "&UpdatedBy=" + (this.UpdatedBy == null ? "" : "" + this.UpdatedBy.ToString() + "") + "&UpdatedOn=" + (this.UpdatedOn == null ? "" : "" + this.UpdatedOn.ToString() + "") + "&" + "IsDeleted=" + this.IsDeleted + "" + "&" + "SysRowVersion=" + this.SysRowVersion + "" + "&" + "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : "" + this.SysRef + "");
        }

        public string ToStringUrl()
        {
            // Removing every ampersand runs the fields together, e.g.
            // "Exclude=EntryID=5CustomerID=...".
            return this.ToStringUrlParameters().Replace("Parents=0&", "").Replace("Parents=1&", "").Replace("&", "");
        }

        //Foreign Keys
        public virtual async Task<System.Collections.Generic.ICollection<WsHeritageAccountBalance>> WsHeritageAccountBalanceWsHeritageAuthorizationTokenFKs(string sqlFilter = "")
        {
           // The optional filter is ANDed in parentheses: EntryID 7 with filter "IsDeleted=0"
           // gives "... WHERE WsHeritageAuthorizationTokenFK=7 AND (IsDeleted=0)". An empty filter
           // adds nothing.
           return await DTO.WsHeritageAccountBalance("SELECT * FROM [dbo].[tbWsHeritageAccountBalance] WHERE WsHeritageAuthorizationTokenFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

       public virtual async Task<System.Collections.Generic.ICollection<WsHeritageAccountStmt>> WsHeritageAccountStmtWsHeritageAuthorizationTokenFKs(string sqlFilter = "")
        {
           return await DTO.WsHeritageAccountStmt("SELECT * FROM [dbo].[tbWsHeritageAccountStmt] WHERE WsHeritageAuthorizationTokenFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }


       /// <summary>
       /// Cache for the parent row, filled on the first read of WsHeritageApiWsheritageApiFK when
       /// the key is at least 1.
       /// </summary>
       WsHeritageApi _wsHeritageApiWsheritageApiFK;
		[ForeignKey("WsheritageApiFK")]
		[InverseProperty("WsHeritageAuthorizationTokenWsheritageApiFKs")]
		public virtual WsHeritageApi WsHeritageApiWsheritageApiFK
		{
			get
			{
                // A key below 1 means there is no parent, so no query runs. If the lookup finds no
                // row, the cache stays null and the next read queries again.
                if(this.WsheritageApiFK >= 1)
				{
					if (_wsHeritageApiWsheritageApiFK == null) {
                        _wsHeritageApiWsheritageApiFK = DTO.WsHeritageApi_X("SELECT * FROM tbWsHeritageApi WHERE EntryID=" + this.WsheritageApiFK).FirstOrDefault();
                    }
                    return _wsHeritageApiWsheritageApiFK;
                } else {
                    return null;
                }
            }
        }

        #region "System Data SP "
        /// <summary>
        /// Because it is static, one value is shared by every instance and thread, and the public
        /// setter redirects all ALL and Row* calls.
        /// </summary>
        static string _SysDataSP = "SysDataAPIGET_WsHeritageAuthorizationToken";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }

            set { _SysDataSP = value; }

        }

        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            // Session user and session ID are read at call time, so the text belongs to the
            // current request's session. Numbers use the invariant culture, so pageNo 2 and
            // pageSize 25 always render as "@PageNumber = 2, @PageSize = 25".
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) ;
        }

        public static string RowFirst(int id, string search="")
        {
            // Uses the same prefix as ALL, but passes the record id as @RowFirst in place of
            // paging. RowLast, RowPrevious and RowNext differ only in that parameter name.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture) ;
        }

        public static string RowLast(int id, string search="")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture) ;
        }

        public static string RowPrevious(int id, string search="")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture) ;
        }

        public static string RowNext(int id, string search="")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture) ;
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CustomerID { get; set; }
        public int EntryID { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// ToStringUrlParameters always writes a set password as six asterisks.
        /// </summary>
        public string Password { get; set; }
        public string ResponseCode { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        /// <summary>
        /// ToStringUrlParameters and ToStringUrl write the token unchanged; only ToString and
        /// ToStringJson replace it with three asterisks.
        /// </summary>
        public string Token { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string UserName { get; set; }
        public int WsheritageApiFK { get; set; }
    }
}
