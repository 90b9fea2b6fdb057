using System;
using System.Web;
using System.Diagnostics;


using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class StaffLoanRequest_Search
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EmployeeFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EmployeeFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _LoanPurposeFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _LoanPurposeFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _Amount_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _Amount_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _LoanStartDate_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _LoanStartDate_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CurrencyFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CurrencyFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _PeriodicRepmtAmount_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _PeriodicRepmtAmount_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _RepmtFrequencyFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _RepmtFrequencyFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _LoanTenorMonths_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _LoanTenorMonths_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsApproved_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsApproved_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsRepaidFully_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsRepaidFully_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _HasAgreedToBorrowerTermsAndConditions_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _HasAgreedToBorrowerTermsAndConditions_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _LoanProviderFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _LoanProviderFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsDeposit_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsDeposit_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _RejectedBy_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _RejectedBy_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _RejectedOn_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _RejectedOn_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _RejectionNotes_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _RejectionNotes_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _NoncorporateFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _NoncorporateFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ClientName_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ClientName_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _Eid_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _Eid_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ArrearsFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ArrearsFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CustomerFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CustomerFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _RepmtCount_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _RepmtCount_2 ;
		string _SysDataSP = "exec [Svc.StaffLoanRequestSearchAdvBySessionID]";
		
		#if REPEAT // built in StaffLoanRequest_Search.Criteria.cs
		public StaffLoanRequest_Search() { }
		#endif
		
		#if REPEAT // built in StaffLoanRequest_Search.Criteria.cs
		public string Search()
		{
			return SysDataSP
			+ " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
			+ (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), numberMoney: true))
			+ (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), numberMoney: true))
			+ (!EmployeeFK_1.HasValue ? "" : ", @EmployeeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), numberMoney: true))
			+ (!EmployeeFK_2.HasValue ? "" : ", @EmployeeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), numberMoney: true))
			+ (!LoanPurposeFK_1.HasValue ? "" : ", @LoanPurposeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(LoanPurposeFK_1.ToString(), numberMoney: true))
			+ (!LoanPurposeFK_2.HasValue ? "" : ", @LoanPurposeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(LoanPurposeFK_2.ToString(), numberMoney: true))
			+ (!Amount_1.HasValue ? "" : ", @Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1.ToString(), numberMoney: true))
			+ (!Amount_2.HasValue ? "" : ", @Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2.ToString(), numberMoney: true))
			+ (!LoanStartDate_1.HasValue ? "" : ", @LoanStartDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LoanStartDate_1) ))
			+ (!LoanStartDate_2.HasValue ? "" : ", @LoanStartDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LoanStartDate_2) ))
			+ (!CurrencyFK_1.HasValue ? "" : ", @CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), numberMoney: true))
			+ (!CurrencyFK_2.HasValue ? "" : ", @CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), numberMoney: true))
			+ (!PeriodicRepmtAmount_1.HasValue ? "" : ", @PeriodicRepmtAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(PeriodicRepmtAmount_1.ToString(), numberMoney: true))
			+ (!PeriodicRepmtAmount_2.HasValue ? "" : ", @PeriodicRepmtAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(PeriodicRepmtAmount_2.ToString(), numberMoney: true))
			+ (!RepmtFrequencyFK_1.HasValue ? "" : ", @RepmtFrequencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(RepmtFrequencyFK_1.ToString(), numberMoney: true))
			+ (!RepmtFrequencyFK_2.HasValue ? "" : ", @RepmtFrequencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(RepmtFrequencyFK_2.ToString(), numberMoney: true))
			+ (Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, numberMoney: false) )
			+ (!LoanTenorMonths_1.HasValue ? "" : ", @LoanTenorMonths_1=" + ErpWeb.Services.MyCode.Utils.valNull(LoanTenorMonths_1.ToString(), numberMoney: true))
			+ (!LoanTenorMonths_2.HasValue ? "" : ", @LoanTenorMonths_2=" + ErpWeb.Services.MyCode.Utils.valNull(LoanTenorMonths_2.ToString(), numberMoney: true))
			+ (!IsApproved_1.HasValue ? "" : ", @IsApproved_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsApproved_1.ToString(), numberMoney: true))
			+ (!IsRepaidFully_1.HasValue ? "" : ", @IsRepaidFully_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsRepaidFully_1.ToString(), numberMoney: true))
			+ (!HasAgreedToBorrowerTermsAndConditions_1.HasValue ? "" : ", @HasAgreedToBorrowerTermsAndConditions_1=" + ErpWeb.Services.MyCode.Utils.valNull(HasAgreedToBorrowerTermsAndConditions_1.ToString(), numberMoney: true))
			+ (!LoanProviderFK_1.HasValue ? "" : ", @LoanProviderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(LoanProviderFK_1.ToString(), numberMoney: true))
			+ (!LoanProviderFK_2.HasValue ? "" : ", @LoanProviderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(LoanProviderFK_2.ToString(), numberMoney: true))
			+ (!IsDeposit_1.HasValue ? "" : ", @IsDeposit_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsDeposit_1.ToString(), numberMoney: true))
			+ (!RejectedBy_1.HasValue ? "" : ", @RejectedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(RejectedBy_1.ToString(), numberMoney: true))
			+ (!RejectedBy_2.HasValue ? "" : ", @RejectedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(RejectedBy_2.ToString(), numberMoney: true))
			+ (!RejectedOn_1.HasValue ? "" : ", @RejectedOn_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RejectedOn_1) ))
			+ (!RejectedOn_2.HasValue ? "" : ", @RejectedOn_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RejectedOn_2) ))
			+ (RejectionNotes_1 == null ? "" : ", @RejectionNotes_1=" + ErpWeb.Services.MyCode.Utils.valNull(RejectionNotes_1, numberMoney: false) )
			+ (!NoncorporateFK_1.HasValue ? "" : ", @NoncorporateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), numberMoney: true))
			+ (!NoncorporateFK_2.HasValue ? "" : ", @NoncorporateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), numberMoney: true))
			+ (ClientName_1 == null ? "" : ", @ClientName_1=" + ErpWeb.Services.MyCode.Utils.valNull(ClientName_1, numberMoney: false) )
			+ (!Eid_1.HasValue ? "" : ", @Eid_1=" + ErpWeb.Services.MyCode.Utils.valNull(Eid_1.ToString(), numberMoney: true))
			+ (!Eid_2.HasValue ? "" : ", @Eid_2=" + ErpWeb.Services.MyCode.Utils.valNull(Eid_2.ToString(), numberMoney: true))
			+ (!ArrearsFK_1.HasValue ? "" : ", @ArrearsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ArrearsFK_1.ToString(), numberMoney: true))
			+ (!ArrearsFK_2.HasValue ? "" : ", @ArrearsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ArrearsFK_2.ToString(), numberMoney: true))
			+ (!CustomerFK_1.HasValue ? "" : ", @CustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), numberMoney: true))
			+ (!CustomerFK_2.HasValue ? "" : ", @CustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), numberMoney: true))
			+ (!RepmtCount_1.HasValue ? "" : ", @RepmtCount_1=" + ErpWeb.Services.MyCode.Utils.valNull(RepmtCount_1.ToString(), numberMoney: true))
			+ (!RepmtCount_2.HasValue ? "" : ", @RepmtCount_2=" + ErpWeb.Services.MyCode.Utils.valNull(RepmtCount_2.ToString(), numberMoney: true))
			;
		}
		#endif
    }
}
