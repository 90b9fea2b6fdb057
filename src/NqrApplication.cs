namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
	using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Threading.Tasks;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlClient;
	using ErpWeb.Services.MyCode;
	using System.Globalization;
    
    #if REPEAT // built in EtcCard_Search-NqrApplication.cs
    [Table("tbNqrApplication", Schema = "dbo")]
    #endif
    public partial class NqrApplication
    {
        #if REPEAT // built in EtcCard_Search-NqrApplication.cs
        public NqrApplication()
        {
		}
        #endif
	
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        public int EntryID {get;set;}
        [Required]
        [DataType(DataType.EmailAddress)]
        [Display(Name = "Email Address")]
        [MaxLength(150)]
        [EmailAddressAttribute(ErrorMessage = "Invalid Email Address")]
        public string EmailAddress {get;set;}
        [Required]
        [DataType(DataType.Currency)]
        [Display(Name = "Phone Number")]
        [DisplayFormatAttribute(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal PhoneNumber {get;set;}
        [Required]
        [Display(Name = "Merchant Name")]
        [MaxLength(150)]
        public string MerchantName {get;set;}
        [ForeignKey("CustomerCustomerFK")]
        [Display(Name = "Customer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK {get;set;}
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy {get;set;}
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormatAttribute(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn {get;set;}
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy {get;set;}
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormatAttribute(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn {get;set;}
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted {get;set;}
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion {get;set;}
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef {get;set;}
        
        #if REPEAT // built in EtcCard_Search-NqrApplication.cs
        public string _ModelName{get{return "dbo.NqrApplication";}}
        public string _TableName{get{return "dbo.tbNqrApplication";}}
        public string _SelectSQL{get{return "SELECT * FROM tbNqrApplication";}}
        #endif
        public override string ToString()
        {
            string st = ToStringUrlParameters().Replace("?", "").Replace("=", ":").Replace("DateTime:", "");
            return st;
        }
        #if REPEAT // built in EtcCard_Search-NqrApplication.cs
        public string ToStringJson(bool withParents = true)
        {
            string st = ToStringUrlParameters(withParents).Replace("?", "").Replace("=", ":").Replace("DateTime:", "").Replace("{", "").Replace("}", "");
            return st;
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
	        string st = "?"
	            + "EntryID=" + ((EntryID >= 1) ? EntryID.ToString() : "") + "&"
	            + "EmailAddress=" + ((EmailAddress == null) ? "" : EmailAddress) + "&"
	            + "PhoneNumber=" + ((PhoneNumber < 1) ? "" : PhoneNumber.ToString()) + "&"
	            + "MerchantName=" + ((MerchantName == null) ? "" : MerchantName) + "&"
	            + ((!CustomerFK.HasValue ) ? "" : ( withParents ? "CustomerFK={ CustomerCustomerFK: {" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "}}&" : "CustomerFK=" + CustomerFK.ToString() + "&"))
	            + "CreatedBy=" + ((!CreatedBy.HasValue ) ? "" : CreatedBy.ToString()) + "&"
	            + "CreatedOn=" + ((!CreatedOn.HasValue ) ? "" : CreatedOn.ToString()) + "&"
	            + "UpdatedBy=" + ((!UpdatedBy.HasValue ) ? "" : UpdatedBy.ToString()) + "&"
	            + "UpdatedOn=" + ((!UpdatedOn.HasValue ) ? "" : UpdatedOn.ToString()) + "&"
	            + "IsDeleted=" + IsDeleted.ToString() + "&"
	            + "SysRowVersion=" + SysRowVersion.ToString() + "&"
	            + "SysRef=" + ((SysRef == null) ? "" : SysRef) + "&"
	            + "";
	        return st;
        }
        public string ToStringUrl()
        {
            string st = ToStringUrlParameters().Replace("?", "").Replace("&", "");
            return st;
        }
        public async virtual Task<ICollection<NqrIssued>> NqrIssuedNqrApplicationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<NqrIssued> issued = await DTO.NqrIssued("SELECT * FROM tbNqrIssued WHERE NqrApplicationFK=" + this.EntryID.ToString() + sqlFilter + " ORDER BY EntryID");
            return issued;
        }
	
        private Customer _CustomerCustomerFK;
        [ForeignKey("CustomerFK")]
        [InverseProperty("NqrApplicationCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
           get
           {
                if (CustomerFK == null)
                {
                    return null;
                }				
				if (_CustomerCustomerFK == null)
				{
				    _CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault();
				}
				
                return _CustomerCustomerFK;
            }
	    }
	
        #if REPEAT // built in EtcCard_Search-NqrApplication.cs
        private static string _SysDataSP = "NqrApplication_CRUD";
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
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string st = "{ exec " + SysDataSP + " 'NqrApplication.All', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', "
	            + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
	            + pageNo.ToString(CultureInfo.InvariantCulture) + ", "
	            + pageSize.ToString(CultureInfo.InvariantCulture);
	        return st;
	    }
        public static string RowFirst(int id, string search = "")
        {
            string st = "{ exec " + SysDataSP + " 'NqrApplication.RowFirst', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', "
	            + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
	            + id.ToString(CultureInfo.InvariantCulture);
	        return st;
	    }
        public static string RowLast(int id, string search = "")
        {
            string st = "{ exec " + SysDataSP + " 'NqrApplication.RowLast', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', "
	            + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
	            + id.ToString(CultureInfo.InvariantCulture);
	        return st;
	    }
        public static string RowPrevious(int id, string search = "")
        {
            string st = "{ exec " + SysDataSP + " 'NqrApplication.RowPrevious', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', "
	            + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
	            + id.ToString(CultureInfo.InvariantCulture);
	        return st;
	    }
        public static string RowNext(int id, string search = "")
        {
            string st = "{ exec " + SysDataSP + " 'NqrApplication.RowNext', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "', "
	            + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
	            + id.ToString(CultureInfo.InvariantCulture);
	        return st;
	    }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NqrApplication_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "EmailAddress")]
        public string EmailAddress_1 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "PhoneNumber")]
        [DisplayFormatAttribute(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? PhoneNumber_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "MerchantName")]
        public string MerchantName_1 { get; set; }
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "EmailAddress")]
        public string EmailAddress_2 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "PhoneNumber")]
        [DisplayFormatAttribute(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PhoneNumber_1")]
        public decimal? PhoneNumber_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "MerchantName")]
        public string MerchantName_2 { get; set; }
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CustomerFK_1")]
        public int? CustomerFK_2 { get; set; }

        #if REPEAT // built in EtcCard_Search-NqrApplication.cs
        private string _SysDataSP = "NqrApplication_CRUD";
        public string SysDataSP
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
        public string Search()
        {
            string st = "{ exec " + SysDataSP + " 'NqrApplication.All', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '"
	            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
	            + (!EntryID_1.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
	            + (!EntryID_2.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
	            + (EmailAddress_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(EmailAddress_1, false))
	            + (!PhoneNumber_1.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(PhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	            + (!PhoneNumber_2.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(PhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
	            + (MerchantName_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(MerchantName_1, false))
	            + (!CustomerFK_1.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true))
	            + (!CustomerFK_2.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true));
	        return st;
	    }
        #endif
    }
}
