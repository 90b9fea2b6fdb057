/*
 * Maps the dbo.tbBillingServiceTax table: one row links a BillingService to a TaxType with an
 * amount, plus audit, soft-delete and row-version columns. The two parent navigation properties
 * load their row on first read through DTO queries built from the foreign key, then cache it in a
 * private field. ToStringUrlParameters builds the key=value text that ToString, ToStringUrl and
 * ToStringJson reshape. The static ALL and Row* methods return exec command text for the stored
 * procedure held in the shared static SysDataSP, so that name must be set before they are called.
 */
using System.Linq;
using System;
using System.Diagnostics;
using System.Globalization;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[Table("tbBillingServiceTax", Schema = "dbo")]
	
	public partial class BillingServiceTax
	{

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _BillingServiceFK;

        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _TaxTypeFK;

        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _TaxAmount;

        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

        
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

        
		/// <summary>
		/// Cache for BillingServiceBillingServiceFK; it stays null until that property is first
		/// read with a foreign key of 1 or more.
		/// </summary>
		private BillingService _BillingServiceBillingServiceFK;

        
		private TaxType _TaxTypeTaxTypeFK;
		/// <summary>
		/// Static, so one procedure name is shared by every BillingServiceTax and read by all the
		/// static query builders.
		/// </summary>
		private static string _SysDataSP = "";

		public BillingServiceTax()
		{
		}

		
		public string _ModelName{
			get{ return "BillingServiceTax"; }
		}

		
		public string _TableName{
			get{ return "tbBillingServiceTax"; }
		}
		public string _SelectSQL{
			get{ return "SELECT * FROM [dbo].[tbBillingServiceTax]"; }
		}

		

		public override string ToString()
		{
			// Strips braces and ampersands without adding separators, so pairs run together, e.g.
			// EntryID=5TaxTypeFK=3.
			return this.ToStringUrlParameters()
			.Replace ("{","")
			.Replace ("}","")
			.Replace ("&","");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Defaults to withParents true, so parent rows are loaded and nested; since every
			// brace is stripped, the nested parent pairs end up flattened into the same comma
			// list.
			return this.ToStringUrlParameters(withParents)
            .Replace ("{","")
            .Replace ("}","")
            .Replace("&",",")
			.Replace("\":\"",":")
			.Replace("\"","");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// EntryID below 1 is written as -1; foreign keys below 1, a zero TaxAmount, null audit
			// fields and an empty SysRef are left out, while IsDeleted and SysRowVersion are
			// always written. Example with EntryID 5, BillingServiceFK 0, TaxTypeFK 3, TaxAmount
			// 12.5: "{&EntryID=5&TaxTypeFK=3&TaxAmount=12.5&IsDeleted=False&SysRowVersion=0&}".
			// With withParents true, a foreign key is replaced by the parent's own parameter
			// string, which reads the navigation property and may run a query. TaxAmount and the
			// dates use the current culture.
			return "" + "{" + "&EntryID=" + ( EntryID < 1 ? "-1&" : EntryID.ToString() +"&") + ""
			+ ( BillingServiceFK < 1 ? "" : !withParents ? "BillingServiceFK=" + BillingServiceFK.ToString() +"&" : "BillingServiceBillingServiceFK" + "=" + BillingServiceBillingServiceFK.ToStringUrlParameters(withParents) + "&" ) + ""
			+ ( TaxTypeFK < 1 ? "" : !withParents ? "TaxTypeFK=" + TaxTypeFK.ToString() +"&" : "TaxTypeTaxTypeFK" + "=" + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "&" ) + ""
			+ ( TaxAmount == 0 ? "" : "TaxAmount=" + TaxAmount.ToString() +"&" ) + ""
			+ ( CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() +"&" ) + ""
			+ ( CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() +"&" ) + ""
			+ ( UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() +"&" ) + ""
			+ ( UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() +"&" ) + ""
			+ "IsDeleted=" + IsDeleted.ToString() +"&"
			+ "SysRowVersion=" + SysRowVersion.ToString() +"&"
			+ ( string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef +"&" )
			+ "}";
		}

		public string ToStringUrl()
		{
			return this.ToStringUrlParameters()
			.Replace ("{","")
			.Replace ("}","")
			.Replace ("&","");
		}


		
		[ForeignKey("BillingServiceFK")]
		[InverseProperty("BillingServiceTaxBillingServiceFKs")]
		
		public virtual BillingService BillingServiceBillingServiceFK{
			get
			{
		            // A key below 1 returns null without a query. Otherwise the first loaded row
		            // is cached and reused; if the query finds no row the field stays null, so the
		            // next read queries again.
		            return ( BillingServiceFK < 1 ? null : _BillingServiceBillingServiceFK ?? (_BillingServiceBillingServiceFK = DTO.BillingService_X("SELECT * FROM tbBillingService WHERE EntryID=" + BillingServiceFK.ToString()).FirstOrDefault() ));
		    }
		}

		
		[InverseProperty("BillingServiceTaxTaxTypeFKs")]
		[ForeignKey("TaxTypeFK")]
		
		public virtual TaxType TaxTypeTaxTypeFK{
			get
			{
		            // Same lazy-load rule as the BillingService parent: no query for a key below
		            // 1, and a cached row is reused on later reads.
		            return ( TaxTypeFK < 1 ? null : _TaxTypeTaxTypeFK ?? (_TaxTypeTaxTypeFK = DTO.TaxType_X("SELECT * FROM tbTaxType WHERE EntryID=" + TaxTypeFK.ToString()).FirstOrDefault() ));
		    }
		}

		public static string SysDataSP{
			
			// The getter is private, so callers can only set the procedure name; only members of
			// this class read it.
			private get{ return _SysDataSP; }
			set{ _SysDataSP = value; }
		}



        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Sends the table name, the ALL mode and a token holding the session's UserEntryID and
            // SessionID (each "0" when absent), then the search text passed through valNull.
            // Paging numbers use the invariant culture, e.g. page 2 of 25 gives
            // "PageNo=2;PageSize=25".
            return "exec " + SysDataSP + " 'BillingServiceTax','ALL','||=UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                "=EntryID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "' + " + MyCode.Utils.valNull(search) + " ','PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ";PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Orders by EntryID ascending and asks for one row, also passing id as EntryID
            // alongside the paging values.
            return "exec " + SysDataSP + " 'BillingServiceTax','ALL','||=UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                "=EntryID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "' + " + MyCode.Utils.valNull(search) + " + ' order by EntryID','PageNo=1;PageSize=1;EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst but ordered by EntryID descending.
            return "exec " + SysDataSP + " 'BillingServiceTax','ALL','||=UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                "=EntryID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "' + " + MyCode.Utils.valNull(search) + " + ' order by EntryID desc','PageNo=1;PageSize=1;EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Appends a filter for entryID below id to the search condition, with no ordering or
            // paging part.
            return "exec " + SysDataSP + " 'BillingServiceTax','ALL','||=UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                "=EntryID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "' + " + MyCode.Utils.valNull(search) + " + ' and ( entryID < " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Mirror of RowPrevious, filtering for entryID above id.
            return "exec " + SysDataSP + " 'BillingServiceTax','ALL','||=UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                "=EntryID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "' + " + MyCode.Utils.valNull(search) + " + ' and ( entryID > " + id.ToString(CultureInfo.InvariantCulture);
        }
        public int BillingServiceFK { get { return _BillingServiceFK; } set { _BillingServiceFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public decimal TaxAmount { get { return _TaxAmount; } set { _TaxAmount = value; } }
        public int TaxTypeFK { get { return _TaxTypeFK; } set { _TaxTypeFK = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
