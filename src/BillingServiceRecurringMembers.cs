/*
 * Maps rows of tbBillingServiceRecurringMembers, where each member line links a recurring billing
 * to a billed customer, an optional invoice item, dates, frequency flags and amounts. It builds
 * EXEC text for its own stored procedure the same way BillingServiceRecurring does, and its static
 * Search runs that text through DTO, which is how a BillingServiceRecurring loads its members.
 * Three navigation getters each load and cache their parent row on demand. ToStringUrlParameters
 * can nest those parents' own parameter text, so that path reads all three from the database.
 * Several plain auto-properties have no backing field and do not appear in the serialised text.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbBillingServiceRecurringMembers" , Schema="dbo")]
	public partial class BillingServiceRecurringMembers
	{
		/// <summary>
		/// Fixed model, table and select strings, matching the pattern of the parent class.
		/// </summary>
		public string _ModelName { get { return "BillingServiceRecurringMembers"; } }
		public string _TableName { get { return "tbBillingServiceRecurringMembers"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbBillingServiceRecurringMembers"; } }


		/// <summary>
		/// Backing fields for the mapped columns. The Is* flags are stored as five separate
		/// booleans, and nothing in this class stops more than one of them being true.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _EntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _BillingServiceRecurringFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _BilledCustomerFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _BillItemFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Decimal? _ItemAmount;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Decimal? _ItemRate;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime _BillingStartDate;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _BillingEndDate;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Boolean _IsDaily;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Boolean _IsWeekly;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Boolean _IsMonthly;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Boolean _IsQuarterly;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Boolean _IsAnnual;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _LastBilledDate;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _Notes;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _Quantity;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _CreatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _UpdatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Boolean _IsDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _SysRef;



		public BillingServiceRecurringMembers()
		{
		}

        /// <summary>
        /// One static value shared by every caller. Assigning it changes the procedure named by
        /// ALL, the Row* builders and Search.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_SelectBillingServiceRecurringMembers";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
		
			 return ("EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1000000") + "','" + Utils.GetSessionValue(Sessions.SessionID, "1000000") + "' ,@Search="+ Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + " , @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Equality filter on T1.[EntryID] with one-row pages, selecting at most the row whose key
        /// equals id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return ("EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1000000") + "','" + Utils.GetSessionValue(Sessions.SessionID, "1000000") + "' ,@Search=" + Utils.valNull(search) + ",@PageNo=1 , @PageSize=1 , @FilterCol='T1.[EntryID]', @FilterOp='=', @FilterValue=" + id.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Same equality filter and page size as RowFirst, but requests page 99999.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return ("EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1000000") + "','" + Utils.GetSessionValue(Sessions.SessionID, "1000000") + "' ,@Search=" + Utils.valNull(search) + ",@PageNo=99999 , @PageSize=1 , @FilterCol='T1.[EntryID]', @FilterOp='=', @FilterValue=" + id.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// A &lt;= filter with two-row pages on page 0. The row for id itself can be among the
        /// results, so the caller chooses the neighbour.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return ("EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1000000") + "','" + Utils.GetSessionValue(Sessions.SessionID, "1000000") + "' ,@Search=" + Utils.valNull(search) + ",@PageNo=0 , @PageSize=2 , @FilterCol='T1.[EntryID]', @FilterOp='<=', @FilterValue=" + id.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// A &gt;= filter with two-row pages on page 1. For example, id 10 admits rows 10 and up,
        /// two per page.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return ("EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1000000") + "','" + Utils.GetSessionValue(Sessions.SessionID, "1000000") + "' ,@Search=" + Utils.valNull(search) + ",@PageNo=1 , @PageSize=2 , @FilterCol='T1.[EntryID]', @FilterOp='>=', @FilterValue=" + id.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Runs ALL(search) through DTO.BillingServiceRecurringMembers with the default page
        /// values, so at most the first page of 25 rows is returned. BillingServiceRecurring calls
        /// this with a filter such as "BillingServiceRecurringFK=12".
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<BillingServiceRecurringMembers>> Search(string search = "")
        {
            return await DTO.BillingServiceRecurringMembers(ALL(search));
        }

        /// <summary>
        /// Takes the parameter form without parents, escapes &amp; and removes ? and =, so
        /// "?EntryID=3&amp;" becomes "EntryID3&amp;amp;".
        /// </summary>
        public override string ToString()
        {
			return ToStringUrlParameters().Replace("&","&amp;").Replace("?", "").Replace("=", "");
        }
		/// <summary>
		/// Includes the parents by default. It escapes &amp;, /, &lt; and &gt;, and removes the ?
		/// at the front of each nested parent text.
		/// </summary>
		public string ToStringJson(bool withParents = true)
        {
			 return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("?", "").Replace("/", "&#x2F;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
		/// <summary>
		/// Writes pairs in field order with a trailing &amp;. BillingStartDate, the five frequency
		/// flags, IsDeleted and SysRowVersion are always written. Keys below 1, Quantity below 1,
		/// null values and empty strings are left out. BillItemFK is tested only with HasValue, so
		/// 0 is written, and with withParents it is looked up. In parent mode each set key is
		/// replaced by the parent's text, so each referenced row must exist.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
            return ("?"
								+ (EntryID < 1 ? "" : "EntryID="+EntryID.ToString()+"&")
								+ (BillingServiceRecurringFK < 1 ? "" : withParents ? "BillingServiceRecurringBillingServiceRecurringFK_" + BillingServiceRecurringBillingServiceRecurringFK.ToStringUrlParameters(withParents) + "&" : "BillingServiceRecurringFK=" +BillingServiceRecurringFK.ToString()+"&")
								+ (BilledCustomerFK < 1 ? "" : withParents ? "CustomerBilledCustomerFK_" + CustomerBilledCustomerFK.ToStringUrlParameters(withParents) + "&" : "BilledCustomerFK=" +BilledCustomerFK.ToString()+"&")
								+ (!BillItemFK.HasValue ? "" : withParents ? "InvoiceItemBillItemFK_" + InvoiceItemBillItemFK.ToStringUrlParameters(withParents) + "&" : "BillItemFK=" + BillItemFK.ToString() +"&")
								+ (!ItemAmount.HasValue ? "" : "ItemAmount=" + ItemAmount.ToString() +"&")
								+ (!ItemRate.HasValue ? "" : "ItemRate=" + ItemRate.ToString() +"&")
								+ "BillingStartDate=" + BillingStartDate.ToString() +"&"
								+ (!BillingEndDate.HasValue ? "" : "BillingEndDate=" + BillingEndDate.ToString() +"&")
								+ "IsDaily=" + IsDaily.ToString() +"&"
								+ "IsWeekly=" + IsWeekly.ToString() +"&"
								+ "IsMonthly=" + IsMonthly.ToString() +"&"
								+ "IsQuarterly=" + IsQuarterly.ToString() +"&"
								+ "IsAnnual=" + IsAnnual.ToString() +"&"
								+ (!LastBilledDate.HasValue ? "" : "LastBilledDate=" + LastBilledDate.ToString() +"&")
								+ (String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes +"&")
								+ (Quantity < 1 ? "" : "Quantity=" + Quantity.ToString()+"&")
								+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() +"&")
								+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() +"&")
								+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() +"&")
								+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() +"&")
								+ "IsDeleted=" + IsDeleted.ToString() +"&"
								+ "SysRowVersion=" + SysRowVersion.ToString() +"&"
								+ (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef +"&")
				 + ""
			);
		}
		/// <summary>
		/// Removes ? and every &amp;, leaving the pairs joined, as in
		/// "EntryID=3BillingServiceRecurringFK=12".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?","").Replace("&","");
		}


		/// <summary>
		/// Cache for the parent recurring billing. It is filled once by the getter and is not reset
		/// when BillingServiceRecurringFK changes.
		/// </summary>
		private BillingServiceRecurring _BillingServiceRecurringBillingServiceRecurringFK;
		[ForeignKey("BillingServiceRecurringFK")]
		[InverseProperty("BillingServiceRecurringMembersBillingServiceRecurringFKs")]
		virtual public BillingServiceRecurring BillingServiceRecurringBillingServiceRecurringFK
        {
           get
            {
				// Keys below 1 skip the query and return null.
				if(BillingServiceRecurringFK < 1) return null;

				// A missing row leaves the cache null, so the query runs again on the next read.
				if(_BillingServiceRecurringBillingServiceRecurringFK == null)
				{
					_BillingServiceRecurringBillingServiceRecurringFK = DTO.BillingServiceRecurring_X("SELECT * FROM tbBillingServiceRecurring WHERE EntryID=" + BillingServiceRecurringFK.ToString()).FirstOrDefault();
				}

				return _BillingServiceRecurringBillingServiceRecurringFK;
            }
        }

		/// <summary>
		/// Cache for the billed customer. It is loaded on first read only when BilledCustomerFK is
		/// at least 1, and a missing row is queried again on each read.
		/// </summary>
		private Customer _CustomerBilledCustomerFK;
		[ForeignKey("BilledCustomerFK")]
		[InverseProperty("BillingServiceRecurringMembersBilledCustomerFKs")]
		virtual public Customer CustomerBilledCustomerFK
        {
           get
            {
				if(BilledCustomerFK < 1) return null;

				if(_CustomerBilledCustomerFK == null)
				{
					_CustomerBilledCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + BilledCustomerFK.ToString()).FirstOrDefault();
				}

				return _CustomerBilledCustomerFK;
            }
        }

		/// <summary>
		/// Cache for the invoice item, filled on the first read and not cleared when BillItemFK
		/// changes.
		/// </summary>
		private InvoiceItem _InvoiceItemBillItemFK;
		[ForeignKey("BillItemFK")]
		[InverseProperty("BillingServiceRecurringMembersBillItemFKs")]
		virtual public InvoiceItem InvoiceItemBillItemFK
        {
           get
            {
				// Only null skips the lookup. Unlike the two getters above, a value of 0 or below
				// still runs the query.
				if(!BillItemFK.HasValue) return null;

				if(_InvoiceItemBillItemFK == null)
				{
					// Reads tbInvoiceItem by EntryID. BillItemFK.ToString() on the nullable writes
					// the number only, because the null case has already returned.
					_InvoiceItemBillItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID=" + BillItemFK.ToString()).FirstOrDefault();
				}

				return _InvoiceItemBillItemFK;
            }
        }




        public int? BillItemFK { get { return _BillItemFK; } set { _BillItemFK = value; } }
        public int BilledCustomerFK { get { return _BilledCustomerFK; } set { _BilledCustomerFK = value; } }
        public DateTime? BillingEndDate { get { return _BillingEndDate; } set { _BillingEndDate = value; } }
        /// <summary>
        /// This property and DateSetDue, DepByMemberFK, DepMemberFK and MemberAmount are
        /// auto-properties without backing fields. None of them is written by ToStringUrlParameters
        /// or read anywhere else in this class.
        /// </summary>
        public int BillingServiceFK { get; set; }
        public int BillingServiceRecurringFK { get { return _BillingServiceRecurringFK; } set { _BillingServiceRecurringFK = value; } }
        public DateTime BillingStartDate { get { return _BillingStartDate; } set { _BillingStartDate = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime? DateSetDue { get; set; }
        public int? DepByMemberFK { get; set; }
        public int? DepMemberFK { get; set; }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsAnnual { get { return _IsAnnual; } set { _IsAnnual = value; } }
        public bool IsDaily { get { return _IsDaily; } set { _IsDaily = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsMonthly { get { return _IsMonthly; } set { _IsMonthly = value; } }
        public bool IsQuarterly { get { return _IsQuarterly; } set { _IsQuarterly = value; } }
        public bool IsWeekly { get { return _IsWeekly; } set { _IsWeekly = value; } }
        /// <summary>
        /// ItemAmount and ItemRate are nullable and are written by ToStringUrlParameters only when
        /// set. This class does not compute either one from Quantity.
        /// </summary>
        public decimal? ItemAmount { get { return _ItemAmount; } set { _ItemAmount = value; } }
        public decimal? ItemRate { get { return _ItemRate; } set { _ItemRate = value; } }
        public DateTime? LastBilledDate { get { return _LastBilledDate; } set { _LastBilledDate = value; } }
        public decimal? MemberAmount { get; set; }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        /// <summary>
        /// Quantity is a non-nullable int, so an unset value is 0, and ToStringUrlParameters leaves
        /// any value below 1 out.
        /// </summary>
        public int Quantity { get { return _Quantity; } set { _Quantity = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
