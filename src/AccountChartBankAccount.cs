/*
 * Maps one row of dbo.tbAccountChartBankAccount, which links a GL chart account, a bank and a
 * customer bank account over a start and optional stop date, with validation and display
 * attributes for MVC forms. Parent records load on first access through DTO queries and are cached
 * in private fields. ToStringUrlParameters builds a brace-and-quote text of the set fields,
 * optionally nesting each parent's own output, and the other ToString methods strip that text into
 * flatter forms. Static helpers build exec text for one stored procedure, whose name is held in a
 * shared static field, for paging and row navigation.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// ==============================================================================
    /// Table structure for AccountChartBankAccount
    /// ==============================================================================
    /// </summary>
    [Table("tbAccountChartBankAccount", Schema = "dbo")]
    public class AccountChartBankAccount
	{
        #region Primary Key
		/// <summary>
		/// Filled by the database on insert; ToStringUrlParameters treats a value below 1 as unset
		/// and leaves the key out.
		/// </summary>
		[Display(Name="Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		public int EntryID { get; set; }
        #endregion

		/// <summary>
		/// Names the GLChartAccountChartFK navigation property; a value below 1 makes that property
		/// return null without querying.
		/// </summary>
		[ForeignKey("GLChartAccountChartFK")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Account Chart")]
		public int AccountChartFK { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name="Bank")]
		public int BankFK { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name="Customer Bank Account")]
		public int CustomerBankAccountFK { get; set; }
		/// <summary>
		/// Not nullable, so ToStringUrlParameters always writes it, formatted by the current
		/// culture's default DateTime format.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		[DataType(DataType.Date)]
		[Display(Name="Date Started")]
		public System.DateTime DateStarted { get; set; }
		/// <summary>
		/// Null means the link is still open, and ToStringUrlParameters then leaves the key out.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name="Date Stopped")]
		public Nullable<System.DateTime> DateStopped { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Created By")]
		public Nullable<int> CreatedBy { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name="Created On")]
		public Nullable<System.DateTime> CreatedOn { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Updated By")]
		public Nullable<int> UpdatedBy { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name="Updated On")]
		public Nullable<System.DateTime> UpdatedOn { get; set; }
		[Required]
		[Display(Name="Deleted?")]
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Rendered as a hidden form field so the value survives an edit round trip;
		/// ToStringUrlParameters always writes it.
		/// </summary>
		[HiddenInput]
		[Display(Name="Sys Row Version")]
		public long SysRowVersion { get; set; }
		/// <summary>
		/// Null or empty leaves the key out of ToStringUrlParameters.
		/// </summary>
		[MaxLength(150)]
		[Display(Name="Sys Ref")]
		public string SysRef { get; set; }

		#region Model Properties
		public string _ModelName
		{
			get { return "AccountChartBankAccount"; }
		}
		public string _TableName
		{
			get { return "tbAccountChartBankAccount"; }
		}
		/// <summary>
		/// Selects every row of the table with no filter or paging.
		/// </summary>
		public string _SelectSQL
		{
			get
			{
				 return "SELECT * FROM [dbo].[tbAccountChartBankAccount]";
			}
		}
        /// <summary>
        /// Strips braces and double quotes but keeps the trailing comma, e.g. EntryID 5, IsDeleted
        /// false, SysRowVersion 0 and no other fields set gives
        /// EntryID:5,DateStarted:…,IsDeleted:False,SysRowVersion:0, ending in a comma.
        /// </summary>
        public override string ToString() 
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(@"""", "");
        }
        /// <summary>
        /// Defaults to withParents true, so each foreign key of 1 or more triggers a parent load;
        /// the nested parent text is flattened because all braces are removed, and CR and LF are
        /// dropped to keep it on one line.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace(@"""", "").Replace("\"", "'").Replace("\r", "").Replace("\n", "");
        }
        /// <summary>
        /// Each written field is "Name":"value" followed by a comma, so the result ends in ",}".
        /// With withParents set, a foreign key is replaced by the parent property's name holding
        /// that parent's unquoted brace output, recursing through its parents.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"+(EntryID < 1 ? "" : $"\"EntryID\":\"{EntryID}\",")+(AccountChartFK < 1 ? "" : withParents ? $"\"GLChartAccountChartFK\":{GLChartAccountChartFK.ToStringUrlParameters(withParents)}," : $"\"AccountChartFK\":\"{AccountChartFK}\",")+(BankFK < 1 ? "" : withParents ? $"\"BankBankFK\":{BankBankFK.ToStringUrlParameters(withParents)}," : $"\"BankFK\":\"{BankFK}\",")+(CustomerBankAccountFK < 1 ? "" : withParents ? $"\"CustomerBankAccountCustomerBankAccountFK\":{CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents)}," : $"\"CustomerBankAccountFK\":\"{CustomerBankAccountFK}\",")+$"\"DateStarted\":\"{DateStarted}\","+(!DateStopped.HasValue ? "" : $"\"DateStopped\":\"{DateStopped}\",")+(!CreatedBy.HasValue ? "" : $"\"CreatedBy\":\"{CreatedBy}\",")+(!CreatedOn.HasValue ? "" : $"\"CreatedOn\":\"{CreatedOn}\",")+(!UpdatedBy.HasValue ? "" : $"\"UpdatedBy\":\"{UpdatedBy}\",")+(!UpdatedOn.HasValue ? "" : $"\"UpdatedOn\":\"{UpdatedOn}\",")+$"\"IsDeleted\":\"{IsDeleted}\","+$"\"SysRowVersion\":\"{SysRowVersion}\","+(string.IsNullOrEmpty(SysRef) ? "" : $"\"SysRef\":\"{SysRef}\",")+"}";
        }
        /// <summary>
        /// Always omits parents; removing ",}" as one unit drops the final comma that ToString
        /// keeps.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(withParents: false).Replace("{", "").Replace(",}", "").Replace(@"""", "");
        }
        #endregion

        #region Model Parents
		/// <summary>
		/// Caches for the parent getters. A cached parent is returned even if its foreign key later
		/// changes, because a getter only queries while its field is null. A lookup that finds no
		/// row stores null, so the next access queries again.
		/// </summary>
		private GLChart _GLChartAccountChartFK;
		private Bank _BankBankFK;
		private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

		[InverseProperty("AccountChartBankAccountAccountChartFKs")]
		[ForeignKey("AccountChartFK")]
		public virtual GLChart GLChartAccountChartFK
		{
			get
			{
				// Keeps unsaved or unset links from issuing a query.
				if (AccountChartFK < 1) { return null; }
				return _GLChartAccountChartFK ?? (_GLChartAccountChartFK = DTO.GLChart_X("SELECT * FROM [dbo].[tbGLChart] WHERE EntryID = " + AccountChartFK.ToString()).FirstOrDefault());
			}
		}
		[InverseProperty("AccountChartBankAccountBankFKs")]
		[ForeignKey("BankFK")]
		public virtual Bank BankBankFK
		{
			get
			{
				if (BankFK < 1) { return null; }
				return _BankBankFK ?? (_BankBankFK = DTO.Bank_X("SELECT * FROM [dbo].[tbBank] WHERE EntryID = " + BankFK.ToString()).FirstOrDefault());
			}
		}
		[InverseProperty("AccountChartBankAccountCustomerBankAccountFKs")]
		[ForeignKey("CustomerBankAccountFK")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				if (CustomerBankAccountFK < 1) { return null; }
				return _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM [dbo].[tbCustomerBankAccount] WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault());
			}
		}
		#endregion

		#region BackOffice SP's
        /// <summary>
        /// Shared by every instance and thread; the setter is public but only this class can read
        /// it, so assigning it redirects every command built below.
        /// </summary>
        static string _SysDataSP = "DataAccountChartBankAccount";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        private static string FilterLiteral(string search)
        {
            return (search ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Numbers are written with the invariant culture so no group separators reach the SQL
        /// text. The user value is written unquoted, the session id quoted.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec [{SysDataSP}] @Action = 'Get', @UserID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " + $"@Filter = '{FilterLiteral(search)}', @PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $"exec [{SysDataSP}] @Action = 'First', @UserID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " + $"@Filter = '{FilterLiteral(search)}', @ID = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"exec [{SysDataSP}] @Action = 'Last', @UserID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " + $"@Filter = '{FilterLiteral(search)}', @ID = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"exec [{SysDataSP}] @Action = 'Previous', @UserID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " + $"@Filter = '{FilterLiteral(search)}', @ID = {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"exec [{SysDataSP}] @Action = 'Next', @UserID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " + $"@Filter = '{FilterLiteral(search)}', @ID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
		#endregion
	}
}
