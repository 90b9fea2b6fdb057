/*
 * Maps one row of tbWeightRange, a named weight band with optional start and end weights in grams
 * plus audit and soft-delete columns. It also builds SQL text for its stored procedure and for
 * related pickup-detail rows. ToStringUrlParameters assembles a "?name=value&" string from the set
 * properties, and ToString, ToStringJson and ToStringUrl each post-process that one string. The
 * static ALL and Row* methods return "exec" text that passes user id, session id, search text and
 * either paging values or a navigation direction, by position, to the procedure named in
 * SysDataSP. PickupDetailsExtraWeightRangeFKs queries child rows through DTO by this row's
 * EntryID.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbWeightRange", Schema = "dbo")]
	public partial class WeightRange
	{
		public WeightRange()
		{
		}

		private int _EntryID;
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

		private string _WeightRangeName;
		[Display(Name = "Weight Range Name")]
		[MaxLength(100)]
		[Required]
		public string WeightRangeName { get { return _WeightRangeName; } set { _WeightRangeName = value; } }

		private int? _StartWeightGm;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Start Weight Gm")]
		public int? StartWeightGm { get { return _StartWeightGm; } set { _StartWeightGm = value; } }

		private int? _EndWeightGm;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "End Weight Gm")]
		public int? EndWeightGm { get { return _EndWeightGm; } set { _EndWeightGm = value; } }

		private int? _CreatedBy;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

		private DateTime? _CreatedOn;
		[System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

		private int? _UpdatedBy;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

		private DateTime? _UpdatedOn;
		[System.ComponentModel.DataAnnotations.DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

		private bool _IsDeleted;
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

		private long _SysRowVersion;
		[Display(Name = "Sys Row Version")]
		[System.Web.Mvc.HiddenInput]
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

		public string _ModelName { get { return "WeightRange"; } }
		public string _TableName { get { return "tbWeightRange"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbWeightRange"; } }

		/// <summary>
		/// Static, so one assignment through the setter changes the procedure for every later ALL
		/// and Row* call in the process, not just for one instance.
		/// </summary>
		private static string _SysDataSP = "syssel_ERP_PickupDetailsExtra_WeightRange";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Removes the leading "?" and turns each "&amp;" into "?". For EntryID 3, name "A", no
		/// other optional values, IsDeleted false and SysRowVersion 0, the result is
		/// "EntryID=3?WeightRangeName=A?IsDeleted=False?SysRowVersion=0".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "?").Replace("&", "");
		}

		/// <summary>
		/// Applies the same "?" and "&amp;" replacements as ToString, then escapes each double
		/// quote as \" and turns each { into "{{ " and each } into " }}".
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("\"", "\\\"").Replace("{", "{{ ").Replace("}", " }}");
		}

		/// <summary>
		/// Unset optional values and an EntryID below 1 are skipped; IsDeleted and SysRowVersion
		/// are always written last, with no trailing "&amp;". Dates use DateTime.ToString() and so
		/// follow the current culture.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
			 + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
			 + (string.IsNullOrEmpty(WeightRangeName) ? ""     : "WeightRangeName=" + WeightRangeName + "&")
			 + (!StartWeightGm.HasValue ? ""                   : "StartWeightGm=" + StartWeightGm.ToString() + "&")
			 + (!EndWeightGm.HasValue ? ""                     : "EndWeightGm=" + EndWeightGm.ToString() + "&")
			 + (!CreatedBy.HasValue ? ""                       : "CreatedBy=" + CreatedBy.ToString() + "&")
			 + (!CreatedOn.HasValue ? ""                       : "CreatedOn=" + CreatedOn.ToString() + "&")
			 + (!UpdatedBy.HasValue ? ""                       : "UpdatedBy=" + UpdatedBy.ToString() + "&")
			 + (!UpdatedOn.HasValue ? ""                       : "UpdatedOn=" + UpdatedOn.ToString() + "&")
			 + "IsDeleted="                                    + IsDeleted.ToString()
			 + "&SysRowVersion="                               + SysRowVersion.ToString()
			 + "";
		}
		/// <summary>
		/// Strips every "?" and "&amp;" and leaves no separator between pairs, so the example above
		/// becomes "EntryID=3WeightRangeName=AIsDeleted=FalseSysRowVersion=0".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", "");
		}


		/// <summary>
		/// The filter must pass CRUD.IsFilterCondition, or an Exception is thrown before any query
		/// runs. A non-blank filter that does not already start with "and " (checked after
		/// trimming, case-insensitively) gets that prefix, so "IsDeleted=0" for EntryID 7 yields
		/// "... WHERE WeightRangeFK = 7 and IsDeleted=0".
		/// </summary>
		public virtual async Task<ICollection<PickupDetailsExtra>> PickupDetailsExtraWeightRangeFKs(string sqlFilter = "")
		{ if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) { sqlFilter = "and " + sqlFilter; }
			return await DTO.PickupDetailsExtra("SELECT * FROM tbPickupDetailsExtra WHERE WeightRangeFK = " + this.EntryID.ToString() + " " + sqlFilter );
		} 
		
		#region StoreProcedures

		/// <summary>
		/// Arguments are positional: user id, quoted session id, the search text through
		/// Utils.valNull, then pageNo and pageSize, so their order must match the procedure's
		/// parameter list. "0" is passed to GetSessionValue as the second argument for both session
		/// values.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec "+ SysDataSP
			+ " " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
			+ ", '" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + "'"
			+ ", " + Utils.valNull(search) 
			+ ", " + pageNo.ToString(CultureInfo.InvariantCulture)
			+ ", " + pageSize.ToString(CultureInfo.InvariantCulture)
			;
		}
		/// <summary>
		/// The navigation methods share ALL's first three arguments, then pass a direction word and
		/// the current id; this one passes 'first'.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "exec "+ SysDataSP
			+ " " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
			+ ", '" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + "'"
			+ ", " + Utils.valNull(search) 
			+ ", 'first', " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec "+ SysDataSP
			+ " " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
			+ ", '" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + "'"
			+ ", " + Utils.valNull(search) 
			+ ", 'last', " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same layout as RowFirst but with 'previous'; as in the other Row* methods, the id is
		/// formatted with the invariant culture.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "exec "+ SysDataSP
			+ " " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
			+ ", '" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + "'"
			+ ", " + Utils.valNull(search)
			+ ", 'previous', " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec "+ SysDataSP
			+ " " + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0")
			+ ", '" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + "'"
			+ ", " + Utils.valNull(search)
			+ ", 'next', " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion StoreProcedures

	}
}
