using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class Donation_Search
    {
       #if REPEAT // built in Donation_Search.Criteria.cs
       public string SysDataSP { private get; set; } = "spDonations_";
       #endif

        //Use to search grid data
        public string Search()
        {
            string sql = "Exec [dbo]." + SysDataSP + "All"
                + " @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (DonorFK_1 == null ? "" : ", @DonorFK_1=" + MyCode.Utils.valNull(DonorFK_1.ToString(), true))
                + (DonorFK_2 == null ? "" : ", @DonorFK_2=" + MyCode.Utils.valNull(DonorFK_2.ToString(), true))
                + (DonationRequestFK_1 == null ? "" : ", @DonationRequestFK_1=" + MyCode.Utils.valNull(DonationRequestFK_1.ToString(), true))
                + (DonationRequestFK_2 == null ? "" : ", @DonationRequestFK_2=" + MyCode.Utils.valNull(DonationRequestFK_2.ToString(), true))
                + (AmountDonated_1 == null ? "" : ", @AmountDonated_1=" + MyCode.Utils.valNull(AmountDonated_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (AmountDonated_2 == null ? "" : ", @AmountDonated_2=" + MyCode.Utils.valNull(AmountDonated_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DonationCount_1 == null ? "" : ", @DonationCount_1=" + MyCode.Utils.valNull(DonationCount_1.ToString(), true))
                + (DonationCount_2 == null ? "" : ", @DonationCount_2=" + MyCode.Utils.valNull(DonationCount_2.ToString(), true))
                + (DateDonated_1 == null ? "" : ", @DateDonated_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateDonated_1)))
                + (DateDonated_2 == null ? "" : ", @DateDonated_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateDonated_2)))
                + (DonorNotes_1 == null ? "" : ", @DonorNotes_1=" + MyCode.Utils.valNull(DonorNotes_1, false))
                + (MakeAnonymous_1 == null ? "" : ", @MakeAnonymous_1=" + MyCode.Utils.valNull(MakeAnonymous_1.ToString(), true))
                + (IsRecurring_1 == null ? "" : ", @IsRecurring_1=" + MyCode.Utils.valNull(IsRecurring_1.ToString(), true))
                + (FrequencyFK_1 == null ? "" : ", @FrequencyFK_1=" + MyCode.Utils.valNull(FrequencyFK_1.ToString(), true))
                + (FrequencyFK_2 == null ? "" : ", @FrequencyFK_2=" + MyCode.Utils.valNull(FrequencyFK_2.ToString(), true))
                ;
            return sql;
        }
    }
}
