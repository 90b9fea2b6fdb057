/*
 * Represents rows of tbBillingServiceRecurring and builds the SQL text used to read them; nothing
 * here executes the paging or search strings itself. The static builders all share SysDataSP and
 * pass the session's user and session values first, then paging and filter arguments for that
 * procedure. Instances turn their fields into query-string-like text, and can load the related
 * Customer and member rows on demand. BillingServiceRecurring_Search holds optional filter values
 * and builds its own EXEC string with a separate, per-instance procedure name.
 */
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbBillingServiceRecurring" , Schema="dbo")]
	public partial class BillingServiceRecurring
	{
		public string _ModelName { get { return "BillingServiceRecurring"; } }
		public string _TableName { get { return "tbBillingServiceRecurring"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbBillingServiceRecurring"; } }


		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _EntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _BillerFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _BillingName;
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



		public BillingServiceRecurring()
		{
		}

        /// <summary>
        /// Static, so one assignment redirects every builder below for the whole process; the
        /// getter is private, so only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_SelectBillingServiceRecurring";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
		
			 return ("EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1000000") + "','" + Utils.GetSessionValue(Sessions.SessionID, "1000000") + "' ,@Search="+ Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + " , @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Asks for page 1 with one row, filtered to EntryID equal to id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return ("EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1000000") + "','" + Utils.GetSessionValue(Sessions.SessionID, "1000000") + "' ,@Search=" + Utils.valNull(search) + ",@PageNo=1 , @PageSize=1 , @FilterCol='T1.[EntryID]', @FilterOp='=', @FilterValue=" + id.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Same equality filter as RowFirst but requests page 99999; which row comes back is up to
        /// the procedure.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return ("EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1000000") + "','" + Utils.GetSessionValue(Sessions.SessionID, "1000000") + "' ,@Search=" + Utils.valNull(search) + ",@PageNo=99999 , @PageSize=1 , @FilterCol='T1.[EntryID]', @FilterOp='=', @FilterValue=" + id.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Filters to EntryID up to and including id, two rows per page, page 0, so the row for id
        /// itself can be among the results.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return ("EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1000000") + "','" + Utils.GetSessionValue(Sessions.SessionID, "1000000") + "' ,@Search=" + Utils.valNull(search) + ",@PageNo=0 , @PageSize=2 , @FilterCol='T1.[EntryID]', @FilterOp='<=', @FilterValue=" + id.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Filters to EntryID from id upward, two rows per page, page 1; as with RowPrevious, the
        /// current row can be one of the two.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return ("EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1000000") + "','" + Utils.GetSessionValue(Sessions.SessionID, "1000000") + "' ,@Search=" + Utils.valNull(search) + ",@PageNo=1 , @PageSize=2 , @FilterCol='T1.[EntryID]', @FilterOp='>=', @FilterValue=" + id.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// "&amp;" is replaced before "?" and "=" are removed, and "&amp;amp;" contains neither, so
        /// it survives: "?EntryID=5&amp;IsDeleted=False&amp;" becomes
        /// "EntryID5&amp;amp;IsDeletedFalse&amp;amp;".
        /// </summary>
        public override string ToString()
        {
			return ToStringUrlParameters().Replace("&","&amp;").Replace("?", "").Replace("=", "");
        }
		/// <summary>
		/// Defaults to withParents = true, so the customer's own text is nested in. "&amp;" is
		/// escaped first; otherwise the "&amp;" inside the later "&amp;lt;" and "&amp;gt;" would be
		/// escaped again.
		/// </summary>
		public string ToStringJson(bool withParents = true)
        {
			 return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("?", "").Replace("/", "&#x2F;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
		/// <summary>
		/// Each field present becomes "name=value&amp;", and the trailing "&amp;" is kept. EntryID
		/// and BillerFK are skipped when below 1, strings when null or empty, and nullables when
		/// unset. IsDeleted and SysRowVersion always appear. With withParents and BillerFK of 1 or
		/// more, BillerFK is replaced by "CustomerBillerFK_" plus the customer's own parameter
		/// text, which loads the customer if needed.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
            return ("?"
								+ (EntryID < 1 ? "" : "EntryID="+EntryID.ToString()+"&")
								+ (BillerFK < 1 ? "" : withParents ? "CustomerBillerFK_" + CustomerBillerFK.ToStringUrlParameters(withParents) + "&" : "BillerFK=" +BillerFK.ToString()+"&")
								+ (String.IsNullOrEmpty(BillingName) ? "" : "BillingName=" + BillingName +"&")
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
		/// Removes "?" and "&amp;" but keeps "=", so pairs run together:
		/// "?EntryID=5&amp;IsDeleted=False&amp;" becomes "EntryID=5IsDeleted=False".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?","").Replace("&","");
		}



		/// <summary>
		/// A non-empty sqlFilter replaces the default filter on this row's EntryID; it is not
		/// combined with it.
		/// </summary>
		virtual public async Task<ICollection<BillingServiceRecurringMembers>> BillingServiceRecurringMembersBillingServiceRecurringFKs(string sqlFilter = "")
        {
			if(sqlFilter == "") sqlFilter =  "BillingServiceRecurringFK=" + EntryID.ToString();
			return await BillingServiceRecurringMembers.Search(sqlFilter);
        }




		/// <summary>
		/// Filled on the first read of CustomerBillerFK that finds a row, and returned as-is on
		/// later reads.
		/// </summary>
		private Customer _CustomerBillerFK;
		[ForeignKey("BillerFK")]
		[InverseProperty("BillingServiceRecurringBillerFKs")]
		virtual public Customer CustomerBillerFK
        {
           get
            {
				// No query is run and the cache is left untouched when there is no biller key.
				if(BillerFK < 1) return null;

				// If the query finds no row, FirstOrDefault leaves the field null, so the next
				// read queries again.
				if(_CustomerBillerFK == null)
				{
					_CustomerBillerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + BillerFK.ToString()).FirstOrDefault();
				}

				return _CustomerBillerFK;
            }
        }
		public int BillerFK { get { return _BillerFK; } set { _BillerFK = value; } }
		public string BillingName { get { return _BillingName; } set { _BillingName = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillingServiceRecurring_Search
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _EntryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _EntryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _EntryID_Text;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _BillerFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _BillerFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String _BillingName_1;

		public BillingServiceRecurring_Search()
		{
		}

        /// <summary>
        /// An instance property, unlike the static one on BillingServiceRecurring. The
        /// Bind(Exclude) on the class keeps MVC model binding from filling it from a request.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_SelectBillingServiceRecurring";

        public string Search()
		{
			return ("EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1000000") + "','" + Utils.GetSessionValue(Sessions.SessionID, "1000000") + "'"
							+ (!EntryID_1.HasValue ? "" : " , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "" )
							+ (!EntryID_2.HasValue ? "" : " , @EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true) + "" )
							+ (!BillerFK_1.HasValue ? "" : " , @BillerFK_1= " + Utils.valNull(BillerFK_1.ToString(), true) + "" )
							+ (!BillerFK_2.HasValue ? "" : " , @BillerFK_2= " + Utils.valNull(BillerFK_2.ToString(), true) + "" )
							+ (BillingName_1 == null ? "" : " , @BillingName_1= " + Utils.valNull(BillingName_1, false) + "" )
			+ "");
		}
		public int? BillerFK_1 { get { return _BillerFK_1; } set { _BillerFK_1 = value; } }
		public int? BillerFK_2 { get { return _BillerFK_2; } set { _BillerFK_2 = value; } }
		public string BillingName_1 { get { return _BillingName_1; } set { _BillingName_1 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
	}
}
