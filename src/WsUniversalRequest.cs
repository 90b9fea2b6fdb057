/*
 * Maps a row of the request table to an entity. It turns its columns into ampersand-delimited
 * key=value text, loads its parent WsUniversalAPI row on first access, queries its child
 * WsUniversalRequestPin rows, and builds EXEC strings for one stored procedure.
 * ToStringUrlParameters produces the base text, and ToString, ToStringJson and ToStringUrl each
 * post-process it with different character replacements. The static SysDataSP name is read by ALL
 * and by each Row method, so setting it redirects all five.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Data.Entity;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbWsUniversalRequest", Schema = "dbo")]
    public partial class WsUniversalRequest
    {


        public string _ModelName { get { return "WsUniversalRequest"; } }
             
        public string _TableName { get { return "dbo.tbWsUniversalRequest"; } }

        public string _SelectSQL { get { return "EXEC spWsUniversalRequest"; } }

        #region Constructors
        public WsUniversalRequest()
        {
        }
        #endregion

        #region propertiesPrivate

        /// <summary>
        /// Caches the parent loaded by WsUniversalAPIWsUniversalAPIFK so later reads reuse the same
        /// object.
        /// </summary>
        private WsUniversalAPI _WsUniversalAPIWsUniversalAPIFK;


        #endregion

             
        #region fields
        /// <summary>
        /// Escapes double quotes and drops every '&amp;', so the key=value pairs run together
        /// without separators.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("\"", "\\\"").Replace("<Root>", "<Root>").Replace("&", ""); }
        /// <summary>
        /// withParents defaults to true here, so the parent row is nested in the text and may be
        /// loaded from the database first. Afterwards '&amp;' becomes %26, and '+' and '&lt;'
        /// become literal U+ text.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("<Root>", "<Root>").Replace("&", "%26").Replace("+", "U+002B").Replace("<", "U+003C"); }
        /// <summary>
        /// EntryID below 1 still emits an empty "&amp;EntryID=", while WsUniversalAPIFK below 1 is
        /// left out. The password is always masked. IsDeleted, SysRowVersion and SysRef are always
        /// written, and Expires never is. Example: EntryID 5, FK 0, UserName "bob" and the rest
        /// empty gives
        /// "&amp;EntryID=5&amp;UserName=bob&amp;IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        { return "" 
	+ (EntryID< 1 ? "&EntryID=" : "&EntryID=" + EntryID.ToString() + "")
	+ (WsUniversalAPIFK< 1 ? "" : (withParents) ? "&WsUniversalAPIWsUniversalAPIFK=" + WsUniversalAPIWsUniversalAPIFK.ToStringUrlParameters(withParents)+ "" : "&WsUniversalAPIFK=" + WsUniversalAPIFK.ToString() + "")
	+ (String.IsNullOrEmpty(UserName) ? "" : "&UserName=" + UserName + "")
	+ (String.IsNullOrEmpty(EncryptedPassword) ? "" : "&EncryptedPassword=******")
	+ (String.IsNullOrEmpty(GrantType) ? "" : "&GrantType=" + GrantType + "")
	+ (String.IsNullOrEmpty(AccessToken) ? "" : "&AccessToken=" + AccessToken + "")
	+ (String.IsNullOrEmpty(TokenType) ? "" : "&TokenType=" + TokenType + "")
	+ (String.IsNullOrEmpty(ExpiresIn) ? "" : "&ExpiresIn=" + ExpiresIn + "")
	+ (Issued == null ? "" : "&Issued=" + Issued.ToString() + "")
	+ (String.IsNullOrEmpty(Error) ? "" : "&Error=" + Error + "")
	+ (String.IsNullOrEmpty(ErrorDescription) ? "" : "&ErrorDescription=" + ErrorDescription + "")
	+ (String.IsNullOrEmpty(MerchantCode) ? "" : "&MerchantCode=" + MerchantCode + "")
	+ (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
	+ (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
	+ (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
	+ (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
	+ "&IsDeleted="+IsDeleted+""
	+ "&SysRowVersion="+SysRowVersion+""
	+ (String.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "")
	+ ""; }
        public string ToStringUrl()
        {
            // Removing '&', '+' and quotes leaves pairs like "EntryID=5UserName=bob".
            return ToStringUrlParameters()
                    .Replace("&", "")
                    .Replace("+", "")
                    .Replace("\"", "");
        }
        #endregion

        #region Relations




       
        /// <summary>
        /// The filter must pass CRUD.IsFilterCondition or an exception is thrown before any query
        /// runs. EntryID is bound as a SQL parameter. A non-empty filter is appended after AND, and
        /// an empty one adds nothing.
        /// </summary>
        public virtual async Task<ICollection<WsUniversalRequestPin>> WsUniversalRequestPinWsUniversalRequestFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.WsUniversalRequestPin(await MyCode.Utils.V("SELECT * FROM [dbo].[tbWsUniversalRequestPin] WHERE [WsUniversalRequestFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }


        [ForeignKey("WsUniversalAPIFK")]
        [InverseProperty("WsUniversalRequestWsUniversalAPIFKs")]
        public virtual WsUniversalAPI WsUniversalAPIWsUniversalAPIFK
        {
            get
            {
                // With no parent key (below 1), null comes back without a query. If the query
                // finds no row, the cache stays null, so the next read queries again.
                if (WsUniversalAPIFK >= 1) 
                    return _WsUniversalAPIWsUniversalAPIFK ?? (_WsUniversalAPIWsUniversalAPIFK = DTO.WsUniversalAPI_X("SELECT * FROM tbWsUniversalAPI WHERE EntryID = " + WsUniversalAPIFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }









        #endregion


        #region Static SPs
        /// <summary>
        /// Static, so one name is shared by every instance and thread of the class.
        /// </summary>
        private static string _SysDataSP = "spWsUniversalRequest";
        public static string SysDataSP
        {
            // The setter is public but the getter is private, so outside code can redirect the
            // procedure but can't read its name.
            private get
            {
                return _SysDataSP;
            }

            set
            {
                _SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                    "EXEC " + SysDataSP + " @UserID = " + GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + 
                    ",	@search = N" + valNull(search)  + ",	@pageNo = "	+ pageNo.ToString(CultureInfo.InvariantCulture) + ",	@pageSize = "	+ pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return
                    "EXEC " + SysDataSP + " @UserID = " + GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + 
                    ",	@search = N" + valNull(search)  + ",	@RowFirst = "	+ id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return
                    "EXEC " + SysDataSP + " @UserID = " + GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + 
                    ",	@search = N" + valNull(search)  + ",	@RowLast = "	+ id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return
                    "EXEC " + SysDataSP + " @UserID = " + GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + 
                    ",	@search = N" + valNull(search)  + ",	@RowPrevious = "	+ id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return
                    "EXEC " + SysDataSP + " @UserID = " + GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + 
                    ",	@search = N" + valNull(search)  + ",	@RowNext = "	+ id.ToString(CultureInfo.InvariantCulture);
        }


        #endregion



        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccessToken { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string EncryptedPassword { get; set; }
        /// <summary>
        /// Values below 1 are written as an empty EntryID by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public string Error { get; set; }
        public string ErrorDescription { get; set; }
        public DateTime? Expires { get; set; }
        public string ExpiresIn { get; set; }
        public string GrantType { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Serialized with the default DateTime.ToString, so the text follows the current culture.
        /// </summary>
        public DateTime? Issued { get; set; }
        public string MerchantCode { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public string TokenType { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Values of 1 or more enable the parent lookup; anything lower makes the parent property
        /// return null.
        /// </summary>
        public int WsUniversalAPIFK { get; set; }
        // Columns BusinessLogic.WsUbaAccountStmtTrans-WsUniversalRequest.cs reads on WsUniversalRequest.
        public decimal Amount { get; set; }
        public int? CustomerFk { get; set; }
        public string Hash { get; set; }
        public string IsSuccessful { get; set; }
        public string RefNo { get; set; }
        public string RequestPayload { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public string ResponsePayload { get; set; }
        public string ServiceCode { get; set; }
        public int? ServiceFK { get; set; }
        public int? TranDate { get; set; }
        public int? VendorPayPortalApiFK { get; set; }
    }
}
