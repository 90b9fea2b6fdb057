using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerServiceFee", Schema="dbo")]
    public partial class CustomerServiceFee
    {
        private static string _sysDataSP = "Data_vwCustomerServiceFee";

        public static string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        public CustomerServiceFee()
        {
        }

        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int 	EntryID { get; set; }

        [Display(Name = "Customer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("CustomerCustomerFK")]
        public int 	CustomerFK { get; set; }

        [Display(Name = "Service Menu")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int 	ServiceMenuFK { get; set; }

        /// <summary>
        /// 	Gets or sets the fixed service fee.
        /// </summary>
        /// <value> The fixed service fee. </value>
        [Display(Name = "Service Fee Fixed")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? 	ServiceFeeFixed { get; set; }

        /// <summary>
        /// 	Gets or sets the service fee percent.
        /// </summary>
        /// <value> The service fee percent. </value>
        [Display(Name = "Service Fee Percent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? 	ServiceFeePercent { get; set; }

        [Display(Name = "Free?")]
        [Required]
        public bool 	IsFree { get; set; }

        [Display(Name = "Start Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Required]
        public DateTime 	StartDate { get; set; }

        [Display(Name = "End Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? 	EndDate { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? 	CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? 	CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? 	UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? 	UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool 	IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long 	SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string 	SysRef { get; set; }
    
        public string _ModelName
        {
            get
            {
                return "Models.CustomerServiceFee";
            }
        }
    
        public string _TableName
        {
            get
            {
                return "tbCustomerServiceFee";
            }
        }
    
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM vwCustomerServiceFee";
            }
        }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", @", ").Replace("=", @":");
        }
    
        #if REPEAT // built in CustomerServiceFee.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", @", ").Replace(@"=", @": "" ").Replace("\"\": \"\"", "").Replace(@"&", @"""");
        }
        #endif
    
        #if REPEAT // built in CustomerServiceFee.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "_EntryID=&" : "_EntryID=" + EntryID.ToString() + "&") + (CustomerFK < 1 ? "" : (withParents ? "_CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "_CustomerFK=" + CustomerFK.ToString() + "&")) + (ServiceMenuFK < 1 ? "" : (withParents ? "_ServiceMenuFK=" + ServiceMenuServiceMenuFK.ToStringUrlParameters(withParents) + "&" : "_ServiceMenuFK=" + ServiceMenuFK.ToString() + "&")) + (!ServiceFeeFixed.HasValue ? "_ServiceFeeFixed=&" : "_ServiceFeeFixed=" + ServiceFeeFixed.ToString() + "&") + (!ServiceFeePercent.HasValue ? "_ServiceFeePercent=&" : "_ServiceFeePercent=" + ServiceFeePercent.ToString() + "&") + "_IsFree=" + IsFree.ToString() + "&" + "_StartDate=" + StartDate.ToString() + "&" + (!EndDate.HasValue ? "_EndDate=&" : "_EndDate=" + EndDate.ToString() + "&") + (!CreatedBy.HasValue ? "_CreatedBy=&" : "_CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "_CreatedOn=&" : "_CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "_UpdatedBy=&" : "_UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "_UpdatedOn=&" : "_UpdatedOn=" + UpdatedOn.ToString() + "&") + "_IsDeleted=" + IsDeleted.ToString() + "&" + "_SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "_SysRef=&" : "_SysRef=" + SysRef + "&") + "&";
        }
        #endif
    
        #if REPEAT // built in CustomerServiceFee.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("=", @"");
        }
        #endif
        private Customer c_CustomerCustomerFK;
    
        #if REPEAT // built in CustomerServiceFee.cs
        [ForeignKey("CustomerFK")]
        [InverseProperty("CustomerServiceFeeCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                return CustomerFK < 1 ? null : c_CustomerCustomerFK?? (c_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = "  + CustomerFK.ToString()).FirstOrDefault());
            }
        }
        #endif
        private ServiceMenu c_ServiceMenuServiceMenuFK;
    
        [ForeignKey("ServiceMenuFK")]
        [InverseProperty("CustomerServiceFeeServiceMenuFKs")]
        public virtual ServiceMenu ServiceMenuServiceMenuFK
        {
            get
            {
                return ServiceMenuFK < 1 ? null : c_ServiceMenuServiceMenuFK?? (c_ServiceMenuServiceMenuFK = DTO.ServiceMenu_X("SELECT * FROM tbServiceMenu WHERE EntryID = "  + ServiceMenuFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// 	A all.
        /// </summary>
        /// <param name="search"> The search. </param>
        /// <param name="pageNo"> The page no. </param>
        /// <param name="pageSize"> Size of the page. </param>
        /// <returns> </returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) +","+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + "@_Search=" + Utils.valNull(search) + "," + "@_pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + "@_pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #if REPEAT // built in CustomerServiceFee.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + "@_Search=" + Utils.valNull(search) + "," + "@_RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + "@_Search=" + Utils.valNull(search) + "," + "@_RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + "@_Search=" + Utils.valNull(search) + "," + "@_RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + "@_Search=" + Utils.valNull(search) + "," + "@_RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
