/*
 * Entity for one row of dbo.tbBankAccountMandateClass: a signatory class and count belonging to a
 * bank account mandate, plus audit columns. Data annotations describe the key, the foreign key and
 * validation. The lazily loaded BankAccountMandateBankAccountMandateFK property fetches the parent
 * mandate through DTO on first access. ToStringUrlParameters builds a named-parameter list of the
 * set values, which ToString, ToStringJson and ToStringUrl rewrite into other text forms. The
 * static methods build exec strings for the shared select procedure, used for paging and record
 * navigation.
 */
using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[Table("tbBankAccountMandateClass", Schema = "dbo")]
	public partial class BankAccountMandateClass
	{
		/// <summary>
		/// Static, so a value assigned through SysDataSP changes the procedure for every instance
		/// and every later call in the process.
		/// </summary>
		private static string _sysdatap = "dbo.BankAccountMandateClass_Select";
		/// <summary>
		/// Cache behind BankAccountMandateBankAccountMandateFK. It stays null until the first
		/// lookup that returns a row.
		/// </summary>
		private BankAccountMandate _BankAccountMandateBankAccountMandateFK;
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		public int EntryID { get; set; }
		[Required]
		[ForeignKey("BankAccountMandateBankAccountMandateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Bank Account Mandate")]
		public int BankAccountMandateFK { get; set; }
		[Required]
		[Display(Name = "Signatory Class")]
		[MaxLength(1)]
		public string SignatoryClass { get; set; }
		[Required]
		[Display(Name = "Signatory Count")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public byte SignatoryCount { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		[HiddenInput()]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		public string _ModelName
		{
			get {
				return "clsBankAccountMandateClass";
			}
		}
		public string _TableName
		{
			get {
				return "BankAccountMandateClass";
			}
		}
		public string _SelectSQL
		{
			get {
				// Ends with the parameter name and an equals sign, so the caller must append the
				// entry id to get a complete statement.
				return "exec dbo.BankAccountMandateClass_Select @EntryID_1 = ";
			}
		}
		public override string ToString()
		{
			// Turns the parameter list into query-string form. For EntryID 5, BankAccountMandateFK
			// 3, IsDeleted false and SysRowVersion 0, the list " , @EntryID = 5,
			// @BankAccountMandateFK = 3, @IsDeleted = False, @SysRowVersion = 0" becomes "
			// &EntryID=5&BankAccountMandateFK=3&IsDeleted=False&SysRowVersion=0".
			return ToStringUrlParameters().Replace(", ", "&").Replace("@", "").Replace(" = ", "=");
		}
		/// <summary>
		/// withParents defaults to true, so the parent mandate's own parameter list is embedded.
		/// Building that text loads the parent if it is not yet cached.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(", ", "&").Replace("@", "").Replace(" = ", "=").Replace("'true'", "true").Replace("'false'", "false");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Ids and SignatoryCount below 1 are left out, as are empty strings, but IsDeleted and
			// SysRowVersion are always written. With withParents, the parent's parameter text
			// replaces the numeric foreign key.
			return " " +
				(EntryID < 1 ? "" : ", @EntryID = " + EntryID.ToString()) +
				(BankAccountMandateFK < 1 ? "" : withParents ? (", @BankAccountMandateBankAccountMandateFK = " + BankAccountMandateBankAccountMandateFK.ToStringUrlParameters(withParents) + "") : (", @BankAccountMandateFK = " + BankAccountMandateFK.ToString())) +
				(string.IsNullOrEmpty(SignatoryClass) ? "" : ", @SignatoryClass = " + SignatoryClass) +
				(SignatoryCount < 1 ? "" : ", @SignatoryCount = " + SignatoryCount.ToString()) +
				(!CreatedBy.HasValue ? "" : ", @CreatedBy = " + CreatedBy.ToString()) +
				(!CreatedOn.HasValue ? "" : ", @CreatedOn = " + CreatedOn.ToString()) +
				(!UpdatedBy.HasValue ? "" : ", @UpdatedBy = " + UpdatedBy.ToString()) +
				(!UpdatedOn.HasValue ? "" : ", @UpdatedOn = " + UpdatedOn.ToString()) +
				", @IsDeleted = " + IsDeleted +
				", @SysRowVersion = " + SysRowVersion +
				(string.IsNullOrEmpty(SysRef) ? "" : ", @SysRef = " + SysRef) +
				"";
		}
		public string ToStringUrl()
		{
			// Removes only at signs, ampersands and spaced equals signs, so the comma-and-space
			// separators stay. The example above gives " , EntryID=5, BankAccountMandateFK=3,
			// ...".
			return ToStringUrlParameters().Replace("@", "").Replace("&", "").Replace(" = ", "=");
		}
		#region Virtual Columns
		[ForeignKey("BankAccountMandateFK")]
		[InverseProperty("BankAccountMandateClassBankAccountMandateFKs")]
		public virtual BankAccountMandate BankAccountMandateBankAccountMandateFK
		{
			// Returns null without a query when the key is below 1. Otherwise the first row of the
			// lookup is cached. If the lookup finds nothing, the field stays null and the next
			// access queries again.
			get { return BankAccountMandateFK < 1 ? null : (_BankAccountMandateBankAccountMandateFK == null ? (_BankAccountMandateBankAccountMandateFK = DTO.BankAccountMandate_X("SELECT * FROM tbBankAccountMandate WHERE EntryID = " + BankAccountMandateFK.ToString()).FirstOrDefault()) : _BankAccountMandateBankAccountMandateFK); }
		}
		#endregion

		#region Static SP Functions
		public static string SysDataSP
		{
			private get { return _sysdatap; }
			set { _sysdatap = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return " exec " + SysDataSP +
				" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
				", @Search = " + MyCode.Utils.valNull(search) +
				", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				"";
		}
		/// <summary>
		/// The four navigation builders share the user, session and search arguments and differ
		/// only in the named parameter that carries the id. Because the parameters are named, their
		/// order in the string does not matter.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return " exec " + SysDataSP +
				" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
				", @Search = " + MyCode.Utils.valNull(search) +
				", @RowFirst_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				"";
		}
		public static string RowLast(int id, string search = "")
		{
			return " exec " + SysDataSP +
				" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
				", @Search = " + MyCode.Utils.valNull(search) +
				", @RowLast_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				"";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return " exec " + SysDataSP +
				" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
				", @Search = " + MyCode.Utils.valNull(search) +
				", @RowPrevious_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				"";
		}
		public static string RowNext(int id, string search = "")
		{
			return " exec " + SysDataSP +
				" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
				", @Search = " + MyCode.Utils.valNull(search) +
				", @RowNext_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				"";
		}
		#endregion
	}
}
