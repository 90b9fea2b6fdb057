/*
 * Describes one deployment of purchased software licences as an Entity Framework entity mapped to
 * dbo.tbSoftwareLicenseDeployed, with data-annotation rules that drive MVC validation and display.
 * Three read-only navigation properties load the purchase, device and employee rows on first read
 * through DTO queries and keep them in private fields. The serialisers all build on
 * ToStringUrlParameters; with parents requested, it walks into those navigation properties and so
 * can trigger their queries. The static builders only return EXEC text for the SysDataSP
 * procedure, using the current session's user and session ids, and leave running it to the caller.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity Framework maps the class to this table. The "^\d+$" attributes on the integer
    /// properties check the value's text form, so a negative number fails validation while zero
    /// passes.
    /// </summary>
    [Table("tbSoftwareLicenseDeployed", Schema = "dbo")]
    public class SoftwareLicenseDeployed
    {
        /// <summary>
        /// Cache for SoftwareLicensePurchasedSoftwareLicensePurchasedFK; it stays null until that
        /// property is first read with a key of 1 or more.
        /// </summary>
        private SoftwareLicensePurchased _SoftwareLicensePurchasedSoftwareLicensePurchasedFK;
        /// <summary>
        /// Cache for GoodsReceivedNotesDeviceFK; it is filled on the first read when DeviceFK is 1
        /// or more.
        /// </summary>
        private GoodsReceivedNotes _GoodsReceivedNotesDeviceFK;
        /// <summary>
        /// Cache for EmployeeAllocatedTo; it is filled only when AllocatedTo has a value.
        /// </summary>
        private Employee _EmployeeAllocatedTo;

        #region Properties
        /// <summary>
        /// Primary Key.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Software License Purchased Entry
        /// </summary>
        [Display(Name = "Software License Purchased")]
        [ForeignKey("SoftwareLicensePurchasedSoftwareLicensePurchasedFK")]
        [Required()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int SoftwareLicensePurchasedFK { get; set; }

        /// <summary>
        /// License Count
        /// </summary>
        [Display(Name = "License Count")]
        [Required()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int LicenseCount { get; set; }

        /// <summary>
        /// Device
        /// </summary>
        [Display(Name = "Device")]
        [Required()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int DeviceFK { get; set; }

        /// <summary>
        /// Date Deployed
        /// </summary>
        [Display(Name = "Date Deployed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required()]
        public DateTime DateDeployed { get; set; }

        /// <summary>
        /// Employee
        /// </summary>
        [Display(Name = "Allocated To")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AllocatedTo { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }

        /// <summary>
        /// Created By
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Created On
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Updated By
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Updated On
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Is Deleted?
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Sys Row Version
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Sys Ref
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        // Columns that CRUD.SoftwareLicenseDeployed-Software.cs writes (its insert and update lists) and no file declared.
        public string SoftwareLicenseDeployedName { get; set; }
        public int CompanyFK { get; set; }
        public int SoftwareLicenseFK { get; set; }
        public int EndPointIdentifierFK { get; set; }
        #endregion Properties

        /// <summary>
        /// NotMapped keeps these helper names out of the column mapping; _SelectSQL below is built
        /// from _TableName, so renaming the table means changing only that getter.
        /// </summary>
        [NotMapped()]
        public string _ModelName { get { return "SoftwareLicenseDeployed"; } }
        /// <summary>
        /// Equivalent to the DB Table Name
        /// </summary>
        [NotMapped()]
        public string _TableName { get { return "tbSoftwareLicenseDeployed"; } }
        /// <summary>
        /// SELECT * FROM `tbSoftwareLicenseDeployed`
        /// </summary>
        [NotMapped()]
        public string _SelectSQL { get { return "SELECT * FROM `" + _TableName + "`"; } }

        /// <summary>
        /// a JSON friendly - URL parameters style string, that can be passed as an argument / body.
        /// <para>▪ It can be passed as HTTP GET / POST, HTML Element Attribute, as a URL</para>
        /// <para>▪ It will be safe to be passed as an HTML Attribute</para>
        /// </summary>
        public override string ToString()
        {
            // Always serialises without parents, so calling ToString never runs a parent lookup;
            // the quote characters are swapped for entity text and the ampersands are then
            // removed.
            return this.ToStringUrlParameters(withParents: false).Replace("'", "&#39;").Replace("\"", "&quot;").Replace("&", "");
        }

        /// <summary>
        /// a JSON friendly - URL parameters style string, that can be passed as an argument / body.
        /// <para>▪ It can be passed as HTTP GET / POST, HTML Element Attribute, as a URL</para>
        /// <para>▪ It will be safe to be passed as an HTML Attribute</para>
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Passes withParents through, which defaults to true here, unlike the other
            // serialisers, so this output can include parent records and cause their queries to
            // run.
            return this.ToStringUrlParameters(withParents).Replace("'", "&#39;").Replace("\"", "&quot;").Replace("&", "&amp;").Replace("%", "&percnt;").Replace("'", "&apos;");
        }

        /// <summary>
        /// Returns the field values as URL parameters
        /// </summary>
        /// <param name="withParents">true > records the names and Ids of all related Parents [tables] / false > just the direct one [one level]</param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present value is wrapped as "&Name=value&", so separators come out doubled.
            // With EntryID 5, SoftwareLicensePurchasedFK 3 and no parents, the text starts
            // "&&EntryID=5&&SoftwareLicensePurchasedFK=3&". Key fields below 1 or without a value
            // are left out entirely, while empty plain fields still emit "&Name=". Dates, numbers
            // and the boolean use the current culture's ToString.
            return "&" +
                (EntryID < 1 ? "&EntryID=0" : "&EntryID=" + EntryID.ToString() + "&") +
                (SoftwareLicensePurchasedFK < 1 ? "" : withParents ? "&SoftwareLicensePurchasedSoftwareLicensePurchasedFK=" + SoftwareLicensePurchasedSoftwareLicensePurchasedFK.ToStringUrlParameters(withParents) + "&" : "&SoftwareLicensePurchasedFK=" + SoftwareLicensePurchasedFK.ToString() + "&") +
                (LicenseCount < 1 ? "&LicenseCount=" : "&LicenseCount=" + LicenseCount.ToString() + "&") +
                (DeviceFK < 1 ? "" : withParents ? "&GoodsReceivedNotesDeviceFK=" + GoodsReceivedNotesDeviceFK.ToStringUrlParameters(withParents) + "&" : "&DeviceFK=" + DeviceFK.ToString() + "&") +
                "&DateDeployed=" + DateDeployed.ToString() + "&" +
                (!AllocatedTo.HasValue ? "" : withParents ? "&EmployeeAllocatedTo=" + EmployeeAllocatedTo.ToStringUrlParameters(withParents) + "&" : "&AllocatedTo=" + AllocatedTo.ToString() + "&") +
                (String.IsNullOrEmpty(Notes) ? "&Notes=" : "&Notes=" + Notes + "&") +
                (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "&IsDeleted=" + IsDeleted.ToString() +
                "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (String.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "&") +
                "&";
        }

        /// <summary>
        /// a shortened URL parameters style string, with the separators removed.
        /// </summary>
        public string ToStringUrl()
        {
            // Reuses the parameter string without parents and removes every ampersand, so values
            // run straight into the next field name.
            return this.ToStringUrlParameters(withParents: false).Replace("&", "").Replace("&", "").Replace("&", "");
        }

        #region ForeignKeys
        /// <summary>
        /// Reverse Navigation Property - Software License Purchased
        /// </summary>
        [ForeignKey("SoftwareLicensePurchasedFK")]
        [InverseProperty("SoftwareLicenseDeployedSoftwareLicensePurchasedFKs")]
        public virtual SoftwareLicensePurchased SoftwareLicensePurchasedSoftwareLicensePurchasedFK
        {
            get
            {
                // A key below 1 returns null without a query. Otherwise the first matching row is
                // cached, so later reads reuse it even if SoftwareLicensePurchasedFK changes. When
                // no row matches, the cache stays null and each later read queries again.
                return (SoftwareLicensePurchasedFK < 1) ? null : _SoftwareLicensePurchasedSoftwareLicensePurchasedFK ?? (_SoftwareLicensePurchasedSoftwareLicensePurchasedFK = DTO.SoftwareLicensePurchased_X("SELECT * FROM tbSoftwareLicensePurchased WHERE EntryID=" + SoftwareLicensePurchasedFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Reverse Navigation Property - GoodsReceivedNotes, Device
        /// </summary>
        [ForeignKey("DeviceFK")]
        [InverseProperty("SoftwareLicenseDeployedDeviceFKs")]
        public virtual GoodsReceivedNotes GoodsReceivedNotesDeviceFK
        {
            get
            {
                // Follows the same lazy-cache rule, keyed on DeviceFK against
                // tbGoodsReceivedNotes; a cached row is not reloaded when DeviceFK changes.
                return (DeviceFK < 1) ? null : _GoodsReceivedNotesDeviceFK ?? (_GoodsReceivedNotesDeviceFK = DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE EntryID=" + DeviceFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Reverse Navigation Property - Employee, Allocated To
        /// </summary>
        [InverseProperty("SoftwareLicenseDeployedAllocatedTos")]
        [ForeignKey("AllocatedTo")]
        public virtual Employee EmployeeAllocatedTo
        {
            get
            {
                // Keyed on the nullable AllocatedTo, so only a missing value skips the query. An
                // id of 0 or below still runs a lookup, unlike the two properties above.
                return (!AllocatedTo.HasValue) ? null : _EmployeeAllocatedTo ?? (_EmployeeAllocatedTo = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + AllocatedTo.ToString()).FirstOrDefault());
            }
        }
        #endregion ForeignKeys


        /// <summary>
        /// Transacts the SQL DB Table, [tbSoftwareLicenseDeployed] via the Stored Procedure [SysDataSP].
        /// </summary>
        public static string SysDataSP { private get; set; } = "SysData_SoftwareLicenseDeployed";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @Mode='ALL'" + ", @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchPhrase=" + Utils.valNull(search) + ", @Page=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='First'" + ", @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchPhrase=" + Utils.valNull(search) + ", @CurrentId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same text as RowFirst except the mode is 'Last'; the search phrase is sent as well,
        /// presumably so the procedure can apply it.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='Last'" + ", @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchPhrase=" + Utils.valNull(search) + ", @CurrentId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 'Previous' mode sends the current id so the procedure can step back from that row within
        /// the same session and search context.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='Previous'" + ", @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchPhrase=" + Utils.valNull(search) + ", @CurrentId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='Next'" + ", @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchPhrase=" + Utils.valNull(search) + ", @CurrentId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
