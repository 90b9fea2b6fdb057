/*
 * Gathers optional filter values and turns them into one text string through Search. Search joins,
 * in a fixed order, constant pieces, this instance's SysDataSP, the current user and session read
 * from session state, and one piece for each filter that is set. Nothing is cached, so every call
 * rebuilds the string from the current property values.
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
	/// Leaving SysDataSP out of MVC model binding stops request data from replacing it; code can
	/// still assign it through the public setter.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class TaxTransPayeeNuban_Search
	{
		public int? EntryID_1 { get; set; }

		public int? TaxTransPayeeFK_1 { get; set; }

		public int? CbnCode_1 { get; set; }

		public decimal? NUBAN_1 { get; set; }

		public string Notes_1 { get; set; }

		public int? EntryID_2 { get; set; }

		public int? TaxTransPayeeFK_2 { get; set; }

		public int? CbnCode_2 { get; set; }

		public decimal? NUBAN_2 { get; set; }

		public string Notes_2 { get; set; }

		/// <summary>
		/// Each instance starts from the same fixed value, and a new value set on one object
		/// affects only that object's later Search calls.
		/// </summary>
		private string sysDataSP = A.OTWB.B(941394);

		public string SysDataSP
		{
			// The getter is private, so callers can replace the value but cannot read it back.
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
		/// Works by concatenating the array in index order. The first six pieces are present on
		/// every call, and a nullable that has no value adds an empty string. For example, with
		/// only EntryID_1 = 5 set, the result is the six leading pieces followed by one EntryID_1
		/// piece built from "5". Notes_1 is tested only against null, so an empty Notes_1 still
		/// adds its prefix.
		/// </summary>
		public string Search()
		{
			string[] a = new string[15]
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
				CbnCode_1.HasValue ? (A.OTWB.B(933689) + ErpWeb.Services.MyCode.Utils.valNull(CbnCode_1.ToString(), true)) : "",
				CbnCode_2.HasValue ? (A.OTWB.B(933720) + ErpWeb.Services.MyCode.Utils.valNull(CbnCode_2.ToString(), true)) : "",
				NUBAN_1.HasValue ? (A.OTWB.B(941537) + ErpWeb.Services.MyCode.Utils.valNull(NUBAN_1.ToString(), true)) : "",
				NUBAN_2.HasValue ? (A.OTWB.B(941564) + ErpWeb.Services.MyCode.Utils.valNull(NUBAN_2.ToString(), true)) : "",
				(Notes_1 == null) ? "" : (A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
			};
			return string.Concat(a);
		}
	}
}
