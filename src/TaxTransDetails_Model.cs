using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web.Mvc;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxTransDetails.cs
    [Table("tbTaxTransDetails", Schema = "dbo")]
    #endif
    public partial class TaxTransDetails
    {
        #if REPEAT // built in TaxTransDetails.cs
        static string _SysDataSP = "[splDatasetTaxTransDetailss]";    // Stored Procedure that handle data    
        #endif

        #if REPEAT // built in TaxTransDetails.cs
        public string _ModelName { get { return "TaxTransDetails"; } }
        public string _TableName { get { return "tbTaxTransDetails"; } }
        public string _SelectSQL { get { return "exec [splDatasetTaxTransDetailss] '<search></search>'"; } }                                                   
        #endif


        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
        public int EntryID { get; set; }                                           

        [Display(Name = "Tax Trans Code")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("TaxTransCodeTaxTransCodeFK")]
        public int TaxTransCodeFK { get; set; }   
        #if REPEAT // built in TaxTransDetails.cs
        [InverseProperty("TaxTransDetailsTaxTransCodeFKs")]
        [ForeignKey("TaxTransCodeFK")]
        public virtual TaxTransCode TaxTransCodeTaxTransCodeFK
        {
            get { return _TaxTransCodeTaxTransCodeFK ??= DTO.TaxTransCode($"<search><EntryID>{TaxTransCodeFK}</EntryID></search>").Result.FirstOrDefault(); }
        }
        TaxTransCode _TaxTransCodeTaxTransCodeFK;
        #endif

        [Display(Name = "Tax Trans Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int TaxTransTypeFK { get; set; }   
        #if REPEAT // built in TaxTransDetails.cs
        [InverseProperty("TaxTransDetailsTaxTransTypeFKs")]
        [ForeignKey("TaxTransTypeFK")]
        public virtual TaxTransType TaxTransTypeTaxTransTypeFK
        {
            get { return _TaxTransTypeTaxTransTypeFK ??= DTO.TaxTransType($"<search><EntryID>{TaxTransTypeFK}</EntryID></search>").Result.FirstOrDefault(); }
        }
        TaxTransType _TaxTransTypeTaxTransTypeFK;
        #endif

        [Display(Name = "Payer Liable?")]
        [Required]
        public bool IsPayerLiable { get; set; }         

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }       

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }  

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }       

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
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

		#if REPEAT // built in TaxTransDetails.cs
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
        {
            return
                $"exec {SysDataSP} '<search>" +
                $"<UserID>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}</UserID>" +
                $"<UserKey>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}</UserKey>" +
                $"<Search>{ErpWeb.Services.MyCode.Utils.valNull(search)}</Search>" +
                $"<PageNo>{pageNo.ToString(CultureInfo.InvariantCulture)}</PageNo>" +
                $"<PageSize>{pageSize.ToString(CultureInfo.InvariantCulture)}</PageSize>" +
                $"</search>'";
        }

        public static string RowFirst(int id, string search = "")
        {
            return
                $"exec {SysDataSP} '<search>" +
                $"<UserID>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}</UserID>" +
                $"<UserKey>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}</UserKey>" +
                $"<Search>{ErpWeb.Services.MyCode.Utils.valNull(search)}</Search>" +
                $"<FirstID>{id.ToString(CultureInfo.InvariantCulture)}</FirstID>" +
                $"</search>'";
        }
        public static string RowLast(int id, string search = "")
        {
            return
                $"exec {SysDataSP} '<search>" +
                $"<UserID>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}</UserID>" +
                $"<UserKey>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}</UserKey>" +
                $"<Search>{ErpWeb.Services.MyCode.Utils.valNull(search)}</Search>" +
                $"<LastID>{id.ToString(CultureInfo.InvariantCulture)}</LastID>" +
                $"</search>'";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return
                $"exec {SysDataSP} '<search>" +
                $"<UserID>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}</UserID>" +
                $"<UserKey>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}</UserKey>" +
                $"<Search>{ErpWeb.Services.MyCode.Utils.valNull(search)}</Search>" +
                $"<PreviousID>{id.ToString(CultureInfo.InvariantCulture)}</PreviousID>" +
                $"</search>'";
        }
        public static string RowNext(int id, string search = "")
        {
            return
                $"exec {SysDataSP} '<search>" +
                $"<UserID>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}</UserID>" +
                $"<UserKey>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}</UserKey>" +
                $"<Search>{ErpWeb.Services.MyCode.Utils.valNull(search)}</Search>" +
                $"<NextID>{id.ToString(CultureInfo.InvariantCulture)}</NextID>" +
                $"</search>'";
        }	    
    }
    public partial class TaxTransDetails_Search
    {
				    	    
        #if REPEAT // built in TaxTransDetails.cs
        string _SysDataSP = "[splDatasetTaxTransDetailss]";
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxTransCodeFK")]
        public int? TaxTransCodeFK_1 { get; set; }

        [Display(Name = "TaxTransTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxTransTypeFK_1 { get; set; }

        [Display(Name = "IsPayerLiable")]
        public bool? IsPayerLiable_1 { get; set; }        	
    
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "TaxTransCodeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TaxTransCodeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxTransCodeFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "TaxTransTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TaxTransTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxTransTypeFK_2 { get; set; }

        [Display(Name = "IsPayerLiable")]
        public bool? IsPayerLiable_2 { get; set; }
        #if REPEAT // built in TaxTransDetails.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            {
                return $"exec {SysDataSP} '<search>" +
                $"<UserID>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}</UserID>" +
                $"<UserKey>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}</UserKey>" +
                $"{(EntryID_1.HasValue ? $"<EntryID>{ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}</EntryID>" : "")}" +
                $"{(EntryID_2.HasValue ? $"<EntryID2>{ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}</EntryID2>" : "")}" +
                $"{(TaxTransCodeFK_1.HasValue ? $"<TaxTransCodeFK>{ErpWeb.Services.MyCode.Utils.valNull(TaxTransCodeFK_1.ToString(), true)}</TaxTransCodeFK>" : "")}" +
                $"{(TaxTransCodeFK_2.HasValue ? $"<TaxTransCodeFK2>{ErpWeb.Services.MyCode.Utils.valNull(TaxTransCodeFK_2.ToString(), true)}</TaxTransCodeFK2>" : "")}" +
                $"{(TaxTransTypeFK_1.HasValue ? $"<TaxTransTypeFK>{ErpWeb.Services.MyCode.Utils.valNull(TaxTransTypeFK_1.ToString(), true)}</TaxTransTypeFK>" : "")}" +
                $"{(TaxTransTypeFK_2.HasValue ? $"<TaxTransTypeFK2>{ErpWeb.Services.MyCode.Utils.valNull(TaxTransTypeFK_2.ToString(), true)}</TaxTransTypeFK2>" : "")}" +
                $"{(IsPayerLiable_1.HasValue ? $"<IsPayerLiable>{ErpWeb.Services.MyCode.Utils.valNull(IsPayerLiable_1.ToString(), true)}</IsPayerLiable>" : "")}" +
                $"</search>'";
            }
        }
    }
}
