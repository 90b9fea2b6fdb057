using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class TellerValidation_Search
    {
        private string sysDataSP = OTWB.B(180203);

        #if REPEAT // built in TellerValidation_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endif

        public string Search()
        {
            return OTWB.B(5722) + SysDataSP +
            OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +
            OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
            (EntryID_1.HasValue ? OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : string.Empty) +
            (EntryID_2.HasValue ? OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : string.Empty) +
            (TellerFK_1.HasValue ? OTWB.B(179295) + Utils.valNull(TellerFK_1.ToString(), true) : string.Empty) +
            (TellerFK_2.HasValue ? OTWB.B(179328) + Utils.valNull(TellerFK_2.ToString(), true) : string.Empty) +
            (ValidationDate_1.HasValue ? OTWB.B(180248) + Utils.valNull(Utils.ToDateString(ValidationDate_1)) : string.Empty) +
            (ValidationDate_2.HasValue ? OTWB.B(180293) + Utils.valNull(Utils.ToDateString(ValidationDate_2)) : string.Empty) +
            (EncryptedValidationCode_1 != null ? OTWB.B(180338) + Utils.valNull(EncryptedValidationCode_1, false) : string.Empty) +
            (TimeSentBySms_1.HasValue ? OTWB.B(180401) + Utils.valNull(Utils.ToDateString(TimeSentBySms_1)) : string.Empty) +
            (TimeSentBySms_2.HasValue ? OTWB.B(180444) + Utils.valNull(Utils.ToDateString(TimeSentBySms_2)) : string.Empty) +
            (TimeSentByEmail_1.HasValue ? OTWB.B(180487) + Utils.valNull(Utils.ToDateString(TimeSentByEmail_1)) : string.Empty) +
            (TimeSentByEmail_2.HasValue ? OTWB.B(180534) + Utils.valNull(Utils.ToDateString(TimeSentByEmail_2)) : string.Empty) +
            (FirstTimeConfirmed_1.HasValue ? OTWB.B(180581) + Utils.valNull(Utils.ToDateString(FirstTimeConfirmed_1)) : string.Empty) +
            (FirstTimeConfirmed_2.HasValue ? OTWB.B(180634) + Utils.valNull(Utils.ToDateString(FirstTimeConfirmed_2)) : string.Empty) +
            (LastTimeConfirmed_1.HasValue ? OTWB.B(180687) + Utils.valNull(Utils.ToDateString(LastTimeConfirmed_1)) : string.Empty) +
            (LastTimeConfirmed_2.HasValue ? OTWB.B(180738) + Utils.valNull(Utils.ToDateString(LastTimeConfirmed_2)) : string.Empty) +
            (AttemptCount_1.HasValue ? OTWB.B(180789) + Utils.valNull(AttemptCount_1.ToString(), true) : string.Empty) +
            (AttemptCount_2.HasValue ? OTWB.B(180830) + Utils.valNull(AttemptCount_2.ToString(), true) : string.Empty);
        }
    }
}
