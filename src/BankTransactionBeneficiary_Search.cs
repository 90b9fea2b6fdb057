using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
    using static ErpWeb.Services.MyCode.Utils;

    public partial class BankTransactionBeneficiary_Search
    {   
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int? _BankTransactionFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _BankTransactionFK_2;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int? _Beneficiary_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _Beneficiary_2;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        decimal? _Amount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal? _Amount_2;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int? _RevenueFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _RevenueFK_2;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        string _AgencyCode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        string _AgencyCode_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        string _RevenueCode_1;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        string _RevenueCode_2;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        int? _PostingChartFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PostingChartFK_2;        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        string _Notes_2;

        public int? EntryID_1
        { 
            get { return _EntryID_1; } 
            set { _EntryID_1 = value; } 
        } 

        public int? EntryID_2
        { 
            get { return _EntryID_2; } 
            set { _EntryID_2 = value; } 
        } 

        public int? BankTransactionFK_1
        { 
            get { return _BankTransactionFK_1; } 
            set { _BankTransactionFK_1 = value; } 
        } 

        public int? BankTransactionFK_2
        { 
            get { return _BankTransactionFK_2; } 
            set { _BankTransactionFK_2 = value; } 
        } 

        public int? Beneficiary_1
        { 
            get { return _Beneficiary_1; } 
            set { _Beneficiary_1 = value; } 
        } 

        public int? Beneficiary_2
        { 
            get { return _Beneficiary_2; } 
            set { _Beneficiary_2 = value; } 
        } 

        public decimal? Amount_1
        { 
            get { return _Amount_1; } 
            set { _Amount_1 = value; } 
        } 

        #if REPEAT // built in BankTransactionBeneficiary_Search.Criteria.cs
        public decimal? Amount_2
        { 
            get { return _Amount_2; } 
            set { _Amount_2 = value; } 
        } 
        #endif

        public int? RevenueFK_1
        { 
            get { return _RevenueFK_1; } 
            set { _RevenueFK_1 = value; } 
        } 

        public int? RevenueFK_2
        { 
            get { return _RevenueFK_2; } 
            set { _RevenueFK_2 = value; } 
        } 

        public string AgencyCode_1
        { 
            get { return _AgencyCode_1; } 
            set { _AgencyCode_1 = value; } 
        } 

        public string AgencyCode_2
        { 
            get { return _AgencyCode_2; } 
            set { _AgencyCode_2 = value; } 
        } 

        public string RevenueCode_1
        { 
            get { return _RevenueCode_1; } 
            set { _RevenueCode_1 = value; } 
        } 

        public string RevenueCode_2
        { 
            get { return _RevenueCode_2; } 
            set { _RevenueCode_2 = value; } 
        } 

        public int? PostingChartFK_1
        { 
            get { return _PostingChartFK_1; } 
            set { _PostingChartFK_1 = value; } 
        } 

        public int? PostingChartFK_2
        { 
            get { return _PostingChartFK_2; } 
            set { _PostingChartFK_2 = value; } 
        } 

        public string Notes_1
        { 
            get { return _Notes_1; } 
            set { _Notes_1 = value; } 
        } 

        public string Notes_2
        { 
            get { return _Notes_2; } 
            set { _Notes_2 = value; } 
        } 
     
        #region 9: Data Source Options
        
        #if REPEAT // built in BankTransactionBeneficiary_Search.Criteria.cs (its field _sysData_SP)
        private string _SysDataSP = MyCode._SysDataSP.BankTransactionBeneficiary;
        
        // Data Source - Stored Procedure (SP)
        public string SysDataSP { 
			private get
            { return _SysDataSP; }
            set { _SysDataSP = value; }
		}
        #endif

                
        #if REPEAT // built in BankTransactionBeneficiary_Search.Criteria.cs
        public  string Search() {
            return "exec sp_SELECT " + SysDataSP + 
                    ", @UserEntryID = " + GetSessionValue(Sessions.UserEntryID) + "," +
                    " @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))+
                    (EntryID_1 == null ?                    "" : ",@EntryID_1 = " + valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null ?                    "" : ",@EntryID_2 = " + valNull(EntryID_2.ToString(), true)) +
                    (BankTransactionFK_1 == null ?          "" : ",@BankTransactionFK_1 = " + valNull(BankTransactionFK_1.ToString(), true)) +
                    (BankTransactionFK_2 == null ?          "" : ",@BankTransactionFK_2 = " + valNull(BankTransactionFK_2.ToString(), true)) +
                    (Beneficiary_1 == null ?                "" : ",@Beneficiary_1 = " + valNull(Beneficiary_1.ToString(), true)) +
                    (Beneficiary_2 == null ?                "" : ",@Beneficiary_2 = " + valNull(Beneficiary_2.ToString(), true)) +
                    (Amount_1 == null ?                     "" : ",@Amount_1 = " + valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (Amount_2 == null ?                     "" : ",@Amount_2 = " + valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (RevenueFK_1 == null ?                  "" : ",@RevenueFK_1 = " + valNull(RevenueFK_1.ToString(), true)) +
                    (RevenueFK_2 == null ?                  "" : ",@RevenueFK_2 = " + valNull(RevenueFK_2.ToString(), true)) +
                    (AgencyCode_1 == null ?                 "" : ",@AgencyCode = " + valNull(AgencyCode_1, false)) +
                    (RevenueCode_1 == null ?                "" : ",@RevenueCode = " + valNull(RevenueCode_1, false)) +
                    (PostingChartFK_1 == null ?             "" : ",@PostingChartFK_1 = " + valNull(PostingChartFK_1.ToString(), true)) +
                    (PostingChartFK_2 == null ?             "" : ",@PostingChartFK_2 = " + valNull(PostingChartFK_2.ToString(), true)) +
                    (Notes_1 == null ?                      "" : ",@Notes = " + valNull(Notes_1, false));
        }
        #endif
        
#endregion

    }
}
