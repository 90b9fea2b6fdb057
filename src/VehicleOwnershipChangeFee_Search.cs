/*
 * Builds the request address for a filtered search of fee definition rows, reusing the user and
 * session prefix of the other queries. Unlike the payments search, it leaves a filter out entirely
 * when its field is null instead of sending the key with an empty value.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class VehicleOwnershipChangeFee_Search
	{
		private string sConnStr = Constants.DB_CONN_MAZAD;
		
		public VehicleOwnershipChangeFee_Search()
		{
		
		}
        
        /// <summary>
        /// Each term is a conditional, so only set fields contribute, and their keys appear in the
        /// order written here. For example, with only VehicleClassFK_1 set to 3, the result is the
        /// prefix followed by cPARE and valNull("3", true), with no other key. Fee amounts use the
        /// invariant culture so decimals keep a dot. Dates go through Utils.ToDateString before
        /// valNull.
        /// </summary>
        public string Search()
        {
            return Constants.cURL + SysDataSP + Constants.cPARA + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.cPARB + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
            (EntryID_1 == null ? "" : Constants.cPARC + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : Constants.cPARD + Utils.valNull(EntryID_2.ToString(), true)) +
            (VehicleClassFK_1 == null ? "" : Constants.cPARE + Utils.valNull(VehicleClassFK_1.ToString(), true)) +
            (VehicleClassFK_2 == null ? "" : Constants.cPARF + Utils.valNull(VehicleClassFK_2.ToString(), true)) +
            (OwnershipChangeFee_1 == null ? "" : Constants.cPARG + Utils.valNull(OwnershipChangeFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (OwnershipChangeFee_2 == null ? "" : Constants.cPARH + Utils.valNull(OwnershipChangeFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CurrencyFK_1 == null ? "" : Constants.cPARI + Utils.valNull(CurrencyFK_1.ToString(), true)) +
            (CurrencyFK_2 == null ? "" : Constants.cPARJ + Utils.valNull(CurrencyFK_2.ToString(), true)) +
            (FeeFrequencyFK_1 == null ? "" : Constants.cPARO + Utils.valNull(FeeFrequencyFK_1.ToString(), true)) +
            (FeeFrequencyFK_2 == null ? "" : Constants.cPARP + Utils.valNull(FeeFrequencyFK_2.ToString(), true)) +
            (StartDate_1 == null ? "" : Constants.cPARK + Utils.valNull(Utils.ToDateString(StartDate_1))) +
            (StartDate_2 == null ? "" : Constants.cPARL + Utils.valNull(Utils.ToDateString(StartDate_2))) +
            (ExpiryDate_1 == null ? "" : Constants.cPARM + Utils.valNull(Utils.ToDateString(ExpiryDate_1))) +
            (ExpiryDate_2 == null ? "" : Constants.cPARN + Utils.valNull(Utils.ToDateString(ExpiryDate_2))) +
            (PostingChartFK_1 == null ? "" : Constants.cPARQ + Utils.valNull(PostingChartFK_1.ToString(), true)) +
            (PostingChartFK_2 == null ? "" : Constants.cPARR + Utils.valNull(PostingChartFK_2.ToString(), true));
        }
    }
}
