/*
 * Maps one row of dbo.tbServiceProviderBilling, which holds a bill amount for one location service
 * provider over a start and end date, with a credit flag, a paid date, audit columns, a deleted
 * flag, a row version and a reference string. Static builders produce EXEC command text for one
 * shared stored procedure, which can list a page of rows or step from a given row to the first,
 * last, previous or next row, always for the current session's user and session ids.
 * ToStringUrlParameters is the single serializer, and ToString, ToStringJson and ToStringUrl only
 * rewrite its text. The parent provider is read lazily through the navigation property and kept in
 * a private field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Data.SqlClient;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbServiceProviderBilling", Schema = "dbo")]
    public class ServiceProviderBilling
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? billing_date { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? currency_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string currency_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? location_service_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string location_service_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? location_service_provider_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string location_service_provider_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? service_provider_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string service_provider_name { get; set; }

        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _LocationServiceProviderFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _BillStartDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _BillEndDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _BillAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsCredit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DatePaid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;
        #endregion

        public ServiceProviderBilling() { }
        #region Properties

        /// <summary>
        /// Config._DBSP is prefixed once, when the type initializes. Assigning SysDataSP replaces
        /// the whole name, prefix included, and because the field is static every later command
        /// built by this class uses the new name. The getter is private, so only this class reads
        /// it.
        /// </summary>
        private static string _SysDataSP = Config._DBSP + "spAppServProvidBillsSysData_s";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + _SysDataSP + " @UserID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))
                 + ", @Search=" + valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @UserID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))
                 + ", @Search=" + valNull(search) + ", @First=1, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @UserID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))
                 + ", @Search=" + valNull(search) + ", @Last=1, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @UserID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))
                 + ", @Search=" + valNull(search) + ", @Previous=1, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @UserID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))
                 + ", @Search=" + valNull(search) + ", @Next=1, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The database assigns this identity value. Any value below 1 is treated in this class as
        /// unsaved, and ToStringUrlParameters then leaves the EntryID pair out.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public Int32 EntryID { get => _EntryID; set => _EntryID = value; }
        /// <summary>
        /// The ForeignKey attribute names the navigation property. A value below 1 makes that
        /// property return null without running a query.
        /// </summary>
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Location Service Provider")]
        [ForeignKey("LocationServiceProviderLocationServiceProviderFK")]
        public Int32 LocationServiceProviderFK { get => _LocationServiceProviderFK; set => _LocationServiceProviderFK = value; }
        /// <summary>
        /// Shown and edited as day, abbreviated month name and four-digit year. It is always
        /// written into the parameter string.
        /// </summary>
        [Required]
        [Display(Name = "Bill Start Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime BillStartDate { get => _BillStartDate; set => _BillStartDate = value; }
        /// <summary>
        /// Shown in the same format as BillStartDate, and it is likewise always written into the
        /// parameter string.
        /// </summary>
        [Required]
        [Display(Name = "Bill End Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime BillEndDate { get => _BillEndDate; set => _BillEndDate = value; }
        /// <summary>
        /// The "0.00" format shows 12.5 as 12.50. A zero amount is left out of the parameter
        /// string, so a zero amount and an unset amount serialize the same way.
        /// </summary>
        [Required]
        [Display(Name = "Bill Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal BillAmount { get => _BillAmount; set => _BillAmount = value; }
        /// <summary>
        /// Always serialized, as the text True or False.
        /// </summary>
        [Required]
        [Display(Name = "Credit?")]
        public Boolean IsCredit { get => _IsCredit; set => _IsCredit = value; }
        /// <summary>
        /// A null value drops the DatePaid pair from the parameter string.
        /// </summary>
        [Display(Name = "Date Paid")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePaid { get => _DatePaid; set => _DatePaid = value; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Int32? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }
        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }
        /// <summary>
        /// HiddenInput keeps the value in edit forms so that it comes back on post. It is always
        /// serialized, even when it is 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }
        /// <summary>
        /// A null or empty value is left out of the parameter string.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get => _SysRef; set => _SysRef = value; }
        public String _ModelName { get { return "ServiceProviderBilling"; } }
        public String _TableName { get { return "tbServiceProviderBilling"; } }
        /// <summary>
        /// Selects only EntryID, and it reads from the view vServiceProviderBilling rather than
        /// from the mapped table.
        /// </summary>
        public String _SelectSQL { get { return "Select EntryID from vServiceProviderBilling"; } }
        #endregion

        /// <summary>
        /// Rewrites the parameter string without parents. For example,
        /// "?EntryID=7&amp;IsCredit=True&amp;" becomes "EntryID:7,IsCredit:True,", and the trailing
        /// comma is kept.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace("?", "");
        }
        /// <summary>
        /// The default of withParents is true here, so reading this can load the parent provider.
        /// The leading "?" is kept, and True and False become lowercase anywhere they appear in the
        /// text. For example, "?EntryID=7&amp;IsCredit=True&amp;" becomes
        /// "?EntryID:7,IsCredit:true,".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",")
                       .Replace("True", "true").Replace("False", "false").Replace("%20", " ");
        }
        /// <summary>
        /// Every optional pair carries its own trailing "&amp;", so omitted pairs leave no gap. The
        /// start date, end date, IsCredit, IsDeleted and SysRowVersion are always present. Dates
        /// and decimals use the current culture's ToString. When withParents is true, the parent's
        /// own parameter string is embedded and followed by "(nested)", which reads the navigation
        /// property and can query the database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (LocationServiceProviderFK < 1 ? "" : (withParents ? "LocationServiceProviderLocationServiceProviderFK=" + LocationServiceProviderLocationServiceProviderFK.ToStringUrlParameters(withParents) + "(nested)&"
                                                                           : "LocationServiceProviderFK=" + LocationServiceProviderFK.ToString() + "&"))
                + "BillStartDate=" + BillStartDate.ToString()
                + "&" + "BillEndDate=" + BillEndDate.ToString() + "&"
                + (BillAmount == 0 ? "" : "BillAmount=" + BillAmount.ToString() + "&")
                + "IsCredit=" + IsCredit + "&"
                + (DatePaid == null ? "" : "DatePaid=" + DatePaid.ToString() + "&")
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted
                + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (String.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + SysRef + "&")
                + ""; //end
        }
        /// <summary>
        /// Strips every "?" and "&amp;" with no separator in their place. For example,
        /// "?EntryID=7&amp;IsCredit=True&amp;" becomes "EntryID=7IsCredit=True".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Holds the parent once it has been loaded and is filled on the first read of the
        /// navigation property. Nothing here clears it.
        /// </summary>
        private LocationServiceProvider _LocationServiceProviderLocationServiceProviderFK;
        /// <summary>
        /// The getter returns null when the key is below 1. Otherwise it queries by key only while
        /// the cache is empty and stores the first match. If no row matches, the cache stays null,
        /// so each later read queries again. Changing LocationServiceProviderFK after a load keeps
        /// returning the previously cached parent. There is no setter.
        /// </summary>
        [ForeignKey("LocationServiceProviderFK")]
        [InverseProperty("ServiceProviderBillingLocationServiceProviderFKs")]
        public virtual LocationServiceProvider LocationServiceProviderLocationServiceProviderFK { get { return (this.LocationServiceProviderFK < 1 ? null : (this._LocationServiceProviderLocationServiceProviderFK == null ? (this._LocationServiceProviderLocationServiceProviderFK = DTO.LocationServiceProvider_X("SELECT * FROM tbLocationServiceProvider WHERE EntryID = " + this.LocationServiceProviderFK ).FirstOrDefault()) : this._LocationServiceProviderLocationServiceProviderFK)); } }
    }
}
