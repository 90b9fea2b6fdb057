/*
 * Maps one tbEtcCard row and builds text for reading, showing and paging such rows.
 * ToStringUrlParameters turns the columns into name=value pairs, and ToString and ToStringJson
 * post-process that string. With withParents set, it nests the Noncorporate row, which the lazy
 * NoncorporateNoncorporateFK getter loads from the database on first use. The static builders only
 * return EXEC text for the procedure in SysDataSP, stamped with the current session's user and
 * session values; nothing here runs that text.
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
    [Table("tbEtcCard", Schema = "dbo")]
    public partial class EtcCard
    {
        #region Constructors

        public EtcCard()
        {
        }

        #endregion Constructors

        #region Virutal Fields

        public string _ModelName
        {
            get { return "EtcCard"; }
        }

        public string _TableName
        {
            get { return "tbEtcCard"; }
        }

        /// <summary>
        /// Reads target the dbo.vwEtcCard view, while _TableName and the Table attribute name the
        /// tbEtcCard base table.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.vwEtcCard"; }
        }

        #endregion Virutal Fields

        #region Virtual Methods

        /// <summary>
        /// Serializes without parent data. It turns the "&amp;#34;" and "&amp;#39;" entity forms
        /// back into double and single quotes and deletes every "&amp;amp; " sequence, including
        /// its trailing space.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&#34;", "\"").Replace("&#39;", "'").Replace("&amp; ", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&#34;", "\"").Replace("&#39;", "'").Replace("<=amp", "&").Replace("<@amp>", "&").Replace("<@amp;>", "&amp;");
        }

        /// <summary>
        /// convert this object into url parameter format
        /// </summary>
        /// <param name="withParents">Flag to include parent record as parameter</param>
        /// <returns>string</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A filled value is written as "Name=value&" and a missing one as "&Name=", so the
            // separator follows a filled field and precedes an empty one. Example: EntryID 5,
            // NoncorporateFK 0, ClientName "Ann", other optional fields null, IsDeleted false and
            // SysRowVersion 7 give "EntryID=5&ClientName=Ann&&PrintBatch=&..." with no
            // Noncorporate part, ending "&IsDeleted=False&SysRowVersion=7&&SysRef=". Nullable
            // dates and numbers use the current culture's ToString.
            return ""
                + ((this.EntryID >= 1) ? "EntryID=" + this.EntryID.ToString() + "&" : "&EntryID=")
                + ((this.NoncorporateFK < 1) ? "" : (withParents ? "&NoncorporateNoncorporateFK=" + this.NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "&NoncorporateFK=" + this.NoncorporateFK.ToString() + "&"))
                + ((string.IsNullOrEmpty(this.ClientName)) ? "&ClientName=" : "ClientName=" + this.ClientName + "&")
                + ((string.IsNullOrEmpty(this.PrintBatch)) ? "&PrintBatch=" : "PrintBatch=" + this.PrintBatch + "&")
                + ((string.IsNullOrEmpty(this.FileUrlFront)) ? "&FileUrlFront=" : "FileUrlFront=" + this.FileUrlFront + "&")
                + ((string.IsNullOrEmpty(this.FileUrlBack)) ? "&FileUrlBack=" : "FileUrlBack=" + this.FileUrlBack + "&")
                + ((string.IsNullOrEmpty(this.ImageFileLocation)) ? "&ImageFileLocation=" : "ImageFileLocation=" + this.ImageFileLocation + "&")
                + ((string.IsNullOrEmpty(this.SignatureFileLocation)) ? "&SignatureFileLocation=" : "SignatureFileLocation=" + this.SignatureFileLocation + "&")
                + ((!this.DatePrinted.HasValue) ? "&DatePrinted=" : "DatePrinted=" + this.DatePrinted.ToString() + "&")
                + ((string.IsNullOrEmpty(this.AccessCode)) ? "&AccessCode=" : "AccessCode=" + this.AccessCode + "&")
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
        /// Read-only navigation to the owning Noncorporate row, bound to NoncorporateFK by the
        /// ForeignKey attribute and paired with that type's EtcCardNoncorporateFKs collection.
        /// </summary>
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("EtcCardNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                // A key below 1 means no parent, so nothing is queried and null is returned.
                if (this.NoncorporateFK < 1) return null;
                // The first row found is kept in _noncorporate and returned on later reads without
                // a query. If no row matches, FirstOrDefault yields null, nothing is cached and
                // the next read queries again.
                if (this._noncorporate == null)
                    this._noncorporate = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.NoncorporateFK.ToString()).FirstOrDefault();
                return this._noncorporate;
            }
        }
        private Noncorporate _noncorporate;

        #endregion Parent Records

        #region Calling Stored Procedures

        /// <summary>
        /// Because it is static, one procedure name serves every builder below and all callers in
        /// the process; it can be replaced from outside but read only inside this class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.pSysEtcCard";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ""
                + "EXEC "
                + EtcCard.SysDataSP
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
                + EtcCard.SysDataSP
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
                + EtcCard.SysDataSP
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
                + EtcCard.SysDataSP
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
                + EtcCard.SysDataSP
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
        public string AccessCode { get; set; }
        public string ClientName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DatePrinted { get; set; }
        /// <summary>
        /// A value below 1 counts as absent in ToStringUrlParameters, which then writes
        /// "&amp;EntryID=" with no number.
        /// </summary>
        public int EntryID { get; set; }
        public string FileUrlBack { get; set; }
        public string FileUrlFront { get; set; }
        public string ImageFileLocation { get; set; }
        /// <summary>
        /// Always serialized, even at its default, as "&amp;IsDeleted=False"; SysRowVersion
        /// likewise always appears, as "0" when unset.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Not nullable, so 0 stands for no Noncorporate parent in both the getter and the
        /// serialized parameters.
        /// </summary>
        public int NoncorporateFK { get; set; }
        public string PrintBatch { get; set; }
        public string SignatureFileLocation { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
