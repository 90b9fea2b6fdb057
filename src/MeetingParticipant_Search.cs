using System;
using System.Web.Mvc;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class MeetingParticipant_Search
    {

        private string _SysDataSP = "a2488a81e31bb6e09ee23b49751e532b24b8eb73";
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return "Exec " + this.SysDataSP+
            " @EntryID=0" +
            ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
            ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
            (EntryID_1 == null ? "" : (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))) +
            (EntryID_2 == null ? "" : (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))) +
            (MeetingFK_1 == null ? "" : (",@MeetingFK_1=" + Utils.valNull(MeetingFK_1.ToString(), true))) +
            (MeetingFK_2 == null ? "" : (",@MeetingFK_2=" + Utils.valNull(MeetingFK_2.ToString(), true))) +
            (ParticipantFK_1 == null ? "" : (",@ParticipantFK_1=" + Utils.valNull(ParticipantFK_1.ToString(), true))) +
            (ParticipantFK_2 == null ? "" : (",@ParticipantFK_2=" + Utils.valNull(ParticipantFK_2.ToString(), true))) +
            (EmployerFK_1 == null ? "" : (",@EmployerFK_1=" + Utils.valNull(EmployerFK_1.ToString(), true))) +
            (EmployerFK_2 == null ? "" : (",@EmployerFK_2=" + Utils.valNull(EmployerFK_2.ToString(), true))) +
            (DesignationFK_1 == null ? "" : (",@DesignationFK_1=" + Utils.valNull(DesignationFK_1.ToString(), true))) +
            (DesignationFK_2 == null ? "" : (",@DesignationFK_2=" + Utils.valNull(DesignationFK_2.ToString(), true))) +
            (PriorConfirmationHours_1 == null ? "" : (",@PriorConfirmationHours_1=" + Utils.valNull(PriorConfirmationHours_1.ToString(), true))) +
            (PriorConfirmationHours_2 == null ? "" : (",@PriorConfirmationHours_2=" + Utils.valNull(PriorConfirmationHours_2.ToString(), true))) +
            (Confirmation_1 == null ? "" : (",@Confirmation_1=" + Utils.valNull(Utils.ToDateString(Confirmation_1)))) +
            (Confirmation_2 == null ? "" : (",@Confirmation_2=" + Utils.valNull(Utils.ToDateString(Confirmation_2)))) +
            (ReceptionistFK_1 == null ? "" : (",@ReceptionistFK_1=" + Utils.valNull(ReceptionistFK_1.ToString(), true))) +
            (ReceptionistFK_2 == null ? "" : (",@ReceptionistFK_2=" + Utils.valNull(ReceptionistFK_2.ToString(), true))) +
            (ArrivalTime_1 == null ? "" : (",@ArrivalTime_1=" + Utils.valNull(Utils.ToDateString(ArrivalTime_1)))) +
            (ArrivalTime_2 == null ? "" : (",@ArrivalTime_2=" + Utils.valNull(Utils.ToDateString(ArrivalTime_2)))) +
            (TagId_1 == null ? "" : (",@TagId_1=" + Utils.valNull(TagId_1, false))) +
            (ExitTime_1 == null ? "" : (",@ExitTime_1=" + Utils.valNull(Utils.ToDateString(ExitTime_1)))) +
            (ExitTime_2 == null ? "" : (",@ExitTime_2=" + Utils.valNull(Utils.ToDateString(ExitTime_2))));
        }

        #region Fileds

        private int? _EntryID_1;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        #endif

        private int? _EntryID_2;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        #endif

        private int? _MeetingFK_1;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? MeetingFK_1 { get { return _MeetingFK_1; } set { _MeetingFK_1 = value; } }
        #endif

        private int? _MeetingFK_2;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? MeetingFK_2 { get { return _MeetingFK_2; } set { _MeetingFK_2 = value; } }
        #endif

        private int? _ParticipantFK_1;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? ParticipantFK_1 { get { return _ParticipantFK_1; } set { _ParticipantFK_1 = value; } }
        #endif

        private int? _ParticipantFK_2;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? ParticipantFK_2 { get { return _ParticipantFK_2; } set { _ParticipantFK_2 = value; } }
        #endif

        private int? _EmployerFK_1;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? EmployerFK_1 { get { return _EmployerFK_1; } set { _EmployerFK_1 = value; } }
        #endif

        private int? _EmployerFK_2;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? EmployerFK_2 { get { return _EmployerFK_2; } set { _EmployerFK_2 = value; } }
        #endif

        private int? _DesignationFK_1;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? DesignationFK_1 { get { return _DesignationFK_1; } set { _DesignationFK_1 = value; } }
        #endif

        private int? _DesignationFK_2;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? DesignationFK_2 { get { return _DesignationFK_2; } set { _DesignationFK_2 = value; } }
        #endif

        private byte? _PriorConfirmationHours_1;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public byte? PriorConfirmationHours_1 { get { return _PriorConfirmationHours_1; } set { _PriorConfirmationHours_1 = value; } }
        #endif

        private byte? _PriorConfirmationHours_2;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public byte? PriorConfirmationHours_2 { get { return _PriorConfirmationHours_2; } set { _PriorConfirmationHours_2 = value; } }
        #endif

        private DateTime? _Confirmation_1;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public DateTime? Confirmation_1 { get { return _Confirmation_1; } set { _Confirmation_1 = value; } }
        #endif

        private DateTime? _Confirmation_2;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public DateTime? Confirmation_2 { get { return _Confirmation_2; } set { _Confirmation_2 = value; } }
        #endif

        private int? _ReceptionistFK_1;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? ReceptionistFK_1 { get { return _ReceptionistFK_1; } set { _ReceptionistFK_1 = value; } }
        #endif

        private int? _ReceptionistFK_2;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public int? ReceptionistFK_2 { get { return _ReceptionistFK_2; } set { _ReceptionistFK_2 = value; } }
        #endif

        private DateTime? _ArrivalTime_1;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public DateTime? ArrivalTime_1 { get { return _ArrivalTime_1; } set { _ArrivalTime_1 = value; } }
        #endif

        private DateTime? _ArrivalTime_2;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public DateTime? ArrivalTime_2 { get { return _ArrivalTime_2; } set { _ArrivalTime_2 = value; } }
        #endif

        private string _TagId_1;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public string TagId_1 { get { return _TagId_1; } set { _TagId_1 = value; } }
        #endif

        private DateTime? _ExitTime_1;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public DateTime? ExitTime_1 { get { return _ExitTime_1; } set { _ExitTime_1 = value; } }
        #endif

        private DateTime? _ExitTime_2;
        #if REPEAT // built in MeetingParticipant_Search.Criteria.cs
        public DateTime? ExitTime_2 { get { return _ExitTime_2; } set { _ExitTime_2 = value; } }
        #endif

        #endregion Fileds



    }
}
