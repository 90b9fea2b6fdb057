using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBillProvider", Schema = "dbo")]
    public partial class BillProvider
    {
        public BillProvider()
        {

        }


        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [MaxLength(150)]
        [Required]
        [Display(Name = "Bill Provider Name")]
        public string BillProviderName { get; set; }

        [ForeignKey("CustomerCustomerFK")]
        [Display(Name = "Customer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK { get; set; }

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

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #region Helper properties

        public string _ModelName
        {
            get { return "BillProvider"; }
        }

        public string _TableName
        {
            get { return "dbo.tbBillProvider"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM " + _TableName; }
        }

        #endregion

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(@"Model.", @"M_").Replace(@"ViewBag.", @"B_").Replace(@"&", @"");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(@"Model.", @"M_").Replace(@"ViewBag.", @"B_").Replace(@"<", @"").Replace(@">", @"""").Replace(@"@(Model._ModelName)", "BillProvider");
        }

        #if REPEAT // built in BillProvider.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + "EntryID" + "=" + (this.EntryID >= 1 ? this.EntryID.ToString() + "&" : @"0" + "&") +
    "BillProviderName" + (string.IsNullOrEmpty(this.BillProviderName) == true ? @"" : "=" + this.BillProviderName + "&") + 
     (this.CustomerFK == null ? "" : "CustomerFK" + (withParents ? "=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "=" + this.CustomerFK.ToString() + "&")) + 
     "CreatedBy" + (this.CreatedBy == null ? @"" : "=" + this.CreatedBy.ToString() + "&") + 
     "CreatedOn" + (this.CreatedOn == null ? @"" : "=" + this.CreatedOn.ToString() + "&") + 
     "UpdatedBy" + (this.UpdatedBy == null ? @"" : "=" + this.UpdatedBy.ToString() + "&") + 
     "UpdatedOn" + (this.UpdatedOn == null ? @"" : "=" + this.UpdatedOn.ToString() + "&") + @"IsDeleted=" + this.IsDeleted.ToString() + "&" + @"SysRowVersion=" + this.SysRowVersion.ToString() + "&" + "SysRef" + (string.IsNullOrEmpty(this.SysRef) == true ? @"" : "=" + this.SysRef + "&") + @"";
        }
        #endif

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(@"?", "").Replace(@"&", "");
        }

        public async virtual System.Threading.Tasks.Task<ICollection<BillService>> BillServiceBillProviderFKs(string sqlFilter = "")
        {
            #region Set FK value in child sqlFilter 
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }

            List<BillService> BillServiceBillProviderFKs = await DTO.BillService(@"SELECT * FROM BillService WHERE BillProviderFK = " + this.EntryID.ToString() + sqlFilter + ";");
            return BillServiceBillProviderFKs;
            #endregion
        }

        [InverseProperty("BillProviderCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if (this.CustomerFK != null)
                    return _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X(@"SELECT * FROM Customer WHERE EntryID = " + this.CustomerFK.ToString()).FirstOrDefault());
                else return null;
            }
        }
        private Customer _CustomerCustomerFK;

        static string sysDataSP = "dbo.SecBillProvider_sel";
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value;}
        }

        #region Paginsearch helpers

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserFK = "  + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + 
                ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, @"0") +
                ", @search = "  + Utils.valNull(search) + 
                ", @CurrentPage = "  + pageNo.ToString(CultureInfo.InvariantCulture) + 
                ", @RowsPerPage = "  + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK = "  + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + 
                ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, @"0") +
                ", @search = "  + Utils.valNull(search) + 
                ", @First = "  + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK = "  + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + 
                ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, @"0") +
                ", @search = "  + Utils.valNull(search) + 
                ", @Last = "  + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK = "  + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + 
                ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, @"0") +
                ", @search = "  + Utils.valNull(search) + 
                ", @Previous = "  + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK = "  + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + 
                ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, @"0") +
                ", @search = "  + Utils.valNull(search) + 
                ", @Next = "  + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

    }

}
