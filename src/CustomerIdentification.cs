/*
 * Maps a customer identification record to the dbo.tbCustomerIdentification table through data
 * annotations, and turns it into text in three ways, all derived from ToStringUrlParameters.
 * Related IdentificationType, parent CustomerIdentification, Corporate and Noncorporate rows are
 * loaded on first read through DTO queries keyed by this row's foreign keys, then cached in
 * private fields on the instance. Static helpers build EXEC statements for the procedure named in
 * SysDataSP, taking the user and session from Utils.GetSessionValue. These statements serve both
 * paged lists and moving from one row to the next.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerIdentification", Schema = "dbo")]
    public partial class CustomerIdentification
    {
        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef
        {
            get
            {
                return sysRef;
            }
            set
            {
                sysRef = value;
            }
        }
        string sysRef;

        /// <summary>
        /// The digits-only pattern and display name apply to form validation; a null ParentFK means
        /// no parent, and CustomerIdentificationParentFK then returns null without querying.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Parent")]
        public int? ParentFK
        {
            get
            {
                return parentFK;
            }
            set
            {
                parentFK = value;
            }
        }
        int? parentFK;

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Corporate")]
        public int? CorporateFK
        {
            get
            {
                return corporateFK;
            }
            set
            {
                corporateFK = value;
            }
        }
        int? corporateFK;

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Noncorporate")]
        public int? NoncorporateFK
        {
            get
            {
                return noncorporateFK;
            }
            set
            {
                noncorporateFK = value;
            }
        }
        int? noncorporateFK;

        /// <summary>
        /// Holds the EntryID of a tbNoncorporate row, read by NoncorporateVerifiedBy.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Verified By")]
        public int? VerifiedBy
        {
            get
            {
                return verifiedBy;
            }
            set
            {
                verifiedBy = value;
            }
        }
        int? verifiedBy;

        /// <summary>
        /// Shown and edited as a two-digit day, abbreviated month name and four-digit year,
        /// separated by hyphens.
        /// </summary>
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Date Verified")]
        public DateTime? DateVerified
        {
            get
            {
                return dateVerified;
            }
            set
            {
                dateVerified = value;
            }
        }
        DateTime? dateVerified;

        [Display(Name = "Verification Ref"), MaxLength(150)]
        public string VerificationRef
        {
            get
            {
                return verificationRef;
            }
            set
            {
                verificationRef = value;
            }
        }
        string verificationRef;

        public string _ModelName
        {
            get
            {
                return "Customer Identification";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCustomerIdentification";
            }
        }

        /// <summary>
        /// Puts the constant columns tag and parent, then the id under a bang-separated alias,
        /// before every table column, for whatever consumer expects that column layout.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT 1 AS tag, NULL AS parent, tbCustomerIdentification.CustomerIdentificationID AS [CustomerIdentification!CustomerIdentification!Id], tbCustomerIdentification.* FROM tbCustomerIdentification";
            }
        }

        /// <summary>
        /// Uses the form without parents, drops "?", turns each "&amp;" into ", " and removes every
        /// underscore, including any inside values. For example,
        /// "?_ParentFK=4&amp;IsDeleted=False&amp;SysRowVersion=5&amp;" becomes "ParentFK=4,
        /// IsDeleted=False, SysRowVersion=5, ", keeping the trailing separator.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace("_", "");
        }

        /// <summary>
        /// Parents are included by default. Backslashes are doubled before newlines and quotes are
        /// escaped, because the other way round would double the backslashes those escapes add. The
        /// result has no surrounding quotes, so it is meant to go inside a JSON string literal.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Builds "?" followed by "name=value&amp;" pairs. Null or empty strings, null dates and
        /// numbers, EntryID below 1 and IdentificationTypeFK below 1 are left out, while IsDeleted
        /// and SysRowVersion are always written. Foreign keys appear as "_Key=id" by default. With
        /// withParents set, they appear as "__Navigation=" followed by the related row's own
        /// parameter string, so reading the navigation property may query the database, and parent
        /// chains recurse. Dates and numbers use ToString under the current culture. For example, a
        /// row with IdentificationTypeFK 2, IsDeleted false and SysRowVersion 5 gives
        /// "?_IdentificationTypeFK=2&amp;IsDeleted=False&amp;SysRowVersion=5&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return 
                "?" +

                (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +

                (this.IdentificationTypeFK < 1 ? "" : withParents ? "__IdentificationTypeIdentificationTypeFK=" + this.IdentificationTypeIdentificationTypeFK.ToStringUrlParameters(withParents) + "&" : "_IdentificationTypeFK=" + this.IdentificationTypeFK.ToString() + "&") +

                (string.IsNullOrEmpty(this.IdentificationNumber) ? "" : "IdentificationNumber=" + this.IdentificationNumber + "&") +

                (string.IsNullOrEmpty(this.BearerName) ? "" : "BearerName=" + this.BearerName + "&") +

                (!this.IssuedDate.HasValue ? "" : "IssuedDate=" + this.IssuedDate.ToString() + "&") +

                (!this.ExpiryDate.HasValue ? "" : "ExpiryDate=" + this.ExpiryDate.ToString() + "&") +

                (string.IsNullOrEmpty(this.Emails) ? "" : "Emails=" + this.Emails + "&") +

                (string.IsNullOrEmpty(this.Phones) ? "" : "Phones=" + this.Phones + "&") +

                (string.IsNullOrEmpty(this.AddressLocation) ? "" : "AddressLocation=" + this.AddressLocation + "&") +

                (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +

                (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +

                (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +

                (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +

                "IsDeleted=" + this.IsDeleted.ToString() + "&" +

                "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +

                (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +

                (!this.ParentFK.HasValue ? "" : withParents ? "__CustomerIdentificationParentFK=" + this.CustomerIdentificationParentFK.ToStringUrlParameters(withParents) + "&" : "_ParentFK=" + this.ParentFK.ToString() + "&") +

                (!this.CorporateFK.HasValue ? "" : withParents ? "__CorporateCorporateFK=" + this.CorporateCorporateFK.ToStringUrlParameters(withParents) + "&" : "_CorporateFK=" + this.CorporateFK.ToString() + "&") +

                (!this.NoncorporateFK.HasValue ? "" : withParents ? "__NoncorporateNoncorporateFK=" + this.NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "_NoncorporateFK=" + this.NoncorporateFK.ToString() + "&") +

                (!this.VerifiedBy.HasValue ? "" : withParents ? "__NoncorporateVerifiedBy=" + this.NoncorporateVerifiedBy.ToStringUrlParameters(withParents) + "&" : "_VerifiedBy=" + this.VerifiedBy.ToString() + "&") +

                (!this.DateVerified.HasValue ? "" : "DateVerified=" + this.DateVerified.ToString() + "&") +

                (string.IsNullOrEmpty(this.VerificationRef) ? "" : "VerificationRef=" + this.VerificationRef + "&") +

                "";
        }

        /// <summary>
        /// Removes "?" and every "&amp;" with no replacement, so pairs run together, e.g.
        /// "IsDeleted=FalseSysRowVersion=5".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Awaits DTO.CustomerIdentification with the given filter, empty by default; the filter is
        /// not tied to this row's EntryID or ParentFK.
        /// </summary>
        public async virtual Task<ICollection<CustomerIdentification>> CustomerIdentificationParentFKs(string sqlFilter = "")
        {
            return await DTO.CustomerIdentification(sqlFilter);
        }

        /// <summary>
        /// Queries only when IdentificationTypeFK is at least 1 and nothing is cached yet. An empty
        /// result leaves the cache null, so the query runs again on the next read. The cache is not
        /// cleared when the key changes, so a later change to IdentificationTypeFK still returns
        /// the row loaded first.
        /// </summary>
        [InverseProperty("CustomerIdentificationIdentificationTypeFKs"), ForeignKey("IdentificationTypeFK")]
        public virtual IdentificationType IdentificationTypeIdentificationTypeFK
        {
            get
            {
                return this.IdentificationTypeFK >= 1 ?
                    identificationTypeIdentificationTypeFK ?? (
                        identificationTypeIdentificationTypeFK = DTO.IdentificationType_X("SELECT * FROM tbIdentificationType WHERE EntryID = " + this.IdentificationTypeFK.ToString()).FirstOrDefault()
                        ) : null;
            }
        }
        IdentificationType identificationTypeIdentificationTypeFK;

        /// <summary>
        /// Same lazy pattern, but tested against null rather than a lower bound, so a ParentFK of 0
        /// still runs a query.
        /// </summary>
        [ForeignKey("ParentFK"), InverseProperty("CustomerIdentificationParentFKs")]
        public virtual CustomerIdentification CustomerIdentificationParentFK
        {
            get
            {
                return this.ParentFK != null ?
                    customerIdentificationParentFK ?? (
                        customerIdentificationParentFK = DTO.CustomerIdentification_X("SELECT * FROM tbCustomerIdentification WHERE EntryID = " + this.ParentFK.ToString()).FirstOrDefault()
                        ) : null;
            }
        }
        CustomerIdentification customerIdentificationParentFK;

        /// <summary>
        /// Loads the tbCorporate row whose EntryID equals CorporateFK once and keeps it for later
        /// reads.
        /// </summary>
        [InverseProperty("CustomerIdentificationCorporateFKs"), ForeignKey("CorporateFK")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                return this.CorporateFK != null ?
                    corporateCorporateFK ?? (
                        corporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + this.CorporateFK.ToString()).FirstOrDefault()
                        ) : null;
            }
        }
        Corporate corporateCorporateFK;

        /// <summary>
        /// Loads the tbNoncorporate row whose EntryID equals NoncorporateFK once and keeps it for
        /// later reads.
        /// </summary>
        [ForeignKey("NoncorporateFK"), InverseProperty("CustomerIdentificationNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                return this.NoncorporateFK != null ?
                    noncorporateNoncorporateFK ?? (
                        noncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.NoncorporateFK.ToString()).FirstOrDefault()
                        ) : null;
            }
        }
        Noncorporate noncorporateNoncorporateFK;

        /// <summary>
        /// Reads the same table as NoncorporateNoncorporateFK but keeps its own cache, so equal
        /// keys still cost two queries.
        /// </summary>
        [ForeignKey("VerifiedBy"), InverseProperty("CustomerIdentificationVerifiedBys")]
        public virtual Noncorporate NoncorporateVerifiedBy
        {
            get
            {
                return this.VerifiedBy != null ?
                    noncorporateVerifiedBy ?? (
                        noncorporateVerifiedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.VerifiedBy.ToString()).FirstOrDefault()
                        ) : null;
            }
        }
        Noncorporate noncorporateVerifiedBy;

        /// <summary>
        /// Static, so one change affects every caller; only this class can read it, and the name
        /// goes into each EXEC text unquoted.
        /// </summary>
        public static string SysDataSP { private get; set; } = "qryCustomerIdentification_Angular_Row";

        private static string SearchLiteral(string search)
        {
            return (search ?? "").Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "EXEC " + SysDataSP + " " +
                "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SysSearch='" + SearchLiteral(search) + "'" +
                ", @SysRow='*'" +
                ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " " +
                "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SysSearch='" + SearchLiteral(search) + "'" +
                ", @SysRow='First'" +
                ", @SysPK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same statement as RowFirst with the mode word Last.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " " +
                "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SysSearch='" + SearchLiteral(search) + "'" +
                ", @SysRow='Last'" +
                ", @SysPK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same statement as RowFirst with the mode word Previous.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " " +
                "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SysSearch='" + SearchLiteral(search) + "'" +
                ", @SysRow='Previous'" +
                ", @SysPK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same statement as RowFirst with the mode word Next.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " " +
                "@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SysSearch='" + SearchLiteral(search) + "'" +
                ", @SysRow='Next'" +
                ", @SysPK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public string AddressLocation { get; set; }
        public string BearerName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Emails { get; set; }
        /// <summary>
        /// Values below 1 count as unset when the parameter string is built.
        /// </summary>
        public int EntryID { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public string IdentificationNumber { get; set; }
        /// <summary>
        /// Not nullable, so 0 stands for no type, and both the parameter string and
        /// IdentificationTypeIdentificationTypeFK skip anything below 1.
        /// </summary>
        public int IdentificationTypeFK { get; set; }
        /// <summary>
        /// Written to the parameter string even when false.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime? IssuedDate { get; set; }
        public string Phones { get; set; }
        /// <summary>
        /// Always written to the parameter string, even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
