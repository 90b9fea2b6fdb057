using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;


using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBilledPropertyClass", Schema = "dbo")]
    public partial class BilledPropertyClass
    {
        public BilledPropertyClass() { }

        [Key()]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required()]
        [MaxLength(150)]
        [Display(Name = "Billed Property Class Name")]

        public string BilledPropertyClassName { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.0000}")]
        [Display(Name = "Property Class Rate")]

        public decimal? PropertyClassRate { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]

        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Created On")]

        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]

        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]

        public DateTime? UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]

        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        #if REPEAT // built in BilledPropertyClass-BilledPropertyCustomer_Search.cs
        public string _ModelName { get { return "BilledPropertyClass"; } }
        public string _TableName { get { return "tbBilledPropertyClass"; } }
        public string _SelectSQL { get { return "SELECT * FROM [tbBilledPropertyClass]"; } }
        #endif

        #if REPEAT // built in BilledPropertyClass-BilledPropertyCustomer_Search.cs
        [SuppressMessage("Microsoft.Reliability", "CA2007:DoNotDirectlyAwaitATask", Justification = "<Pending>")]
        public override string ToString() { return ToStringUrlParameters().Replace("=", "~").Replace("&", "_").Replace("'", ""); }
        #endif

        [SuppressMessage("Microsoft.Reliability", "CA2007:DoNotDirectlyAwaitATask", Justification = "<Pending>")]
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", "~").Replace("&", "_").Replace("/", "|").Replace("'", @"\'").Replace("\"", @"""");
        }

        #if REPEAT // built in BilledPropertyClass-BilledPropertyCustomer_Search.cs
        [SuppressMessage("Microsoft.Reliability", "CA2007:DoNotDirectlyAwaitATask", Justification = "<Pending>")]
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" + (EntryID >= 1 ? "EntryID=" + EntryID + "'" : "EntryID=") + (string.IsNullOrEmpty(BilledPropertyClassName) ? "BilledPropertyClassName=" : "BilledPropertyClassName='" + BilledPropertyClassName + "'") + (PropertyClassRate == null ? "PropertyClassRate=" : "PropertyClassRate='" + PropertyClassRate + "'") + (CreatedBy == null ? "CreatedBy=" : "CreatedBy='" + CreatedBy + "'") + (CreatedOn == null ? "CreatedOn=" : "CreatedOn='" + CreatedOn + "'") + (UpdatedBy == null ? "UpdatedBy=" : "UpdatedBy='" + UpdatedBy + "'") + (UpdatedOn == null ? "UpdatedOn=" : "UpdatedOn='" + UpdatedOn + "'") + "&IsDeleted=" + (IsDeleted == true ? "True" : "False") + "&SysRowVersion=" + SysRowVersion + "";
        }
        #endif


        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("'", "");
        }

        private static string _SysDataSP = "[dbo].[tbBilledPropertyClass_SysData]";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in BilledPropertyClass-BilledPropertyCustomer_Search.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @utSearch=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BilledPropertyClass-BilledPropertyCustomer_Search.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @utSearch=" + MyCode.Utils.valNull(search) + ", @cmd='first', @pkValue=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        #endif

        #if REPEAT // built in BilledPropertyClass-BilledPropertyCustomer_Search.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @utSearch=" + MyCode.Utils.valNull(search) + ", @cmd='last', @pkValue=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        #endif

        #if REPEAT // built in BilledPropertyClass-BilledPropertyCustomer_Search.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @utSearch=" + MyCode.Utils.valNull(search) + ", @cmd='previous', @pkValue=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        #endif

        #if REPEAT // built in BilledPropertyClass-BilledPropertyCustomer_Search.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @utSearch=" + MyCode.Utils.valNull(search) + ", @cmd='next', @pkValue=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        #endif

        [SuppressMessage("Microsoft.Reliability", "CA2007:DoNotDirectlyAwaitATask", Justification = "<Pending>")]
        public virtual async Task<ICollection<BilledMeter>> BilledMeterBilledPropertyClassFKs(string sqlFilter = "")
        {

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
            List<BilledMeter> _BilledMeter = await DTO.BilledMeter("SELECT * FROM [erp].[vwBilledMeter_Brief] WHERE [BilledPropertyClassEntryID] = " + EntryID + "" + sqlFilter + "");

            return _BilledMeter;
        }


        [SuppressMessage("Microsoft.Reliability", "CA2007:DoNotDirectlyAwaitATask", Justification = "<Pending>")]
        public virtual async Task<ICollection<BilledProperty>> BilledPropertyBilledPropertyClassFKs(string sqlFilter = "")
        {

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
            List<BilledProperty> _BilledProperty = await DTO.BilledProperty("SELECT * FROM [erp].[vwBilledProperty_Brief] WHERE [BilledPropertyClassEntryID] = " + EntryID + "" + sqlFilter + "");

            return _BilledProperty;
        }


        [SuppressMessage("Microsoft.Reliability", "CA2007:DoNotDirectlyAwaitATask", Justification = "<Pending>")]
        public virtual async Task<ICollection<BilledPropertyItem>> BilledPropertyItemBilledPropertyClassFKs(string sqlFilter = "")
        {

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
            List<BilledPropertyItem> _BilledPropertyItem = await DTO.BilledPropertyItem("SELECT * FROM [erp].[vwBilledPropertyItem_Brief] WHERE [BilledPropertyClassEntryID] = " + EntryID + "" + sqlFilter + "");

            return _BilledPropertyItem;
        }


        [SuppressMessage("Microsoft.Reliability", "CA2007:DoNotDirectlyAwaitATask", Justification = "<Pending>")]
        public virtual async Task<ICollection<BillHeader>> BillHeaderBilledPropertyClassFKs(string sqlFilter = "")
        {

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
            List<BillHeader> _BillHeader = await DTO.BillHeader("SELECT * FROM [erp].[vwBillHeader_Brief] WHERE [BilledPropertyClassEntryID] = " + EntryID + "" + sqlFilter + "");

            return _BillHeader;
        }

    }
}
