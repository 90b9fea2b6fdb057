/*
 * Maps one tbNqrBankNo row, which points at a CustomerBankAccount through CustomerBankAccountFK,
 * and builds text for reading and paging such rows. ToStringUrlParameters writes the columns as
 * name=value pairs that ToString and ToStringJson post-process. With withParents set, it nests the
 * bank account's own parameters, loaded lazily by the CustomerBankAccountCustomerBankAccountFK
 * getter. The static builders return EXEC text for the procedure in SysDataSP without running it.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Xml.Serialization;
using System.Globalization;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbNqrBankNo", Schema = "dbo")]
    public partial class NqrBankNo
    {
        #region Constructors

        public NqrBankNo()
        {
        }

        #endregion Constructors

        #region Virutal Fields

        public string _ModelName
        {
            get { return "NqrBankNo"; }
        }

        public string _TableName
        {
            get { return "tbNqrBankNo"; }
        }

        /// <summary>
        /// Reads go through the dbo.vwNqrBankNo view rather than the tbNqrBankNo table named by
        /// _TableName.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.vwNqrBankNo"; }
        }

        #endregion Virutal Fields

        #region Virtual Methods

        public override string ToString()
        {
            // Always serializes without the bank account, then restores quotes from the "&#34;"
            // and "&#39;" entities and drops "&amp; " sequences.
            return this.ToStringUrlParameters().Replace("&#34;", "\"").Replace("&#39;", "'").Replace("&amp; ", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // With the default withParents of true, the output includes the bank account, and
            // withParents is passed on to that record's ToStringUrlParameters. The "<=amp" and
            // "<@amp>" markers become "&", and "<@amp;>" becomes "&amp;".
            return this.ToStringUrlParameters(withParents).Replace("&#34;", "\"").Replace("&#39;", "'").Replace("<=amp", "&").Replace("<@amp>", "&").Replace("<@amp;>", "&amp;");
        }

        /// <summary>
        /// convert this object into url parameter format
        /// </summary>
        /// <param name="withParents">Flag to include parent record as parameter</param>
        /// <returns>string</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The key pair follows its own rule: "&Name=value&" when the key is 1 or more, and
            // nothing at all otherwise. Example: EntryID 3, NIPCode "ABC", CustomerBankAccountFK
            // 9, withParents false and the remaining optional fields null give
            // "EntryID=3&NIPCode=ABC&&CustomerBankAccountFK=9&&InstitutionName=&CreatedBy=&CreatedOn=...".
            // That is followed by "&IsDeleted=False&SysRowVersion=0&&SysRef=".
            return ""
                + ((this.EntryID >= 1) ? "EntryID=" + this.EntryID.ToString() + "&" : "&EntryID=")
                + ((string.IsNullOrEmpty(this.NIPCode)) ? "&NIPCode=" : "NIPCode=" + this.NIPCode + "&")
                + ((this.CustomerBankAccountFK < 1) ? "" : (withParents ? "&CustomerBankAccountCustomerBankAccountFK=" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "&CustomerBankAccountFK=" + this.CustomerBankAccountFK.ToString() + "&"))
                + ((string.IsNullOrEmpty(this.InstitutionName)) ? "&InstitutionName=" : "InstitutionName=" + this.InstitutionName + "&")
                + ((!this.CreatedBy.HasValue) ? "&CreatedBy=" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
                + ((!this.CreatedOn.HasValue) ? "&CreatedOn=" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
                + ((!this.UpdatedBy.HasValue) ? "&UpdatedBy=" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                + ((!this.UpdatedOn.HasValue) ? "&UpdatedOn=" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                + "&IsDeleted="
                + this.IsDeleted
                + "&SysRowVersion="
                + this.SysRowVersion
                + "&"
                + ((string.IsNullOrEmpty(this.SysRef)) ? "&SysRef=" : "SysRef=" + this.SysRef + "&")
                + "";
        }

        /// <summary>
        /// convert this object into url format
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", "");
        }

        #endregion Virtual Methods

        #region Parent Records

        /// <summary>
        /// Read-only navigation bound to CustomerBankAccountFK and paired with
        /// CustomerBankAccount's NqrBankNoCustomerBankAccountFKs collection.
        /// </summary>
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("NqrBankNoCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                if (this.CustomerBankAccountFK < 1) return null;
                // Caches the first matching CustomerBankAccount row in _customerBankAccount. A key
                // below 1 has already returned null before any query, and a missing row leaves the
                // cache empty, so later reads query again.
                if (this._customerBankAccount == null)
                    this._customerBankAccount = ErpWeb.Services.Models.DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.CustomerBankAccountFK.ToString()).FirstOrDefault();
                return this._customerBankAccount;
            }
        }
        private CustomerBankAccount _customerBankAccount;

        #endregion Parent Records

        #region Calling Stored Procedures

        /// <summary>
        /// Because it is static, it is shared by all builders and callers. NqrBankNo_Search keeps
        /// its own instance copy with the same default, so changing one does not change the other.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.pSysNqrBankNo";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ""
                + "EXEC "
                + NqrBankNo.SysDataSP
                + " @UserEntryID = "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return ""
                + "EXEC "
                + NqrBankNo.SysDataSP
                + " @UserEntryID = "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return ""
                + "EXEC "
                + NqrBankNo.SysDataSP
                + " @UserEntryID = "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return ""
                + "EXEC "
                + NqrBankNo.SysDataSP
                + " @UserEntryID = "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowCurrent = " + id.ToString(CultureInfo.InvariantCulture)
                + ", @RowPrevious = 1"
                + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return ""
                + "EXEC "
                + NqrBankNo.SysDataSP
                + " @UserEntryID = "
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowCurrent = " + id.ToString(CultureInfo.InvariantCulture)
                + ", @RowNext = 1"
                + "";
        }

        #endregion Calling Stored Procedures
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Not nullable, so 0 or less means no bank account, and that pair is left out of the
        /// serialized text.
        /// </summary>
        public int CustomerBankAccountFK { get; set; }
        public int EntryID { get; set; }
        public string InstitutionName { get; set; }
        /// <summary>
        /// Serialized on every call as "True" or "False", never omitted.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string NIPCode { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
