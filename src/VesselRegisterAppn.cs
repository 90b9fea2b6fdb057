namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using A;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading.Tasks;

    #region Class VesselRegisterAppn
    [Table(name: "tbVesselRegisterAppn", Schema = "dbo")]
    public class VesselRegisterAppn
    {
        #region Constructor 

        /// <summary>
        /// Default Constructor
        /// </summary>
        public VesselRegisterAppn()
        {
        }

        #endregion Constructor

        #region Properties

        public int EntryID { get; set; }

        public int VesselFK { get; set; }

        public int ApplicantFK { get; set; }

        public DateTime DateSubmitted { get; set; }

        public DateTime? DateCompleted { get; set; }

        public int? BillDetailsFK { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        // Names of the users who created and last updated the row (set before a save; not columns).
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return A.OTWB.B(974273); }
        }

        public string _TableName
        {
            get { return A.OTWB.B(974310); }
        }

        public string _SelectSQL
        {
            get { return A.OTWB.B(974351); }
        }

        #endregion Properties

        #region ToString

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }

        /// <summary>
        /// ToStringJson
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        /// <summary>
        /// ToStringUrlParameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419)
                    + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461))
                    + (VesselFK < 1 ? "" : (withParents ? A.OTWB.B(957597) + VesselVesselFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(957570) + VesselFK.ToString() + A.OTWB.B(6461)))
                    + (ApplicantFK < 1 ? "" : (withParents ? A.OTWB.B(475651) + CustomerApplicantFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(475618) + ApplicantFK.ToString() + A.OTWB.B(6461)))
                    + A.OTWB.B(544363) + DateSubmitted.ToString() + A.OTWB.B(6461)
                    + (DateCompleted == null ? A.OTWB.B(191925) : A.OTWB.B(191888) + DateCompleted + A.OTWB.B(6461))
                    + (BillDetailsFK == null ? "" : (withParents ? A.OTWB.B(226504) + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(226467) + BillDetailsFK.ToString() + A.OTWB.B(6461)))
                    + (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy + A.OTWB.B(6461))
                    + (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn + A.OTWB.B(6461))
                    + (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy + A.OTWB.B(6461))
                    + (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn + A.OTWB.B(6461))
                    + A.OTWB.B(16108) + IsDeleted.ToString()
                    + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461)
                    + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))
                    + A.OTWB.B(16224);
        }

        /// <summary>
        /// ToStringUrl
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }

        #endregion ToString

        #region ApiCalls

        /// <summary>
        /// VesselRegisterVesselRegisterAppnFKs
        /// </summary>
        public virtual async Task<ICollection<VesselRegister>> VesselRegisterVesselRegisterAppnFKs(string sqlFilter = "")
        {
            return DTO.VesselRegister_X(A.OTWB.B(8485) + EntryID + A.OTWB.B(977195) + sqlFilter);
        }

        /// <summary>
        /// VesselRegisterAppnAttachmentVesselRegisterAppnFKs
        /// </summary>
        public virtual async Task<ICollection<VesselRegisterAppnAttachment>> VesselRegisterAppnAttachmentVesselRegisterAppnFKs(string sqlFilter = "")
        {
            return DTO.VesselRegisterAppnAttachment_X(A.OTWB.B(977263) + EntryID + A.OTWB.B(977195) + sqlFilter);
        }

        /// <summary>
        /// VesselRegisterAppnProcessingVesselRegisterAppnFKs
        /// </summary>
        public virtual async Task<ICollection<VesselRegisterAppnProcessing>> VesselRegisterAppnProcessingVesselRegisterAppnFKs(string sqlFilter = "")
        {
            return DTO.VesselRegisterAppnProcessing_X(A.OTWB.B(977263) + EntryID + A.OTWB.B(977195) + sqlFilter);
        }

        /// <summary>
        /// VesselRegisterAppnProcessingExceptionVesselRegisterAppnFKs
        /// </summary>
        public virtual async Task<ICollection<VesselRegisterAppnProcessingException>> VesselRegisterAppnProcessingExceptionVesselRegisterAppnFKs(string sqlFilter = "")
        {
            return DTO.VesselRegisterAppnProcessingException_X(A.OTWB.B(977263) + EntryID + A.OTWB.B(977195) + sqlFilter);
        }
        #endregion ApiCalls

        #region Parents

        private Vessel _vesselVesselFK;

        /// <summary>
        /// VesselVesselFK
        /// </summary>
        [ForeignKey("VesselFK")]
        [InverseProperty("VesselRegisterAppnVesselFKs")]
        public virtual Vessel VesselVesselFK
        {
            get { return VesselFK < 1 ? null : _vesselVesselFK ?? (_vesselVesselFK = DTO.Vessel_X(A.OTWB.B(957624) + VesselFK.ToString()).FirstOrDefault()); }
        }

        private Customer _customerApplicantFK;

        /// <summary>
        /// CustomerApplicantFK
        /// </summary>
        [InverseProperty("VesselRegisterAppnApplicantFKs")]
        [ForeignKey("ApplicantFK")]
        public virtual Customer CustomerApplicantFK
        {
            get { return ApplicantFK < 1 ? null : _customerApplicantFK ?? (_customerApplicantFK = DTO.Customer_X(A.OTWB.B(182262) + ApplicantFK.ToString()).FirstOrDefault()); }
        }

        private BillDetails _billDetailsBillDetailsFK;

        /// <summary>
        /// BillDetailsBillDetailsFK
        /// </summary>
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("VesselRegisterAppnBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get { return BillDetailsFK == null ? null : _billDetailsBillDetailsFK ?? (_billDetailsBillDetailsFK = DTO.BillDetails_X(A.OTWB.B(227590) + BillDetailsFK.ToString()).FirstOrDefault()); }
        }

        #endregion Parents

        #region AdditionalMembers

        private static string _sysDataSP = A.OTWB.B(974430);

        /// <summary>
        /// SysDataSP
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// ALL
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowLast
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowPrevious
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowNext
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion AdditionalMembers
    }

    #endregion Class VesselRegisterAppn

    #region Class VesselRegisterAppn_Search
    public partial class VesselRegisterAppn_Search
    {
        #region Constructor 

        /// <summary>
        /// Default Constructor
        /// </summary>
        public VesselRegisterAppn_Search()
        {
        }

        #endregion Constructor

        #region Properties

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public int? VesselFK_1 { get; set; }
        #endif

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public int? VesselFK_2 { get; set; }
        #endif

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public int? ApplicantFK_1 { get; set; }
        #endif

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public int? ApplicantFK_2 { get; set; }
        #endif

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public DateTime? DateSubmitted_1 { get; set; }
        #endif

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public DateTime? DateSubmitted_2 { get; set; }
        #endif

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public DateTime? DateCompleted_1 { get; set; }
        #endif

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public DateTime? DateCompleted_2 { get; set; }
        #endif

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public int? BillDetailsFK_1 { get; set; }
        #endif

        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public int? BillDetailsFK_2 { get; set; }
        #endif

        #endregion Properties

        #region AdditionalMembers
        private string _sysDataSP = A.OTWB.B(974430);

        /// <summary>
        /// SysDataSP
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Search
        /// </summary>
        #if REPEAT // built in VesselRegisterAppn_Search.cs
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1 == null ? "" : A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (VesselFK_1 == null ? "" : A.OTWB.B(957827) + MyCode.Utils.valNull(VesselFK_1.ToString(), true)) + (VesselFK_2 == null ? "" : A.OTWB.B(957860) + MyCode.Utils.valNull(VesselFK_2.ToString(), true)) + (ApplicantFK_1 == null ? "" : A.OTWB.B(476738) + MyCode.Utils.valNull(ApplicantFK_1.ToString(), true)) + (ApplicantFK_2 == null ? "" : A.OTWB.B(476777) + MyCode.Utils.valNull(ApplicantFK_2.ToString(), true)) + (DateSubmitted_1 == null ? "" : A.OTWB.B(544652) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSubmitted_1))) + (DateSubmitted_2 == null ? "" : A.OTWB.B(544695) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSubmitted_2))) + (DateCompleted_1 == null ? "" : A.OTWB.B(192288) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_1))) + (DateCompleted_2 == null ? "" : A.OTWB.B(192331) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_2))) + (BillDetailsFK_1 == null ? "" : A.OTWB.B(229645) + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)) + (BillDetailsFK_2 == null ? "" : A.OTWB.B(229688) + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true));
        }
        #endif
        #endregion AdditionalMembers
    }
    #endregion Class VesselRegisterAppn_Search
}
