using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbMembershipCorporateBillingPayments", Schema="dbo")]
    public partial class MembershipCorporateBillingPayments
    {
        public string _ModelName { get { return "MembershipCorporateBillingPayments"; } }
        public string _TableName { get { return "tbMembershipCorporateBillingPayments"; } }
        public string _SelectSQL { get { return SqlReader.F_SP_MembershipCorporateBillingPayments_ALL(); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MembershipCorporateBillingFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _BillDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _PaidDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CardNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CheckNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;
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

        private static string _SysDataSP = "";

        // FK_tbMembershipCorporateBillingPayments_tbMembershipCorporateBilling
        #if REPEAT // built in MembershipCorporateBillingPayments.Mapped.cs
        private MembershipCorporateBilling _MembershipCorporateBillingMembershipCorporateBillingFK = null;
        #endif
        [ForeignKey("MembershipCorporateBillingFK")]
        [InverseProperty("MembershipCorporateBillingPaymentsMembershipCorporateBillingFKs")]
        public virtual MembershipCorporateBilling MembershipCorporateBillingMembershipCorporateBillingFK
        {
            get
            {
                if (_MembershipCorporateBillingMembershipCorporateBillingFK == null)
                {
                    _MembershipCorporateBillingMembershipCorporateBillingFK = DTO.MembershipCorporateBilling(query : "SELECT * from tbMembershipCorporateBilling WHERE EntryID=" + MembershipCorporateBillingFK.ToString()).Result.FirstOrDefault();
                }
                return _MembershipCorporateBillingMembershipCorporateBillingFK;
            }
        }


        // FK_tbMembershipCorporateBillingPayments_tbBankAccount
        #if REPEAT // built in MembershipCorporateBillingPayments.Mapped.cs
        private BankAccount _BankAccountBankAccountFK = null;
        #endif
        [ForeignKey("BankAccountFK")]
        [InverseProperty("MembershipCorporateBillingPaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                if (_BankAccountBankAccountFK == null)
                {
                    _BankAccountBankAccountFK = DTO.BankAccount(sql : "SELECT * from tbBankAccount WHERE EntryID=" + BankAccountFK.ToString()).Result.FirstOrDefault();
                }
                return _BankAccountBankAccountFK;
            }
        }


        // FK_tbMembershipCorporateBillingPayments_tbCurrency
        #if REPEAT // built in MembershipCorporateBillingPayments.Mapped.cs
        private Currency _CurrencyCurrencyFK = null;
        #endif
        [ForeignKey("CurrencyFK")]
        [InverseProperty("MembershipCorporateBillingPaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (!CurrencyFK.HasValue)
                    return null;
                if (_CurrencyCurrencyFK == null)
                {
                    _CurrencyCurrencyFK = DTO.Currency(sql : "SELECT * from tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).Result.FirstOrDefault();
                }
                return _CurrencyCurrencyFK;
            }
        }


        #if REPEAT // built in MembershipCorporateBillingPayments.Mapped.cs
        private Customer _CustomerPaidBy = null;
        #endif
        [ForeignKey("PaidBy")]
        [InverseProperty("MembershipCorporateBillingPaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                if (!PaidBy.HasValue)
                    return null;
                if (_CustomerPaidBy == null)
                {
                    _CustomerPaidBy = DTO.Customer(sql : "SELECT * from tbCustomer WHERE EntryID=" + PaidBy.ToString()).Result.FirstOrDefault();
                }
                return _CustomerPaidBy;
            }
        }


        public static string ALL (string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @Action=" +
				"'ALL'" +
				", @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
				", @Search=" + Utils.valNull(search) +
				", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowFirst (int id, string search= "")
		{
			return "exec " + SysDataSP + " @Action=" +
				"'RowFirst'" +
				", @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", @Search=" + Utils.valNull(search) +
                ", @First_ID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowLast (int id, string search= "")
		{
			return "exec " + SysDataSP + " @Action=" +
				"'RowLast'" +
				", @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", @Search=" + Utils.valNull(search) +
                ", @Last_ID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowPrevious (int id, string search= "")
		{
			return "exec " + SysDataSP + " @Action=" +
				"'RowPrevious'" +
				", @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", @Search=" + Utils.valNull(search) +
                ", @Previous_ID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowNext (int id, string search= "")
		{
			return "exec " + SysDataSP + " @Action=" +
				"'RowNext'" +
				", @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", @Search=" + Utils.valNull(search) +
                ", @Next_ID=" + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
