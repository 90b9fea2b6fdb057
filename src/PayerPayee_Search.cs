/*
 * Builds one text string from the search's filter values, starting with the SysDataSP value and
 * the current session's user entry ID and session ID. Every paired property (_1 and _2) that has a
 * value adds a fragment from A.OTWB.B followed by its value, and unset ones add nothing. The
 * result depends on the order of the slots, so a new filter has to go into a fixed position.
 */
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayerPayee_Search
    {
        /// <summary>
        /// Starts as the A.OTWB.B(1014803) value and keeps it until the setter assigns something
        /// else.
        /// </summary>
        private string sysDataSP = global::A.OTWB.B(1014803);

        public PayerPayee_Search()
        {
        }

        public string SysDataSP
        {
            // The getter is private, so only code inside this class, such as Search, can read the
            // value.
            private get
            {
                return this.sysDataSP;
            }
            set
            {
                this.sysDataSP = value;
            }
        }

        public string Search()
        {
            // There are 26 slots, and each has a fixed place in the final text: three leading
            // fragments, two session values, then one slot per filter property.
            string[] array = new string[26];
            array[0] = global::A.OTWB.B(5722);
            array[1] = this.SysDataSP;
            array[2] = global::A.OTWB.B(16373);
            // Both session reads pass the same A.OTWB.B(1525) value as the second argument.
            array[3] = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525));
            array[4] = global::A.OTWB.B(16392);
            array[5] = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525));
            // An unset filter gives an empty slot, which adds nothing to the result. If only
            // Payer_1 is 5, slot 8 holds the B(1014836) text plus valNull("5", true), and slots 6,
            // 7 and 9 to 25 stay empty.
            array[6] = ((!this.EntryID_1.HasValue) ? "" : (global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)));
            array[7] = ((!this.EntryID_2.HasValue) ? "" : (global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)));
            array[8] = ((!this.Payer_1.HasValue) ? "" : (global::A.OTWB.B(1014836) + ErpWeb.Services.MyCode.Utils.valNull(this.Payer_1.ToString(), true)));
            array[9] = ((!this.Payer_2.HasValue) ? "" : (global::A.OTWB.B(1014863) + ErpWeb.Services.MyCode.Utils.valNull(this.Payer_2.ToString(), true)));
            array[10] = ((!this.Payee_1.HasValue) ? "" : (global::A.OTWB.B(1014890) + ErpWeb.Services.MyCode.Utils.valNull(this.Payee_1.ToString(), true)));
            array[11] = ((!this.Payee_2.HasValue) ? "" : (global::A.OTWB.B(1014917) + ErpWeb.Services.MyCode.Utils.valNull(this.Payee_2.ToString(), true)));
            array[12] = ((!this.MaxPayable_1.HasValue) ? "" : (global::A.OTWB.B(1014944) + ErpWeb.Services.MyCode.Utils.valNull(this.MaxPayable_1.ToString(), true)));
            array[13] = ((!this.MaxPayable_2.HasValue) ? "" : (global::A.OTWB.B(1014981) + ErpWeb.Services.MyCode.Utils.valNull(this.MaxPayable_2.ToString(), true)));
            array[14] = ((!this.AllowMultiple_1.HasValue) ? "" : (global::A.OTWB.B(1015018) + ErpWeb.Services.MyCode.Utils.valNull(this.AllowMultiple_1.ToString(), true)));
            // Dates go through ToDateString and then the one-argument valNull, while the numeric
            // and flag filters call valNull with true.
            array[15] = ((!this.StopPaymentDate_1.HasValue) ? "" : (global::A.OTWB.B(1015061) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.StopPaymentDate_1))));
            array[16] = ((!this.StopPaymentDate_2.HasValue) ? "" : (global::A.OTWB.B(1015108) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.StopPaymentDate_2))));
            // This slot is checked against null rather than HasValue, so an empty string still
            // adds its fragment, and its valNull call passes false.
            array[17] = ((this.VerificationCode_1 == null) ? "" : (global::A.OTWB.B(346612) + ErpWeb.Services.MyCode.Utils.valNull(this.VerificationCode_1, false)));
            array[18] = ((!this.DateVerificationCodeSent_1.HasValue) ? "" : (global::A.OTWB.B(346661) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateVerificationCodeSent_1))));
            array[19] = ((!this.DateVerificationCodeSent_2.HasValue) ? "" : (global::A.OTWB.B(346726) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateVerificationCodeSent_2))));
            array[20] = ((!this.DateCodeVerified_1.HasValue) ? "" : (global::A.OTWB.B(346791) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateCodeVerified_1))));
            array[21] = ((!this.DateCodeVerified_2.HasValue) ? "" : (global::A.OTWB.B(346840) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateCodeVerified_2))));
            array[22] = ((!this.CodeVerifiedBy_1.HasValue) ? "" : (global::A.OTWB.B(346889) + ErpWeb.Services.MyCode.Utils.valNull(this.CodeVerifiedBy_1.ToString(), true)));
            array[23] = ((!this.CodeVerifiedBy_2.HasValue) ? "" : (global::A.OTWB.B(346934) + ErpWeb.Services.MyCode.Utils.valNull(this.CodeVerifiedBy_2.ToString(), true)));
            array[24] = ((!this.VerificationCount_1.HasValue) ? "" : (global::A.OTWB.B(740728) + ErpWeb.Services.MyCode.Utils.valNull(this.VerificationCount_1.ToString(), true)));
            array[25] = ((!this.VerificationCount_2.HasValue) ? "" : (global::A.OTWB.B(740779) + ErpWeb.Services.MyCode.Utils.valNull(this.VerificationCount_2.ToString(), true)));
            // Concat joins the slots in array order, and the empty slots leave no trace in the
            // result.
            return string.Concat(array);
        }
    }
}
