using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary><i>Source: [tbTaxFilingsProcessingPaymentsBeneficiaries] [Table]</i></summary>
    #if REPEAT // built in TaxFilingsProcessingPaymentsBeneficiaries.Mapped.cs
    [Table("tbTaxFilingsProcessingPaymentsBeneficiaries", Schema = "dbo")]
    #endif
    public partial class TaxFilingsProcessingPaymentsBeneficiaries
    {
        #if REPEAT // built in TaxFilingsProcessingPaymentsBeneficiaries.Mapped.cs
        private TaxFilingProcessingPayments _TaxFilingProcessingPaymentsTaxFilingProcessingPaymentsFK;
        private TaxPayer _TaxPayerBeneficiary;
        #endif
        private static string _SysDataSP = "dbo.tbTaxFilingsProcessingPaymentsBeneficiaries";

        /// <summary>Source: tbTaxFilingsProcessingPaymentsBeneficiaries.TaxFilingProcessingPaymentsFK (nullable:False)</summary>
        #if REPEAT // built in TaxFilingsProcessingPaymentsBeneficiaries.Mapped.cs
        [ForeignKey("TaxFilingProcessingPaymentsFK")]
        [InverseProperty("TaxFilingsProcessingPaymentsBeneficiariesTaxFilingProcessingPaymentsFKs")]
        public virtual TaxFilingProcessingPayments TaxFilingProcessingPaymentsTaxFilingProcessingPaymentsFK
        {
            get
            {
                if (_TaxFilingProcessingPaymentsTaxFilingProcessingPaymentsFK == null) { _TaxFilingProcessingPaymentsTaxFilingProcessingPaymentsFK = DTO.TaxFilingProcessingPayments("_EntryID = " + TaxFilingProcessingPaymentsFK.ToString()).Result.FirstOrDefault(); }
                return _TaxFilingProcessingPaymentsTaxFilingProcessingPaymentsFK;
            }
        }
        #endif

        /// <summary>Source: tbTaxFilingsProcessingPaymentsBeneficiaries.Beneficiary (nullable:False)</summary>
        #if REPEAT // built in TaxFilingsProcessingPaymentsBeneficiaries.Mapped.cs
        [ForeignKey("Beneficiary")]
        [InverseProperty("TaxFilingsProcessingPaymentsBeneficiariesBeneficiarys")]
        public virtual TaxPayer TaxPayerBeneficiary
        {
            get
            {
                if (_TaxPayerBeneficiary == null) { _TaxPayerBeneficiary = DTO.TaxPayer("_EntryID = " + Beneficiary.ToString()).Result.FirstOrDefault(); }
                return _TaxPayerBeneficiary;
            }
        }
        #endif

        #if REPEAT // built in TaxFilingsProcessingPaymentsBeneficiaries.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxFilingsProcessingPaymentsBeneficiaries.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxFilingsProcessingPaymentsBeneficiaries.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxFilingsProcessingPaymentsBeneficiaries.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxFilingsProcessingPaymentsBeneficiaries.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

    /// <summary>.Net Class obj for [dbo].[tbTaxFilingsProcessingPaymentsBeneficiaries_Search]</summary>
    public partial class TaxFilingsProcessingPaymentsBeneficiaries_Search
    {
        private string _SysDataSP = "dbo.tbTaxFilingsProcessingPaymentsBeneficiaries";

        public TaxFilingsProcessingPaymentsBeneficiaries_Search()
        {
        }
        #if REPEAT // built in TaxFilingsProcessingPaymentsBeneficiaries.Mapped.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
                ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + 
                ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + 
                ", @TaxFilingProcessingPaymentsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingProcessingPaymentsFK_1.ToString(), true) + 
                ", @TaxFilingProcessingPaymentsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingProcessingPaymentsFK_2.ToString(), true) + 
                ", @Beneficiary_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Beneficiary_1.ToString(), true) + 
                ", @Beneficiary_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Beneficiary_2.ToString(), true) + 
                ", @Amount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + 
                ", @Amount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + 
                "";
        }
        #endif
    }
}
