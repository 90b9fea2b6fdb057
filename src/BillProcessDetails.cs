using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	using A;

	#if REPEAT // built in BillProcessDetails.Mapped.cs
	[Table("tbBillProcessDetails", Schema = "dbo")]
	#endif
    public partial class BillProcessDetails
    {
        
        #region model
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _BillProcessDetailsName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _BillProcessFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _ReviewedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime _ReviewedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsApproved;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef;

        static string _SysDataSP = OTWB.B(312584);

        /// <summary>
        /// Name of the data model<br />
        /// </summary>
        #if REPEAT // built in BillProcessDetails.Mapped.cs
        public string _ModelName
        {
            get
            {
                return OTWB.B(312078);
            }
        }
        #endif

        /// <summary>
        /// The name of the underlying table in the database<br />
        /// </summary>
        #if REPEAT // built in BillProcessDetails.Mapped.cs
        public string _TableName
        {
            get
            {
                return OTWB.B(312115);
            }
        }
        #endif

        /// <summary>
        /// Base SQL query<br />
        /// </summary>
        #if REPEAT // built in BillProcessDetails.Mapped.cs
        public string _SelectSQL
        {
            get
            {
                return OTWB.B(312156);
            }
        }
        #endif
        #endregion

        #region to string
        public override string ToString() {
            return
                ToStringUrlParameters(false)
                .Replace(OTWB.B(10112), OTWB.B(4394))
                .Replace(OTWB.B(15062), OTWB.B(8419))
                .Replace(OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return
                ToStringUrlParameters(withParents)
                .Replace(OTWB.B(10112), OTWB.B(4394))
                .Replace(OTWB.B(15062), OTWB.B(8419))
                .Replace(OTWB.B(3788), OTWB.B(11900))
                .Replace(OTWB.B(15067), OTWB.B(3604))
                .Replace(OTWB.B(15074), OTWB.B(15079));
        }
        #if REPEAT // built in BillProcessDetails.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {

            return
                OTWB.B(8419) +
                (this.EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461)) +
                (string.IsNullOrEmpty(this.BillProcessDetailsName) ? OTWB.B(312290) : OTWB.B(312235) + this.BillProcessDetailsName + OTWB.B(6461)) +
                (BillProcessFK < 1 ? "" : (withParents ? OTWB.B(312384) + this.BillProcessBillProcessFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(312347) + this.BillProcessFK.ToString() + OTWB.B(6461))) +
            (this.ReviewedBy < 1 ? "" : (withParents ? OTWB.B(28788) + this.UserDataReviewedBy.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(28757) + this.ReviewedBy.ToString() + OTWB.B(6461))) +
            OTWB.B(312421) + this.ReviewedOn.ToString() + OTWB.B(6461) +
                (string.IsNullOrEmpty(this.Notes) ? OTWB.B(15845) : OTWB.B(15824) + this.Notes + OTWB.B(6461)) +
                OTWB.B(312452) + this.IsApproved.ToString() + OTWB.B(6461) +
                (!this.CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461)) +
                (!this.CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461)) +
                (!this.UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461)) +
                (!this.UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461)) +
                OTWB.B(16108) + this.IsDeleted.ToString() +
                OTWB.B(16137) + this.SysRowVersion.ToString() + OTWB.B(6461) +
                (string.IsNullOrEmpty(this.SysRef) ? OTWB.B(16199) : OTWB.B(16176) + this.SysRef + OTWB.B(6461)) +
                OTWB.B(16224);
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }
        #endif
        #endregion

        #region referenced models
        BillProcess _BillProcessBillProcessFK;
        /// <summary>
        /// Smart getter of referenced BillProcess data model
        /// </summary>
        #if REPEAT // built in BillProcessDetails.Mapped.cs
        [ForeignKey("BillProcessFK")]
        [InverseProperty("BillProcessDetailsBillProcessFKs")]
        public virtual BillProcess BillProcessBillProcessFK
        {
            get
            {
                return BillProcessFK >= 1 ? _BillProcessBillProcessFK ?? (_BillProcessBillProcessFK = DTO.BillProcess_X(OTWB.B(312483) + BillProcessFK.ToString()).FirstOrDefault()) : null;
            }
        }
        #endif
        UserData _UserDataReviewedBy;
        /// <summary>
        /// Smart getter of referenced UserData data model
        /// </summary>
        #if REPEAT // built in BillProcessDetails.Mapped.cs
        [ForeignKey("ReviewedBy")]
        [InverseProperty("BillProcessDetailsReviewedBys")]
        public virtual UserData UserDataReviewedBy
        {
            get
            {
                return ReviewedBy >= 1 ? _UserDataReviewedBy ?? (_UserDataReviewedBy = DTO.UserData_X(OTWB.B(26609) + ReviewedBy.ToString()).FirstOrDefault()) : null;
            }
        }
        #endif
        #endregion //referenced models

        #region sql
        /// <summary>
        /// SQL for selecting all data from DB
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +  OTWB.B(16427) +
             Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL for selecting the row of this primary key (the table CRUD saves to)
        /// </summary>
        public static string ByPK(BillProcessDetails item)
        {
            return "SELECT * FROM BillProcessDetails WHERE [EntryID]=" + item.EntryID.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL to return first row in a pager
        /// </summary>
        /// <param name="id">current id</param>
        /// <param name="search">search text</param>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + 
             Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL to return last data in a pager
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + 
             Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL to return previous row in a pager
        /// </summary>
        /// <param name="id">current id</param>
        /// <param name="search">search text</param>
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + 
             Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL to return next row in a pager
        /// </summary>
        /// <param name="id">current id</param>
        /// <param name="search">search text</param>
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + 
             Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion //sql
    }

    public partial class BillProcessDetails_Search
    {
        #region model
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _BillProcessDetailsName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _BillProcessFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _ReviewedBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _ReviewedOn_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _IsApproved_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _BillProcessDetailsName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _BillProcessFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _ReviewedBy_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _ReviewedOn_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool? _IsApproved_2;

        string _SysDataSP = OTWB.B(312584);
        #endregion

        #region constructor and SQL
        public BillProcessDetails_Search()
        {
        }

        /// <summary>
        /// SQL for searching data with the filled search criteria
        /// </summary>
        #if REPEAT // built in BillProcessDetails.Mapped.cs
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
             (EntryID_1 == null ? "" : OTWB.B(16669)+ Utils.valNull(EntryID_1.ToString(), true)) +
             (EntryID_2 == null ? "" : OTWB.B(16700)+ Utils.valNull(EntryID_2.ToString(), true)) +
             (BillProcessDetailsName_1 == null ? "" : OTWB.B(312633)+ Utils.valNull(BillProcessDetailsName_1,false)) +
             (BillProcessFK_1 == null ? "" : OTWB.B(312694)+ Utils.valNull(BillProcessFK_1.ToString(), true)) +
             (BillProcessFK_2 == null ? "" : OTWB.B(312737)+ Utils.valNull(BillProcessFK_2.ToString(), true)) +
             (ReviewedBy_1 == null ? "" : OTWB.B(29160)+ Utils.valNull(ReviewedBy_1.ToString(), true)) +
             (ReviewedBy_2 == null ? "" : OTWB.B(29197)+ Utils.valNull(ReviewedBy_2.ToString(), true)) +
             (ReviewedOn_1 == null ? "" : OTWB.B(312780)+ Utils.valNull(Utils.ToDateString(ReviewedOn_1))) +
             (ReviewedOn_2 == null ? "" : OTWB.B(312817)+ Utils.valNull(Utils.ToDateString(ReviewedOn_2))) +
             (Notes_1 == null ? "" : OTWB.B(17503)+ Utils.valNull(Notes_1,false)) +
             (IsApproved_1 == null ? "" : OTWB.B(312854)+ Utils.valNull(IsApproved_1.ToString(), true)) 
             ;
        }
        #endif
        #endregion //constructor and SQL
    }
}
