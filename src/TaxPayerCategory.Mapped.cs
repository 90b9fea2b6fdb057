using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.CSharp.RuntimeBinder;using System.Reflection;
using Newtonsoft.Json;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxPayerCategory.cs
    [Table("tbTaxPayerCategory", Schema = "dbo")]
    #endif
    public partial class TaxPayerCategory {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), Display(Name = "Id")]
        public int EntryID { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Customer Tax Authority")]
        [ForeignKey("CustomerTaxAuthorityCustomerTaxAuthorityFK")]
        public int CustomerTaxAuthorityFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Tax Category")]
        public int TaxCategoryFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Created On")]         
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Updated On")]         
        public DateTime? UpdatedOn { get; set; }

        [Required]       [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]       [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]       [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        #if REPEAT // built in TaxPayerCategory.cs
        public string _ModelName { get { return "TaxPayerCategory"; } }
        public string _TableName { get { return "tbTaxPayerCategory"; } }
        public string _SelectSQL { get { return "select *, '' as Chk from tbTaxPayerCategory X"; } }
        public override string ToString() {
            return  ToStringUrlParameters()
                    .Replace("?", "")
                    .Replace("%3F", "?")
                    .Replace("&", "");
        }
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents)
                    .Replace("?", "")
                    .Replace("%3F", "?")
                    .Replace("+", "")
                    .Replace("#", "")
                    .Replace("@", "");
        }
        public string ToStringUrlParameters(bool withParents = false) {
            return
                "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID + "&")
                + (CustomerTaxAuthorityFK < 1 ? "" : !withParents ? "&CustomerTaxAuthorityFK=" + CustomerTaxAuthorityFK + "&" : "&_RowOfCustomerTaxAuthorityFK=" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) )
                + (TaxCategoryFK < 1 ? "" : !withParents ? "&TaxCategoryFK=" + TaxCategoryFK + "&" : "&_RowOfTaxCategoryFK=" + TaxCategoryTaxCategoryFK.ToStringUrlParameters(withParents) )
                + (!CreatedBy.HasValue ? "" : "&CreatedBy" + CreatedBy + "&")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn" + CreatedOn + "&")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy" + UpdatedBy + "&")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn" + UpdatedOn + "&")
                + "&IsDeleted" + IsDeleted
                + "&SysRowVersion" + SysRowVersion + "&"
                + (string.IsNullOrEmpty(SysRef)? "" : "&SysRef=" + SysRef + "&")
                + ""
                ;
        }
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        [InverseProperty("TaxPayerCategoryCustomerTaxAuthorityFKs")]
        [ForeignKey("CustomerTaxAuthorityFK")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK {         // CustomerTaxAuthorityFK
            get {
                if (CustomerTaxAuthorityFK >= 1) {
                    return _CustomerTaxAuthorityCustomerTaxAuthorityFK ?? ( _CustomerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + CustomerTaxAuthorityFK).FirstOrDefault() );
                } else {
                    return null;
                }
            }
        }
        #endif
        private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;

        [InverseProperty("TaxPayerCategoryTaxCategoryFKs")]
        [ForeignKey("TaxCategoryFK")]
        public virtual TaxCategory TaxCategoryTaxCategoryFK {         // TaxCategoryFK
            get {
                if (TaxCategoryFK >= 1) {
                    return _TaxCategoryTaxCategoryFK ?? ( _TaxCategoryTaxCategoryFK = DTO.TaxCategory_X("SELECT * FROM tbTaxCategory WHERE EntryID = " + TaxCategoryFK).FirstOrDefault() );
                } else {
                    return null;
                }
            }
        }
        private TaxCategory _TaxCategoryTaxCategoryFK;

        private static string _sysDataSP = "AA_Data_Work";
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }               
        #if REPEAT // built in TaxPayerCategory.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "NULL") + @", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "NULL") + @", '-op','TaxPayerCategory-ALL'" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "NULL") + @", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "NULL") + @", '-op','TaxPayerCategory-ALL'" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", 'First', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "NULL") + @", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "NULL") + @", '-op','TaxPayerCategory-ALL'" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", 'Last', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "NULL") + @", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "NULL") + @", '-op','TaxPayerCategory-ALL'" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", 'Previous', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "NULL") + @", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "NULL") + @", '-op','TaxPayerCategory-ALL'" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", 'Next', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
