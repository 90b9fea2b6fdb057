using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbBilledMeterCustomer", Schema = "dbo")]
    public partial class BilledMeterCustomer
    {
        #region Properties

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Billed Meter")]
        [ForeignKey("BilledMeterBilledMeterFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int BilledMeterFK { get; set; }

        [Display(Name = "Customer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int CustomerFK { get; set; }

        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime DateStarted { get; set; }

        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion Properties

        #region Table Metadata

        public string _ModelName => @"BilledMeterCustomer";

        public string _TableName => @"EntryID";

        public string _SelectSQL => @"SELECT 
    tbBilledMeterCustomer.EntryID, tbBilledMeterCustomer.BilledMeterFK, tbBilledMeterCustomer.CustomerFK, tbBilledMeterCustomer.DateStarted, tbBilledMeterCustomer.DateStopped, tbBilledMeterCustomer.CreatedBy, tbBilledMeterCustomer.CreatedOn, tbBilledMeterCustomer.UpdatedBy, tbBilledMeterCustomer.UpdatedOn, tbBilledMeterCustomer.IsDeleted, tbBilledMeterCustomer.SysRowVersion, tbBilledMeterCustomer.SysRef   
  FROM [dbo].[tbBilledMeterCustomer]   ";

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("};", "}").Replace("{&", "{").Replace(",}", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("};", "}").Replace("{&", "{")
                   .Replace("=null", ":null,").Replace("&", ",\"").Replace("=", "\":");
        }

        /// <summary>
        /// Convert to UrlParameters
        /// </summary>
        #if REPEAT // built in BilledMeterCustomer.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + $"EntryID={(EntryID < 1 ? "null" : EntryID.ToString())},"
                + (BilledMeterFK < 1 ? "" : (withParents ? "BilledMeterBilledMeterFK=" + BilledMeterBilledMeterFK.ToStringUrlParameters(withParents) + "," : $"BilledMeterFK={BilledMeterFK},"))
                + (CustomerFK < 1 ? "" : (withParents ? "CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "," : $"CustomerFK={CustomerFK},"))
                + $"DateStarted={DateStarted},"
                + ( !DateStopped.HasValue ? "" : $"DateStopped={DateStopped},")
                + ($"CreatedBy={(!CreatedBy.HasValue ? "null" : CreatedBy.ToString())},")
                + ($"CreatedOn={(!CreatedOn.HasValue ? "null" : CreatedOn.ToString())},")
                + ($"UpdatedBy={(!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString())},")
                + ($"UpdatedOn={(!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString())},")
                + $"IsDeleted={IsDeleted},"
                + $"SysRowVersion={SysRowVersion},"
                + (string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef},")
                +"}";
        }
        #endif

        /// <summary>
        /// Convert to UrlParameters
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{","").Replace("}","").Replace("&","");
        }
        #endregion Table Metadata

        #region Foreign Keys

        #if REPEAT // built in BilledMeterCustomer.cs
        [ForeignKey("BilledMeterFK")]
        [InverseProperty("BilledMeterCustomerBilledMeterFKs")]
        public virtual BilledMeter BilledMeterBilledMeterFK
        {
            get
            {
                return BilledMeterFK < 1 ? null : _BilledMeterBilledMeterFK ?? (_BilledMeterBilledMeterFK = DTO.BilledMeter_X("SELECT * FROM tbBilledMeter WHERE EntryID=" + BilledMeterFK.ToString() + "").FirstOrDefault());
            }
        }
        #endif
        BilledMeter _BilledMeterBilledMeterFK;

        #if REPEAT // built in BilledMeterCustomer.cs
        [ForeignKey("CustomerFK")]
        [InverseProperty("BilledMeterCustomerCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                return CustomerFK < 1 ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK.ToString() + "").FirstOrDefault());
            }
        }
        #endif
        Customer _CustomerCustomerFK; 

        #endregion Foreign Keys

        #region Row Sql Functions

        private static string _SysDataSP = "Search_BilledMeterCustomer";

        /// <summary>
        /// SP to use
        /// </summary>
        public static string SysDataSP
        { 
            private get
            {
                return _SysDataSP;
            }

            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Generate all sql
        /// </summary>
        /// <example>BilledMeterCustomer.ALL("", 1, 400)</example>
        #if REPEAT // built in BilledMeterCustomer.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} @User = {GetSessionValue(Sessions.UserEntryID)}, @SessionID = {SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @Where = {valNull(search)}, @PageNumber = {pageNo.ToString(CultureInfo.InvariantCulture)}, @RowspPage = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        /// <summary>
        /// Generate first row sql
        /// </summary>
        /// <example>BilledMeterCustomer.RowFirst(1)</example> 
        #if REPEAT // built in BilledMeterCustomer.cs
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @User = {GetSessionValue(Sessions.UserEntryID)}, @SessionID = {SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @Where = {valNull(search)}, @WhereNav = 'EntryID  = {id.ToString(CultureInfo.InvariantCulture)}'";
        }
        #endif

        /// <summary>
        /// Generate last row sql
        /// </summary>
        /// <example>BilledMeterCustomer.RowLast(1)</example> 
        #if REPEAT // built in BilledMeterCustomer.cs
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @User = {GetSessionValue(Sessions.UserEntryID)}, @SessionID = {SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @Where = {valNull(search)}, @WhereNav  = 'EntryID = {id.ToString(CultureInfo.InvariantCulture)}'";
        }
        #endif

        /// <summary>
        /// Generate previous row sql
        /// </summary>
        /// <example>BilledMeterCustomer.RowPrevious(1)</example>
        #if REPEAT // built in BilledMeterCustomer.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @User = {GetSessionValue(Sessions.UserEntryID)}, @SessionID = {SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @Where = {valNull(search)}, @WhereNav  = 'EntryID = {id.ToString(CultureInfo.InvariantCulture)}'";
        }
        #endif

        /// <summary>
        /// Generate next row sql
        /// </summary> 
        /// <example>BilledMeterCustomer.RowNext(1)</example>
        #if REPEAT // built in BilledMeterCustomer.cs
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @User = {GetSessionValue(Sessions.UserEntryID)}, @SessionID = {SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @Where = {valNull(search)}, @WhereNav  = 'EntryID = {id.ToString(CultureInfo.InvariantCulture)}'";
        }
        #endif

        #endregion Row Sql Functions
    }
}
