namespace ErpWeb.Services.Models
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlClient;
	using System.Data.Odbc;
    using System.Diagnostics;	

    using ErpWeb.Services.MyCode;
    
	[Table("tbCollectionType", Schema = "dbo")]
	public partial class CollectionType
	{

 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string collectionTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> currencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<decimal> maxAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<System.DateTime> createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<System.DateTime> updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string sysRef;
        
		private Currency currencyCurrencyFK;
		
		public CollectionType()
		{
		
		}

    private static string sysDataSP = "spCollectionType";
    public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
    #if REPEAT // built in CollectionTypeModel.cs
    public string _ModelName { get { return "CollectionType"; } }
    public string _TableName { get { return "tbCollectionType"; } }
    public string _SelectSQL { get { return " CollectionType.* from tbCollectionType CollectionType "; } }
    #endif

		
		public override string ToString()
		{
			return this.ToStringUrlParameters(false)
                .Replace("/",": ")
                .Replace("?","<br></br>")
                .Replace("&", "");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents)
                .Replace("/", ": ")
                .Replace("?", "<br></br>")
                .Replace("\"", @"\""")
                .Replace("/n","")
                .Replace("/t","");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			
			return
               ""
            	+ "CollectionType"
				+ "?EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "&")
				+ "&CollectionTypeName=" + (string.IsNullOrEmpty(CollectionTypeName)  ?  "" : CollectionTypeName + "&")
				+ (!CurrencyFK.HasValue ? "" : (withParents ? "&CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "&CurrencyFK=" + CurrencyFK.ToString() + "&"))
				+ "&MaxAmount=" + (!MaxAmount.HasValue ? "" : MaxAmount.ToString() + "&")
				+ "&CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString() + "&")
				+ "&CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString() + "&")
				+ "&UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString() + "&")
				+ "&UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString() + "&")
				+ "&IsDeleted=" + IsDeleted.ToString()
				+ "&SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ "&SysRef=" + (string.IsNullOrEmpty(SysRef)  ?  "" : SysRef + "&")
            	+ "";
		}
	    
	    public string ToStringUrl()
		{
			return
               this.ToStringUrlParameters(false)
               	.Replace("CollectionType:", "")
				.Replace("?EntryID for =", "")
				.Replace("&", "")
            	+ "";
		}



	//nfcCollectorCollectionTypeFKs
    #if REPEAT // built in CollectionTypeModel.cs
    public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<NfcCollector>> NfcCollectorCollectionTypeFKs(string sqlFilter = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
        return await DTO.NfcCollector_X("SELECT * FROM tbNfcCollector WHERE CollectionTypeFK = " + this.EntryID.ToString() + (sqlFilter == "" ? "" : " and " + sqlFilter));
    }
    #endif


	//currency_CurrencyFK
	#if REPEAT // built in CollectionTypeModel.cs
	[InverseProperty("CollectionTypeCurrencyFKs")]
	[ForeignKey("CurrencyFK")]
    public virtual Currency CurrencyCurrencyFK
    {
        get { return CurrencyFK.HasValue ? currencyCurrencyFK ?? (currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault()) : null; }
    }
	#endif

	
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return	"exec " + SysDataSP
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ "," + Utils.valNull(search == null ? null : search.Replace("'", "''")) 
					+ "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
					+ "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search="")
		{
			return	"exec " + SysDataSP
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
					+ "," + Utils.valNull(search == null ? null : search.Replace("'", "''")) 
					+ ",First," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search="")
		{
			return	"exec " + SysDataSP
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
					+ "," + Utils.valNull(search == null ? null : search.Replace("'", "''")) 
					+ ",Last," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search="")
		{
			return	"exec " + SysDataSP
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
					+ "," + Utils.valNull(search == null ? null : search.Replace("'", "''")) 
					+ ",Previous," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search="")
		{
			return	"exec " + SysDataSP
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
					+ "," + Utils.valNull(search == null ? null : search.Replace("'", "''")) 
					+ ",Next," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
