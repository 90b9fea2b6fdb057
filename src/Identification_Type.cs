using System.Linq;
using System;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;
using System.Runtime.CompilerServices;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in IdentificationType.gen.cs
    [Table("tbIdentificationType", Schema = "dbo")]
    #endif
    public partial class IdentificationType 
    {
        public IdentificationType()
        {
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID {
            get; set;
        } // EntryID (Primary key)

        [Required]
        [Display(Name = "Identification Type Name")]
        [MaxLength(150)]
        public string IdentificationTypeName {
            get; set;
        } // IdentificationTypeName (length: 150)

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy {
            get; set;
        } // CreatedBy

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn {
            get; set;
        } // CreatedOn

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy {
            get; set;
        } // UpdatedBy

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn {
            get; set;
        } // UpdatedOn

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted {
            get; set;
        } // IsDeleted

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion {
            get; set;
        } // SysRowVersion

        [Display(Name = "Issue Country")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey(nameof(AddressCountryIssueCountryFK))]
        public int? IssueCountryFK {
            get; set;
        } // tbIdentificationType.IssueCountryFK -> tbAddressCountry.EntryID

        [Display(Name = "Issuer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuerFK {
            get; set;
        } // tbIdentificationType.IssuerFK -> tbCustomer.EntryID

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef {
            get; set;
        } // SysRef (length: 150)

        public string _ModelName
        {
            get
            {
                return "IdentificationType";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbIdentificationType";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.tbIdentificationType";
            }
        }

        #region Generated Foreign Key Properties 

        #if REPEAT // built in IdentificationType.gen.cs
        private AddressCountry _AddressCountryIssueCountryFK;
        #endif

        [InverseProperty(nameof(AddressCountry.IdentificationTypeIssueCountryFKs))]
        [ForeignKey(nameof(IssueCountryFK))]
        public virtual AddressCountry AddressCountryIssueCountryFK
        {
            get
            {
                if (IssueCountryFK == null)
                {
                    return null;
                }
                return _AddressCountryIssueCountryFK ?? (_AddressCountryIssueCountryFK = DTO.AddressCountry_X((" EntryID = " + IssueCountryFK)).FirstOrDefault());
            }
        }

        #if REPEAT // built in IdentificationType.gen.cs
        private Customer _CustomerIssuerFK;
        #endif

        [InverseProperty(nameof(Customer.IdentificationTypeIssuerFKs))]
        [ForeignKey(nameof(IssuerFK))]
        public virtual Customer CustomerIssuerFK
        {
            get
            {
                if (IssuerFK == null)
                {
                    return null;
                }
                return _CustomerIssuerFK ?? (_CustomerIssuerFK = DTO.Customer_X((" EntryID = " + IssuerFK)).FirstOrDefault());
            }
        }

        #endregion Generated Foreign Key Properties 

        #region Generated Reverse Navigation Methods 

        public virtual async Task<ICollection<CorporateIdentification>> CorporateIdentificationIdentificationTypeFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            var results = await DTO.CorporateIdentification("SELECT * FROM dbo.tbCorporateIdentification WHERE IdentificationTypeFK = " + EntryID.ToString() + sqlFilter);
            return results;
        }

        public virtual async Task<ICollection<CustomerIdentification>> CustomerIdentificationIdentificationTypeFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            var results = await DTO.CustomerIdentification("SELECT * FROM dbo.tbCustomerIdentification WHERE IdentificationTypeFK = " + EntryID.ToString() + sqlFilter);
            return results;
        }

        public virtual async Task<ICollection<NoncorporateIdentification>> NoncorporateIdentificationIdentificationTypeFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            var results = await DTO.NoncorporateIdentification("SELECT * FROM dbo.tbNoncorporateIdentification WHERE IdentificationTypeFK = " + EntryID.ToString() + sqlFilter);
            return results;
        }
        #endregion Generated Reverse Navigation Methods 

        #region Generated ToString Methods 
        #if REPEAT // built in IdentificationType.gen.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "&amp;").Replace("\"", "");
        }
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "&amp;").Replace("\"", "").Replace(@"\", @"\\").Replace("\n", @"\n");
        }
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return "?" + 
                ((EntryID >= 1) ? ("&EntryID=" + EntryID + "") : "&EntryID=") + 
                ((String.IsNullOrEmpty(IdentificationTypeName)) ? "&IdentificationTypeName=" : "&IdentificationTypeName=" + IdentificationTypeName + "") + 
                ((!CreatedBy.HasValue) ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "") + 
                ((!CreatedOn.HasValue) ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "") + 
                ((!UpdatedBy.HasValue) ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + 
                ((!UpdatedOn.HasValue) ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + 
                "&IsDeleted=" + IsDeleted.ToString() + 
                "&SysRowVersion=" + SysRowVersion.ToString() + "" + 
                ((!IssueCountryFK.HasValue) ? "" : (withParents) ? ("&AddressCountryIssueCountryFK=" + AddressCountryIssueCountryFK.ToStringUrlParameters(withParents) + "&") : ("&IssueCountryFK=" + IssueCountryFK.ToString() + "")) + 
                ((!IssuerFK.HasValue) ? "" : (withParents) ? ("&CustomerIssuerFK=" + CustomerIssuerFK.ToStringUrlParameters(withParents) + "&") : ("&IssuerFK=" + IssuerFK.ToString() + "")) + 
                ((String.IsNullOrEmpty(SysRef)) ? "&SysRef=" : "&SysRef=" + SysRef + "") + 
			"";
        }
        #endif

        #if REPEAT // built in IdentificationType.gen.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif
        #endregion Generated ToString Methods 

		public static string SysDataSP { private get; set; } = "SysDataGetObj";
		#if REPEAT // built in IdentificationType.gen.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "Execute " + SysDataSP + " @CallingUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @ModelName='IdentificationType', @SearchText=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
		#endif

        #if REPEAT // built in IdentificationType.gen.cs
        public static string RowFirst(int id, string search = "") {
            return "Execute " + SysDataSP + " @CallingUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @ModelName='IdentificationType', @SearchText=" + MyCode.Utils.valNull(search) + ", @SortNavLinkName='First', @SortNavLinkID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "") {
            return "Execute " + SysDataSP + " @CallingUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @ModelName='IdentificationType', @SearchText=" + MyCode.Utils.valNull(search) + ", @SortNavLinkName='Last', @SortNavLinkID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "") {
            return "Execute " + SysDataSP + " @CallingUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @ModelName='IdentificationType', @SearchText=" + MyCode.Utils.valNull(search) + ", @SortNavLinkName='Previous', @SortNavLinkID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            return "Execute " + SysDataSP + " @CallingUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @ModelName='IdentificationType', @SearchText=" + MyCode.Utils.valNull(search) + ", @SortNavLinkName='Next', @SortNavLinkID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class IdentificationType_Search
    {
        public string SysDataSP { private get; set; } = "SysDataGetObj";

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "IdentificationTypeName")]
        [MaxLength(150)]
        public string IdentificationTypeName_1 { get; set; }

        [Display(Name = "IssueCountryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssueCountryFK_1 { get; set; }

        [Display(Name = "IssuerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuerFK_1 { get; set; }

        #region Generated Search Properties 

        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "IdentificationTypeName")]
        [MaxLength(150)]
        public string IdentificationTypeName_2 { get; set; }

        [GenericCompare(CompareToPropertyName = nameof(IssueCountryFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "IssueCountryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssueCountryFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = nameof(IssuerFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "IssuerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuerFK_2 { get; set; }

        #endregion Generated Search Properties 

        #if REPEAT // built in IdentificationType_Search.gen.cs
        public string Search() {
			return "EXECUTE " + SysDataSP + " @CallingUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
(EntryID_1 == null ? "" : ", @searchE_=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))+ 
(EntryID_2 == null ? "" : ", @SearchE2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))+ 
(IdentificationTypeName_1 == null ? "" : ", @SearchN_=" + MyCode.Utils.valNull(IdentificationTypeName_1, false))+ 
(IssueCountryFK_1 == null ? "" : ", @SearchC_=" + MyCode.Utils.valNull(IssueCountryFK_1.ToString(), true))+ 
(IssueCountryFK_2 == null ? "" : ", @SearchC2=" + MyCode.Utils.valNull(IssueCountryFK_2.ToString(), true))+ 
(IssuerFK_1 == null ? "" : ", @SearchI_=" + MyCode.Utils.valNull(IssuerFK_1.ToString(), true))+ 
(IssuerFK_2 == null ? "" : ", @SearchI2=" + MyCode.Utils.valNull(IssuerFK_2.ToString(), true)) 
			 + "";
		}
        #endif
    }
}
