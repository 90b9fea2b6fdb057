using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in Custom.Services.cs
	[Table("tbTaxAuditPaymentsBeneficiaries",Schema="dbo")]
	#endif
	public partial class TaxAuditPaymentsBeneficiaries
	{
		#if REPEAT // built in Custom.Services.cs
		private static string SysDataSP = "spTaxAuditPaymentsBeneficiaries_SysData";
		#endif
		#region Columns
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _taxAuditPaymentsFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _beneficiary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _penaltyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _paymentDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _paymentMethodFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _paymentDueDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isReversed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _timeStampCounter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _comment;
		#endregion

		#region Parents
		private TaxAuditPayments _taxAuditPaymentsTaxAuditPaymentsFK;
		private TaxPayer _taxPayerBeneficiary;
		#endregion

		#region Children

		#endregion

		#region Parents Properties
        #if REPEAT // built in Custom.Services.cs
        [InverseProperty("TaxAuditPaymentsBeneficiariesTaxAuditPaymentsFKs"), ForeignKey("TaxAuditPaymentsFK")]
        public virtual TaxAuditPayments TaxAuditPaymentsTaxAuditPaymentsFK
        {
            get
            {
                return _taxAuditPaymentsTaxAuditPaymentsFK ??
                   (_taxAuditPaymentsTaxAuditPaymentsFK = DTO.TaxAuditPayments("SELECT * FROM tbTaxAuditPayments WHERE EntryID = " + TaxAuditPaymentsFK.ToString()).Result.FirstOrDefault());
            }
        }
        [InverseProperty("TaxAuditPaymentsBeneficiariesBeneficiarys"), ForeignKey("Beneficiary")]
        public virtual TaxPayer TaxPayerBeneficiary
        {
            get
            {
                return _taxPayerBeneficiary ??
                   (_taxPayerBeneficiary = DTO.TaxPayer("SELECT * FROM tbTaxPayer WHERE EntryID = " + Beneficiary.ToString()).Result.FirstOrDefault());
            }
        }
        #endif
		#endregion

		#region Data Methods
        
        #if REPEAT // built in Custom.Services.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
        {
            return "exec " +SysDataSP +
                " @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			    ", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
                ",@Search = " +ErpWeb.Services.MyCode.Utils.valNull(search)+ ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) 
                + ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

		#if REPEAT // built in Custom.Services.cs
		public static string RowFirst(int id,string search = "")
		{
            return "exec " +SysDataSP + 
                " @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			    ", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
                ",@Search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+",@RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " +SysDataSP + 
                " @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			    ", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
                ",@Search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+",@RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " +SysDataSP + 
                " @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			    ", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
                ",@Search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+",@RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            return "exec " +SysDataSP + 
                " @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			    ", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
                ",@Search = "+ErpWeb.Services.MyCode.Utils.valNull(search)+",@RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
		#endif

		#endregion
 
		#region Misc

		#endregion
	}

	public class TaxAuditPaymentsBeneficiaries_Search
	{
		#region Columns
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? TaxAuditPaymentsFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? TaxAuditPaymentsFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? Beneficiary_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? Beneficiary_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public decimal? Amount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public decimal? Amount_2;
		#endregion

        private string SysDataSP = "spTaxAuditPaymentsBeneficiaries_SysData";
        public TaxAuditPaymentsBeneficiaries_Search(){}

		public string Search()
		{
            return "exec " +SysDataSP+
			" @UserEntryID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+
			", @SessionID="+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))+
			", @EntryID_1="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)+
			", @EntryID_2="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)+
			", @TaxAuditPaymentsFK_1="+ErpWeb.Services.MyCode.Utils.valNull(TaxAuditPaymentsFK_1.ToString(),true)+
			", @TaxAuditPaymentsFK_2="+ErpWeb.Services.MyCode.Utils.valNull(TaxAuditPaymentsFK_2.ToString(),true)+
			", @Beneficiary_1="+ErpWeb.Services.MyCode.Utils.valNull(Beneficiary_1.ToString(),true)+
			", @Beneficiary_2="+ErpWeb.Services.MyCode.Utils.valNull(Beneficiary_2.ToString(),true)+
			", @Amount_1="+ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)+
			", @Amount_2="+ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true);
		}
	}
}
