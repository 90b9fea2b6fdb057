/*
 * Maps one purchased software licence row of dbo.tbSoftwareLicensePurchased to a model, with
 * validation and display rules on each column. Parent Software, Customer (the distributor) and
 * GoodsReceivedNotes records load lazily through DTO queries and are cached in private fields, and
 * child deployments are fetched on demand. The ToString family builds one query-string form of the
 * row, and the other text forms are made by rewriting it. Static builders produce exec statements
 * for a shared stored procedure that lists rows by page or moves between single rows, using the
 * current session's user and session ids.
 */
namespace ErpWeb.Services.Models
{
    #region

    using System;
    using System.Data;
    using System.Net.Http;
    using System.Web;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    #endregion

    // SoftwareLicensePurchased
    [System.ComponentModel.DataAnnotations.Schema.Table("tbSoftwareLicensePurchased", Schema = "dbo")]
    public class SoftwareLicensePurchased
    {
        public SoftwareLicensePurchased()
        {
        }

        /// <summary>
        /// Identity value set by the database; while it is below 1 the row is treated as unsaved
        /// and the text forms print it as null.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; } // EntryID (Primary key)

        /// <summary>
        /// Required, but a value below 1 is taken as unset: the text forms leave it out and
        /// SoftwareSoftwareFK returns null without querying.
        /// </summary>
        [Display(Name = "Software")]
        [ForeignKey("SoftwareSoftwareFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int SoftwareFK { get; set; } // SoftwareFK

        [Display(Name = "Version")]
        [MaxLength(50)]
        public string Version { get; set; } // Version (length: 50)

        /// <summary>
        /// Optional; when null the distributor is left out of the text forms and
        /// CustomerDistributorFK returns null.
        /// </summary>
        [Display(Name = "Distributor")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> DistributorFK { get; set; } // DistributorFK

        [Display(Name = "Goods Received Notes")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int GoodsReceivedNotesFK { get; set; } // GoodsReceivedNotesFK

        /// <summary>
        /// Counts below 1, including zero, are written as LicenseCount=null by
        /// ToStringUrlParameters.
        /// </summary>
        [Display(Name = "License Count")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int LicenseCount { get; set; } // LicenseCount

        [DataType(DataType.Date)]
        [Display(Name = "License Expiry Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> LicenseExpiryDate { get; set; } // LicenseExpiryDate

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; } // Notes (length: 150)

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; } // CreatedBy

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; } // CreatedOn

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; } // UpdatedBy

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; } // UpdatedOn

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } // IsDeleted

        /// <summary>
        /// Hidden from edit forms but still posted back, so the stored value round-trips through
        /// the page.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; } // SysRowVersion

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; } // SysRef (length: 150)
        /// <summary>
        /// Caches for the three parent properties below; each stays null until its property is
        /// first read with a usable key.
        /// </summary>
        private Software _softwareSoftwareFK;
        private Customer _customerDistributorFK;
        private GoodsReceivedNotes _goodsReceivedNotesGoodsReceivedNotesFK;


        #region Custom

