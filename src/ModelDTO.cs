using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region MeetingVehiclePass



    [Table("tbMeetingVehiclePass", Schema = "dbo")]
    public partial class MeetingVehiclePass
    {
        private MeetingParticipant _MeetingParticipantMeetingParticipantFK;
        private Noncorporate _NoncorporateVehicleDriver;
        private MeetingRoles _MeetingRolesSecurityFK;

        public string _ModelName { get { return "MeetingVehiclePass"; } }
        public string _TableName { get { return "tbMeetingVehiclePass"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbMeetingVehiclePass x ;"; } }

        public override string ToString() { return ToStringUrlParameters().Replace("&", " ").Replace("?", " ").Replace(";", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", " ").Replace("?", " ").Replace("|", "'").Replace(";", "").Replace(";/", "/"); }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            "?" +
            "&EntryID=" + (EntryID < 1 ? "[DBNull]" : EntryID.ToString() + "") +
            (MeetingParticipantFK < 1 ? "" : withParents == false ? "&MeetingParticipantFK=" + MeetingParticipantFK.ToString() + "" : "&MeetingParticipantFK=" + "\"MeetingParticipantMeetingParticipantFK\":[" + MeetingParticipantMeetingParticipantFK.ToStringUrlParameters(withParents) + "]") +
            "&VehiclePlateNumber=" + (string.IsNullOrEmpty(VehiclePlateNumber) == true ? "[DBNull]" : "'" + VehiclePlateNumber + "'" + "") +
            (VehicleDriver == null ? "" : withParents == false ? "&VehicleDriver=" + VehicleDriver.ToString() + "" : "&VehicleDriver=" + "\"NoncorporateVehicleDriver\":[" + NoncorporateVehicleDriver.ToStringUrlParameters(withParents) + "]") +
            "&VehicleModel=" + (string.IsNullOrEmpty(VehicleModel) == true ? "[DBNull]" : "'" + VehicleModel + "'" + "") +
            "&VehicleColour=" + (string.IsNullOrEmpty(VehicleColour) == true ? "[DBNull]" : "'" + VehicleColour + "'" + "") +
            "&CreatedBy=" + (CreatedBy == null ? "[DBNull]" : CreatedBy.ToString() + "") +
            "&CreatedOn=" + (CreatedOn == null ? "[DBNull]" : "'" + CreatedOn.ToString() + "'" + "") +
            "&UpdatedBy=" + (UpdatedBy == null ? "[DBNull]" : UpdatedBy.ToString() + "") +
            "&UpdatedOn=" + (UpdatedOn == null ? "[DBNull]" : "'" + UpdatedOn.ToString() + "'" + "") +
            "&IsDeleted=" + IsDeleted.ToString() +
            "&SysRowVersion=" + SysRowVersion.ToString() + "" +
            "&SysRef=" + (string.IsNullOrEmpty(SysRef) == true ? "[DBNull]" : "'" + SysRef + "'" + "") +
            "&ArrivalTime=" + (ArrivalTime == null ? "[DBNull]" : "'" + ArrivalTime.ToString() + "'" + "") +
            "&ExitTime=" + (ExitTime == null ? "[DBNull]" : "'" + ExitTime.ToString() + "'" + "") +
            (SecurityFK == null ? "" : withParents == false ? "&SecurityFK=" + SecurityFK.ToString() + "" : "&SecurityFK=" + "\"MeetingRolesSecurityFK\":[" + MeetingRolesSecurityFK.ToStringUrlParameters(withParents) + "]") +
            "&ParkingLocation=" + (string.IsNullOrEmpty(ParkingLocation) == true ? "[DBNull]" : "'" + ParkingLocation + "'" + "") +
            ";";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace(";", "").Replace("&", "");
        }


        [ForeignKey("MeetingParticipantFK")]
        [InverseProperty("MeetingVehiclePassMeetingParticipantFKs")]
        public virtual MeetingParticipant MeetingParticipantMeetingParticipantFK
        {
            get
            {
                return MeetingParticipantFK < 1 ? null : _MeetingParticipantMeetingParticipantFK ?? (_MeetingParticipantMeetingParticipantFK = DTO.MeetingParticipant_X("SELECT * FROM tbMeetingParticipant WHERE " + "EntryID=" + MeetingParticipantFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("VehicleDriver")]
        [InverseProperty("MeetingVehiclePassVehicleDrivers")]
        public virtual Noncorporate NoncorporateVehicleDriver
        {
            get
            {
                return VehicleDriver == null ? null : _NoncorporateVehicleDriver ?? (_NoncorporateVehicleDriver = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE " + "EntryID=" + VehicleDriver.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("SecurityFK")]
        [InverseProperty("MeetingVehiclePassSecurityFKs")]
        public virtual MeetingRoles MeetingRolesSecurityFK
        {
            get
            {
                return SecurityFK == null ? null : _MeetingRolesSecurityFK ?? (_MeetingRolesSecurityFK = DTO.MeetingRoles_X("SELECT * FROM tbMeetingRoles WHERE " + "EntryID=" + SecurityFK.ToString()).FirstOrDefault());
            }
        }

        public static string SysDataSP { private get; set; } = "SPxYourTable_SysData";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + "" + "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" + ",@search=" + Utils.valNull(search) + "" + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + "" + "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" + ",@search=" + Utils.valNull(search) + "" + ",@PeojectID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + "" + "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" + ",@search=" + Utils.valNull(search) + "" + ",@PeojectID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + "" + "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" + ",@search=" + Utils.valNull(search) + "" + ",@PeojectID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + "" + "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" + ",@search=" + Utils.valNull(search) + "" + ",@PeojectID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? ArrivalTime { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public DateTime? ExitTime { get; set; }
        public bool IsDeleted { get; set; }
        public int MeetingParticipantFK { get; set; }
        public string ParkingLocation { get; set; }
        public int? SecurityFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VehicleColour { get; set; }
        public int? VehicleDriver { get; set; }
        public string VehicleModel { get; set; }
        public string VehiclePlateNumber { get; set; }
        // Columns BusinessLogic.JobTax-MeetingVehiclePass.cs reads on MeetingVehiclePass.
        public int? ApproachPointFK { get; set; }
        public string MeetingFK { get; set; }
        public int? ParkingPointFK { get; set; }
        public decimal? PriorApproachHours { get; set; }
        public decimal? PriorReservationHours { get; set; }
        public string VehicleRegNo { get; set; }
        public string VehicleTypeFK { get; set; }
        // Columns BusinessLogic.ContractAwardee-PhaseType.cs reads on MeetingVehiclePass.
        public int Iid { get; set; }
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public string RequestUrl { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
    }

    public partial class MeetingVehiclePass_Search
    {
        #if REPEAT // built in MeetingVehiclePass_Search.cs
        public string SysDataSP { private get; set; } = "SPxYourTable_SysData";
        public string Search()
        {
            return "EXEC " + SysDataSP + "" +
                "  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "") +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "") +
                (MeetingParticipantFK_1 == null ? "" : ",@MeetingParticipantFK_1=" + Utils.valNull(MeetingParticipantFK_1.ToString(), true) + "") +
                (MeetingParticipantFK_2 == null ? "" : ",@MeetingParticipantFK_2=" + Utils.valNull(MeetingParticipantFK_2.ToString(), true) + "") +
                (VehiclePlateNumber_1 == null ? "" : ",@VehiclePlateNumber_1=" + Utils.valNull(VehiclePlateNumber_1, false) + "") +
                (VehicleDriver_1 == null ? "" : ",@VehicleDriver_1=" + Utils.valNull(VehicleDriver_1.ToString(), true) + "") +
                (VehicleDriver_2 == null ? "" : ",@VehicleDriver_2=" + Utils.valNull(VehicleDriver_2.ToString(), true) + "") +
                (VehicleModel_1 == null ? "" : ",@VehicleModel_1=" + Utils.valNull(VehicleModel_1, false) + "") +
                (VehicleColour_1 == null ? "" : ",@VehicleColour_1=" + Utils.valNull(VehicleColour_1, false) + "") +
                (ArrivalTime_1 == null ? "" : ",@ArrivalTime_1=" + Utils.valNull(Utils.ToDateString(ArrivalTime_1)) + "") +
                (ArrivalTime_2 == null ? "" : ",@ArrivalTime_2=" + Utils.valNull(Utils.ToDateString(ArrivalTime_2)) + "") +
                (ExitTime_1 == null ? "" : ",@ExitTime_1=" + Utils.valNull(Utils.ToDateString(ExitTime_1)) + "") +
                (ExitTime_2 == null ? "" : ",@ExitTime_2=" + Utils.valNull(Utils.ToDateString(ExitTime_2)) + "") +
                (SecurityFK_1 == null ? "" : ",@SecurityFK_1=" + Utils.valNull(SecurityFK_1.ToString(), true) + "") +
                (SecurityFK_2 == null ? "" : ",@SecurityFK_2=" + Utils.valNull(SecurityFK_2.ToString(), true) + "") +
                (ParkingLocation_1 == null ? "" : ",@ParkingLocation_1=" + Utils.valNull(ParkingLocation_1, false) + "") +
                "";
        }
        #endif
    }
    #endregion


}
