using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CollectionType.cs
    [Table("tbCollectionType", Schema = "dbo")]
    #endif
    public partial class CollectionType
    {
        private Currency _CurrencyCurrencyFK;

        #if REPEAT // built in CollectionType.cs
        public CollectionType() { }	// ************* keep public
        #endif
            
        /// <summary>
        /// Stored procedure for record retrieval
        /// </summary>
        #if REPEAT // built in CollectionType.cs
        public static string SysDataSP { private get; set; } = "sptbCollectionType_Data";
        #endif

        /// <summary>
        /// Row ID
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
                
        /// <summary>
        /// Varchar field with maximum length of 150 characters
        /// </summary>
        [MaxLength(150)]
        [Required]
        [Display(Name = "Collection Type Name")]
        public string CollectionTypeName { get; set; }

        /// <summary>
        /// Numeric field for record ID links
        /// </summary>
        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CurrencyCurrencyFK")]
        public int? CurrencyFK { get; set; }
                
        /// <summary>
        /// Currency field
        /// </summary>
        [Display(Name = "Max Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MaxAmount { get; set; }

        /// <summary>
        /// Numeric field for record ID links
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
                
        /// <summary>
        /// The date and time when the record was created
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
                
        /// <summary>
        /// Numeric field for record ID links
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
                
        /// <summary>
        /// The date and time when the record was updated
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
                
        /// <summary>
        /// Indicates whether the record is marked as deleted
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
                
        /// <summary>
        /// Record hash (is tested for alteration, and will fail if the record was changed since it was last accessed)
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
                
        /// <summary>
        /// Varchar field with maximum length of 150 characters
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
                
        #if REPEAT // built in CollectionType.cs
        public override string ToString()
        {
			return ToStringUrlParameters(false).Replace("\n", "<br />").Replace("\t", "&nbsp; &nbsp; &nbsp; ").Replace("&", "");
        }
        #endif

        #if REPEAT // built in CollectionType.cs
        public string ToStringJson(bool withParents = true)
        {
			return ToStringUrlParameters(withParents).Replace("\n", "<br />").Replace("\t", "&nbsp; &nbsp; &nbsp; ").Replace("{", "[{").Replace("}", "}]").Replace(@"$$SQV", "");
        }
        #endif

        #if REPEAT // built in CollectionType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
			return
				"{" + 
				"EntryID:" + (EntryID >= 1 ? $"{EntryID}&" : @"""_null""&") + 
				"CollectionTypeName:" + (string.IsNullOrEmpty(CollectionTypeName) ? @"""""&" : $@"""{CollectionTypeName}""&") + 
				(!CurrencyFK.HasValue ? "" : (withParents ? $@"CurrencyFK:[{CurrencyCurrencyFK.ToStringUrlParameters(withParents)}]&" : $"CurrencyFK:{CurrencyFK}&")) + 
				"MaxAmount:" + (!MaxAmount.HasValue ? @"""_null""&" : $"{MaxAmount}&") + 
				"CreatedBy:" + (!CreatedBy.HasValue ? @"""_null""&" : $"{CreatedBy}&") + 
				"CreatedOn:" + (!CreatedOn.HasValue ? @"""_null""&" : $"{CreatedOn}&") + 
				"UpdatedBy:" + (!UpdatedBy.HasValue ? @"""_null""&" : $"{UpdatedBy}&") + 
				"UpdatedOn:" + (!UpdatedOn.HasValue ? @"""_null""&" : $"{UpdatedOn}&") + 
				"IsDeleted:" + $@"""{IsDeleted}""&" + 
				"SysRowVersion:" + $@"""{SysRowVersion}""&" + 
				"SysRef:" + (string.IsNullOrEmpty(SysRef) ? @"""_null""&" : $@"""{SysRef}""&") + 
				$@"$$SQV"; 
		}
        #endif
                
        #if REPEAT // built in CollectionType.cs
        public string ToStringUrl()
        {
			return ToStringUrlParameters(false).Replace("{", "").Replace(@"$$SQV", "").Replace("&", "");
        }
        #endif
                
        public string _ModelName
        {
            get { return @"CollectionType"; }
        }
                
        public string _TableName
        {
            get { return @"tbCollectionType"; }
        }
                
        public string _SelectSQL
        {
            get { return @"SELECT * FROM tbCollectionType"; }
        }

        /// <summary>
        /// Builds the SQL for execution of standard SysDataSP stored procedure (All Rows)
        /// </summary>
        #if REPEAT // built in CollectionType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
             return @"EXEC " + SysDataSP + " @UsrId = N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionId = N'" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @RowsPerPage = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Builds the SQL for execution of standard SysDataSP stored procedure (First Row)
        /// </summary>
        #if REPEAT // built in CollectionType.cs
        public static string RowFirst(int id, string search = "")
        {
             return @"EXEC " + SysDataSP + " @UsrId = N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionId = N'" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @ViewRow = N'First', @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Builds the SQL for execution of standard SysDataSP stored procedure (Last Row)
        /// </summary>
        #if REPEAT // built in CollectionType.cs
        public static string RowLast(int id, string search = "")
        {
             return @"EXEC " + SysDataSP + " @UsrId = N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionId = N'" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @ViewRow = N'Last', @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Builds the SQL for execution of standard SysDataSP stored procedure (Previous Row)
        /// </summary>
        #if REPEAT // built in CollectionType.cs
        public static string RowPrevious(int id, string search = "")
        {
             return @"EXEC " + SysDataSP + " @UsrId = N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionId = N'" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @ViewRow = N'Previous', @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Builds the SQL for execution of standard SysDataSP stored procedure (Next Row)
        /// </summary>
        #if REPEAT // built in CollectionType.cs
        public static string RowNext(int id, string search = "")
        {
             return @"EXEC " + SysDataSP + " @UsrId = N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionId = N'" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @ViewRow = N'Next', @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Collectors linked to this collection type, optionally narrowed by an SQL filter
        /// </summary>
        public virtual async Task<ICollection<NfcCollector>> NfcCollectorCollectionTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
                sqlFilter = $" AND ({sqlFilter}) ";

 			List<NfcCollector> collectors = await DTO.NfcCollector($" AND (CollectionTypeFK = {this.EntryID}){sqlFilter} ORDER BY OrderNo");
			return collectors;
        }

        [InverseProperty("CollectionTypeCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        { 
			get
			{
				return CurrencyFK.HasValue ? (_CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X($"SELECT * FROM tbCurrency WHERE ISNULL(tbCurrency.IsDeleted,0) = 0 AND tbCurrency.EntryID = {CurrencyFK}").FirstOrDefault())) : null;
			}
		}
 	 }

    /// <summary>
    /// Search criteria for collection types
    /// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CollectionType_Search
	{
		public string SysDataSP { private get; set; } = "sptbCollectionType_Data";

        #if REPEAT // built in CollectionType_Search.cs
        public string Search()
        {
            return @"EXEC " + SysDataSP + " @UsrId = N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionId = N'" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue ? ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_Ex = " + Utils.valNull(EntryID_2.ToString(), true) : "") + (CollectionTypeName_1 != null ? ", @CollectionTypeName = " + Utils.valNull(CollectionTypeName_1) : "") + (CurrencyFK_1.HasValue ? ", @CurrencyFK = " + Utils.valNull(CurrencyFK_1.ToString(), true) : "") + (CurrencyFK_2.HasValue ? ", @CurrencyFK_Ex = " + Utils.valNull(CurrencyFK_2.ToString(), true) : "") + (MaxAmount_1.HasValue ? ", @MaxAmount = " + Utils.valNull(MaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (MaxAmount_2.HasValue ? ", @MaxAmount_Ex = " + Utils.valNull(MaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
        }
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "CollectionTypeName")]
        public string CollectionTypeName_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        [Display(Name = "MaxAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MaxAmount_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "CollectionTypeName")]
        public string CollectionTypeName_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1")]
        public int? CurrencyFK_2 { get; set; }

        [Display(Name = "MaxAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MaxAmount_1")]
        public decimal? MaxAmount_2 { get; set; }
	}
}
