/*
 * An entity mapped to table dbo.tbBilledCustomerItemSchedule, for one scheduled amount of a billed
 * customer item in a given bill year and month. It renders itself into several key=value text
 * forms, all built from ToStringUrlParameters. Its three parent rows are read on demand by raw SQL
 * through DTO and cached in private fields. The static builders return EXECUTE strings for the
 * BilledCustomerItemSchedule_Data procedure, prefixed with the session user and session ID.
 */
#pragma warning disable

using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbBilledCustomerItemSchedule", Schema = "dbo")]
	public partial class BilledCustomerItemSchedule
	{
		/// <summary>
		/// Parent caches, each filled the first time its navigation property is read; nothing in
		/// this class clears them when a FK is later changed.
		/// </summary>
		private BilledCustomer _billedCustomerBilledCustomerFK;
		private BilledCustomerItem _billedCustomerItemBilledCustomerItemFK;
		private PostingChart _postingChartPostingChartFK;

		public string _ModelName
		{
			get { return "BilledCustomerItemSchedule"; }
		}
		
		public string _TableName
		{
			get { return "tbBilledCustomerItemSchedule"; }
		}
		
		public string _SelectSQL
		{
			get { return "BilledCustomerItemSchedule_Select"; }
		}
		
		public override string ToString() 
		{
			// Tracing EntryID 5 and BilledCustomerFK 3: "S&ZEntryID=5&BilledCustomerFK=3&..."
			// becomes "S&ZID=5&BilledCustomerFK=3&..." and then, with every ampersand removed,
			// "SZID=5BilledCustomerFK=3...".
			return ToStringUrlParameters(false).Replace("EntryID=", "ID=").Replace("S&Z=", "S&Z").Replace("&", "");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			// The same trace gives "S,ZID:5,BilledCustomerFK:3,...". Single quotes are doubled,
			// and every "=" and "&" in the string is rewritten, including those inside Notes,
			// SysRef or nested parent text.
			return ToStringUrlParameters(withParents).Replace("EntryID=", "ID=").Replace("S&Z=", "S&Z").Replace("'", "''").Replace("=", ":").Replace("&", ",");
		}
		
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Every field ends with "&". Unset values print as "=null", and a BillYear or
			// BillMonth of 0 counts as unset. A FK below 1, or a null PostingChartFK, is left out
			// entirely. With withParents, a FK is replaced by the parent's own string in brackets,
			// which loads that parent through a database query.
			return "S&Z" + (EntryID < 1 ? "EntryID=null&" : "EntryID=" + EntryID.ToString() + "&") + (BilledCustomerFK < 1 ? "" : (withParents ? "BilledCustomerBilledCustomerFK=[" + BilledCustomerBilledCustomerFK.ToStringUrlParameters(withParents) + "]&" : "BilledCustomerFK=" + BilledCustomerFK.ToString() + "&")) + (BilledCustomerItemFK < 1 ? "" : (withParents ? "BilledCustomerItemBilledCustomerItemFK=[" + BilledCustomerItemBilledCustomerItemFK.ToStringUrlParameters(withParents) + "]&" : "BilledCustomerItemFK=" + BilledCustomerItemFK.ToString() + "&")) + (!Amount.HasValue ? "Amount=null&" : "Amount=" + Amount.ToString() + "&") + (BillYear < 1 ? "BillYear=null&" : "BillYear=" + BillYear.ToString() + "&") + (BillMonth < 1 ? "BillMonth=null&" : "BillMonth=" + BillMonth.ToString() + "&") + (!PostingChartFK.HasValue ? "" : (withParents ? "PostingChartPostingChartFK=[" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "]&" : "PostingChartFK=" + PostingChartFK.ToString() + "&")) + (string.IsNullOrEmpty(Notes) ? "Notes=null&" : "Notes=" + Notes + "&") + (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&") + "";
		}
		
		public string ToStringUrl()
		{
			// Removes the "S&Z" prefix and every ampersand, so EntryID 5 and BilledCustomerFK 3
			// give "EntryID=5BilledCustomerFK=3...".
			return ToStringUrlParameters(false).Replace("S&Z", "").Replace("&", "");
		}
		
		[ForeignKey("BilledCustomerFK")]
		[InverseProperty("BilledCustomerItemScheduleBilledCustomerFKs")]
		public virtual BilledCustomer BilledCustomerBilledCustomerFK
		{
			get
			{
				// A FK below 1 returns null without a query. When no row matches, FirstOrDefault
				// yields null, so nothing is cached and the next read queries again.
				return BilledCustomerFK < 1 ? null : _billedCustomerBilledCustomerFK ?? (_billedCustomerBilledCustomerFK = DTO.BilledCustomer_X("SELECT * FROM tbBilledCustomer WHERE [EntryID] = " + BilledCustomerFK + "").FirstOrDefault());
			}
		}
		
		[ForeignKey("BilledCustomerItemFK")]
		[InverseProperty("BilledCustomerItemScheduleBilledCustomerItemFKs")]
		public virtual BilledCustomerItem BilledCustomerItemBilledCustomerItemFK
		{
			get
			{
				return BilledCustomerItemFK < 1 ? null : _billedCustomerItemBilledCustomerItemFK ?? (_billedCustomerItemBilledCustomerItemFK = DTO.BilledCustomerItem_X("SELECT * FROM tbBilledCustomerItem WHERE [EntryID] = " + BilledCustomerItemFK + "").FirstOrDefault());
			}
		}
		
		[ForeignKey("PostingChartFK")]
		[InverseProperty("BilledCustomerItemSchedulePostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK
		{
			get
			{
				// This FK is nullable, so only null skips the query; a value of 0 still runs one.
				return PostingChartFK == null ? null : _postingChartPostingChartFK ?? (_postingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE [EntryID] = " + PostingChartFK + "").FirstOrDefault());
			}
		}
		
		/// <summary>
		/// The procedure name shared by all the static builders below.
		/// </summary>
		static string SysDataSP = "BilledCustomerItemSchedule_Data";
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The positional arguments are 0, the session user ID or null, and the session ID
			// quoted unless it is null. Invariant culture keeps the page numbers free of locale
			// formatting; the defaults fetch page 1 with 25 rows.
			return "EXECUTE [dbo].[" + SysDataSP + "] " + "0 , " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " , " + "@search = " + Utils.valNull(search) + " , " + "@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " , " + "@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowFirst(int id, string search = "")
		{
			// This method and the three below differ from ALL only in passing id under one
			// navigation parameter in place of the paging parameters.
			return "EXECUTE [dbo].[" + SysDataSP + "] " + "0 , " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " , " + "@search = " + Utils.valNull(search) + " , " + "@firstOfID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXECUTE [dbo].[" + SysDataSP + "] " + "0 , " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " , " + "@search = " + Utils.valNull(search) + " , " + "@lastOfID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}  

		public static string RowPrevious(int id, string search = "")
		{
			return "EXECUTE [dbo].[" + SysDataSP + "] " + "0 , " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " , " + "@search = " + Utils.valNull(search) + " , " + "@previousOfID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXECUTE [dbo].[" + SysDataSP + "] " + "0 , " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " , " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " , " + "@search = " + Utils.valNull(search) + " , " + "@nextOfID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public decimal? Amount { get; set; }
		/// <summary>
		/// A BillMonth or BillYear of 0 is written as null by ToStringUrlParameters.
		/// </summary>
		public byte BillMonth { get; set; }
		public short BillYear { get; set; }
		public int BilledCustomerFK { get; set; }
		public int BilledCustomerItemFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public int? PostingChartFK { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always written out, even when it is 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
