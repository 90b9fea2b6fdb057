/*
 * Maps one tax clearance row of the dbo.tbTaxClearance table to an entity and builds the text
 * commands used to read it. Static methods compose EXEC calls to a shared data procedure, prefixed
 * by the session's user and session ids and followed by either paging values or a navigation mode
 * and id. Related attachment, processing and exception rows are fetched through DTO using a filter
 * on this row's EntryID. The parent CustomerTaxAuthority is loaded on first access and then
 * cached. A companion search class turns optional range bounds into named procedure parameters.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Every mapped column is a public property backed by a private field, and
	/// DebuggerBrowsable(Never) hides that field so the debugger shows each value only once.
	/// </summary>
	[Table("tbTaxClearance", Schema = "dbo")]
	public class TaxClearance
	{

		#region Constructors

		public TaxClearance()
		{
		}

		#endregion Constructors




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		/// <summary>
		/// Identity generation means the database assigns the key on insert, so a new unsaved
		/// entity keeps 0 here; ToStringUrlParameters omits EntryID while it is below 1.
		/// </summary>
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }


		/// <summary>
		/// The ForeignKey attribute names the navigation property
		/// CustomerTaxAuthorityCustomerTaxAuthorityFK, which returns null while this value is below
		/// 1.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _CustomerTaxAuthorityFK;
		// Foreign keys
		[ForeignKey("CustomerTaxAuthorityCustomerTaxAuthorityFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Customer Tax Authority")]
		[Required]
		public int CustomerTaxAuthorityFK { get { return _CustomerTaxAuthorityFK; } set { _CustomerTaxAuthorityFK = value; } }


		/// <summary>
		/// A value below 1 is treated as absent and left out of ToStringUrlParameters.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _AppliedYear;
		[Required]
		[Display(Name = "Applied Year")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int AppliedYear { get { return _AppliedYear; } set { _AppliedYear = value; } }


		/// <summary>
		/// Non-nullable and required, so ToStringUrlParameters always writes it, formatted by
		/// DateTime.ToString with the current culture.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _DateApplied;
		[Display(Name = "Date Applied")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Required, DataType(DataType.Date)]
		public DateTime DateApplied { get { return _DateApplied; } set { _DateApplied = value; } }


		/// <summary>
		/// Left null until a value is set; null values are skipped in the string output.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateGranted;
		[Display(Name = "Date Granted")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[DataType(DataType.Date)]
		public DateTime? DateGranted { get { return _DateGranted; } set { _DateGranted = value; } }


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DataType(DataType.Date), Display(Name = "Created On")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[Display(Name = "Updated On")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }


		/// <summary>
		/// Always written to the string output as True or False, even when false.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }


		/// <summary>
		/// HiddenInput keeps this value in MVC forms without showing it, so it round-trips on post;
		/// it is always written to the string output, including when it is 0.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }


		/// <summary>
		/// Null or empty is left out of the string output; anything else is copied verbatim.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }




		#region Declared Property

		/// <summary>
		/// Fixed name strings that let callers find the model and table by name without hard-coding
		/// them.
		/// </summary>
		public string _ModelName { get { return "TaxClearance"; } }

		public string _TableName { get { return "tbTaxClearance"; } }

		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbTaxClearance]"; } }

		/// <summary>
		/// Static, so every TaxClearance command builder shares one procedure name; assigning
		/// SysDataSP changes all commands built afterwards. The getter is private, so outside code
		/// can set it but cannot read it.
		/// </summary>
		private static string _SysDataSP = ErpWeb.Services.DAL.Connections.SQLSchema + "zyDataGet";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Builds a paging call: procedure, the fixed code 85, session user id, quoted session id,
		/// search text passed through Utils.valNull, then page number and size. With the defaults
		/// and an empty search it ends in "…, 1, 25". InvariantCulture keeps the numbers free of
		/// group separators.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC [" + SysDataSP + "] 85, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same prefix as ALL, but the fifth argument is a navigation mode and the sixth is the
		/// current id. RowFirst sends 1, RowLast 2, RowPrevious 3 and RowNext 4, so a call with id
		/// 40 ends in "…, 1, 40".
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC [" + SysDataSP + "] 85, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 1, " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Mode 2 with the current id; otherwise identical to RowFirst.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "EXEC [" + SysDataSP + "] 85, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 2, " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Mode 3 with the current id; otherwise identical to RowFirst.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC [" + SysDataSP + "] 85, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 3, " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Mode 4 with the current id; otherwise identical to RowFirst.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC [" + SysDataSP + "] 85, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 4, " + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion Declared Property

		#region Entity Property - _

		/// <summary>
		/// Cache for the parent authority. It is filled on first access and not reset when
		/// CustomerTaxAuthorityFK changes afterwards.
		/// </summary>
		private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;

		#endregion Entity Property - _




		#region Entity Relations Methods

		/// <summary>
		/// Joins the caller's filter to a TaxClearanceFK match with " AND ". With EntryID 42, an
		/// empty filter yields only the match, and "X=1" yields "X=1 AND
		/// [tbTaxClearance:TaxClearanceAttachments].[TaxClearanceFK] = 42".
		/// </summary>
		public virtual async Task<ICollection<TaxClearanceAttachment>> TaxClearanceAttachmentTaxClearanceFKs(string sqlFilter = "")
		{
			return await DTO.TaxClearanceAttachment(sqlFilter + (sqlFilter == "" ? "" : " AND ") + "[tbTaxClearance:TaxClearanceAttachments].[TaxClearanceFK] = " + EntryID.ToString());
		}

		/// <summary>
		/// Same filter composition as the attachment method, aimed at the processing rows.
		/// </summary>
		public virtual async Task<ICollection<TaxClearanceProcessing>> TaxClearanceProcessingTaxClearanceFKs(string sqlFilter = "")
		{
			return await DTO.TaxClearanceProcessing(sqlFilter + (sqlFilter == "" ? "" : " AND ") + "[tbTaxClearance:TaxClearanceProcessings].[TaxClearanceFK] = " + EntryID.ToString());
		}

		/// <summary>
		/// Builds the filter the same way but calls the synchronous _X variant without await. Its
		/// result is returned through the async method's task, so the query runs before the first
		/// await point.
		/// </summary>
		public virtual async Task<ICollection<TaxClearanceProcessingException>> TaxClearanceProcessingExceptionTaxClearanceFKs(string sqlFilter = "")
		{
			return DTO.TaxClearanceProcessingException_X(sqlFilter + (sqlFilter == "" ? "" : " AND ") + "[tbTaxClearance:TaxClearanceProcessingExceptions].[TaxClearanceFK] = " + EntryID.ToString());
		}

		/// <summary>
		/// Read-only, with no setter. The value comes from the cache or from a query built on
		/// CustomerTaxAuthorityFK.
		/// </summary>
		[InverseProperty("TaxClearanceCustomerTaxAuthorityFKs")]
		[ForeignKey("CustomerTaxAuthorityFK")]
		public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
		{
			get
			{
				// Returns null for unset keys (0 or negative) without touching the database.
				if (this.CustomerTaxAuthorityFK < 1)
					return null;

				// The ?? operator queries only when the cache is null. If the query finds no row,
				// FirstOrDefault leaves the cache null, so the next read queries again.
				_CustomerTaxAuthorityCustomerTaxAuthorityFK = _CustomerTaxAuthorityCustomerTaxAuthorityFK ?? (DTO.CustomerTaxAuthority_X(@"SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + this.CustomerTaxAuthorityFK.ToString()).FirstOrDefault());

				return (_CustomerTaxAuthorityCustomerTaxAuthorityFK);
			}
		}




		/// <summary>
		/// Runs ToStringUrlParameters(false) and then strips the "+" quoting. For EntryID 7,
		/// SysRowVersion 3, IsDeleted false and no optional values the result is
		/// {+EntryID=7++DateApplied=D++IsDeleted=False++SysRowVersion=3+}, where D is the formatted
		/// date. The replacements run in order: "+" becomes +, then "\" becomes \", then every
		/// remaining quote is removed.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("\"+\"", "+")
				.Replace("\"\\\"", "\\\"")
				.Replace("\"", "");
		}

		/// <summary>
		/// Includes the parent by default. The chain of replacements is order-dependent because the
		/// first one consumes the quote-plus-quote separators before the later patterns look for
		/// escaped quotes and the ^ and $ markers.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("\"+\"", "+")
				.Replace("\"\\\"", "\\\"")
				.Replace("\\\"+\"", "\\\"")
				.Replace("\"^", "\\\"")
				.Replace("$\"", "$\\\"");
		}

		/// <summary>
		/// Wraps each included field as "+"Name=value"+" inside braces. EntryID,
		/// CustomerTaxAuthorityFK and AppliedYear are skipped below 1, nullable fields are skipped
		/// when they have no value, and SysRef is skipped when it is empty. DateApplied, IsDeleted
		/// and SysRowVersion are always written. When withParents is set and a key exists, the
		/// parent's own ToStringUrlParameters output, in quotes, replaces the plain
		/// CustomerTaxAuthorityFK pair.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{" +
			  (this.EntryID < 1 ? "" : "\"+\"EntryID=" + this.EntryID.ToString() + "\"+\"") + (this.CustomerTaxAuthorityFK < 1 ? "" : withParents ? "\"" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "\"" : "\"+\"CustomerTaxAuthorityFK=" + this.CustomerTaxAuthorityFK.ToString() + "\"+\"") + (this.AppliedYear < 1 ? "" : "\"+\"AppliedYear=" + this.AppliedYear.ToString() + "\"+\"") + "\"+\"DateApplied=" + this.DateApplied.ToString() + "\"+\"" + (!this.DateGranted.HasValue ? "" : "\"+\"DateGranted=" + this.DateGranted.ToString() + "\"+\"") + (!this.CreatedBy.HasValue ? "" : "\"+\"CreatedBy=" + this.CreatedBy.ToString() + "\"+\"") + (!this.CreatedOn.HasValue ? "" : "\"+\"CreatedOn=" + this.CreatedOn.ToString() + "\"+\"") + (!this.UpdatedBy.HasValue ? "" : "\"+\"UpdatedBy=" + this.UpdatedBy.ToString() + "\"+\"") + (!this.UpdatedOn.HasValue ? "" : "\"+\"UpdatedOn=" + this.UpdatedOn.ToString() + "\"+\"") + "\"+\"IsDeleted=" + this.IsDeleted.ToString() + "\"+\"" + "\"+\"SysRowVersion=" + this.SysRowVersion.ToString() + "\"+\"" + (string.IsNullOrEmpty(this.SysRef) ? "" : "\"+\"SysRef=" + this.SysRef + "\"+\"") +
			  "}";
		}

		/// <summary>
		/// Drops braces and quotes but keeps the plus signs. The example from ToString becomes
		/// +EntryID=7++DateApplied=D++IsDeleted=False++SysRowVersion=3+.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
		}

		#endregion Entity Relations Methods
	}

	/// <summary>
	/// Bind(Exclude) stops MVC model binding from filling SysDataSP from request data, so a posted
	/// form cannot choose the procedure.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class TaxClearance_Search
	{
		public TaxClearance_Search()
		{
		}

		/// <summary>
		/// Each filter is a nullable _1 (start) and _2 (end) pair, and an unset bound adds nothing
		/// to the command.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int?  EntryID_1 {
            get;
            set;
        }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CustomerTaxAuthorityFK")]
		public int?  CustomerTaxAuthorityFK_1 {
            get;
            set;
        }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AppliedYear")]
		public int?  AppliedYear_1 {
            get;
            set;
        }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "DateApplied")]
		public DateTime?  DateApplied_1 {
            get;
            set;
        }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "DateGranted")]
		public DateTime?  DateGranted_1 {
            get;
            set;
        }

		/// <summary>
		/// GenericCompare checks that the end bound is greater than or equal to EntryID_1. Every
		/// other _2 property carries the same check against its own _1.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int?  EntryID_2 {
            get;
            set;
        }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "CustomerTaxAuthorityFK")]
		public int?  CustomerTaxAuthorityFK_2 {
            get;
            set;
        }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AppliedYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "AppliedYear")]
		public int?  AppliedYear_2 {
            get;
            set;
        }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[GenericCompare(CompareToPropertyName = "DateApplied_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DateApplied")]
		public DateTime?  DateApplied_2 {
            get;
            set;
        }

		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[GenericCompare(CompareToPropertyName = "DateGranted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DateGranted")]
		public DateTime?  DateGranted_2 {
            get;
            set;
        }

		#region Declared Property - Search

		/// <summary>
		/// An instance field, unlike TaxClearance's static one, so changing it affects only this
		/// search object.
		/// </summary>
		private string _SysDataSP = ErpWeb.Services.DAL.Connections.SQLSchema + "zyDataGet";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public string Search()
		{
			return "EXEC [" + SysDataSP + "] 85, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			       (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
			       (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
			       (!CustomerTaxAuthorityFK_1.HasValue ? "" : ", @CustomerTaxAuthorityFK_1=" + Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true)) +
			       (!CustomerTaxAuthorityFK_2.HasValue ? "" : ", @CustomerTaxAuthorityFK_2=" + Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true)) +
			       (!AppliedYear_1.HasValue ? "" : ", @AppliedYear_1=" + Utils.valNull(AppliedYear_1.ToString(), true)) +
			       (!AppliedYear_2.HasValue ? "" : ", @AppliedYear_2=" + Utils.valNull(AppliedYear_2.ToString(), true)) +
			       (!DateApplied_1.HasValue ? "" : ", @DateApplied_1=" + Utils.valNull(Utils.ToDateString(DateApplied_1))) +
			       (!DateApplied_2.HasValue ? "" : ", @DateApplied_2=" + Utils.valNull(Utils.ToDateString(DateApplied_2))) +
			       (!DateGranted_1.HasValue ? "" : ", @DateGranted_1=" + Utils.valNull(Utils.ToDateString(DateGranted_1))) +
			       (!DateGranted_2.HasValue ? "" : ", @DateGranted_2=" + Utils.valNull(Utils.ToDateString(DateGranted_2)));
		}

		#endregion Declared Property - Search
	}
}
