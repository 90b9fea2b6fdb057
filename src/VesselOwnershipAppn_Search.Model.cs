using ErpWeb.Services.MyCode;
using System;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselOwnershipAppn_Search
    {
        #region Variables
        // these are single value search parameters
		/// <summary>
        /// SearchType: from EntryID
        /// SearchClause: EntryID = '[Value1]' 
        /// </summary>
        private int? _EntryID_1;
        /// <summary>
        /// SearchType: to EntryID
        /// SearchClause: EntryID &lt;= '[Value2]' 
        /// </summary>
        private int? _EntryID_2;
        /// <summary>
        /// SearchType: from VesselRegisterFK
        /// SearchClause: VesselRegisterFK = '[Value1]' 
        /// </summary>
        private int? _VesselRegisterFK_1;
        /// <summary>
        /// SearchType: to VesselRegisterFK
        /// SearchClause: VesselRegisterFK &lt;= '[Value2]' 
        /// </summary>
        private int? _VesselRegisterFK_2;
        /// <summary>
        /// SearchType: from ApplicantFK
        /// SearchClause: ApplicantFk = '[Value1]' 
        /// </summary>
        private int? _ApplicantFK_1;
        /// <summary>
        /// SearchType: to ApplicantFK
        /// SearchClause: ApplicantFk &lt;= '[Value2]' 
        /// </summary>
        private int? _ApplicantFK_2;
        /// <summary>
        /// SearchType: from DateSubmitted
        /// SearchClause: DateSubmitted = '[Value1]' 
        /// </summary>
        private DateTime? _DateSubmitted_1;

		/// <summary>
        /// SearchType: to DateSubmitted
        /// SearchClause: DateSubmitted &lt;= '[Value2]' 
        /// </summary>
        private DateTime? _DateSubmitted_2;

		/// <summary>
        /// SearchType: from DateCompleted
        /// SearchClause: DateCompleted = '[Value1]' 
        /// </summary>
        private DateTime? _DateCompleted_1;

		/// <summary>
        /// SearchType: to DateCompleted
        /// SearchClause: DateCompleted &lt;= '[Value2]' 
        /// </summary>
        private DateTime? _DateCompleted_2;

		/// <summary>
        /// SearchType: from BillDetailsFK
        /// SearchClause: BillDetailsFK = '[Value1]' 
        /// </summary>
        private int? _BillDetailsFK_1;
        /// <summary>
        /// SearchType: to BillDetailsFK
        /// SearchClause: BillDetailsFK &lt;= '[Value2]' 
        /// </summary>
        private int? _BillDetailsFK_2;
        #endregion

        #region Properties
        /// <summary>
        /// SearchType: from EntryID
        /// SearchClause: EntryID = '[Value1]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        #endif

        /// <summary>
        /// SearchType: to EntryID
        /// SearchClause: EntryID &lt;= '[Value2]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        #endif

        /// <summary>
        /// SearchType: from VesselRegisterFK
        /// SearchClause: VesselRegisterFK = '[Value1]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public int? VesselRegisterFK_1 { get => _VesselRegisterFK_1; set => _VesselRegisterFK_1 = value; }
        #endif

        /// <summary>
        /// SearchType: to VesselRegisterFK
        /// SearchClause: VesselRegisterFK &lt;= '[Value2]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public int? VesselRegisterFK_2 { get => _VesselRegisterFK_2; set => _VesselRegisterFK_2 = value; }
        #endif

        /// <summary>
        /// SearchType: from ApplicantFK
        /// SearchClause: ApplicantFk = '[Value1]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public int? ApplicantFK_1 { get => _ApplicantFK_1; set => _ApplicantFK_1 = value; }
        #endif

        /// <summary>
        /// SearchType: to ApplicantFK
        /// SearchClause: ApplicantFk &lt;= '[Value2]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public int? ApplicantFK_2 { get => _ApplicantFK_2; set => _ApplicantFK_2 = value; }
        #endif

        /// <summary>
        /// SearchType: from DateSubmitted
        /// SearchClause: DateSubmitted = '[Value1]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public DateTime? DateSubmitted_1 { get => _DateSubmitted_1; set => _DateSubmitted_1 = value; }
        #endif

		/// <summary>
        /// SearchType: to DateSubmitted
        /// SearchClause: DateSubmitted &lt;= '[Value2]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public DateTime? DateSubmitted_2 { get => _DateSubmitted_2; set => _DateSubmitted_2 = value; }
        #endif

		/// <summary>
        /// SearchType: from DateCompleted
        /// SearchClause: DateCompleted = '[Value1]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public DateTime? DateCompleted_1 { get => _DateCompleted_1; set => _DateCompleted_1 = value; }
        #endif

		/// <summary>
        /// SearchType: to DateCompleted
        /// SearchClause: DateCompleted &lt;= '[Value2]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public DateTime? DateCompleted_2 { get => _DateCompleted_2; set => _DateCompleted_2 = value; }
        #endif

		/// <summary>
        /// SearchType: from BillDetailsFK
        /// SearchClause: BillDetailsFK = '[Value1]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public int? BillDetailsFK_1 { get => _BillDetailsFK_1; set => _BillDetailsFK_1 = value; }
        #endif

        /// <summary>
        /// SearchType: to BillDetailsFK
        /// SearchClause: BillDetailsFK &lt;= '[Value2]' 
        /// </summary>
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public int? BillDetailsFK_2 { get => _BillDetailsFK_2; set => _BillDetailsFK_2 = value; }
        #endif

        private string _SysDataSP = ErpWeb.Services.Properties.Settings.Default.SysDataSP;

        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        #endregion

        #region SearchMethod
        #if REPEAT // built in VesselOwnershipAppn_Search.cs
        public string Search()
        {
           return "EXEC " + SysDataSP + ".[tbVesselOwnershipAppn_Get] " +
                    "@UserName = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                    "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    (EntryID_1 == null ? "" : ",@prmEntryID = " + Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null ? "" : ",@prmEntryID2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                    (VesselRegisterFK_1 == null ? "" : ",@prmVesselRegisterFK = " + Utils.valNull(VesselRegisterFK_1.ToString(), true)) +
                    (VesselRegisterFK_2 == null ? "" : ",@prmVesselRegisterFK2 = " + Utils.valNull(VesselRegisterFK_2.ToString(), true)) +
                    (ApplicantFK_1 == null ? "" : ",@prmApplicantFK = " + Utils.valNull(ApplicantFK_1.ToString(), true)) +
                    (ApplicantFK_2 == null ? "" : ",@prmApplicantFK2 = " + Utils.valNull(ApplicantFK_2.ToString(), true)) +
                    (DateSubmitted_1 is null ? "" : ",@prmDateSubmitted = " + Utils.valNull(Utils.ToDateString(DateSubmitted_1))) +
                    (DateSubmitted_2 is null ? "" : ",@prmDateSubmitted2 = " + Utils.valNull(Utils.ToDateString(DateSubmitted_2))) +
                    (DateCompleted_1 is null ? "" : ",@prmDateCompleted = " + Utils.valNull(Utils.ToDateString(DateCompleted_1))) +
                    (DateCompleted_2 is null ? "" : ",@prmDateCompleted2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2))) +
                    (BillDetailsFK_1 == null ? "" : ",@prmBillDetailsFK = " + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
                    (BillDetailsFK_2 == null ? "" : ",@prmBillDetailsFK2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true));
        }
        #endif
        #endregion

    } // class VesselOwnershipAppn_Search

} // namespace
