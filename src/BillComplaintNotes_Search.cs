/*
 * Builds the text of a SQL batch for searching bill complaint notes. Search starts with the
 * SysDataSP property, then adds the current user and session parameters from session state. After
 * those it adds a parameter assignment for each filter property that is set.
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
			public partial class BillComplaintNotes_Search
			{
				public BillComplaintNotes_Search()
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
					+ ( BillComplaintsFK_1.HasValue 
							? "       ,@BillComplaintsFK_1 = " + Utils.valNull(BillComplaintsFK_1.ToString(), true) 
							: "") 
					+ ( BillComplaintsFK_2.HasValue 
							? "       ,@BillComplaintsFK_2 = " + Utils.valNull(BillComplaintsFK_2.ToString(), true) 
							: "") 
					+ ( (ComplaintTitle_1 != null) 
							? "       ,@ComplaintTitle_1 = " + Utils.valNull(ComplaintTitle_1, false) 
							: "") 
					+ ( (ComplaintDetails_1 != null) 
							? "       ,@ComplaintDetails_1 = " + Utils.valNull(ComplaintDetails_1, false) 
							: "") 
					+ "";
				}
			/// <summary>
			/// Search sends each _1 and _2 value as its own parameter and never checks one against
			/// the other, so either may be set alone.
			/// </summary>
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
			private int? _BillComplaintsFK_1;
			public int? BillComplaintsFK_1
			{ 
			get 
			{ 
			return _BillComplaintsFK_1; 
			} 
			set { _BillComplaintsFK_1 = value; } 
			}

			private int? _BillComplaintsFK_2;
			public int? BillComplaintsFK_2
			{ 
			get 
			{ 
			return _BillComplaintsFK_2; 
			} 
			set { _BillComplaintsFK_2 = value; } 
			}
			private string _ComplaintTitle_1;
			public string ComplaintTitle_1
			{ 
			get 
			{ 
			return _ComplaintTitle_1; 
			} 
			set { _ComplaintTitle_1 = value; } 
			}

			private string _ComplaintDetails_1;
			public string ComplaintDetails_1
			{ 
			get 
			{ 
			return _ComplaintDetails_1; 
			} 
			set { _ComplaintDetails_1 = value; } 
			}

			public string Operator { get; set; }
				/// <summary>
				/// The class attribute keeps this out of MVC model binding, so it must be assigned
				/// in code before Search is called.
				/// </summary>
				public string SysDataSP { get; set; }
			}
}
