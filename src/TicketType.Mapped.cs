using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Compilation;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	#region Objects
	#region TicketType

	[Table("tbTicketType", Schema = "dbo")]
    public partial class  TicketType{

        public TicketType()
        {

        }


        private static string _SysDataSP = "SELECT A.EntryId, A.TicketTypeName, A.CreatedBy, A.CreatedOn, A.UpdatedBy, A.UpdatedOn, A.IsDeleted, A.SysRowVersion FROM TicketType A";
		
		// --------------------------------------------------------------
		//      Properties
		// --------------------------------------------------------------
		
        /// <summary>
        /// Column 'EntryID'  , Type: 'int' Max length: '0' default value: ''
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID { get; set; }

        /// <summary>
        /// Column 'TicketTypeName'  , Type: 'nvarchar' Max length: '150' default value: ''
        /// </summary>
        [MaxLength(150)]
		[Required]
		[Display(Name = "Ticket Type Name")]
		public string TicketTypeName { get; set; }

        /// <summary>
        /// Column 'CreatedBy'  , Type: 'int' Max length: '0' default value: ''
        /// </summary>
        [Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

        /// <summary>
        /// Column 'CreatedOn'  , Type: 'datetime' Max length: '0' default value: ''
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Column 'UpdatedBy'  , Type: 'int' Max length: '0' default value: ''
        /// </summary>
        [Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

        /// <summary>
        /// Column 'UpdatedOn'  , Type: 'datetime' Max length: '0' default value: ''
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Column 'IsDeleted'  , Type: 'bit' Max length: '0' default value: '((0))'
        /// </summary>
        [Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

        /// <summary>
        /// Column 'SysRowVersion'  , Type: 'bigint' Max length: '0' default value: ''
        /// </summary>

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

	
        public string _ModelName => @"TicketType";

        public string _TableName => @"TicketType";

        public string _SelectSQL => @_SysDataSP;

	
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("<strong>", "").Replace("</strong>", "").Replace("&amp;", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("<strong>", "").Replace("</strong>", "").Replace("@p", "p").Replace("=", ":").Replace("\"\"", "null");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
            (this.EntryID < 1 ? "" : $"<strong>EntryID: </strong>{this.EntryID}&amp;") +
            (String.IsNullOrEmpty(this.TicketTypeName)? "&amp;": $"<strong>TicketTypeName: </strong>{this.TicketTypeName}&amp;") +
            (!this.CreatedBy.HasValue? "&amp;": $"<strong>CreatedBy: </strong>{this.CreatedBy}&amp;") +
            (!this.CreatedOn.HasValue? "&amp;": $"<strong>CreatedOn: </strong>{this.CreatedOn}&amp;") +
            (!this.UpdatedBy.HasValue? "&amp;": $"<strong>UpdatedBy: </strong>{this.UpdatedBy}&amp;") +
            (!this.UpdatedOn.HasValue? "&amp;": $"<strong>UpdatedOn: </strong>{this.UpdatedOn}&amp;") +
            "<strong>IsDeleted: </strong>" + this.IsDeleted + "&amp;" +
            "<strong>SysRowVersion: </strong>" + this.SysRowVersion + "&amp;" +
            "";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("<strong>", "").Replace("</strong>", "").Replace("&amp;", "");
        }
		

        #region Relationships

        #if REPEAT // built in TicketType.cs
        public virtual async Task<ICollection<EventsFare>> EventsFareTicketTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
      
            return await DTO.EventsFare($"select A.* from EventsFare A where A.TicketTypeFK = {EntryID}{sqlFilter}");
        }
        #endif


        #if REPEAT // built in TicketType.cs
        public virtual async Task<ICollection<EventsTicket>> EventsTicketTicketTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
      
            return await DTO.EventsTicket($"select A.* from EventsTicket A where A.TicketTypeFK = {EntryID}{sqlFilter}");
        }
        #endif


        #if REPEAT // built in TicketType.cs
        public virtual async Task<ICollection<RouteFare>> RouteFareTicketTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
      
            return await DTO.RouteFare($"select A.* from RouteFare A where A.TicketTypeFK = {EntryID}{sqlFilter}");
        }
        #endif


        #if REPEAT // built in TicketType.cs
        public virtual async Task<ICollection<TripTicket>> TripTicketTicketTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
            {
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            }
      
            return await DTO.TripTicket($"select A.* from TripTicket A where A.TicketTypeFK = {EntryID}{sqlFilter}");
        }
        #endif



		#endregion Relationships
		
		

		
        #region API Query

        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
			return $"exec {SysDataSP} " + $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {MyCode.Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
			return $"exec {SysDataSP} " + $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {MyCode.Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
			return $"exec {SysDataSP} " + $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {MyCode.Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
			return $"exec {SysDataSP} " + $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {MyCode.Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
			return $"exec {SysDataSP} " + $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {MyCode.Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
		

        #endregion

    }
    #endregion TicketType

    #region TicketType_Search

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TicketType_Search
    {
        public TicketType_Search()
        {

        }


        private string _SysDataSP = "SELECT A.EntryId, A.TicketTypeName, A.CreatedBy, A.CreatedOn, A.UpdatedBy, A.UpdatedOn, A.IsDeleted, A.SysRowVersion FROM TicketType A";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Filter Object by Properties (properties from table 'TicketType'  )
        /// </summary>

        #region Filter
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		
        [Display(Name = "TicketTypeName")]
 		[MaxLength(150)]
		public string TicketTypeName_1 { get; set; }
		
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }
		
        [Display(Name = "TicketTypeName")]
 		[MaxLength(150)]
		public string TicketTypeName_2 { get; set; }
		
		#endregion Filter

        public string Search()
        {
			return $"exec {SysDataSP} " + $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
            (!this.EntryID_1.HasValue ? "" :$" , @EntryID_1 = {MyCode.Utils.valNull(this.EntryID_1.ToString(),true)}") +
            (!this.EntryID_2.HasValue ? "" :$" , @EntryID_2 = {MyCode.Utils.valNull(this.EntryID_2.ToString(),true)}") +
            (this.TicketTypeName_1==null ? "" :$" , @TicketTypeName_1 = {MyCode.Utils.valNull(this.TicketTypeName_1)}");
        }
    }
    #endregion TicketType_Search
    #endregion Objects
}
