/*
 * Builds the request address for a filtered search of fee payment rows. It starts with the same
 * user and session prefix as the other queries, then appends every filter field after its own key.
 * Only the instance's filter properties and session values are read, so the filters must be set
 * before Search is called.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class VehicleOwnershipChangeFeePayments_Search
	{
		private string sConnStr = Constants.DB_CONN_MAZAD;
		
		public VehicleOwnershipChangeFeePayments_Search()
		{
		
		}

        
        /// <summary>
        /// Every key is appended whether or not its field is set. An unset nullable number becomes
        /// an empty string through ToString, and Amount falls back to "" explicitly, so the back
        /// end receives each key with whatever valNull makes of an empty value. Amounts use the
        /// invariant culture, so 1234.5 is sent with a dot under any UI culture. The two reference
        /// fields pass false to valNull, while the numeric fields pass true.
        /// </summary>
        public string Search()
        {
            return Constants.cURL + SysDataSP + Constants.cPARA + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.cPARB + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
            Constants.cPARC + Utils.valNull(EntryID_1.ToString(), true) +
            Constants.cPARD + Utils.valNull(EntryID_2.ToString(), true) +
            Constants.cPARIE + Utils.valNull(VehicleOwnershipChangeFeeFK_1.ToString(), true) +
            Constants.cPARIF + Utils.valNull(VehicleOwnershipChangeFeeFK_2.ToString(), true) +
            Constants.cPARZE + Utils.valNull(Utils.ToDateString(TransDate_1)) +
            Constants.cPARZF + Utils.valNull(Utils.ToDateString(TransDate_2)) +
            Constants.cPARZM + Utils.valNull(Utils.ToDateString(ValueDate_1)) +
            Constants.cPARZN + Utils.valNull(Utils.ToDateString(ValueDate_2)) +
            Constants.cPARII + Utils.valNull(BankAccountFK_1.ToString(), true) +
            Constants.cPARIJ + Utils.valNull(BankAccountFK_2.ToString(), true) +
            Constants.cPAROE + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
            Constants.cPAROF + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
            Constants.cPARON + Utils.valNull(PaymentRef_1, false) +
            Constants.cPAROO + Utils.valNull(ReceiptRef_1, false) +
            Constants.cPARI + Utils.valNull(CurrencyFK_1.ToString(), true) +
            Constants.cPARJ + Utils.valNull(CurrencyFK_2.ToString(), true) +
            Constants.cPARIIE + Utils.valNull(PaidBy_1.ToString(), true) +
            Constants.cPARIIF + Utils.valNull(PaidBy_2.ToString(), true);

        }
	}
}
