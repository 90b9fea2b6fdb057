using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.Caching;
using System.Web.Mvc;
using System.Web.UI;
using ErpWeb.Services.Controllers;

namespace ErpWeb.Services.Models
{
    [Table("tbStockSharesSplit", Schema = "dbo")]
    public partial class StockSharesSplit
    {
        /// <summary>Generic model class.</summary>
        public StockSharesSplit() { }

        /// <summary>System data SP prefix</summary>
        static string _SysDataSP = "Erp.tbsStockSharesSplit";

        /// <summary>System data SP prefix</summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
        /// <summary>EntryID</summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _StockSharesFK;
        /// <summary>StockSharesFK - &lt;PK&gt;</summary>
        [ForeignKey("StockSharesStockSharesFK")]
        [Display(Name = "Stock Shares")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public Int32 StockSharesFK { get { return _StockSharesFK; } set { _StockSharesFK = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _SplitFactor;
        /// <summary>SplitFactor</summary>
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "Split Factor")]
        public Decimal SplitFactor { get { return _SplitFactor; } set { _SplitFactor = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _SplitDate;
        /// <summary>SplitDate</summary>
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Split Date")]
        public DateTime SplitDate { get { return _SplitDate; } set { _SplitDate = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes;
        /// <summary>Notes</summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes { get { return _Notes; } set { _Notes = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CreatedBy;
        /// <summary>CreatedBy</summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        /// <summary>CreatedOn</summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _UpdatedBy;
        /// <summary>UpdatedBy</summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        /// <summary>UpdatedOn</summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        /// <summary>IsDeleted</summary>
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        /// <summary>SysRowVersion</summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;
        /// <summary>SysRef</summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public String SysRef { get { return _SysRef; } set { _SysRef = value; } }

        /// <summary>Class name</summary>
        public string _ModelName { get { return "StockSharesSplit"; } }

        public string _TableName { get { return "tbStockSharesSplit"; } }

        public string _SelectSQL { get { return "Select * From tbStockSharesSplit"; } }

        /// <summary>ToString variant</summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'", "&#39;").Replace("\n", "<br/>\n").Replace("\"", "");
        }

        /// <summary>ToString to a single string for storing in DB</summary>
        #if REPEAT // built in StockSharesSplit.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("'", "&#39;").Replace("\n", "<br/>\n").Replace("{", "&#123;").Replace("}", "&#125;").Replace("\"", "&quot;");
        }
        #endif

        /// <summary>ToString variant</summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                $"{(EntryID < 1 ? "" : $"\"EntryID\":{EntryID.ToString()}," )}" +
                $"{(StockSharesFK < 1 ? "" : withParents ? $"\"StockSharesStockSharesFK\":{StockSharesStockSharesFK.ToStringUrlParameters(withParents)}," : $"\"StockSharesFK\":\"{StockSharesFK.ToString()}\",")}" +
                $"{(SplitFactor == Decimal.Zero ? "" : $"\"SplitFactor\":\"{SplitFactor.ToString()}\",")}" +
                $"\"SplitDate\":\"{SplitDate.ToString()}\"," +
                $"{(String.IsNullOrEmpty(Notes) ? "" : $"\"Notes\":\"{Notes}\",")}" +
                $"{(!CreatedBy.HasValue ? "" : $"\"CreatedBy\":\"{CreatedBy.ToString()}\",")}" +
                $"{(!CreatedOn.HasValue ? "" : $"\"CreatedOn\":\"{CreatedOn.ToString()}\",")}" +
                $"{(!UpdatedBy.HasValue ? "" : $"\"UpdatedBy\":\"{UpdatedBy.ToString()}\",")}" +
                $"{(!UpdatedOn.HasValue ? "" : $"\"UpdatedOn\":\"{UpdatedOn.ToString()}\",")}" +
                $"\"IsDeleted\":\"{IsDeleted.ToString()}\"," +
                $"\"SysRowVersion\":\"{SysRowVersion.ToString()}\"" +
                $"{(String.IsNullOrEmpty(SysRef) ? "" : $",\"SysRef\":\"{SysRef}\"")}" +
            "}";
        }

        ///<summary>ToString variant</summary>
        #if REPEAT // built in StockSharesSplit.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        #endif

        #endregion Properties

        // Entity Many Functions
        
        /// <summary>StockSharesHolding_?_StockSharesSplit_??? entity</summary>
        public virtual async Task<ICollection<StockSharesHolding>> StockSharesHoldingStockSharesSplitFKs(string sqlFilter = "")
        {
            ///Assuming primary key and not a foreign key, so PK is EntryID
            ///Checking number before going to database
            List<StockSharesHolding> stockSharesHoldingList = EntryID < 1 ? new List<StockSharesHolding>() : await Task.Run(() => ErpWeb.Services.Models.DTO.StockSharesHolding_X("SELECT * FROM tbStockSharesHolding WHERE StockSharesSplitFK=" + EntryID.ToString() + sqlFilter));
           
            return stockSharesHoldingList;
        }
        
        // Entity Single Functions

        private StockShares _StockSharesStockSharesFK;

        /// <summary>StockShares_?_StockSharesSplit_??? entity</summary>
        [ForeignKey("StockSharesFK")]
        [InverseProperty("StockSharesSplitStockSharesFKs")]
        public virtual StockShares StockSharesStockSharesFK
        {
            get
            {
                StockShares stockShares = StockSharesFK < 1 ? null : _StockSharesStockSharesFK ?? (_StockSharesStockSharesFK = ErpWeb.Services.Models.DTO.StockShares_X("SELECT * FROM tbStockShares WHERE EntryID=" + StockSharesFK.ToString()).FirstOrDefault());

                return stockShares;
            }
        }

        // SP Functions

        /// <summary>SQL for a page of rows</summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "[command]" + SysDataSP + "[user]" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "[session]" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "[search]" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                "[page]" + pageNo.ToString(CultureInfo.InvariantCulture) +
                "[size]" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>SQL for the first row</summary>
        public static string RowFirst(int id, string search = "")
        {
            return "[command]" + SysDataSP + "[user]" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "[session]" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "[search]" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                "[first]" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>SQL for the last row</summary>
        public static string RowLast(int id, string search = "")
        {
            return "[command]" + SysDataSP + "[user]" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "[session]" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "[search]" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                "[last]" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>SQL for the previous row</summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "[command]" + SysDataSP + "[user]" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "[session]" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "[search]" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                "[previous]" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>SQL for the next row</summary>
        public static string RowNext(int id, string search = "")
        {
            return "[command]" + SysDataSP + "[user]" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "[session]" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "[search]" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                "[next]" + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Options to Filter class</summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StockSharesSplit_Search
    {
        /// <summary>Options to Filter class</summary>
        public StockSharesSplit_Search() { }

        /// <summary>System data SP prefix</summary>
        string _SysDataSP = "Erp.tbsStockSharesSplit";

        /// <summary>System data SP prefix</summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        /// <summary>StockSharesSplit fields</summary>
        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;
        /// <summary>EntryID</summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _StockSharesFK_1;
        /// <summary>StockSharesFK</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StockSharesFK")]
        public Int32? StockSharesFK_1 { get { return _StockSharesFK_1; } set { _StockSharesFK_1 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _SplitFactor_1;
        /// <summary>SplitFactor</summary>
        [Display(Name = "SplitFactor")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public Decimal? SplitFactor_1 { get { return _SplitFactor_1; } set { _SplitFactor_1 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _SplitDate_1;
        /// <summary>SplitDate</summary>
        [Display(Name = "SplitDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SplitDate_1 { get { return _SplitDate_1; } set { _SplitDate_1 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_1;
        /// <summary>Notes</summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;
        /// <summary>EntryID</summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _StockSharesFK_2;
        /// <summary>StockSharesFK</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StockSharesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StockSharesFK")]
        public Int32? StockSharesFK_2 { get { return _StockSharesFK_2; } set { _StockSharesFK_2 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _SplitFactor_2;
        /// <summary>SplitFactor</summary>
        [Display(Name = "SplitFactor")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SplitFactor_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Decimal? SplitFactor_2 { get { return _SplitFactor_2; } set { _SplitFactor_2 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _SplitDate_2;
        /// <summary>SplitDate</summary>
        [Display(Name = "SplitDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SplitDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? SplitDate_2 { get { return _SplitDate_2; } set { _SplitDate_2 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_2;
        /// <summary>Notes</summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }
        
        /// <summary>Create the search SQL</summary>
        public string Search()
        {
            return "[command]" + SysDataSP + "[user]" + 
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "[session]" + 
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                    (EntryID_1.HasValue ? $" AND EntryID>=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString() , true) : "") + 
                    (EntryID_2.HasValue ? $" AND EntryID<=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString() , true) : "") + 
                    (StockSharesFK_1.HasValue ? $" AND StockSharesFK>=" + ErpWeb.Services.MyCode.Utils.valNull(StockSharesFK_1.ToString() , true) : "") + 
                    (StockSharesFK_2.HasValue ? $" AND StockSharesFK<=" + ErpWeb.Services.MyCode.Utils.valNull(StockSharesFK_2.ToString() , true) : "") + 
                    (SplitFactor_1.HasValue ? $" AND SplitFactor>=" + ErpWeb.Services.MyCode.Utils.valNull(SplitFactor_1?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") + 
                    (SplitFactor_2.HasValue ? $" AND SplitFactor<=" + ErpWeb.Services.MyCode.Utils.valNull(SplitFactor_2?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") + 
                    (SplitDate_1.HasValue ? $" AND SplitDate>=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SplitDate_1)) : "") + 
                    (SplitDate_2.HasValue ? $" AND SplitDate<=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SplitDate_2)) : "") + 
                    (Notes_1 != null ? $" AND Notes LIKE " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1) : "");
        }

        #endregion Properties
    }
}
