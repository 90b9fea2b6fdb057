/*
 * PostingChart_Search holds start and end bounds for the posting chart id, debit account, credit
 * account and notes. It checks that numeric ends are not below their starts and turns the set
 * bounds into a query string. Search prefixes the procedure name and the current session's user
 * and session ids, then appends only the bounds that have values.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
	/*range search - begin - only if there are range fields */
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class PostingChart_Search
	{
		/// <summary>
		/// The class-level Bind(Exclude = "SysDataSP") stops MVC model binding from filling
		/// SysDataSP from request data, so only code can change the procedure name.
		/// </summary>
		public PostingChart_Search() { }

		/*search fields - begin */
		int? _EntryID_1;
		/// <summary>
		/// Each bound is a field-backed nullable property. An unset bound stays null, and Search
		/// leaves it out.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		int? _DebitAccountFK_1;
		[Display(Name = "DebitAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DebitAccountFK_1
		{
			get { return _DebitAccountFK_1; }
			set { _DebitAccountFK_1 = value; }
		}

		int? _CreditAccountFK_1;
		[Display(Name = "CreditAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreditAccountFK_1
		{
			get { return _CreditAccountFK_1; }
			set { _CreditAccountFK_1 = value; }
		}

		string _Notes_1;
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_1
		{
			get { return _Notes_1; }
			set { _Notes_1 = value; }
		}

		int? _EntryID_2;
		/// <summary>
		/// The end id is configured GreaterThanOrEqual against EntryID_1. The account ends below
		/// follow the same rule against their own starts.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}


		int? _DebitAccountFK_2;
		[Display(Name = "DebitAccountFK")]
		[GenericCompare(CompareToPropertyName = "DebitAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DebitAccountFK_2
		{
			get { return _DebitAccountFK_2; }
			set { _DebitAccountFK_2 = value; }
		}


		int? _CreditAccountFK_2;
		[GenericCompare(CompareToPropertyName = "CreditAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "CreditAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreditAccountFK_2
		{
			get { return _CreditAccountFK_2; }
			set { _CreditAccountFK_2 = value; }
		}


		string _Notes_2;
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2
		{
			get { return _Notes_2; }
			set { _Notes_2 = value; }
		}

		/// <summary>
		/// The default value is the bare procedure name, and Search places it directly after "sp=".
		/// The session id from the session then follows as a separate "&amp;sid=" pair.
		/// </summary>
		string _SysDataSP = "GetPostingChart";
		public string SysDataSP
		{
			// Unlike the static SysDataSP on the model classes, this one belongs to the instance,
			// so setting it affects only this search object.
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		/*search fields - end*/

		public string Search()
		{
			// Example: EntryID_1 5 and DebitAccountFK_2 9, with the default name, give
			// "?sp=GetPostingChart&uid=…&sid=…&EntryID_1=5&DebitAccountFK_2=9". Numbers are
			// appended unencoded.
			String s = "?sp=" + SysDataSP + "&uid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + MyCode.Utils.GetSessionValue(Sessions.SessionID);
			s += !EntryID_1.HasValue ? "" : "&EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true);
			s += !EntryID_2.HasValue ? "" : "&EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true);
			s += !DebitAccountFK_1.HasValue ? "" : "&DebitAccountFK_1=" + MyCode.Utils.valNull(DebitAccountFK_1.ToString(), true);
			s += !DebitAccountFK_2.HasValue ? "" : "&DebitAccountFK_2=" + MyCode.Utils.valNull(DebitAccountFK_2.ToString(), true);
			s += !CreditAccountFK_1.HasValue ? "" : "&CreditAccountFK_1=" + MyCode.Utils.valNull(CreditAccountFK_1.ToString(), true);
			s += !CreditAccountFK_2.HasValue ? "" : "&CreditAccountFK_2=" + MyCode.Utils.valNull(CreditAccountFK_2.ToString(), true);
			// Notes_1 is tested for null, not for empty, so an empty string still adds "&Notes_1="
			// followed by the encoded result of valNull. HttpUtility.UrlEncode turns spaces into
			// +.
			s += Notes_1 == null ? "" : "&Notes_1=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(Notes_1, false));

			return s;
		}
	}
	/*range search - end*/
}
