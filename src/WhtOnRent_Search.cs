using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class WhtOnRent_Search
    {
        #region Search fields for tbWhtOnRent
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32? _WhtDeductionFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32? _WhtDeductionFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32? _Landlord_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32? _Landlord_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32? _RentedProperty_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32? _RentedProperty_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Decimal? _RentalPeriodAmount_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Decimal? _RentalPeriodAmount_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _RentalPeriodStart_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _RentalPeriodStart_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _RentalPeriodEnd_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _RentalPeriodEnd_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Decimal? _WhtDeducted_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Decimal? _WhtDeducted_2;
        #endregion

        /// <summary>
        /// Starts as an empty string.
        /// </summary>
        private string ss = "";

        public WhtOnRent_Search() { }

        /// <summary>
        /// Range search: each field has a lower (_1) and upper (_2) bound, and a null bound is
        /// omitted rather than sent as null. The session parameters come first without a trailing
        /// separator, so each optional bound carries its own leading "&amp;amp;".
        /// </summary>
        #if REPEAT // built in WhtOnRent_Search.Criteria.cs
        public string Search() { return
             "?" + SysDataSP + "&amp;" +
            "UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&amp;" +
            "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
            (EntryID_1 == null ? "" : "&amp;EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : "&amp;EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (WhtDeductionFK_1 == null ? "" : "&amp;WhtDeductionFK_1=" + MyCode.Utils.valNull(WhtDeductionFK_1.ToString(), true)) +
                (WhtDeductionFK_2 == null ? "" : "&amp;WhtDeductionFK_2=" + MyCode.Utils.valNull(WhtDeductionFK_2.ToString(), true)) +
                (Landlord_1 == null ? "" : "&amp;Landlord_1=" + MyCode.Utils.valNull(Landlord_1.ToString(), true)) +
                (Landlord_2 == null ? "" : "&amp;Landlord_2=" + MyCode.Utils.valNull(Landlord_2.ToString(), true)) +
                (RentedProperty_1 == null ? "" : "&amp;RentedProperty_1=" + MyCode.Utils.valNull(RentedProperty_1.ToString(), true)) +
                (RentedProperty_2 == null ? "" : "&amp;RentedProperty_2=" + MyCode.Utils.valNull(RentedProperty_2.ToString(), true)) +
                (RentalPeriodAmount_1 == null ? "" : "&amp;RentalPeriodAmount_1=" + MyCode.Utils.valNull(RentalPeriodAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (RentalPeriodAmount_2 == null ? "" : "&amp;RentalPeriodAmount_2=" + MyCode.Utils.valNull(RentalPeriodAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (RentalPeriodStart_1 == null ? "" : "&amp;RentalPeriodStart_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RentalPeriodStart_1))) +
                (RentalPeriodStart_2 == null ? "" : "&amp;RentalPeriodStart_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RentalPeriodStart_2))) +
                (RentalPeriodEnd_1 == null ? "" : "&amp;RentalPeriodEnd_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RentalPeriodEnd_1))) +
                (RentalPeriodEnd_2 == null ? "" : "&amp;RentalPeriodEnd_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RentalPeriodEnd_2))) +
                (WhtDeducted_1 == null ? "" : "&amp;WhtDeducted_1=" + MyCode.Utils.valNull(WhtDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (WhtDeducted_2 == null ? "" : "&amp;WhtDeducted_2=" + MyCode.Utils.valNull(WhtDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif
    }
}
