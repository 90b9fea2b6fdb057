using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PgSource_Search
    {
        #if REPEAT // built in PgSource_Search.Criteria.cs
        private string _SysDataSP = "";
        #endif

        public PgSource_Search()
        {

        }

        #if REPEAT // built in PgSource_Search.Criteria.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        #if REPEAT // built in PgSource_Search.Criteria.cs
        public string Search()
        {
            return "" + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (Id_1 == null ? "" : ",@Id_1=" + Utils.valNull(Id_1, false))
                + (Type_1 == null ? "" : ",@Type_1=" + Utils.valNull(Type_1, false))
                + (BillingAddress_1 == null ? "" : ",@BillingAddress_1=" + Utils.valNull(BillingAddress_1, false))
                + (Phone_1 == null ? "" : ",@Phone_1=" + Utils.valNull(Phone_1, false))
                + (ExpiryMonth_1 == null ? "" : ",@ExpiryMonth_1=" + Utils.valNull(ExpiryMonth_1.ToString(), true))
                + (ExpiryMonth_2 == null ? "" : ",@ExpiryMonth_2=" + Utils.valNull(ExpiryMonth_2.ToString(), true))
                + (ExpiryYear_1 == null ? "" : ",@ExpiryYear_1=" + Utils.valNull(ExpiryYear_1.ToString(), true))
                + (ExpiryYear_2 == null ? "" : ",@ExpiryYear_2=" + Utils.valNull(ExpiryYear_2.ToString(), true))
                + (Name_1 == null ? "" : ",@Name_1=" + Utils.valNull(Name_1, false))
                + (Scheme_1 == null ? "" : ",@Scheme_1=" + Utils.valNull(Scheme_1, false))
                + (Last4_1 == null ? "" : ",@Last4_1=" + Utils.valNull(Last4_1.ToString(), true))
                + (Last4_2 == null ? "" : ",@Last4_2=" + Utils.valNull(Last4_2.ToString(), true))
                + (Fingerprint_1 == null ? "" : ",@Fingerprint_1=" + Utils.valNull(Fingerprint_1, false))
                + (Bin_1 == null ? "" : ",@Bin_1=" + Utils.valNull(Bin_1.ToString(), true))
                + (Bin_2 == null ? "" : ",@Bin_2=" + Utils.valNull(Bin_2.ToString(), true))
                + (IsCardTypeDebit_1 == null ? "" : ",@IsCardTypeDebit_1=" + Utils.valNull(IsCardTypeDebit_1.ToString(), true))
                + (CardCategory_1 == null ? "" : ",@CardCategory_1=" + Utils.valNull(CardCategory_1, false))
                + (IssuerFK_1 == null ? "" : ",@IssuerFK_1=" + Utils.valNull(IssuerFK_1.ToString(), true))
                + (IssuerFK_2 == null ? "" : ",@IssuerFK_2=" + Utils.valNull(IssuerFK_2.ToString(), true))
                + (IssuerCountryFK_1 == null ? "" : ",@IssuerCountryFK_1=" + Utils.valNull(IssuerCountryFK_1.ToString(), true))
                + (IssuerCountryFK_2 == null ? "" : ",@IssuerCountryFK_2=" + Utils.valNull(IssuerCountryFK_2.ToString(), true))
                + (ProductID_1 == null ? "" : ",@ProductID_1=" + Utils.valNull(ProductID_1, false))
                + (ProductType_1 == null ? "" : ",@ProductType_1=" + Utils.valNull(ProductType_1, false))
                + (AvsCheck_1 == null ? "" : ",@AvsCheck_1=" + Utils.valNull(AvsCheck_1, false))
                + (CvvCheck_1 == null ? "" : ",@CvvCheck_1=" + Utils.valNull(CvvCheck_1, false))
                + (IsPayouts_1 == null ? "" : ",@IsPayouts_1=" + Utils.valNull(IsPayouts_1.ToString(), true))
                + (FastFunds_1 == null ? "" : ",@FastFunds_1=" + Utils.valNull(FastFunds_1, false))
                + (PaymentAccountReference_1 == null ? "" : ",@PaymentAccountReference_1=" + Utils.valNull(PaymentAccountReference_1, false))
                + "";
        }
        #endif
    }
}
