using System.Linq;
using System;
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Globalization;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsTsaRcMdaCollection", Schema = "dbo")]    
    public partial class WsTsaRcMdaCollection
    {         
        //Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private int _WsTsaRcMdaListFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private int _CollectionTypeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private string _CollectionCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private decimal _Amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private decimal? _Fee;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private bool _IsReversible;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private int _BillItemFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private string _SysRef; 

 
        //Foreign EntryID(s)
        //.. ?WsTsaRcMdaList [1] WsTsaRcMdaListFK=>WsTsaRcMdaList.EntryID//WsTsaRcMdaListWsTsaRcMdaListFK
        private WsTsaRcMdaList _WsTsaRcMdaListWsTsaRcMdaListFK;
        [InverseProperty("WsTsaRcMdaCollectionWsTsaRcMdaListFKs")]
		[ForeignKey("WsTsaRcMdaListFK")]
        public virtual WsTsaRcMdaList WsTsaRcMdaListWsTsaRcMdaListFK => WsTsaRcMdaListFK >= 1 ? (_WsTsaRcMdaListWsTsaRcMdaListFK ?? (_WsTsaRcMdaListWsTsaRcMdaListFK = DTO.WsTsaRcMdaList_X("SELECT * FROM tbWsTsaRcMdaList WHERE EntryID IN (" + WsTsaRcMdaListFK.ToString()).FirstOrDefault())) : null;

        //.. ?CollectionType [1] CollectionTypeFK=>CollectionType.EntryID//CollectionTypeCollectionTypeFK
        private CollectionType _CollectionTypeCollectionTypeFK;
        [ForeignKey("CollectionTypeFK")]
        [InverseProperty("WsTsaRcMdaCollectionCollectionTypeFKs")]
        public virtual CollectionType CollectionTypeCollectionTypeFK => CollectionTypeFK >= 1 ? (_CollectionTypeCollectionTypeFK ?? (_CollectionTypeCollectionTypeFK = DTO.CollectionType_X("SELECT * FROM tbCollectionType WHERE EntryID IN (" + CollectionTypeFK.ToString()).FirstOrDefault())) : null;

        //.. ?BillItem [1] BillItemFK=>BillItem.EntryID//BillItemBillItemFK
        private BillItem _BillItemBillItemFK;
        [InverseProperty("WsTsaRcMdaCollectionBillItemFKs")]
		[ForeignKey("BillItemFK")]
        public virtual BillItem BillItemBillItemFK => BillItemFK >= 1 ? (_BillItemBillItemFK ?? (_BillItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID IN (" + BillItemFK.ToString()).FirstOrDefault())) : null;              
 

        //Constructor
		public WsTsaRcMdaCollection() {} 
    

		//To be used for error logs might help avoid logs with "System.Web.Mvc.SelectListItem"
		public override string ToString() { return ToStringUrlParameters(false).Replace("\"", "\\\"").Replace("System.Web.Mvc.SelectListItem", "{ ").Replace("\"", ""); }
				
		//ToString
		public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("System.Web.Mvc.SelectListItem", "{ ").Replace("{", "\"{\\\"").Replace("}", "\\\"}\"").Replace(": ", "\\\": \\\""); }

		//ToStringUrlParameters
        public string ToStringUrlParameters(bool withParents=false)
        {
		    return "{ " +  
                                      (EntryID >=1 ? "\"_EntryID\": \"" + EntryID.ToString() + "\"" : "\"_EntryID\": \"0\"") + 
		                    (WsTsaRcMdaListFK < 1 ? "" : withParents ? ", \"_WsTsaRcMdaListFK\": " + ", \"WsTsaRcMdaListWsTsaRcMdaListFK\": " + WsTsaRcMdaListWsTsaRcMdaListFK.ToStringUrlParameters(withParents) : ", \"_WsTsaRcMdaListFK\": \"" + WsTsaRcMdaListFK.ToString() + "\"") + 
		                    (CollectionTypeFK < 1 ? "" : withParents ? ", \"_CollectionTypeFK\": " + ", \"CollectionTypeCollectionTypeFK\": " + CollectionTypeCollectionTypeFK.ToStringUrlParameters(withParents) : ", \"_CollectionTypeFK\": \"" + CollectionTypeFK.ToString() + "\"") + 
			                       (string.IsNullOrEmpty(CollectionCode) ? "" : ", \"_CollectionCode\": \"" + CollectionCode + "\"") + 
			                      (Amount == decimal.Zero ? "" : ", \"_Amount\": \"" + Amount.ToString() + "\"") + 
			                        (!Fee.HasValue ? "" : ", \"_Fee\": \"" + Fee.ToString() + "\"") +  
			                                      ", \"_IsReversible\": \"" + IsReversible.ToString() + "\"" +
		                      (BillItemFK < 1 ? "" : withParents ? ", \"_BillItemFK\": " + ", \"BillItemBillItemFK\": " + BillItemBillItemFK.ToStringUrlParameters(withParents) : ", \"_BillItemFK\": \"" + BillItemFK.ToString() + "\"") + 
			                       (!CreatedBy.HasValue ? "" : ", \"_CreatedBy\": \"" + CreatedBy.ToString() + "\"") + 
			                       (!CreatedOn.HasValue ? "" : ", \"_CreatedOn\": \"" + CreatedOn.ToString() + "\"") + 
			                       (!UpdatedBy.HasValue ? "" : ", \"_UpdatedBy\": \"" + UpdatedBy.ToString() + "\"") + 
			                       (!UpdatedOn.HasValue ? "" : ", \"_UpdatedOn\": \"" + UpdatedOn.ToString() + "\"") +  
			                                      ", \"_IsDeleted\": \"" + IsDeleted.ToString() + "\""+
			                                      ", \"_SysRowVersion\": \"" + SysRowVersion.ToString() + "\"" + 
			                       (String.IsNullOrEmpty(SysRef) ? "" : ", \"_SysRef\": \"" + SysRef + "\"") + 
		                   " }";
		}

		//ToStringUrl
        public string ToStringUrl()
        {
		    return ToStringUrlParameters(false).Replace("{ ", "").Replace(" }", "").Replace("\"", "");
		}
    
		//Model
        public string _ModelName => "WsTsaRcMdaCollection";

		//Model
        public string _TableName => "tbWsTsaRcMdaCollection";
		
		//SelectSQL
        public string _SelectSQL => "SELECT * " +
                "       , cast((Case When EntryID=0 Then 1 Else 0 End) as bit) As _IsNew " +
                                "From tbWsTsaRcMdaCollection Where EntryID=";

        public static string SysDataSP { private get; set; } = "tsWsTsaRcMdaCollection_Search"; 

	    public static string ALL(string search="", int pageNo=1, int pageSize=25)
	    {
	       return "exec " + SysDataSP + 
                       " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                       ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                       ",@Search=" + Utils.valNull(search) +
                       ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + 
                       ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
	    }

	    public static string RowFirst(int id, string search="")
	    {
	       return "exec " + SysDataSP + 
                       " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                       ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                       ",@Search=" + Utils.valNull(search) +
                       ",@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
	    }

	    public static string RowLast(int id, string search="")
	    {
	       return "exec " + SysDataSP + 
                       " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                       ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                       ",@Search=" + Utils.valNull(search) +
                       ",@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
	    }
		
	    public static string RowPrevious(int id, string search="")
	    {	  
	       return "exec " + SysDataSP + 
                       " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                       ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                       ",@Search=" + Utils.valNull(search) +
                       ",@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
	    }

	    public static string RowNext(int id, string search="")
	    {	  
	       return "exec " + SysDataSP + 
                       " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                       ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                       ",@Search=" + Utils.valNull(search) +
                       ",@RowNext=" + id.ToString(CultureInfo.InvariantCulture);
	    }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        public int BillItemFK { get { return _BillItemFK; } set { _BillItemFK = value; } }
        public string CollectionCode { get { return _CollectionCode; } set { _CollectionCode = value; } }
        public int CollectionTypeFK { get { return _CollectionTypeFK; } set { _CollectionTypeFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public decimal? Fee { get { return _Fee; } set { _Fee = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsReversible { get { return _IsReversible; } set { _IsReversible = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public int WsTsaRcMdaListFK { get { return _WsTsaRcMdaListFK; } set { _WsTsaRcMdaListFK = value; } }
    }
        
 
    //Models
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsTsaRcMdaCollection_Search
    {            
        //Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _WsTsaRcMdaListFK_1=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _WsTsaRcMdaListFK_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CollectionTypeFK_1=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CollectionTypeFK_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _CollectionCode_1=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _CollectionCode_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _Amount_1=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _Amount_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _Fee_1=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _Fee_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsReversible_1=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsReversible_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _BillItemFK_1=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _BillItemFK_2=null; 

        //Properties used in string search
        private string _SysDataSP = "tsWsTsaRcMdaCollection_Search"; 
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

 
        //Constructor
        public WsTsaRcMdaCollection_Search(){}
        #if REPEAT // built in WsTsaRcMdaCollection_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP +
                       " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                       ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" + 
                        (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + 
                        (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                        (WsTsaRcMdaListFK_1 == null ? "" : ",@WsTsaRcMdaListFK_1=" + Utils.valNull(WsTsaRcMdaListFK_1.ToString(), true)) + 
                        (WsTsaRcMdaListFK_2 == null ? "" : ",@WsTsaRcMdaListFK_2=" + Utils.valNull(WsTsaRcMdaListFK_2.ToString(), true)) +
                        (CollectionTypeFK_1 == null ? "" : ",@CollectionTypeFK_1=" + Utils.valNull(CollectionTypeFK_1.ToString(), true)) + 
                        (CollectionTypeFK_2 == null ? "" : ",@CollectionTypeFK_2=" + Utils.valNull(CollectionTypeFK_2.ToString(), true)) +
                        (CollectionCode_1 == null ? "" : ",@CollectionCode_1=" + Utils.valNull(CollectionCode_1, false)) +
                        (Amount_1 == null ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                        (Amount_2 == null ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                        (Fee_1 == null ? "" : ",@Fee_1=" + Utils.valNull(Fee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                        (Fee_2 == null ? "" : ",@Fee_2=" + Utils.valNull(Fee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                        (IsReversible_1 == null ? "" : ",@IsReversible_1=" + Utils.valNull(IsReversible_1.ToString(), true)) +
                        (BillItemFK_1 == null ? "" : ",@BillItemFK_1=" + Utils.valNull(BillItemFK_1.ToString(), true)) + 
                        (BillItemFK_2 == null ? "" : ",@BillItemFK_2=" + Utils.valNull(BillItemFK_2.ToString(), true));
        }
        #endif
    }
 }
