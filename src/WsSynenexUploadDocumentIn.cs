/*
 * Maps one row of dbo.tbWsSynenexUploadDocumentIn to an object, renders it as key=value text,
 * lazily loads its header and vendor bank-account rows, and builds EXEC command strings for the
 * row's stored procedures. All the text methods start from ToStringUrlParameters and then strip or
 * swap its punctuation. When withParents is true they recurse into the lazily loaded parents,
 * which can run a query. The static SysDataSP prefix is shared by every instance, so it must be
 * set before ALL or the Row methods are called if the procedures need a prefix.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    [Table("tbWsSynenexUploadDocumentIn", Schema = "dbo")]
    public partial class WsSynenexUploadDocumentIn
    {
        /// <summary>
        /// Caches for the lazily loaded parent rows. Each one stays null until its getter first
        /// finds a matching row.
        /// </summary>
        private WsSynenexUploadDocumentHdr _WsSynenexUploadDocumentHdrWsSynenexUploadDocumentHdrFK;
        private CustomerBankAccount _CustomerBankAccountVendorFK;
        public WsSynenexUploadDocumentIn()
        {
        }
        #region 

        /// <summary>
        /// Because it is static, one value serves all instances. It is empty by default, so
        /// procedure names go out unprefixed. Its getter is private, so only this class reads it,
        /// while any caller may set it.
        /// </summary>
        private static string _SysDataSP = "";
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        /// <summary>
        /// Name of Class
        /// </summary>
        public string _ModelName
        {
            get {
                return "WsSynenexUploadDocumentIn";
            }
        }
        public string _TableName
        {
            get {
                return "tbWsSynenexUploadDocumentIn";
            }
        }

        #region 
        public string _SelectSQL {
            get
            {
                // Lists the table's columns in order. The DocNumber column backs the
                // DocumentNumber property, and the columns declared after the first property block
                // are not selected here.
                string _sql = "SELECT  [EntryID]  ,[WsSynenexUploadDocumentHdrFK]  ,[DocNumber]  ,[URL]  ,[Description]  ,[Narration]  ,[VendorName]  ,[InvoiceDate]  ,[AmountPayable]  ,[Status]  ,[ErrorReason]  ,[TransactionId]  ,[VendorFK]  ,[CreatedBy]  ,[CreatedOn]  ,[UpdatedBy]  ,[UpdatedOn]  ,[IsDeleted]  ,[SysRowVersion]  ,[SysRef]  FROM  [dbo].[tbWsSynenexUploadDocumentIn]";
                return _sql;
            }
        }
        #endregion

        public override string ToString()
        {
            // Uses the flat form with withParents false, so it never triggers a parent lookup.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(";", "");
        }

        public string ToStringJson(bool withParents = true)
        {
	        // withParents defaults to true here, so parent rows are loaded and embedded. Each =
	        // then becomes : and double quotes are backslash-escaped, for example EntryID=5
	        // becomes EntryID:5.
	        return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace(";", "").Replace("=", ":").Replace("\"", "\\\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
	        // A field is written as Name=value; only when it has a value. Ints below 1, null or
	        // empty strings, null nullables and a zero amount are dropped, while IsDeleted and
	        // SysRowVersion are always written. With withParents, each foreign key is replaced by
	        // the parent's own braced text, recursively, which needs the parent row to exist. Flat
	        // example: EntryID 5 and header key 3, with nothing else set, give
	        // {EntryID=5;WsSynenexUploadDocumentHdrFK=3;IsDeleted=False;SysRowVersion=0;}. Dates
	        // and the amount use the current culture.
	        return "{" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() +";") +
                (WsSynenexUploadDocumentHdrFK < 1 ? "" : (withParents? "WsSynenexUploadDocumentHdrWsSynenexUploadDocumentHdrFK=" + WsSynenexUploadDocumentHdrWsSynenexUploadDocumentHdrFK.ToStringUrlParameters(withParents) + ";" : "WsSynenexUploadDocumentHdrFK=" + WsSynenexUploadDocumentHdrFK.ToString() +";")) + 
                (string.IsNullOrEmpty(DocumentNumber) ? "" : "DocNumber=" + DocumentNumber +";") +
                (string.IsNullOrEmpty(URL) ? "" : "URL=" + URL +";") +
                (string.IsNullOrEmpty(Description) ? "" : "Description=" + Description +";") +
                (string.IsNullOrEmpty(Narration) ? "" : "Narration=" + Narration +";") +
                (string.IsNullOrEmpty(VendorName) ? "" : "VendorName=" + VendorName +";") +
                (!InvoiceDate.HasValue ? "" : "InvoiceDate=" + InvoiceDate.ToString() +";") +
                (AmountPayable == 0 ? "" : "AmountPayable=" + AmountPayable.ToString() +";") +
                (string.IsNullOrEmpty(Status) ? "" : "Status=" + Status +";") +
                (string.IsNullOrEmpty(ErrorReason) ? "" : "ErrorReason=" + ErrorReason +";") +
                (string.IsNullOrEmpty(TransactionId) ? "" : "TransactionId=" + TransactionId +";") +
                (VendorFK < 1 ? "" : (withParents? "CustomerBankAccountVendorFK=" + CustomerBankAccountVendorFK.ToStringUrlParameters(withParents) + ";" : "VendorFK=" + VendorFK.ToString() +";")) + 
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() +";") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() +";") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() +";") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() +";") +
                "IsDeleted=" + IsDeleted.ToString() +";" +
                "SysRowVersion=" + SysRowVersion.ToString() +";" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef +";") +

                "}";
        }

        public string ToStringUrl()
        {
	        return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(";", "");
        }

        #region 

        /// <summary>
        /// Object associated to WsSynenexUploadDocumentHdrFK
        /// </summary>
        [ForeignKey("WsSynenexUploadDocumentHdrFK")]
        [InverseProperty("WsSynenexUploadDocumentInWsSynenexUploadDocumentHdrFKs")]
        public virtual WsSynenexUploadDocumentHdr WsSynenexUploadDocumentHdrWsSynenexUploadDocumentHdrFK {
            // Returns null for a key below 1 without querying. Otherwise it runs a one-row lookup
            // by EntryID on the first read and reuses that object afterwards. If no row is found
            // the cache stays null, so the next read queries again. The cache is not cleared when
            // the key changes.
            get {
                if (WsSynenexUploadDocumentHdrFK < 1) {
                    return null;
                } else if (_WsSynenexUploadDocumentHdrWsSynenexUploadDocumentHdrFK == null) {
                    _WsSynenexUploadDocumentHdrWsSynenexUploadDocumentHdrFK = DTO.WsSynenexUploadDocumentHdr_X("SELECT * FROM tbWsSynenexUploadDocumentHdr WHERE EntryID=" + WsSynenexUploadDocumentHdrFK.ToString()).FirstOrDefault();
                }
                return _WsSynenexUploadDocumentHdrWsSynenexUploadDocumentHdrFK;
            }
        }

        /// <summary>
        /// Object associated to VendorFK
        /// </summary>
        [ForeignKey("VendorFK")]
        [InverseProperty("WsSynenexUploadDocumentInVendorFKs")]
        public virtual CustomerBankAccount CustomerBankAccountVendorFK {
            // Follows the same lazy pattern as the header getter, keyed by VendorFK against
            // tbCustomerBankAccount.
            get {
                if (VendorFK < 1) {
                    return null;
                } else if (_CustomerBankAccountVendorFK == null) {
                    _CustomerBankAccountVendorFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + VendorFK.ToString()).FirstOrDefault();
                }
                return _CustomerBankAccountVendorFK;
            }
        }

        #endregion

        #region DTO Manager

        /// <summary>
        /// Builds the paged list call but does not run it. The string holds the prefixed procedure
        /// name, then the session user id unquoted, the session id in single quotes (NULL is the
        /// fallback passed to GetSessionValue), the search term through valNull, and the page
        /// number and size. With the defaults the string ends in ,1,25. Invariant culture keeps the
        /// number text independent of the server's culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " +SysDataSP + "WsSynenexUploadDocumentIn_ALL " + Utils.GetSessionValue(Sessions.UserEntryID,"NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID,"NULL") + "'," + Utils.valNull(search) + "," 
                + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the single-row _X call with the same user and session arguments as ALL, followed
        /// by the search term and the id in invariant culture.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " +SysDataSP + "WsSynenexUploadDocumentIn_X " + Utils.GetSessionValue(Sessions.UserEntryID,"NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID,"NULL") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " +SysDataSP + "WsSynenexUploadDocumentIn_X " + Utils.GetSessionValue(Sessions.UserEntryID,"NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID,"NULL") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " +SysDataSP + "WsSynenexUploadDocumentIn_X " + Utils.GetSessionValue(Sessions.UserEntryID,"NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID,"NULL") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " +SysDataSP + "WsSynenexUploadDocumentIn_X " + Utils.GetSessionValue(Sessions.UserEntryID,"NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID,"NULL") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal AmountPayable { get; set; }
        /// <summary>
        /// Nullable audit columns. The text forms write them only when they have a value.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Description { get; set; }
        public string DocumentNumber { get; set; }
        public int EntryID { get; set; }
        public string ErrorReason { get; set; }
        public DateTime? InvoiceDate { get; set; }
        /// <summary>
        /// Always written by the text forms, even when false.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string Narration { get; set; }
        public string Status { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public string TransactionId { get; set; }
        public string URL { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// A value below 1 means there is no vendor, and CustomerBankAccountVendorFK then returns
        /// null without querying.
        /// </summary>
        public int VendorFK { get; set; }
        public string VendorName { get; set; }
        /// <summary>
        /// A value below 1 means there is no header row, and the header navigation property then
        /// returns null.
        /// </summary>
        public int WsSynenexUploadDocumentHdrFK { get; set; }
        // Columns BusinessLogic.BroadcastObjects-WsSynenexUploadDocumentIn.cs reads on WsSynenexUploadDocumentIn.
        public string ClientId { get; set; }
        /// <summary>
        /// These columns are neither in _SelectSQL nor written by ToStringUrlParameters.
        /// </summary>
        public string HashValue { get; set; }
        public string ScheduleId { get; set; }
        public string SenderFK { get; set; }
        public string SenderId { get; set; }
        public string SenderName { get; set; }
        public string WsNibssppApiFK { get; set; }
    }
}
