/*
 * Builds the text of a SQL batch for searching bill complaint types. Search joins SysDataSP, the
 * session user and session parameters, and one assignment for each filter that is set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
			[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
			public partial class BillComplaintType_Search
			{
				public BillComplaintType_Search()
				{
				}
				public string Search()
				{
					return "" +
					"    select " 
					+ SysDataSP 
					+ "       @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
					+ "	   ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
					+ ( EntryID_1.HasValue 
							? "       ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) 
							: "") 
					+ ( EntryID_2.HasValue 
							? "       ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) 
							: "") 
					+ ( (ComplaintTypeName_1 != null) 
							? "       ,@ComplaintTypeName_1 = " + Utils.valNull(ComplaintTypeName_1, false) 
							: "") 
					+ "";
					}
			private int? _EntryID_1;
			public int? EntryID_1
			{ 
			get 
			{ 
			return _EntryID_1; 
			} 
			set { _EntryID_1 = value; } 
			}

			private int? _EntryID_2;
			public int? EntryID_2
			{ 
			get 
			{ 
			return _EntryID_2; 
			} 
			set { _EntryID_2 = value; } 
			}
			private string _ComplaintTypeName_1;
			public string ComplaintTypeName_1
			{ 
			get 
			{ 
			return _ComplaintTypeName_1; 
			} 
			set { _ComplaintTypeName_1 = value; } 
			}

			public string Operator { get; set; }
				/// <summary>
				/// Bind excludes this from request data, so callers must set it before Search.
				/// </summary>
				public string SysDataSP { get; set; }
	}
}
