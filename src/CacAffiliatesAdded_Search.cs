/*
 * Holds two optional values, suffixed _1 and _2, for each searchable column of the
 * affiliates-added table, and turns the ones that are set into an EXEC call on the procedure named
 * by SysDataSP. Search is the only output: it starts with the session user and session id, then
 * appends one named parameter for each filled value in a fixed column order. Unlike the entity
 * class, SysDataSP here belongs to each instance, so one search can target another procedure
 * without affecting the rest.
 */
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CacAffiliatesAdded_Search
    {
        /// <summary>
        /// The _1 and _2 fields are independent. Either may be set alone, and only the set ones
        /// reach the call.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CacCompanyFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CacCompanyFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _DirectorAddedFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _DirectorAddedFK_2;
        /// <summary>
        /// Date filters are passed through ToDateString and then to valNull without the second
        /// argument, unlike the numeric filters.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateAdded_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateAdded_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _FilingDate_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _FilingDate_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _FiledBy_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _FiledBy_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateConfirmed_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateConfirmed_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _ConfirmedBy_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _ConfirmedBy_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _BillDetailsFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _BillDetailsFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _AffiliateTypeFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _AffiliateTypeFK_2;

        /// <summary>
        /// Every filter starts null, so Search on a fresh instance passes only the session
        /// parameters.
        /// </summary>
        public CacAffiliatesAdded_Search()
        {

        }
        /// <summary>
        /// Starts with the same procedure name as the entity class. Changing it on one search
        /// object leaves other instances and the static CacAffiliatesAdded.SysDataSP untouched.
        /// </summary>
        string _SysDataSP = "sp_tbCacAffiliatesAdded";
        /// <summary>
        /// The setter is public but the getter private, so only Search reads the name.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public string Search()
        {
            // The leading space before @UserEntryID and the ", " before every later parameter keep
            // the argument list comma-separated whichever filters are set.
            return "EXEC " + SysDataSP +
						" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
						", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                        (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                        (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                        (!CacCompanyFK_1.HasValue ? "" : ", @CacCompanyFK_1 = " + Utils.valNull(CacCompanyFK_1.ToString(), true)) +
                        (!CacCompanyFK_2.HasValue ? "" : ", @CacCompanyFK_2 = " + Utils.valNull(CacCompanyFK_2.ToString(), true)) +
                        (!DirectorAddedFK_1.HasValue ? "" : ", @DirectorAddedFK_1 = " + Utils.valNull(DirectorAddedFK_1.ToString(), true)) +
                        (!DirectorAddedFK_2.HasValue ? "" : ", @DirectorAddedFK_2 = " + Utils.valNull(DirectorAddedFK_2.ToString(), true)) +
                        (!DateAdded_1.HasValue ? "" : ", @DateAdded_1 = " + Utils.valNull(Utils.ToDateString(DateAdded_1))) +
                        (!DateAdded_2.HasValue ? "" : ", @DateAdded_2 = " + Utils.valNull(Utils.ToDateString(DateAdded_2))) +
                        (!FilingDate_1.HasValue ? "" : ", @FilingDate_1 = " + Utils.valNull(Utils.ToDateString(FilingDate_1))) +
                        (!FilingDate_2.HasValue ? "" : ", @FilingDate_2 = " + Utils.valNull(Utils.ToDateString(FilingDate_2))) +
                        (!FiledBy_1.HasValue ? "" : ", @FiledBy_1 = " + Utils.valNull(FiledBy_1.ToString(), true)) +
                        (!FiledBy_2.HasValue ? "" : ", @FiledBy_2 = " + Utils.valNull(FiledBy_2.ToString(), true)) +
                        (!DateConfirmed_1.HasValue ? "" : ", @DateConfirmed_1 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) +
                        (!DateConfirmed_2.HasValue ? "" : ", @DateConfirmed_2 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) +
                        (!ConfirmedBy_1.HasValue ? "" : ", @ConfirmedBy_1 = " + Utils.valNull(ConfirmedBy_1.ToString(), true)) +
                        (!ConfirmedBy_2.HasValue ? "" : ", @ConfirmedBy_2 = " + Utils.valNull(ConfirmedBy_2.ToString(), true)) +
                        (!BillDetailsFK_1.HasValue ? "" : ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
                        (!BillDetailsFK_2.HasValue ? "" : ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true)) +
                        (!AffiliateTypeFK_1.HasValue ? "" : ", @AffiliateTypeFK_1 = " + Utils.valNull(AffiliateTypeFK_1.ToString(), true)) +
                        (!AffiliateTypeFK_2.HasValue ? "" : ", @AffiliateTypeFK_2 = " + Utils.valNull(AffiliateTypeFK_2.ToString(), true)) +
						"";
        }
    }
}
