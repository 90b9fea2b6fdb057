/*
 * Holds the search form for the AllatiaBankReport list as pairs of optional start (_1) and end
 * (_2) bounds, checks them with validation attributes, and turns them into the text of a SQL
 * select over the J_v_data function. Search joins the fixed call prefix, the session's user and
 * session ids, and every bound in a fixed order. The Bind attribute keeps MVC model binding from
 * filling SysDataSP from request data.
 */
using System;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AllatiaBankReport_Search
	{
		/// <summary>
		/// The parameterless constructor lets the MVC model binder create the object; every bound
		/// starts as null.
		/// </summary>
		public AllatiaBankReport_Search() { }
		/// <summary>
		/// The pattern allows digits only, so a negative value such as -5 fails with the
		/// numbers-only message.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage =  "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// With start 10 and end 5 the compare fails, because the end must be greater than or equal
		/// to EntryID_1.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage =  "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// Id, AllatiaBankId and AllatiaBankFK repeat the EntryID pattern: a digits-only start,
		/// then an end checked against it.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage =  "Please enter only numbers")]
		[Display(Name = "Id")]
		public int? Id_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage =  "Please enter only numbers")]
		[Display(Name = "Id")]
		[GenericCompare(CompareToPropertyName = "Id_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? Id_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage =  "Please enter only numbers")]
		[Display(Name = "AllatiaBankId")]
		public int? AllatiaBankId_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage =  "Please enter only numbers")]
		[Display(Name = "AllatiaBankId")]
		[GenericCompare(CompareToPropertyName = "AllatiaBankId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AllatiaBankId_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage =  "Please enter only numbers")]
		[Display(Name = "AllatiaBankFK")]
		public int? AllatiaBankFK_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage =  "Please enter only numbers")]
		[Display(Name = "AllatiaBankFK")]
		[GenericCompare(CompareToPropertyName = "AllatiaBankFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AllatiaBankFK_2 { get; set; }
		/// <summary>
		/// Dates show and edit as a two-digit day, a short month name and a four-digit year,
		/// because ApplyFormatInEditMode also formats edit fields.
		/// </summary>
		[DataType(DataType.Date)]
		[Display(Name = "ReportingDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ReportingDate_1 { get; set; }
		/// <summary>
		/// The end date must not come before ReportingDate_1.
		/// </summary>
		[DataType(DataType.Date)]
		[Display(Name = "ReportingDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ReportingDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ReportingDate_2 { get; set; }
		/// <summary>
		/// The prefix passes the report name as the first argument and leaves the parenthesis open;
		/// Search adds the other arguments and the closing ")".
		/// </summary>
		private string _SysDataSP = "select * from J_v_data('AllatiaBankReport' ";
		/// <summary>
		/// The getter is private, so within this class only Search reads the prefix, while outside
		/// code can still replace it.
		/// </summary>
		public string SysDataSP { private get {return _SysDataSP;} set {_SysDataSP = value;} }

		/// <summary>
		/// Builds the function call: call text, user entry, session, then each field in
		/// declaration order.
		/// </summary>
		public string Search()
		{
			// A null field is passed as null, so each field keeps its place and the call always
			// carries thirteen arguments.
			// "null" is passed as the fallback for missing session values.
			return SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + Utils.valNull(EntryID_1?.ToString(), true) + ", " + Utils.valNull(EntryID_2?.ToString(), true) + ", " + Utils.valNull(Id_1?.ToString(), true) + ", " + Utils.valNull(Id_2?.ToString(), true) + ", " + Utils.valNull(AllatiaBankId_1?.ToString(), true) + ", " + Utils.valNull(AllatiaBankId_2?.ToString(), true) + ", " + Utils.valNull(AllatiaBankFK_1?.ToString(), true) + ", " + Utils.valNull(AllatiaBankFK_2?.ToString(), true) + ", " + Utils.valNull(Utils.ToDateString(ReportingDate_1)) + ", " + Utils.valNull(Utils.ToDateString(ReportingDate_2)) + ")";
		}
	}
}
