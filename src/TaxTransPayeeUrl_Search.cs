/*
 * Holds optional filter values and renders them as one text string through Search. The string
 * begins with fixed pieces, this object's SysDataSP and the current user and session from session
 * state, and then adds one piece for each filter that has been given. There is no other state, so
 * the output depends only on the current property values and the session.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Keeps MVC model binding from filling SysDataSP from request data, so only code can change
	/// it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class TaxTransPayeeUrl_Search
	{
		public int? EntryID_1 { get; set; }

		public int? TaxTransPayeeFK_1 { get; set; }

		public string NotifyUrlBefore_1 { get; set; }

		public string NotifyUrlAfter_1 { get; set; }

		public string Notes_1 { get; set; }

		public int? EntryID_2 { get; set; }

		public int? TaxTransPayeeFK_2 { get; set; }

		public string NotifyUrlBefore_2 { get; set; }

		public string NotifyUrlAfter_2 { get; set; }

		public string Notes_2 { get; set; }

		/// <summary>
		/// Each instance has its own copy, so assigning it on one search object does not affect
		/// other instances.
		/// </summary>
		private string sysDataSP = A.OTWB.B(941900);

		public string SysDataSP
		{
			private get
			{
				return sysDataSP;
			}
			set
			{
				sysDataSP = value;
			}
		}

		/// <summary>
		/// Numeric filters are added only when they hold a value and are passed to valNull with
		/// true. String filters are added when they are not null and are passed with false, so an
		/// empty string still adds its prefix. For example, with only NotifyUrlAfter_1 = "" set,
		/// the result is the six leading pieces plus that prefix followed by whatever valNull
		/// returns for "".
		/// </summary>
		public string Search()
		{
			string[] a = new string[13]
			{
				A.OTWB.B(5722),
				SysDataSP,
				A.OTWB.B(16373),
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)),
				A.OTWB.B(16392),
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)),
				EntryID_1.HasValue ? (A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "",
				EntryID_2.HasValue ? (A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "",
				TaxTransPayeeFK_1.HasValue ? (A.OTWB.B(941443) + ErpWeb.Services.MyCode.Utils.valNull(TaxTransPayeeFK_1.ToString(), true)) : "",
				TaxTransPayeeFK_2.HasValue ? (A.OTWB.B(941490) + ErpWeb.Services.MyCode.Utils.valNull(TaxTransPayeeFK_2.ToString(), true)) : "",
				(NotifyUrlBefore_1 == null) ? "" : (A.OTWB.B(941945) + ErpWeb.Services.MyCode.Utils.valNull(NotifyUrlBefore_1, false)),
				(NotifyUrlAfter_1 == null) ? "" : (A.OTWB.B(941992) + ErpWeb.Services.MyCode.Utils.valNull(NotifyUrlAfter_1, false)),
				(Notes_1 == null) ? "" : (A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
			};
			return string.Concat(a);
		}
	}
}
