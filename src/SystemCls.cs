using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxCategory", Schema = "dbo")]
    public partial class TaxCategory
    {
        #region Primitives

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = "Tax Category Name")]
        [MaxLength(150)]
        [Required]
        public string TaxCategoryName { get; set; }

        [ForeignKey("TaxCategoryParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Parent")]
        public int? ParentFK { get; set; }                          

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]        
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #endregion Primitives

        #region Methods


        public string _ModelName
        {
            get
            {
                return "TaxCategory";
            }
        }
        public string _TableName
        {
            get
            {
                return "TaxCategory";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "exec TaxCategory_X @val";
            }
        }


        public override string ToString()
        {
            return ToStringUrlParameters().Replace("TaxCategory/?", "").Replace("TaxCategory?", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("TaxCategory/?", "").Replace("TaxCategory?", "").Replace("\"", "\\\"").Replace("'", "\\'").Replace("\r\n", "\\r\\n");
        }

        #if REPEAT // built in TaxCategory.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ("TaxCategory?" + 
            (this.EntryID < 1 ? "" : "EntryID="+this.EntryID.ToString()+"&")+
            (String.IsNullOrEmpty(this.TaxCategoryName) ? "" : "TaxCategoryName="+this.TaxCategoryName+"&")+
            (!this.ParentFK.HasValue ? "" : (withParents ? "TaxCategoryParentFK="+this.TaxCategoryParentFK.ToStringUrlParameters(withParents)+"&" : "ParentFK="+this.ParentFK.ToString()+"&"))+
            (!this.CreatedBy.HasValue ? "" : "CreatedBy="+this.CreatedBy.ToString()+"&")+
            (!this.CreatedOn.HasValue ? "" : "CreatedOn="+this.CreatedOn.ToString()+"&")+
            (!this.UpdatedBy.HasValue ? "" : "Updatedby="+this.UpdatedBy.ToString()+"&")+
            (!this.UpdatedOn.HasValue ? "" : "UpdatedOn="+this.UpdatedOn.ToString()+"&")+
            ("IsDeleted="+this.IsDeleted.ToString()+"&")+
            ("SysRowVersion="+this.SysRowVersion.ToString()+"&")+
            (String.IsNullOrEmpty(this.SysRef) ? "" : "SysRef="+this.SysRef+"&")+
            "");
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("TaxCategory?", "").Replace("&", "");
        }
        #endregion Methods

        #region Relations
        public virtual async Task<ICollection<TaxCategory>> TaxCategoryParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = "and " + sqlFilter;
            }
            List<TaxCategory> Records = await DTO.TaxCategory("TaxCategory/?ParentFK=" + this.EntryID + sqlFilter + "&");

            return Records;
        }

        public virtual async Task<ICollection<TaxPayerCategory>> TaxPayerCategoryTaxCategoryFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = "and " + sqlFilter;
            }
            List<TaxPayerCategory> Records = await DTO.TaxPayerCategory("TaxPayerCategory/?TaxCategoryFK=" + this.EntryID + sqlFilter + "&");

            return Records;
        }

        // Foreign Keys

        private TaxCategory parentFK;

        [InverseProperty("TaxCategoryParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual TaxCategory TaxCategoryParentFK
        {
            get
            {
                if (this.ParentFK.HasValue)
                {
                    if (parentFK == null)
                    {
                        parentFK = DTO.TaxCategory_X("SELECT * FROM tbTaxCategory WHERE EntryID = " + this.ParentFK.ToString()).FirstOrDefault();
                    }
                    return parentFK;
                }
                return null;
            }
        }



        #endregion Relations

        #region Functions & Stored Procedures
        private static string sysDataSP = "TaxCategory_X";
        public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Functions & Stored Procedures
    }
}
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxCategory_Search
    {

        #region Primitives

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "TaxCategoryName")]
        [MaxLength(150)]
        public string TaxCategoryName_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "TaxCategoryName")]
        [MaxLength(150)]
        public string TaxCategoryName_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get; set; }

        #endregion Primitives
        #region Methods
        public string SysDataSP { private get; set; } = "TaxCategory_X";
        public string Search()
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", " + Utils.valNull(this.EntryID_1?.ToString(), true) 
                 + ", " + Utils.valNull(this.EntryID_2?.ToString(), true) 
                 + ", " + Utils.valNull(this.TaxCategoryName_1, false) 
                 + ", " + Utils.valNull(this.ParentFK_1?.ToString(), true) 
                 + ", " + Utils.valNull(this.ParentFK_2?.ToString(), true) 
 ;
        }
        #endregion Methods
    }

}
