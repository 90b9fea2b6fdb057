/*
 * Builds, but does not run, the text of a T-SQL exec call against the procedure in SysDataSP. The
 * call passes the current session's user entry id and session id, then two values (_1 and _2) for
 * each of the EntryID, TaxFilingPaymentsFK, Beneficiary and Amount filters.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Web;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class TaxFilingsPaymentsBeneficiaries_Search
    {
        private string _SysDataSP = "dbo.tbTaxFilingsPaymentsBeneficiaries";

        public TaxFilingsPaymentsBeneficiaries_Search()
        {
        }
        public string Search()
        {
            // The parameter order is fixed: @UserEntryID unquoted, @SessionID through
            // SingleQuotesExceptNull, then each filter pair through valNull with true. A null
            // Amount becomes "" before reaching valNull. Invariant culture keeps a period as the
            // decimal separator, so 12.5 is written "12.5" on any server culture.
            return "exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
                ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + 
                ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + 
                ", @TaxFilingPaymentsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingPaymentsFK_1.ToString(), true) + 
                ", @TaxFilingPaymentsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingPaymentsFK_2.ToString(), true) + 
                ", @Beneficiary_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Beneficiary_1.ToString(), true) + 
                ", @Beneficiary_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Beneficiary_2.ToString(), true) + 
                ", @Amount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + 
                ", @Amount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + 
                "";
        }
    }
}
