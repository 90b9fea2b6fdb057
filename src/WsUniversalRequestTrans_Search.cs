/*
 * Holds optional search criteria for WsUniversalRequestTrans records and turns the criteria that
 * are set into one stored-procedure call string. Columns have paired _1 and _2 fields. Search adds
 * a nullable number or date only when it has a value, and text only when it is not null, so unset
 * criteria never appear in the call. Every call carries the current session's user and session IDs
 * before the criteria, in a fixed order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using MERP = ErpWeb.Services.MyCode;
using None = ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Search criteria for WsUniversalRequestTrans
	/// </summary>
	public partial class WsUniversalRequestTrans_Search
	{
        /* Range EntryID */
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_1;
        /// <summary>
        /// Search sends each member of a pair as its own parameter, so how the two values bound a
        /// range is decided by the stored procedure, not here.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_2;

        /// <summary>
        /// Foreign-key pairs follow the same rule: each value is sent only when HasValue is true.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _WsUniversalRequestPinFK_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _WsUniversalRequestPinFK_2;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CustomerFK_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CustomerFK_2;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _VehicleFK_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _VehicleFK_2;

        /// <summary>
        /// Text criteria are tested only against null, so an empty string still becomes a parameter
        /// and does not mean the same as leaving the field unset.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _Status_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _Status_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _StatusCode_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _StatusCode_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _Ref1_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _Ref1_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _Ref2_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _Ref2_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _Message_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _Message_2;
        

        /// <summary>
        /// Owner and vehicle text fields are handled in Search exactly like the status and
        /// reference fields above.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _LastName_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _LastName_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _FirstName_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _FirstName_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _OtherNames_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _OtherNames_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _VehicleEngineNumber_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _VehicleEngineNumber_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _OwnerAddress_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _OwnerAddress_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _RegistrationState_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _RegistrationState_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _OwnerPhone_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _OwnerPhone_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _VehicleMake_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _VehicleMake_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _EngineCapacity_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _EngineCapacity_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _EmailAddress_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _EmailAddress_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _OwnerOccupation_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _OwnerOccupation_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _VehicleRegistrationNumber_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _VehicleRegistrationNumber_2;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _VehicleColor_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private String _VehicleColor_2;
        /// <summary>
        /// Date values pass through Utils.ToDateString before valNull, while the numeric values go
        /// through ToString.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DateTime? _InsuranceStartDate_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DateTime? _InsuranceStartDate_2;
        /// <summary>
        /// A bound left null is simply absent from the call rather than sent as a null parameter.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DateTime? _InsuranceEndDate_1;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private DateTime? _InsuranceEndDate_2;

        /// <summary>
        /// This default belongs to each instance, unlike the static procedure name on the model
        /// classes, so setting it changes only this search object. Search writes it directly after
        /// a leading space, so it must be the full name of the procedure to call.
        /// </summary>
        private string _SysDataSP = "dbo.spSelectSysDataTable";
        public String SysDataSP
        {
            // Private getter, so only Search reads the value.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public WsUniversalRequestTrans_Search()
        {
        }
        public String Search()
        {
            // Nullable numbers are turned into strings only after the HasValue test passes, so
            // valNull always receives digits here, never an empty string.
            string sql = ""
                + " " + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (!this.EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), false))
                + (!this.EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), false))

                + (!this.WsUniversalRequestPinFK_1.HasValue ? "" : ",@WsUniversalRequestPinFK_1=" + Utils.valNull(this.WsUniversalRequestPinFK_1.ToString(), false))
                + (!this.WsUniversalRequestPinFK_2.HasValue ? "" : ",@WsUniversalRequestPinFK_2=" + Utils.valNull(this.WsUniversalRequestPinFK_2.ToString(), false))

                + (!this.CustomerFK_1.HasValue ? "" : ",@CustomerFK_1=" + Utils.valNull(this.CustomerFK_1.ToString(), false))
                + (!this.CustomerFK_2.HasValue ? "" : ",@CustomerFK_2=" + Utils.valNull(this.CustomerFK_2.ToString(), false))

                + (!this.VehicleFK_1.HasValue ? "" : ",@VehicleFK_1=" + Utils.valNull(this.VehicleFK_1.ToString(), false))
                + (!this.VehicleFK_2.HasValue ? "" : ",@VehicleFK_2=" + Utils.valNull(this.VehicleFK_2.ToString(), false))

                + (Status_1 == null ? "" : ",@Status_1=" + Utils.valNull(Status_1, false))
                + (StatusCode_1 == null ? "" : ",@StatusCode_1=" + Utils.valNull(StatusCode_1, false))
                + (Ref1_1 == null ? "" : ",@Ref1_1=" + Utils.valNull(Ref1_1, false))
                + (Ref2_1 == null ? "" : ",@Ref2_1=" + Utils.valNull(Ref2_1, false))
                + (Message_1 == null ? "" : ",@Message_1=" + Utils.valNull(Message_1, false))
                + (LastName_1 == null ? "" : ",@LastName_1=" + Utils.valNull(LastName_1, false))
                + (FirstName_1 == null ? "" : ",@FirstName_1=" + Utils.valNull(FirstName_1, false))
                + (OtherNames_1 == null ? "" : ",@OtherNames_1=" + Utils.valNull(OtherNames_1, false))
                + (VehicleEngineNumber_1 == null ? "" : ",@VehicleEngineNumber_1=" + Utils.valNull(VehicleEngineNumber_1, false))
                + (OwnerAddress_1 == null ? "" : ",@OwnerAddress_1=" + Utils.valNull(OwnerAddress_1, false))
                + (RegistrationState_1 == null ? "" : ",@RegistrationState_1=" + Utils.valNull(RegistrationState_1, false))
                + (OwnerPhone_1 == null ? "" : ",@OwnerPhone_1=" + Utils.valNull(OwnerPhone_1, false))
                + (VehicleMake_1 == null ? "" : ",@VehicleMake_1=" + Utils.valNull(VehicleMake_1, false))                
                + (EngineCapacity_1 == null ? "" : ",@EngineCapacity_1=" + Utils.valNull(EngineCapacity_1, false))
                + (EmailAddress_1 == null ? "" : ",@EmailAddress_1=" + Utils.valNull(EmailAddress_1, false))
                + (OwnerOccupation_1 == null ? "" : ",@OwnerOccupation_1=" + Utils.valNull(OwnerOccupation_1, false))
                + (VehicleRegistrationNumber_1 == null ? "" : ",@VehicleRegistrationNumber_1=" + Utils.valNull(VehicleRegistrationNumber_1, false))
                + (VehicleColor_1 == null ? "" : ",@VehicleColor_1=" + Utils.valNull(VehicleColor_1, false))                
                + (!this.InsuranceStartDate_1.HasValue ? "" : ",@InsuranceStartDate_1=" + Utils.valNull(Utils.ToDateString(this.InsuranceStartDate_1)))
                + (!this.InsuranceStartDate_2.HasValue ? "" : ",@InsuranceStartDate_2=" + Utils.valNull(Utils.ToDateString(this.InsuranceStartDate_2)))
                + (!this.InsuranceEndDate_1.HasValue ? "" : ",@InsuranceEndDate_1=" + Utils.valNull(Utils.ToDateString(this.InsuranceEndDate_1)))
                + (!this.InsuranceEndDate_2.HasValue ? "" : ",@InsuranceEndDate_2=" + Utils.valNull(Utils.ToDateString(this.InsuranceEndDate_2)))
                ;

            // Nothing is executed here; the caller receives only the command text.
            return sql;
        }
    }
}
