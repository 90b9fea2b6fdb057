using System.Linq;
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbBankPaymentBeneficiaries", Schema = "dbo")]
    public partial class BankPaymentBeneficiaries
    {
        private static string sysDataSP = OTWB.B(181067);

        private BankPayment DBbankPaymentFK;
        private TaxPayer DBbeneficiary;

        #region Public Properties

        #if REPEAT // built in BankPaymentBeneficiaries.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BankPaymentBeneficiaries.cs
        [ForeignKey("BankPaymentFK")]
        [InverseProperty("BankPaymentBeneficiariesBankPaymentFKs")]
        public virtual BankPayment BankPaymentBankPaymentFK
        {
            get
            {
                if (DBbankPaymentFK == null)
                {
                    DBbankPaymentFK = DTO.BankPayment(OTWB.B(180871) + BankPaymentFK.ToString()).Result.FirstOrDefault();
                }
                return DBbankPaymentFK;
            }
        }
        #endif

        #if REPEAT // built in BankPaymentBeneficiaries.cs
        [ForeignKey("Beneficiary")]
        [InverseProperty("BankPaymentBeneficiariesBeneficiarys")]
        public virtual TaxPayer TaxPayerBeneficiary
        {
            get
            {
                if (DBbeneficiary == null)
                {
                    DBbeneficiary = DTO.TaxPayer(OTWB.B(180972) + Beneficiary.ToString()).Result.FirstOrDefault();
                }
                return DBbeneficiary;
            }
        }
        #endif

        #if REPEAT // built in BankPaymentBeneficiaries.cs
        public static string RowFirst(int id, string search = "")      // First
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BankPaymentBeneficiaries.cs
        public static string RowLast(int id, string search = "")        // Last     
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BankPaymentBeneficiaries.cs
        public static string RowNext(int id, string search = "")        // Next         
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BankPaymentBeneficiaries.cs
        public static string RowPrevious(int id, string search = "")    // Previous     
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }

    #region "Search"

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankPaymentBeneficiaries_Search
    {
        private string sysDataSP = OTWB.B(181067);

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in BankPaymentBeneficiaries_Search.cs
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) + OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) + OTWB.B(181128) + Utils.valNull(BankPaymentFK_1.ToString(), true) + OTWB.B(181171) + Utils.valNull(BankPaymentFK_2.ToString(), true) + OTWB.B(181214) + Utils.valNull(Beneficiary_1.ToString(), true) + OTWB.B(181253) + Utils.valNull(Beneficiary_2.ToString(), true) + OTWB.B(26928) + Utils.valNull(Amount_1.ToString(), true) + OTWB.B(26957) + Utils.valNull(Amount_2.ToString(), true) + OTWB.B(17503) + Utils.valNull(Notes_1, false);
        }
        #endif

    }

    #endregion
}
