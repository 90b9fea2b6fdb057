using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Globalization;
using System.Net.Http.Headers;

using System.Web;
using ErpWeb.Services.MyCode;

using static A.OTWB;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
	#if REPEAT // built in TaxFilingsPaymentsBeneficiaries_generated.cs
	[Table("tbTaxFilingsPaymentsBeneficiaries", Schema = "dbo")]
	#endif
	public partial class TaxFilingsPaymentsBeneficiaries
	{

        private TaxFilingPayments _TaxFilingPaymentsTaxFilingPaymentsFK;
        private TaxPayer _TaxPayerBeneficiary;
        private static string _SysDataSP = B(632013);

        #if REPEAT // built in TaxFilingsPaymentsBeneficiaries_generated.cs
        [ForeignKey("TaxFilingPaymentsFK")]
        [InverseProperty("TaxFilingsPaymentsBeneficiariesTaxFilingPaymentsFKs")]
        public virtual TaxFilingPayments TaxFilingPaymentsTaxFilingPaymentsFK { get { return  ( this._TaxFilingPaymentsTaxFilingPaymentsFK ?? (this._TaxFilingPaymentsTaxFilingPaymentsFK = DTO.TaxFilingPayments(B(631900) + TaxFilingPaymentsFK.ToString()).Result.FirstOrDefault()) ) ; } }
        [InverseProperty("TaxFilingsPaymentsBeneficiariesBeneficiarys")]
		    [ForeignKey("Beneficiary")]
        public virtual TaxPayer TaxPayerBeneficiary { get { return  ( this._TaxPayerBeneficiary ?? (this._TaxPayerBeneficiary = DTO.TaxPayer(B(180972) + Beneficiary.ToString()).Result.FirstOrDefault()) ) ; } }
        #endif

      #if REPEAT // built in TaxFilingsPaymentsBeneficiaries_generated.cs
      public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {  return B(5722) + SysDataSP + B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
      public static string RowFirst(int id, string search = "") { return B(5722) + SysDataSP + B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + B(16506) + id.ToString(CultureInfo.InvariantCulture); }
      public static string RowLast(int id, string search = "") { return B(5722) + SysDataSP + B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + B(16535) + id.ToString(CultureInfo.InvariantCulture); }
      public static string RowPrevious(int id, string search = "") { return B(5722) + SysDataSP + B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + B(16562) + id.ToString(CultureInfo.InvariantCulture); }
      public static string RowNext(int id, string search = "") { return B(5722) + SysDataSP + B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + B(16597) + id.ToString(CultureInfo.InvariantCulture); }
      #endif


	}

}
