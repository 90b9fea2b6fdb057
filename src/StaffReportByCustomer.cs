/*
 * Maps one row of tbStaffReportByCustomer and carries the validation and display attributes MVC
 * forms use for it. The static methods build ODBC call-escape strings for the stored procedure
 * held in SysDataSP, stamping each call with the session's user and session id. The instance
 * methods flatten the fields into a query-string, and the JSON and URL forms are derived from that
 * text. The three relation getters load parent rows on first use and cache them. With withParents
 * set, the serializer reads those getters and nests each parent's own string.
 */
using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[Table("tbStaffReportByCustomer", Schema = "dbo")]
	public class StaffReportByCustomer
	{
		/// <summary>
		/// ToStringUrlParameters leaves this key out while it is below 1, so an unsaved row with
		/// the default 0 has no EntryID pair.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }
		
		/// <summary>
		/// The ForeignKey attribute names the StaffActivityReportStaffActivityReportFK navigation
		/// property, which this key drives.
		/// </summary>
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Staff Activity Report")]
		[ForeignKey("StaffActivityReportStaffActivityReportFK")]
		public int StaffActivityReportFK { get; set; }
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Customer")]
		[Required]
		public int CustomerFK { get; set; }
		
		/// <summary>
		/// "{0:0.00}" shows two decimals in display and edit alike, e.g. 12.5 renders as "12.50".
		/// </summary>
		[Display(Name = "Amount Involved")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Required]
		public decimal AmountInvolved { get; set; }
		
		[Display(Name = "Activity Date")]
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime ActivityDate { get; set; }
		
		[Display(Name = "Staff Activity Type")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int StaffActivityTypeFK { get; set; }
		
		/// <summary>
		/// AllowHtml lets MVC binding accept markup here without request validation rejecting it;
		/// MaxLength caps it at 2000 characters.
		/// </summary>
		[Display(Name = "Activity Details")]
		[Required]
		[DataType(DataType.MultilineText)]
		[AllowHtml]
		[MaxLength(2000)]
		public string ActivityDetails { get; set; }
		
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CreatedBy { get; set; }
		
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<System.DateTime> CreatedOn { get; set; }
		
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> UpdatedBy { get; set; }
		
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<System.DateTime> UpdatedOn { get; set; }
		
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		
		/// <summary>
		/// It is posted back through a hidden field and is always serialized, even when 0.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }
		
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		public string _ModelName { get { return "StaffReportByCustomer"; } }

		public string _TableName { get { return "tbStaffReportByCustomer"; } }


		/// <summary>
		/// Static and shared by every instance and thread; the public setter repoints all five
		/// query builders at once, while the getter stays private.
		/// </summary>
		public static string SysDataSP { private get; set; } = "pStaffReportByCustomerMgr";

		/// <summary>
		/// Reads the view with the alias tbl, not the base table named in _TableName.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM viwStaffReportByCustomer tbl"; } }

		/// <summary>
		/// Yields "{call
		/// &lt;proc&gt;('Select',logged_in_user=…,sessionID='…',search=…,pageNo=2,pageSize=25)}"
		/// for pageNo 2; the invariant culture keeps the numbers independent of the thread culture.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return
				"{call " + SysDataSP + "('Select'" + 
				",logged_in_user=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
				",sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
				"',search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				",pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				",pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")}";
        }
		
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share one shape and differ only in the action
		/// literal; they pass id in place of the paging pair.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return
				"{call " + SysDataSP + "('RowFirst'" + 
				",logged_in_user=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
				"',search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
				",id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")}";
        }
		
		public static string RowLast(int id, string search = "")
		{
			return
				"{call " + SysDataSP + "('RowLast'" + 
				",logged_in_user=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
				"',search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				",id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")}";
        }

		/// <summary>
		/// The comma sits after the action literal rather than before logged_in_user, so the text
		/// comes out identical to the other Row methods.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return
				"{call " + SysDataSP + "('RowPrevious',"+ 
				"logged_in_user=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
				"',search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				",id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")}";
        }

		public static string RowNext(int id, string search = "")
		{
			return
				"{call " + SysDataSP + "('RowNext'" +
				",logged_in_user=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
				"',search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
				",id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")}";
        }



		/// <summary>
		/// Uses the flat form with withParents false, backslash-escapes both quote kinds and drops
		/// every "?", including any inside SysRef.
		/// </summary>
		public override string ToString()
        {
			return this.ToStringUrlParameters().Replace("\'", "\\\'").Replace("\"", "\\\"").Replace("?", "");
		}

		/// <summary>
		/// Defaults to nesting parents, then turns "&amp;amp;" back into "&amp;" and the
		/// double-encoded %252C and %252F into %2C and %2F.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("\'", "\\\'").Replace("\"", "\\\"").Replace("&amp;", "&").Replace("%252C", "%2C").Replace("%252F", "%2F");
        }

		/// <summary>
		/// Builds "?k=v&amp;…__="; the closing "__=" means the text never ends on "&amp;". Example:
		/// EntryID 7, CustomerFK 3, others default, withParents false gives
		/// "?EntryID=7&amp;CustomerFK=3&amp;ActivityDate=…&amp;IsDeleted=False&amp;SysRowVersion=0&amp;__=".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string txt = "?";
			txt += EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&";
			// With withParents set, this recurses into the parent's string, which starts with its
			// own "?" unencoded; the parent row must exist, since the getter otherwise yields
			// null.
			txt += StaffActivityReportFK < 1 ? "" : (withParents ? "StaffReportByCustomerStaffActivityReportFK=" + this.StaffActivityReportStaffActivityReportFK.ToStringUrlParameters(withParents) + "&" : "StaffActivityReportFK=" + StaffActivityReportFK.ToString() + "&");
			txt += CustomerFK < 1 ? "" : (withParents ? "StaffReportByCustomerCustomerFK=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK.ToString() + "&");
			// A zero amount is skipped like an unset value, so 0 and unset look the same.
			txt += AmountInvolved == 0 ? "" : "AmountInvolved=" + AmountInvolved.ToString() + "&";
			// Always written, in the current culture's default DateTime format.
			txt += "ActivityDate=" + ActivityDate.ToString() + "&";
			txt += StaffActivityTypeFK < 1 ? "" : (withParents ? "StaffReportByCustomerStaffActivityTypeFK=" + this.StaffActivityTypeStaffActivityTypeFK.ToStringUrlParameters(withParents) + "&" : "StaffActivityTypeFK=" + StaffActivityTypeFK.ToString() + "&");
			// Only ActivityDetails is URL-encoded; SysRef is written raw.
			txt += String.IsNullOrEmpty(ActivityDetails) ? "" : "ActivityDetails=" + HttpUtility.UrlEncode(ActivityDetails) + "&";
			txt += !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&";
			txt += !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&";
			txt += !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&";
			txt += !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&";
			txt += "IsDeleted=" + IsDeleted.ToString() + "&";
			txt += "SysRowVersion=" + SysRowVersion.ToString() + "&";
			txt += String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&";
			txt += "__=";
			return txt;
		}

		public string ToStringUrl()
		{
			// Removes "?", "__=" and every "&", so pairs run together, e.g.
			// "EntryID=7CustomerFK=3…".
			string txt = this.ToStringUrlParameters().Replace("?", "").Replace("__=", "").Replace("&", "");
			return txt;
		}


		// Relation Properties

		[ForeignKey("StaffActivityReportFK")]
		[InverseProperty("StaffReportByCustomerStaffActivityReportFKs")]
		public virtual StaffActivityReport StaffActivityReportStaffActivityReportFK
		{
			// Returns null for keys below 1. Otherwise it returns the cached parent or loads the
			// first row matching the key and caches it; a miss stays uncached, so every access
			// queries again.
			get
			{
				return
					this.StaffActivityReportFK < 1 ? null :
					staffActivityReport != null ? staffActivityReport :
					(staffActivityReport = ErpWeb.Services.Models.DTO.StaffActivityReport_X("SELECT * FROM tbStaffActivityReport WHERE EntryID = " + this.StaffActivityReportFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Holds the first loaded parent; a later change to StaffActivityReportFK does not reset
		/// it.
		/// </summary>
		private StaffActivityReport staffActivityReport;
		
		[ForeignKey("CustomerFK")]
		[InverseProperty("StaffReportByCustomerCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{
			// Follows the same lazy pattern against tbCustomer, keyed by CustomerFK.
			get
			{
				return
					this.CustomerFK < 1 ? null :
					customer != null ? customer :
					(customer = ErpWeb.Services.Models.DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Holds the first loaded customer; a later change to CustomerFK does not reset it.
		/// </summary>
		private Customer customer;
		
		[ForeignKey("StaffActivityTypeFK")]
		[InverseProperty("StaffReportByCustomerStaffActivityTypeFKs")]
		public virtual StaffActivityType StaffActivityTypeStaffActivityTypeFK
		{
			// Follows the same lazy pattern against tbStaffActivityType, keyed by
			// StaffActivityTypeFK.
			get
			{
				return
					this.StaffActivityTypeFK < 1 ? null :
					staffActivityType != null ? staffActivityType :
					(staffActivityType = ErpWeb.Services.Models.DTO.StaffActivityType_X("SELECT * FROM tbStaffActivityType WHERE EntryID = " + this.StaffActivityTypeFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Holds the first loaded activity type; a later change to StaffActivityTypeFK does not
		/// reset it.
		/// </summary>
		private StaffActivityType staffActivityType;
		
	}
}
