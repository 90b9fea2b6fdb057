using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxCodePayer_Search
	{
		#if REPEAT // built in TaxCodePayer_Search.cs
		public TaxCodePayer_Search(){ }
		#endif

		        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "PayerFK")]
		public int? PayerFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "TaxTransTypeFK")]
		public int? TaxTransTypeFK_1 { get; set; }
        [MaxLength(50)]
[Display(Name = "TaxCode")]
		public string TaxCode_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "ReviewedBy")]
		public int? ReviewedBy_1 { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[Display(Name = "ReviewedOn")]
		public DateTime? ReviewedOn_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "ApprovedBy")]
		public int? ApprovedBy_1 { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[Display(Name = "ApprovedOn")]
		public DateTime? ApprovedOn_1 { get; set; }

		        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "PayerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "PayerFK")]
		public int? PayerFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "TaxTransTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "TaxTransTypeFK")]
		public int? TaxTransTypeFK_2 { get; set; }
        [MaxLength(50)]
[Display(Name = "TaxCode")]
		public string TaxCode_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "ReviewedBy")]
		public int? ReviewedBy_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ReviewedOn_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[Display(Name = "ReviewedOn")]
		public DateTime? ReviewedOn_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "ApprovedBy")]
		public int? ApprovedBy_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ApprovedOn_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[Display(Name = "ApprovedOn")]
		public DateTime? ApprovedOn_2 { get; set; }

		        public string SysDataSP {private get; set;} = Constants.ErpDbName() + "." + Constants.ErpDbGeneralSchema() + ".tbl_TaxCodePayer_Search";
        public string Search()
        {
			return 
				SysDataSP +" "+ Utils.GetSessionValue(Sessions.UserEntryID) +", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ((EntryID_1 == null) ? "" : ", @EntryID_1 =" + Utils.valNull(EntryID_1.ToString(),true)) 					
					+ ((EntryID_2 == null) ? "" : ", @EntryID_2 =" + Utils.valNull(EntryID_2.ToString(),true)) 			
					+ ((PayerFK_1 == null) ? "" : ", @PayerFK_1 =" + Utils.valNull(PayerFK_1.ToString(),true)) 					
					+ ((PayerFK_2 == null) ? "" : ", @PayerFK_2 =" + Utils.valNull(PayerFK_2.ToString(),true)) 			
					+ ((TaxTransTypeFK_1 == null) ? "" : ", @TaxTransTypeFK_1 =" + Utils.valNull(TaxTransTypeFK_1.ToString(),true)) 					
					+ ((TaxTransTypeFK_2 == null) ? "" : ", @TaxTransTypeFK_2 =" + Utils.valNull(TaxTransTypeFK_2.ToString(),true)) 					
					+ ((TaxCode_1 == null) ? "" : ", @TaxCode_1 =" + Utils.valNull(TaxCode_1)) 					
					+ ((ReviewedBy_1 == null) ? "" : ", @ReviewedBy_1 =" + Utils.valNull(ReviewedBy_1.ToString(),true)) 					
					+ ((ReviewedBy_2 == null) ? "" : ", @ReviewedBy_2 =" + Utils.valNull(ReviewedBy_2.ToString(),true)) 					
					+ ((ReviewedOn_1 == null) ? "" : ", @ReviewedOn_1 =" + Utils.valNull(Utils.ToDateString(ReviewedOn_1)))
						+ ((ReviewedOn_2 == null) ? "" : ", @ReviewedOn_2 =" + Utils.valNull(Utils.ToDateString(ReviewedOn_2)))
					+ ((ApprovedBy_1 == null) ? "" : ", @ApprovedBy_1 =" + Utils.valNull(ApprovedBy_1.ToString(),true)) 					
					+ ((ApprovedBy_2 == null) ? "" : ", @ApprovedBy_2 =" + Utils.valNull(ApprovedBy_2.ToString(),true)) 					
					+ ((ApprovedOn_1 == null) ? "" : ", @ApprovedOn_1 =" + Utils.valNull(Utils.ToDateString(ApprovedOn_1)))
						+ ((ApprovedOn_2 == null) ? "" : ", @ApprovedOn_2 =" + Utils.valNull(Utils.ToDateString(ApprovedOn_2)))
					;
		}

    }

    #region tabels
    [Table("tbTaxTransType", Schema="dbo")]
    public partial class TaxTransType
    {
        #if REPEAT // built in TaxTransType.cs
        public TaxTransType(){ }
        #endif

        // Properties
                public static string SysDataSP { private get; set; } = Constants.ErpDbName() + "." + Constants.ErpDbGeneralSchema() + ".tbl_TaxTransType";
        [Key, RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "Id")]
[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; } 
        [Required, MaxLength(150)]
[Display(Name = "Tax Trans Type Name")]
		public string TaxTransTypeName { get; set; } 
        [DataType(DataType.Currency), DisplayFormat(DataFormatString="{0:0.0000}", ApplyFormatInEditMode=true), Required]
[Display(Name = "Tax Rate")]
		public decimal TaxRate { get; set; } 
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "Created By")]
		public int? CreatedBy { get; set; } 
        [DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; } 
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; } 
        [DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; } 
        [Required]
[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; } 
        [HiddenInput]
[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; } 

		// ForeignKeys
        public virtual async Task<ICollection<TaxTransDetails>> TaxTransDetailsTaxTransTypeFKs(string sqlFilter = "")
        {
			if(sqlFilter.Trim()!=""){
				sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			return await DTO.TaxTransDetails("SELECT * FROM tbTaxTransDetails WHERE TaxTransTypeFK=" + this.EntryID.ToString() + sqlFilter + " Order By SortOrder");
		}

        // SQL
                public string _ModelName { get { return "TaxTransType";}}
        public string _TableName { get { return "tbTaxTransType"; } }
        public string _SelectSQL { get { return "Select EntryID, Rtrim(TaxTransTypeName) As TaxTransTypeName, TaxRate, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, cast(cast(SysRowVersion as bigint) as varchar(50)) as SysRowVersion From tbTaxTransType";}}

        // SPs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			return 
				SysDataSP +" "+ Utils.GetSessionValue(Sessions.UserEntryID) +", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ", @Search = " + Utils.valNull(search)
					+ ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
					+ ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
        public static string RowFirst(int id, string search = "")
        {
			return 
				SysDataSP +" "+ Utils.GetSessionValue(Sessions.UserEntryID) +", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ", @Search = " + Utils.valNull(search)
					+ ", @First = " + id.ToString(CultureInfo.InvariantCulture);
		}
		
        public static string RowLast(int id, string search = "")
        {
			return 
				SysDataSP +" "+ Utils.GetSessionValue(Sessions.UserEntryID) +", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ", @Search = " + Utils.valNull(search)
					+ ", @Last = " + id.ToString(CultureInfo.InvariantCulture);
		}
		
        public static string RowPrevious(int id, string search = "")
        {
			return 
				SysDataSP +" "+ Utils.GetSessionValue(Sessions.UserEntryID) +", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ", @Search = " + Utils.valNull(search)
					+ ", @Prev = " + id.ToString(CultureInfo.InvariantCulture);
		}
		
        public static string RowNext(int id, string search = "")
        {
			return 
				SysDataSP +" "+ Utils.GetSessionValue(Sessions.UserEntryID) +", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ ", @Search = " + Utils.valNull(search)
					+ ", @Next = " + id.ToString(CultureInfo.InvariantCulture);
		}
		

    }

    #endregion

}
