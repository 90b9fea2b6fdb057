/*
 * Defines the death registration fee record and its search criteria, and builds the SQL command
 * strings that read them. The static builders on DeathRegistrationFee join a shared, settable
 * procedure prefix with suffixes such as s_SelectAll or s_RowNext, plus the session user and
 * session id. The navigation members load related payments and the parent death record through
 * DTO. DeathRegistrationFee_Search holds start and end bounds, and its Search method turns them
 * into one s_Search call that passes every parameter even when it is empty.
 */
using System.Globalization;
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models{ 
	[Table("tbDeathRegistrationFee", Schema = "dbo")]
	public class DeathRegistrationFee{
		public DeathRegistrationFee(){}
	
		/// <summary>
		/// Static, so it is shared by every instance and every static builder; assigning SysDataSP
		/// changes the prefix for all later calls.
		/// </summary>
		private static string _SysDataSP = "spDeathRegistrationFee";
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int EntryID {get; set;}
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Required]
		[Display(Name = "Deaths")]
		[ForeignKey("DeathsDeathsFK")]
		public int DeathsFK {get; set;}
		[DataType(DataType.Currency)]
		[Required]
		[Display(Name = "Amount")]
		public decimal Amount {get; set;}
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "Due Date")]
		[DataType(DataType.Date)]
		public DateTime? DueDate {get; set;}
		[MaxLength(50)]
		[Display(Name = "Web GUID")]
		public string WebGUID {get; set;}
		[Display(Name = "Notes")]
		[MaxLength(150)]
		[Required]
		public string Notes {get; set;}
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? CreatedBy {get; set;}
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn {get; set;}
		[Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy {get; set;}
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? UpdatedOn {get; set;}
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted {get; set;}
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion {get; set;}
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef {get; set;}
		/// <summary>
		/// Loads payments for this fee. A non-blank filter is trimmed, a leading "where" in any
		/// case is cut off, and " and " is put in front. So "WHERE Amount &gt; 0" becomes " and
		/// Amount &gt; 0", and for EntryID 12 the clause sent is: where IsDeleted = 0 and
		/// DeathRegistrationFeeFK = 12 and  Amount &gt; 0.
		/// </summary>
		public virtual async Task<ICollection<DeathRegistrationPayment>> DeathRegistrationPaymentDeathRegistrationFeeFKs(string sqlFilter = "") {
		    if (sqlFilter.Trim() != ""){
		        // A filter without a leading where is appended untrimmed.
		        sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
		    }

            // The whole clause sits inside an N'...' literal, so any single quote in the filter
            // must already be doubled.
            return await DTO.DeathRegistrationPayment(@"exec spDeathRegistrationPayment
					@WhereClause = N'where IsDeleted = 0 and DeathRegistrationFeeFK = " + EntryID + sqlFilter + "'");
		}

		/// <summary>
		/// Cache for DeathsDeathsFK; it stays null until a lookup returns a row.
		/// </summary>
		private Deaths _DeathsDeathsFK = null;
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
		public static string SysDataSP { 
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
	
		[ForeignKey("DeathsFK")]
		[InverseProperty("DeathRegistrationFeeDeathsFKs")]
		public virtual Deaths DeathsDeathsFK {
			get {
				// A lookup that finds no row leaves the cache null, so each later access queries
				// tbDeaths again. Rows marked IsDeleted are skipped, and .Result blocks the caller
				// until DTO.Deaths completes.
				if (_DeathsDeathsFK == null) {
					_DeathsDeathsFK = DTO.Deaths(@"SELECT * FROM tbDeaths WHERE IsDeleted = 0 and EntryID = " + DeathsFK).Result.FirstOrDefault();
				}
				return _DeathsDeathsFK;
			}
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "exec " + SysDataSP + @"s_SelectAll
           		@UserID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				", @SessionID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
				", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA3075:InsecureDTDProcessing", Justification = "From Config")]
		public static string RowFirst(int id, string search = "") {
			return "exec " + SysDataSP + @"s_RowFirst
           		@UserID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				", @SessionID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				", @Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
				", @Id =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA3075:InsecureDTDProcessing", Justification = "From Config")]
		public static string RowLast(int id, string search = "") {
			return "exec " + SysDataSP + @"s_RowLast
           		@UserID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
			", @SessionID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
			", @Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
				", @Id =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA3075:InsecureDTDProcessing", Justification = "From Config")]
		public static string RowPrevious(int id, string search = "") {
            return "exec " + SysDataSP + @"s_RowPrevious
           		@UserID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
			", @SessionID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
			", @Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
				", @Id =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA3075:InsecureDTDProcessing", Justification = "From Config")]
		public static string RowNext(int id, string search = "") {
			return "exec " + SysDataSP + @"s_RowNext
           		@UserID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
			", @SessionID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
			", @Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
				", @Id =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// These properties carry no annotations, so MVC validation sets no rule on them;
        /// _TableName is null until assigned.
        /// </summary>
        public int CustomerFK { get; set; }
        public DateTime? DateTimeStamp { get; set; }
        public decimal? TotalAmount { get; set; }
        public string _TableName { get; set; }
    }

	/// <summary>
	/// Binding ignores SysDataSP, so a posted field cannot change the procedure name.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class DeathRegistrationFee_Search{
		/// <summary>
		/// Every bound is always sent. A null int? gives "" from ToString, and a null decimal gives
		/// "" through ??, so valNull gets an empty string either way. Amounts use the invariant
		/// culture, so 12.5m is sent as 12.5. Dates pass through Utils.ToDateString first.
		/// </summary>
		public string Search() { 
			return "exec " + SysDataSP + @"s_Search
           		@UserID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
			", @SessionID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"+
			", @EntryID_Start = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + 
			", @EntryID_End = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + 
			", @DeathsFK_Start = " + ErpWeb.Services.MyCode.Utils.valNull(DeathsFK_1.ToString(), true) + 
			", @DeathsFK_End = " + ErpWeb.Services.MyCode.Utils.valNull(DeathsFK_2.ToString(), true) + 
			", @Amount_Start = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + 
			", @Amount_End = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + 
			", @DueDate_Start = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_1)) + 
			", @DueDate_End = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_2)) + 
			", @WebGUID = N" + ErpWeb.Services.MyCode.Utils.valNull(WebGUID_1, false) + 
			", @Notes = N" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false);
		}
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1 {get; set;}
		[Display(Name = "DeathsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? DeathsFK_1 {get; set;}
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		public decimal? Amount_1 {get; set;}
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "DueDate")]
		[DataType(DataType.Date)]
		public DateTime? DueDate_1 {get; set;}
		[Display(Name = "WebGUID")]
		[MaxLength(50)]
		public string WebGUID_1 {get; set;}
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 {get; set;}
		/// <summary>
		/// GenericCompare requires EntryID_2 &gt;= EntryID_1: 3 then 7 passes, 7 then 3 fails; the
		/// DeathsFK, Amount and DueDate pairs follow the same rule.
		/// </summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_2 {get; set;}
		[Display(Name = "DeathsFK")]
		[GenericCompare(CompareToPropertyName="DeathsFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? DeathsFK_2 {get; set;}
		[Display(Name = "Amount")]
		[GenericCompare(CompareToPropertyName="Amount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Currency)]
		public decimal? Amount_2 {get; set;}
		[Display(Name = "DueDate")]
		[GenericCompare(CompareToPropertyName="DueDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DueDate_2 {get; set;}
		[Display(Name = "WebGUID")]
		[MaxLength(50)]
		public string WebGUID_2 {get; set;}
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2 {get; set;}
		/// <summary>
		/// Unlike the entity's static field, this prefix belongs to each search object, so changing
		/// it affects only that instance.
		/// </summary>
		private string _SysDataSP = "spDeathRegistrationFee";
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
		public string SysDataSP { 
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

    }
}
