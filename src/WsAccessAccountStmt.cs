/*
 * Maps rows of the tbWsAccessAccountStmt table, whose schema is quoted below, to an object,
 * renders that object as text, and builds SQL strings for listing and row navigation. The text
 * methods all start from ToStringUrlParameters: ToString, ToStringUrl and ToStringJson each
 * post-process its output with plain string replacements. The two parent properties query the
 * database lazily, the first time either is read or when ToStringUrlParameters runs with
 * withParents set. The static query builders share one static SysDataSP value and read the current
 * user and session IDs from session state on every call.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /*
CREATE TABLE [dbo].[tbWsAccessAccountStmt] (
    [EntryID]                     INT            IDENTITY (1, 1) NOT NULL,
    [WsAccessAuthorizationTokenFK]       INT            NOT NULL,
    [CustomerBankAccountFK]              INT            NOT NULL,
    [BatchId]                     NVARCHAR (100) NOT NULL,
    [AccountNumber]            NVARCHAR (100) NOT NULL,
    [StartDate]                           DATETIME       NOT NULL,
    [EndDate]                           DATETIME       NOT NULL,
    [TraceId]                          INT            NULL,
    [Hash]                        NVARCHAR (100) NOT NULL,
    [RequestDate]                     DATETIME       NOT NULL,
    [ResponseCode]                NVARCHAR (100) NULL,
    [ResponseMsg]              NVARCHAR (MAX) NULL,
    [ResponseDesc]              NVARCHAR (MAX) NULL,
    [CreatedBy]                   INT            NULL,
    [CreatedOn]                   DATETIME       NULL,
    [UpdatedBy]                   INT            NULL,
    [UpdatedOn]                   DATETIME       NULL,
    [SysRef]                      NVARCHAR (100) NULL,
    [IsDeleted]                   BIT            NOT NULL,
    [SysRowVersion]               ROWVERSION     NOT NULL,
    CONSTRAINT [NewPK_WsAccessAccountStmt] PRIMARY KEY CLUSTERED ([EntryID] ASC)
);
*/
    [Table("tbWsAccessAccountStmt", Schema = "dbo")]
    public partial class WsAccessAccountStmt
    {
        /// <summary>
        /// Cache for the parent token row, filled on the first read of
        /// WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK.
        /// </summary>
        private WsAccessAuthorizationToken _WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK;
        /// <summary>
        /// Cache for the parent bank account row, filled on the first read of
        /// CustomerBankAccountCustomerBankAccountFK.
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

        public WsAccessAccountStmt()
        {
        }

        /// <summary>
        /// These names are fixed strings, so they stay the same when the class is renamed; they
        /// must be edited by hand to match.
        /// </summary>
        public string _ModelName { get { return "WsAccessAccountStmt"; } }
        public string _TableName { get { return "tbWsAccessAccountStmt"; } }
        public string _SelectSQL { get { return "select * from tbWsAccessAccountStmt"; } }

        /// <summary>
        /// Removes the "&amp;" separators, so the name=value pairs run together after the
        /// "getInfo?InFo=1" prefix.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("public string getInfo(", "").Replace("InFo=[0-9]", "").Replace("&", ""); }
        /// <summary>
        /// Defaults withParents to true, unlike ToStringUrlParameters, so each parent with a
        /// foreign key of 1 or more is loaded and its text is nested in the result.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // These are plain text replacements applied to the whole string, so any "&", "?", "="
            // or "null" inside a field value is rewritten as well.
            return ToStringUrlParameters(withParents).Replace("public string getInfo(", "").Replace("InFo=[0-9]", "")
                .Replace("&", "{")
                .Replace("?", "\",\"").Replace("=", "\":\"")
                .Replace("null", "}");
        }
        /// <summary>
        /// A text field is left out when null or empty, and a foreign key is left out when below 1.
        /// StartDate, EndDate, RequestDate, IsDeleted and SysRowVersion are always written, using
        /// current-culture ToString. With withParents set, a foreign key is replaced by the
        /// parent's own parameter string, which runs the parent's lazy query.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "getInfo?InFo=1" 
            + (EntryID < 1 ? "" : @"&EntryID=" + EntryID + @"")
            + (WsAccessAuthorizationTokenFK < 1 ? "" : withParents ? @"&WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK=" + WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK.ToStringUrlParameters(withParents) + "" : @"&WsAccessAuthorizationTokenFK=" + WsAccessAuthorizationTokenFK + "")
            + (String.IsNullOrEmpty(BatchId) ? "" : @"&BatchId=" + BatchId + @"")
            + (CustomerBankAccountFK < 1 ? "" : withParents ? @"&CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "" : @"&CustomerBankAccountFK=" + CustomerBankAccountFK + "")
            + (String.IsNullOrEmpty(AccountNumber) ? "" : @"&AccountNumber=" + AccountNumber + @"")
            + @"&StartDate=" + StartDate.ToString() + ""
            + @"&EndDate=" + EndDate.ToString() + ""
            + (TraceID == null ? "" : @"&TraceId=" + TraceID + @"")
            + (String.IsNullOrEmpty(Hash) ? "" : @"&Hash=" + Hash + @"")
            + @"&RequestDate=" + RequestDate.ToString() + ""
            + (String.IsNullOrEmpty(ResponseCode) ? "" : @"&ResponseCode=" + ResponseCode + @"")
            + (String.IsNullOrEmpty(ResponseMsg) ? "" : @"&ResponseMsg=" + ResponseMsg + @"")
            + (String.IsNullOrEmpty(ResponseDesc) ? "" : @"&ResponseDesc=" + ResponseDesc + @"")
            + (CreatedBy == null ? "" : @"&CreatedBy=" + CreatedBy + @"")
            + (CreatedOn == null ? "" : @"&CreatedOn=" + CreatedOn + @"")
            + (UpdatedBy == null ? "" : @"&UpdatedBy=" + UpdatedBy + @"")
            + (UpdatedOn == null ? "" : @"&UpdatedOn=" + UpdatedOn + @"")
            + @"&IsDeleted=" + IsDeleted.ToString() + ""
            + @"&SysRowVersion=" + SysRowVersion.ToString() + ""
            + (String.IsNullOrEmpty(SysRef) ? "" : @"&SysRef=" + SysRef + @"")
            + "";
        }
        /// <summary>
        /// Example: EntryID 5 and BatchId "B1" give "getInfo?InFo=1&amp;EntryID=5&amp;BatchId=B1…",
        /// which becomes "EntryID=5BatchId=B1…".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
            .Replace("getInfo?InFo=1", "")
            .Replace("&", "");
        }

        /// <summary>
        /// Returns the parent object by loading it from the DB first time it's accessed,
        /// then caching it for any subsequent calls for this instance of the object.
        /// </summary>
        [ForeignKey("WsAccessAuthorizationTokenFK")]
        [InverseProperty("WsAccessAccountStmtWsAccessAuthorizationTokenFKs")]
        public virtual WsAccessAuthorizationToken WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK
        {
            // A key below 1 returns null with no query. A found row is cached for this instance;
            // if no row is found, null is cached, so the ?? runs the query again on the next read.
            get { return WsAccessAuthorizationTokenFK < 1 ? null : (_WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK ?? (_WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK = DTO.WsAccessAuthorizationToken_X("SELECT * FROM tbWsAccessAuthorizationToken WHERE EntryID = " + WsAccessAuthorizationTokenFK).FirstOrDefault())); }
        }
        /// <summary>
        /// Returns the parent object by loading it from the DB first time it's accessed,
        /// then caching it for any subsequent calls for this instance of the object.
        /// </summary>
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsAccessAccountStmtCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            // Works like the token getter: no query when the key is below 1, and a query on every
            // read until a row is found.
            get { return CustomerBankAccountFK < 1 ? null : (_CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK).FirstOrDefault())); }
        }
        /// <summary>
        /// Static, so the value is shared by every instance and every caller in the process.
        /// </summary>
        private static string _SysDataSP = "SysDataSP_Model";
        /// <summary>
        /// The getter is private, so outside code can set the value but not read it back. The value
        /// is written between quotes as the first argument of ufn_CONVERT_toDATETIME.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Arguments are passed in this order: SysDataSP, 'LIST', null, user ID, session ID,
        /// search, page number, page size. Example: ALL("", 2, 25) ends with the valNull result for
        /// "" followed by ",2,25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The page numbers use the invariant culture, so the digits do not depend on the
            // server's regional settings.
            return @"select dbo.ufn_CONVERT_toDATETIME('" + SysDataSP
            + @"','LIST',null,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + @"'," + ErpWeb.Services.MyCode.Utils.valNull(search)
            + @"," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + @"," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses the same prefix as ALL, but after the search argument it appends ")" and then the
        /// code 0 and the id, instead of page arguments.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @"select dbo.ufn_CONVERT_toDATETIME('" + SysDataSP
            + @"','LIST',null,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + @"'," + ErpWeb.Services.MyCode.Utils.valNull(search)
            + @"), 0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except that the code is 2.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return @"select dbo.ufn_CONVERT_toDATETIME('" + SysDataSP
            + @"','LIST',null,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + @"'," + ErpWeb.Services.MyCode.Utils.valNull(search)
            + @"), 2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except that the code is 3.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return @"select dbo.ufn_CONVERT_toDATETIME('" + SysDataSP
            + @"','LIST',null,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + @"'," + ErpWeb.Services.MyCode.Utils.valNull(search)
            + @"), 3," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except that the code is 4.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return @"select dbo.ufn_CONVERT_toDATETIME('" + SysDataSP
            + @"','LIST',null,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + @"'," + ErpWeb.Services.MyCode.Utils.valNull(search)
            + @"), 4," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountNumber { get; set; }
        public string BatchId { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Not nullable; a value below 1 makes the parent getter return null and makes
        /// ToStringUrlParameters leave the key out.
        /// </summary>
        public int CustomerBankAccountFK { get; set; }
        public DateTime EndDate { get; set; }
        public int EntryID { get; set; }
        public string Hash { get; set; }
        /// <summary>
        /// A bool, so ToStringUrlParameters always writes it, as the text of the bool.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime RequestDate { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDesc { get; set; }
        public string ResponseMsg { get; set; }
        public DateTime StartDate { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Held as a long, although the schema column is ROWVERSION.
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Nullable, matching the NULL column, and left out of the parameter string when it has no
        /// value.
        /// </summary>
        public int? TraceID { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// A value below 1 makes WsAccessAuthorizationTokenWsAccessAuthorizationTokenFK return null
        /// without running a query.
        /// </summary>
        public int WsAccessAuthorizationTokenFK { get; set; }
    }

}
