/*
 * Turns a set of optional search filters into the text of a stored-procedure call for NFC payment
 * records. Each filter column has two nullable slots, suffixed _1 and _2, kept in private fields
 * and read through properties of the same names. Search first adds the current session's user
 * entry ID and session ID. It then adds one named parameter for each filter slot that is not null.
 * The caller sets only the filters it wants before calling Search, which returns the command text
 * without running it.
 */
using System.Globalization;
using System;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class NfcPayment_Search
    {

        /// <summary>
        /// First slot of each filter. A null value means the matching parameter is left out of the
        /// call entirely rather than passed as a value. The DebuggerBrowsable attribute hides these
        /// backing fields from debugger variable windows, so only the properties show up when an
        /// instance is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PayingCardFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ReceivingCardFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserDeviceFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Ref_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EncryptedCardPIN_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GoogleStreetName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lat_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lng_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Fee_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NfcCollectionFK_1;




        /// <summary>
        /// Second slot of each filter, under the same null rule. Search sends a _2 value only for
        /// the numeric, key and date columns. For Ref, EncryptedCardPIN, GoogleStreetName and
        /// Notes, only the _1 value is sent.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PayingCardFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ReceivingCardFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserDeviceFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Ref_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EncryptedCardPIN_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GoogleStreetName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lat_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lng_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Fee_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NfcCollectionFK_2;


        /// <summary>
        /// Stored procedure name for this search. Search takes the procedure name from SysDataSP
        /// when it builds the command.
        /// </summary>
        string _SysDataSP = "P_NfcPayment_Search";

        public string Search()
        {
            // Decimals are formatted with the invariant culture, so 12.5 is always written with a
            // point. A culture that uses a decimal comma would write 12,5, and that comma would
            // read as a parameter separator. Numeric values pass true as valNull's second argument
            // and text values pass false, while dates are first turned into a string by
            // ToDateString. The session ID goes through SingleQuotesExceptNull, but the user entry
            // ID is inserted as it is.
            return "EXEC " + SysDataSP + " " +
                " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (Amount_1 == null ? "" : ",@Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Amount_2 == null ? "" : ",@Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (PayingCardFK_1 == null ? "" : ",@PayingCardFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PayingCardFK_1.ToString(), true)) +
                (PayingCardFK_2 == null ? "" : ",@PayingCardFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PayingCardFK_2.ToString(), true)) +
                (ReceivingCardFK_1 == null ? "" : ",@ReceivingCardFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ReceivingCardFK_1.ToString(), true)) +
                (ReceivingCardFK_2 == null ? "" : ",@ReceivingCardFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ReceivingCardFK_2.ToString(), true)) +
                (UserDeviceFK_1 == null ? "" : ",@UserDeviceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(UserDeviceFK_1.ToString(), true)) +
                (UserDeviceFK_2 == null ? "" : ",@UserDeviceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(UserDeviceFK_2.ToString(), true)) +
                (TransDate_1 == null ? "" : ",@TransDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1))) +
                (TransDate_2 == null ? "" : ",@TransDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2))) +
                (Ref_1 == null ? "" : ",@Ref_1=" + ErpWeb.Services.MyCode.Utils.valNull(Ref_1, false)) +
                (EncryptedCardPIN_1 == null ? "" : ",@EncryptedCardPIN_1=" + ErpWeb.Services.MyCode.Utils.valNull(EncryptedCardPIN_1, false)) +
                (GoogleStreetName_1 == null ? "" : ",@GoogleStreetName_1=" + ErpWeb.Services.MyCode.Utils.valNull(GoogleStreetName_1, false)) +
                (Lat_1 == null ? "" : ",@Lat_1=" + ErpWeb.Services.MyCode.Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Lat_2 == null ? "" : ",@Lat_2=" + ErpWeb.Services.MyCode.Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Lng_1 == null ? "" : ",@Lng_1=" + ErpWeb.Services.MyCode.Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Lng_2 == null ? "" : ",@Lng_2=" + ErpWeb.Services.MyCode.Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Fee_1 == null ? "" : ",@Fee_1=" + ErpWeb.Services.MyCode.Utils.valNull(Fee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Fee_2 == null ? "" : ",@Fee_2=" + ErpWeb.Services.MyCode.Utils.valNull(Fee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
                (NfcCollectionFK_1 == null ? "" : ",@NfcCollectionFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(NfcCollectionFK_1.ToString(), true)) +
                (NfcCollectionFK_2 == null ? "" : ",@NfcCollectionFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(NfcCollectionFK_2.ToString(), true)) +
                "";
        }
    }

}