        public string _ModelName { get { return "SoftwareLicensePurchased"; } }
        public string _TableName { get { return "tbSoftwareLicensePurchased"; } }
        /// <summary>
        /// Returns only the j columns, in the same order as the properties, so the three LEFT JOINs
        /// add no columns and keep rows whose parents are missing.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return
                    @"SELECT j.EntryID, j.SoftwareFK, j.Version, j.DistributorFK, j.GoodsReceivedNotesFK, j.LicenseCount, 
 j.LicenseExpiryDate, j.Notes, j.CreatedBy, j.CreatedOn, j.UpdatedBy, j.UpdatedOn, j.IsDeleted, j.SysRowVersion, 
 j.SysRef FROM dbo.tbSoftwareLicensePurchased j LEFT JOIN dbo.tbGoodsReceivedNotes l ON l.EntryID = j.GoodsReceivedNotesFK 
 LEFT JOIN dbo.tbCustomer d ON d.EntryID = j.DistributorFK LEFT JOIN dbo.tbSoftware s ON s.EntryID = j.SoftwareFK ";
            }
        }

        #endregion

        #region ToString
        public override string ToString()
        {
            // Strips the leading ?, then turns & into comma separators and = into colons. Every
            // such character is replaced, including any inside Version, Notes or SysRef values.
            // Example: EntryID 7 and SoftwareFK 3 begin as "?EntryID=7&SoftwareFK=3" and become
            // "EntryID: 7, SoftwareFK: 3".
            return ToStringUrlParameters(false).Replace(@"?", "").Replace("&", ", ").Replace("=", ": ");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Parents are included by default. Each parent's text is appended after an & and
            // starts with ?, so each ? becomes an opening brace. A single closing brace is added
            // at the end.
            return ToStringUrlParameters(withParents).Replace(@"?", "{").Replace("&", ", ").Replace("=", ": ") + "}";
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Key fields below 1 or null are left out entirely, but the nullable audit fields,
            // LicenseExpiryDate and LicenseCount are always written, using the literal null when
            // empty. With withParents set, a present key is replaced by the parent's own parameter
            // string. That reads the lazy parent property and may run a query.
            return
               @"?"
               + "EntryID=" + (this.EntryID < 1 ? "null" : this.EntryID + "")
               + (this.SoftwareFK < 1 ? "" : (withParents ? "&" + this.SoftwareSoftwareFK.ToStringUrlParameters(withParents) : "&SoftwareFK=" + this.SoftwareFK))
               + (string.IsNullOrEmpty(this.Version) == true ? string.Empty : "&Version=" + this.Version)
               + (this.DistributorFK == null ? "" : (withParents ? "&" + this.CustomerDistributorFK.ToStringUrlParameters(withParents) : "&DistributorFK=" + this.DistributorFK))
               + (this.GoodsReceivedNotesFK < 1 ? "" : (withParents ? "&" + this.GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents) : "&GoodsReceivedNotesFK=" + this.GoodsReceivedNotesFK))
               + (this.LicenseCount < 1 ? "&LicenseCount=null" : "&LicenseCount=" + this.LicenseCount)
               + (this.LicenseExpiryDate == null ? "&LicenseExpiryDate=null" : "&LicenseExpiryDate=" + this.LicenseExpiryDate)
               + (string.IsNullOrEmpty(this.Notes) == true ? string.Empty : "&Notes=" + this.Notes)
               + (this.CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + this.CreatedBy)
               + (this.CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + this.CreatedOn)
               + (this.UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + this.UpdatedBy)
               + (this.UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + this.UpdatedOn)
               + @"&IsDeleted=" + this.IsDeleted
               + @"&SysRowVersion=" + this.SysRowVersion
               + (string.IsNullOrEmpty(this.SysRef) == true ? string.Empty : "&SysRef=" + this.SysRef)
               + (@"");
        }

        /// <summary>
        /// Like ToString, but the = signs stay, giving "EntryID=7, SoftwareFK=3, ...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(@"?", "").Replace("&", ", ");
        }

        #endregion

        #region Child Lists

        public virtual async Task<ICollection<SoftwareLicenseDeployed>> SoftwareLicenseDeployedSoftwareLicensePurchasedFKs(string sqlFilter = "")
        {
            return DTO.SoftwareLicenseDeployed(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSoftwareLicenseDeployed] WHERE SoftwareLicensePurchasedFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }


        #endregion




        #region Associations




        /// <summary>
        /// Parent Software pointed by [SoftwareLicensePurchased].([SoftwareFK])
        /// </summary>
        [InverseProperty("SoftwareLicensePurchasedSoftwareFKs")]
        [ForeignKey("SoftwareFK")]
        public virtual Software SoftwareSoftwareFK
        {
            // Returns null when SoftwareFK is below 1. Otherwise it uses the cached Software or
            // runs the query once and stores its first row. If no row matches, the cache stays
            // null and the next read queries again.
            get { return this.SoftwareFK < 1 ? null : _softwareSoftwareFK = (this._softwareSoftwareFK ?? DTO.Software_X("SELECT * FROM tbSoftware WHERE EntryID=" + this.SoftwareFK).FirstOrDefault()); }
        }

        /// <summary>
        /// Parent Customer pointed by [SoftwareLicensePurchased].([DistributorFK])
        /// </summary>
        [ForeignKey("DistributorFK")]
        [InverseProperty("SoftwareLicensePurchasedDistributorFKs")]
        public virtual Customer CustomerDistributorFK
        {
            // Same lazy pattern keyed on DistributorFK, but a null key is the only case that skips
            // the query.
            get { return this.DistributorFK == null ? null : _customerDistributorFK = (this._customerDistributorFK ?? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.DistributorFK).FirstOrDefault()); }
        }

        /// <summary>
        /// Parent GoodsReceivedNotes pointed by [SoftwareLicensePurchased].([GoodsReceivedNotesFK])
        /// </summary>
        [ForeignKey("GoodsReceivedNotesFK")]
        [InverseProperty("SoftwareLicensePurchasedGoodsReceivedNotesFKs")]
        public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
        {
            // Same lazy pattern as SoftwareSoftwareFK, keyed on GoodsReceivedNotesFK, with no
            // query when the key is below 1.
            get { return this.GoodsReceivedNotesFK < 1 ? null : _goodsReceivedNotesGoodsReceivedNotesFK = (this._goodsReceivedNotesGoodsReceivedNotesFK ?? DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE EntryID=" + this.GoodsReceivedNotesFK).FirstOrDefault()); }
        }



        #endregion


        #region QUERIES

        /// <summary>
        /// Static, so setting SysDataSP changes the procedure name used by every builder below for
        /// all callers in the process.
        /// </summary>
        static string sysDataSP = "_spNET_SoftwareLicensePurchased_Index";
        /// <summary>
        /// Write-only from outside; only the builders in this class read the name back.
        /// </summary>
        public static string SysDataSP
        {
            set { sysDataSP = value; }
            private get { return sysDataSP; }
        }


        /// <summary>
        /// Page numbers and sizes are formatted with the invariant culture so digits never pick up
        /// locale grouping. The search text goes through Utils.valNull, and the session id is
        /// quoted by Utils.SingleQuotesExceptNull.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @idLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @idPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @idNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

    }
}
