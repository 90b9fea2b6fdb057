/*
 * Collects optional bounds for MembershipCorporateBilling columns and turns them into exec command
 * text for a Search action. Each column has a pair of nullable values. Search() writes the fixed
 * action, user id and session id parameters, then appends a named parameter only for the values
 * that are set. No query runs here.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class MembershipCorporateBilling_Search
    {

        /// <summary>
        /// A null field adds nothing to the command, so the procedure sees that parameter as not
        /// passed; _1 and _2 are independent, and either can be set alone.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MembershipCorporateFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MembershipCorporateFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AmountDue_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AmountDue_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DueDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DueDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK_2;

        /// <summary>
        /// This is an instance field, unlike the static one in MembershipCorporateBilling, so each
        /// search object has its own procedure name and starts empty.
        /// </summary>
        private string _SysDataSP = "";

        /// <summary>
        /// All bounds start null, so Search() on a new object emits only the action, user id and
        /// session id.
        /// </summary>
        public MembershipCorporateBilling_Search()
        {
        }

        /// <summary>
        /// Amounts use invariant culture, so 12.5 stays 12.5 even where the current culture writes
        /// a decimal comma. Dates go through Utils.ToDateString, and ids use plain ToString. With
        /// only EntryID_1 set to 10, the one filter appended is [EntryID_1]= followed by
        /// Utils.valNull of 10 with true.
        /// </summary>
        public string Search()
        {
            return "exec " + SysDataSP + " [Action]=" +
				"'Search'" +
				", [_UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
				", [_SessionID]=" + Utils.GetSessionValue(Sessions.SessionID, "-1") +
                (!EntryID_1.HasValue ? "" : ", [EntryID_1]=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", [EntryID_2]=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (!MembershipCorporateFK_1.HasValue ? "" : ", [MembershipCorporateFK_1]=" + Utils.valNull(MembershipCorporateFK_1.ToString(), true)) +
                (!MembershipCorporateFK_2.HasValue ? "" : ", [MembershipCorporateFK_2]=" + Utils.valNull(MembershipCorporateFK_2.ToString(), true)) +
                (!AmountDue_1.HasValue ? "" : ", [AmountDue_1]=" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!AmountDue_2.HasValue ? "" : ", [AmountDue_2]=" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!DueDate_1.HasValue ? "" : ", [DueDate_1]=" + Utils.valNull(Utils.ToDateString(DueDate_1))) +
                (!DueDate_2.HasValue ? "" : ", [DueDate_2]=" + Utils.valNull(Utils.ToDateString(DueDate_2))) +
                (!CurrencyFK_1.HasValue ? "" : ", [CurrencyFK_1]=" + Utils.valNull(CurrencyFK_1.ToString(), true)) +
                (!CurrencyFK_2.HasValue ? "" : ", [CurrencyFK_2]=" + Utils.valNull(CurrencyFK_2.ToString(), true)) +
                (!BillDetailsFK_1.HasValue ? "" : ", [BillDetailsFK_1]=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
                (!BillDetailsFK_2.HasValue ? "" : ", [BillDetailsFK_2]=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) +
				"";
        }
    }
}
