using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbAllatiaBank", Schema = "dbo")]
	public partial class AllatiaBank
	{
		#region Keys
			[Key]
			[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
			[Display(Name="Id")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int EntryID { get; set; }

		#endregion

		#region Attributes
		    
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Required]
			[Display(Name="Id")]
			public int Id { get; set; }

			[MaxLength(150)]
			[Required]
			[Display(Name="Bank Name")]
			public string BankName { get; set; }

			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Required]
			[Display(Name="Cbn Code")]
			public int CbnCode { get; set; }

			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name="Created By")]
			public int? CreatedBy { get; set; }

			/// <summary>
			/// Shows day, abbreviated month name and four-digit year, in edit mode as well.
			/// </summary>
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[DataType(DataType.Date)]
			[Display(Name="Created On")]
			public DateTime? CreatedOn { get; set; }

			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name="Updated By")]
			public int? UpdatedBy { get; set; }

			[DataType(DataType.Date)]
			[Display(Name="Updated On")]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			public DateTime? UpdatedOn { get; set; }

			[Required]
			[Display(Name="Deleted?")]
			public bool IsDeleted { get; set; }

			/// <summary>
			/// Rendered as a hidden input so the value goes out and comes back with the form.
			/// </summary>
			[HiddenInput]
			[Display(Name="Sys Row Version")]
			public long SysRowVersion { get; set; }


		#endregion

		#region Parent Info

		#endregion
		#region One-to-Many Info
		public string _ModelName { get { return "AllatiaBank"; } }
		public string _TableName { get { return "tbAllatiaBank"; } }
		public string _SelectSQL { get { return "usp_AllatiaBank_ROW"; } }
		#endregion
		#region string representations
		/// <summary>
		/// Built from the URL form: the "?" is dropped and each "&amp;" becomes ", ", including any
		/// inside BankName.
		/// </summary>
		#if REPEAT // built in AllatiaBank.cs
		public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("&", ""); }
		#endif
		/// <summary>
		/// Same text as ToString, but with "=" turned into ":".
		/// </summary>
		#if REPEAT // built in AllatiaBank.cs
		public string ToStringJson(Boolean withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("=", ":").Replace("'True'", "true").Replace("'False'", "false"); }
		#endif

		/// <summary>
		/// Ids and CbnCode below 1 and unset nullable fields are written as empty values, and every
		/// pair ends with "&amp;". For example, EntryID 5 with Id 0 gives
		/// "?EntryID=5&amp;Id=&amp;...". Dates use the current culture's format.
		/// </summary>
		public string ToStringUrlParameters(Boolean withParents = false) { return
			"?" +
			"EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString()) + "&" +
			"Id=" + (this.Id < 1 ? "" : this.Id.ToString()) + "&" +
			"BankName=" + (String.IsNullOrEmpty(this.BankName) ? "" : this.BankName) + "&" +
			"CbnCode=" + (this.CbnCode < 1 ? "" : this.CbnCode.ToString()) + "&" +
			"CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&" +
			"CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&" +
			"UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&" +
			"UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&" +
			"IsDeleted=" + this.IsDeleted.ToString() + "&" +
			"SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
			"";
		}
		/// <summary>
		/// Drops every "?" and "&amp;", leaving the fields run together.
		/// </summary>
		#if REPEAT // built in AllatiaBank.cs
		public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
		#endif

		#endregion

		#region AnyTextAllatiaBankReportAllatiaBankFKs
		/// <summary>
		/// Loads the bank report records for this bank, with an optional extra filter appended
		/// after this bank's EntryID.
		/// </summary>
		public async virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<AllatiaBankReport>> AllatiaBankReportAllatiaBankFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// Check if sqlFilter is null or empty, and if it is not null or empty, and doesn't already have "AND" or "OR", add "AND".  This will make sure we add it automatically, but you can still send in and OR filter and we won't AND it...
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ") && !sqlFilter.Trim().ToLower().StartsWith("or "))
			{
				// A filter that already starts with "and " or "or " (any case) is passed through
				// unchanged, so callers can supply an OR condition; any other non-blank filter
				// gets "and " prepended.
				sqlFilter = ("and " + sqlFilter);
			}

			// Build filter and load the related bank reports
			var childList = await DTO.AllatiaBankReport("AppId=0" + this.EntryID.ToString() + sqlFilter + "&_filter=true");

			// Return results
			return childList;
		}
		#endregion
			/// <summary>
			/// Static, so setting it changes the URL for every later ALL and Row* call. Only this
			/// class can read it.
			/// </summary>
			public static String SysDataSP { private get; set; } = "AppId_0";
			/// <summary>
			/// Page numbers are formatted with the invariant culture so the query string never
			/// carries localized digits. Missing session values become empty strings.
			/// </summary>
			#if REPEAT // built in AllatiaBank.cs
			public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
			{
				return "/api/v1/sysdata/" + AllatiaBank.SysDataSP + "?UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
					"&SessionId=" + Utils.GetSessionValue(Sessions.SessionID, "") +
					"&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
					"&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
			}
			#endif

			/// <summary>
			/// The Row* builders differ only in sysAction and move relative to the given id.
			/// </summary>
			#if REPEAT // built in AllatiaBank.cs
			public static String RowFirst(int id, String search = "")
			{
				return "/api/v1/sysdata/" + AllatiaBank.SysDataSP + "?UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
					"&SessionId=" + Utils.GetSessionValue(Sessions.SessionID, "") +
					"&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&sysAction=FIRST&id=" + id.ToString(CultureInfo.InvariantCulture);
			}
			#endif

			#if REPEAT // built in AllatiaBank.cs
			public static String RowLast(int id, String search = "")
			{
				return "/api/v1/sysdata/" + AllatiaBank.SysDataSP + "?UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
					"&SessionId=" + Utils.GetSessionValue(Sessions.SessionID, "") +
					"&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&sysAction=LAST&id=" + id.ToString(CultureInfo.InvariantCulture);
			}
			#endif

			#if REPEAT // built in AllatiaBank.cs
			public static String RowPrevious(int id, String search = "")
			{
				return "/api/v1/sysdata/" + AllatiaBank.SysDataSP + "?UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
					"&SessionId=" + Utils.GetSessionValue(Sessions.SessionID, "") +
					"&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&sysAction=PREVIOUS&id=" + id.ToString(CultureInfo.InvariantCulture);
			}
			#endif

			#if REPEAT // built in AllatiaBank.cs
			public static String RowNext(int id, String search = "")
			{
				return "/api/v1/sysdata/" + AllatiaBank.SysDataSP + "?UserId=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
					"&SessionId=" + Utils.GetSessionValue(Sessions.SessionID, "") +
					"&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&sysAction=NEXT&id=" + id.ToString(CultureInfo.InvariantCulture);
			}
			#endif
	}
	/// <summary>
	/// Range search: each "_1" field is the start and each "_2" field the end.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AllatiaBank_Search
	{
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name="Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Id_1 { get; set; }

		[Display(Name="BankName")]
		[MaxLength(150)]
		public string BankName_1 { get; set; }

		[Display(Name="CbnCode")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CbnCode_1 { get; set; }

		/// <summary>
		/// Rejects an end value lower than the start value.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[Display(Name="Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Id_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? Id_2 { get; set; }

		[Display(Name="BankName")]
		[MaxLength(150)]
		public string BankName_2 { get; set; }

		[Display(Name="CbnCode")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CbnCode_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CbnCode_2 { get; set; }

		/// <summary>
		/// Instance setting, separate from the static AllatiaBank.SysDataSP.
		/// </summary>
		public String SysDataSP { private get; set; } = "AppId_0";
		/// <summary>
		/// Only fields with a value are appended. BankName_1 is sent whenever it is not null, even
		/// if it is empty.
		/// </summary>
		public String Search()
		{
			return "/api/v1/sysdata/" + this.SysDataSP + "?UserId=" +
				Utils.GetSessionValue(Sessions.UserEntryID, "") + "&SessionId=" +
				Utils.GetSessionValue(Sessions.SessionID, "") +
				(EntryID_1.HasValue ? "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2.HasValue ? "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
				(Id_1.HasValue ? "&Id_1=" + Utils.valNull(Id_1.ToString(), true) : "") +
				(Id_2.HasValue ? "&Id_2=" + Utils.valNull(Id_2.ToString(), true) : "") +
								(BankName_1 != null ? "&BankName_1=" + HttpUtility.UrlEncode(Utils.valNull(BankName_1, false)) : "") +
				(BankName_2 != null ? "&BankName_2=" + HttpUtility.UrlEncode(Utils.valNull(BankName_2, false)) : "") +
				(CbnCode_1.HasValue ? "&CbnCode_1=" + Utils.valNull(CbnCode_1.ToString(), true) : "") +
				(CbnCode_2.HasValue ? "&CbnCode_2=" + Utils.valNull(CbnCode_2.ToString(), true) : "") +
				"";
		}
	}
}
