using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in BoreHole.Mapped.cs
	[Table("tbBoreHole", Schema = "dbo")]
	#endif
	public partial class BoreHole
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _entryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _billedPropertyFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _boreHoleId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _dateDrilled;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _drilledByFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _depth;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isMetered;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isTreated;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isPotable;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _dateAbandoned;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _distanceToNearestSepticTank;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _pumpCapacity;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _lastInspectionDate;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _createdBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _createdOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _updatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _updatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _sysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _sysRef;

		private BilledProperty _billedProperty;

		private LicensedCustomer _drilledBy;

		#if REPEAT // built in BoreHole.Mapped.cs
		public string _ModelName { get { return A.OTWB.B(693174); } }
		public string _TableName { get { return A.OTWB.B(693191); } }
		public string _SelectSQL { get { return A.OTWB.B(693212); } }
		#endif

		//
		//	ToString()
		//
		public override string ToString() // Class BoreHole
		{
            return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
		}   // ToString()


        public string ToStringJson(    bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900))
                .Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }// ToStringJson()


		public string ToStringUrlParameters(    bool withParents = false)
		{
			return A.OTWB.B(8419)
			+ (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID + A.OTWB.B(6461))	//	PK: EntryID

			+ (BilledPropertyFK < 1 ? "" :
			withParents ? A.OTWB.B(295007) + BilledPropertyBilledPropertyFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(294964) + BilledPropertyFK + A.OTWB.B(6461))	//	FK to BilledProperty;


			+ (string.IsNullOrEmpty(BoreHoleId) ? A.OTWB.B(693302) : A.OTWB.B(693271) + BoreHoleId + A.OTWB.B(6461))	//	BoreHoleId:	string

			+ (DateDrilled == null ? A.OTWB.B(693368) : A.OTWB.B(693335) + DateDrilled + A.OTWB.B(6461))	//	DateDrilled:	DateTime?	8

			+ (DrilledByFK == null ? "" :
			withParents ? A.OTWB.B(693436) + LicensedCustomerDrilledByFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(693403) + DrilledByFK + A.OTWB.B(6461))	//	FK to LicensedCustomer;

			+ (Depth < 1 ? A.OTWB.B(693490) : A.OTWB.B(693469) + Depth + A.OTWB.B(6461))	//	Depth:	int	4

			+ A.OTWB.B(693513)
			+ IsMetered + A.OTWB.B(693542)	//	IsMetered:	bool	1

			+ IsTreated + A.OTWB.B(693573)	//	IsTreated:	bool	1

			+ IsPotable + A.OTWB.B(6461)	//	IsPotable:	bool	1

			+ (DateAbandoned == null ? A.OTWB.B(693641) : A.OTWB.B(693604) + DateAbandoned + A.OTWB.B(6461))	//	DateAbandoned:	DateTime?	8

			+ (DistanceToNearestSepticTank == null ? A.OTWB.B(693745) : A.OTWB.B(693680) + DistanceToNearestSepticTank + A.OTWB.B(6461))	//	DistanceToNearestSepticTank:	int?	4

			+ (PumpCapacity == null ? A.OTWB.B(693847) : A.OTWB.B(693812) + PumpCapacity + A.OTWB.B(6461))	//	PumpCapacity:	int?	4

			+ (LastInspectionDate == null ? A.OTWB.B(693931) : A.OTWB.B(693884) + LastInspectionDate + A.OTWB.B(6461))	//	LastInspectionDate:	DateTime?	8

			+ (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy + A.OTWB.B(6461))	//	CreatedBy:	int?	4

			+ (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn + A.OTWB.B(6461))	//	CreatedOn:	DateTime?	8

			+ (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy + A.OTWB.B(6461))	//	UpdatedBy:	int?	4

			+ (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn + A.OTWB.B(6461))	//	UpdatedOn:	DateTime?	8

			+ A.OTWB.B(16108)
			+ IsDeleted + A.OTWB.B(16137)	//	IsDeleted:	bool	1

			+ SysRowVersion + A.OTWB.B(6461)	//	SysRowVersion:	long	8

			+ (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))	//	SysRef:	string

			+ A.OTWB.B(16224);
		}   //  ToStringUrlParameters()


		public string ToStringUrl()
		{
            return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "")
                .Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
		}   //  ToStringUrl()


        /// <summary>
        /// Searches table BoreHoleAttachment for child rows of this table.
        /// </summary>
        /// <param name="sqlFilter">
        /// additional SQL filtering to add to the WHERE clause of the SELECT statement.
        /// </param>
        #if REPEAT // built in BoreHole.Mapped.cs
        public virtual async Task<ICollection<BoreHoleAttachment>> BoreHoleAttachmentBoreHoleFKs( string sqlFilter = "")
        {
            var entry = await DTO.BoreHoleAttachment_Search(BoreHoleAttachment.SelectSQL()
                + A.OTWB.B(294930) + EntryID + A.OTWB.B(10727) + sqlFilter);

            return entry.Rows;
        }   // BoreHoleAttachmentBoreHoleFKs
        #endif


        /// <summary>
        /// Searches table BoreHoleIssue for child rows of this table.
        /// </summary>
        /// <param name="sqlFilter">
        /// additional SQL filtering to add to the WHERE clause of the SELECT statement.
        /// </param>
        #if REPEAT // built in BoreHole.Mapped.cs
        public virtual async Task<ICollection<BoreHoleIssue>> BoreHoleIssueBoreHoleFKs( string sqlFilter = "")
        {
            var entry = await DTO.BoreHoleIssue_Search(BoreHoleIssue.SelectSQL()
                + A.OTWB.B(294930) + EntryID + A.OTWB.B(10727) + sqlFilter);

            return entry.Rows;
        }   // BoreHoleIssueBoreHoleFKs
        #endif


        /// <summary>
        /// Searches table BoreHoleUsage for child rows of this table.
        /// </summary>
        /// <param name="sqlFilter">
        /// additional SQL filtering to add to the WHERE clause of the SELECT statement.
        /// </param>
        #if REPEAT // built in BoreHole.Mapped.cs
        public virtual async Task<ICollection<BoreHoleUsage>> BoreHoleUsageBoreHoleFKs( string sqlFilter = "")
        {
            var entry = await DTO.BoreHoleUsage_Search(BoreHoleUsage.SelectSQL()
                + A.OTWB.B(294930) + EntryID + A.OTWB.B(10727) + sqlFilter);

            return entry.Rows;
        }   // BoreHoleUsageBoreHoleFKs
        #endif


        //
		//	Fetch FK rows dynamically
		//
		[InverseProperty("BoreHoleBilledPropertyFKs"), ForeignKey("BilledPropertyFK")]
		public virtual BilledProperty BilledPropertyBilledPropertyFK	// BilledPropertyFK]->[EntryID]
		{
			get
			{
				if (BilledPropertyFK < 1)
				    return null ;
                else
				    return _billedProperty ?? (_billedProperty = DTO.BilledProperty_X(A.OTWB.B(295610) + BilledPropertyFK).FirstOrDefault());
			}
		}	// End BilledPropertyBilledPropertyFK

        //
        //	Fetch FK rows dynamically
        //
        [InverseProperty("BoreHoleDrilledByFKs"), ForeignKey("DrilledByFK")]
        public virtual LicensedCustomer LicensedCustomerDrilledByFK	// DrilledByFK]->[EntryID]
        {
            get
            {
                if (DrilledByFK == null)
                    return null ;
                else
                return _drilledBy ?? (_drilledBy = DTO.LicensedCustomer_X(A.OTWB.B(251252) + DrilledByFK).FirstOrDefault());
            }
        }	// End LicensedCustomerDrilledByFK


		private static string _whereJoin = A.OTWB.B(693980);

		public static string ALL(    string search = "", int pageNo = 1, int pageSize = 25)
		{
			return A.OTWB.B(5722) + SysDataSP
				+ A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
				+ A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
				+ A.OTWB.B(16427) + Utils.valNull(search)
 				+ A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture)
 				+ A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}   // ALL()


		public static string RowFirst(    int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP
				+ A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
				+ A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
				+ A.OTWB.B(16427) + Utils.valNull(search)
 				+ A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}   // RowFirst()


		public static string RowLast(    int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP
				+ A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
				+ A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
				+ A.OTWB.B(16427) + Utils.valNull(search)
 				+ A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}   // RowLast()


		public static string RowPrevious(    int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP
				+ A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
				+ A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
				+ A.OTWB.B(16427) + Utils.valNull(search)
 				+ A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}   // RowPrevious()


		public static string RowNext(    int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP
				+ A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
				+ A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
				+ A.OTWB.B(16427) + Utils.valNull(search)
 				+ A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}   // RowNext()
	}	// End BoreHole

}
namespace ErpWeb.Services.Models
{
	public partial class BoreHole_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _entryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _billedPropertyFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _boreHoleId_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _dateDrilled_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _drilledByFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _depth_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _isMetered_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _isTreated_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _isPotable_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _dateAbandoned_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _distanceToNearestSepticTank_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _pumpCapacity_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _lastInspectionDate_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _entryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _billedPropertyFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _boreHoleId_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _dateDrilled_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _drilledByFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _depth_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _isMetered_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _isTreated_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _isPotable_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _dateAbandoned_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _distanceToNearestSepticTank_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _pumpCapacity_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _lastInspectionDate_2;

		private string _whereJoin = A.OTWB.B(693980);

		//
		//	search from BoreHole
		//
		public string Search()
		{
			return A.OTWB.B(5722) + SysDataSP
				+ A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
				+ A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
				+ (EntryID_1 == null ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))

				+ (BilledPropertyFK_1 == null ? "" : A.OTWB.B(296022) + Utils.valNull(BilledPropertyFK_1.ToString(), true))
				+ (BilledPropertyFK_2 == null ? "" : A.OTWB.B(296071) + Utils.valNull(BilledPropertyFK_2.ToString(), true))

				+ (BoreHoleId_1 == null ? "" : A.OTWB.B(694009) + Utils.valNull(BoreHoleId_1, false))

				+ (DateDrilled_1 == null ? "" : A.OTWB.B(694046) + Utils.valNull(Utils.ToDateString(DateDrilled_1)))
				+ (DateDrilled_2 == null ? "" : A.OTWB.B(694085) + Utils.valNull(Utils.ToDateString(DateDrilled_2)))

				+ (DrilledByFK_1 == null ? "" : A.OTWB.B(694124) + Utils.valNull(DrilledByFK_1.ToString(), true))
				+ (DrilledByFK_2 == null ? "" : A.OTWB.B(694163) + Utils.valNull(DrilledByFK_2.ToString(), true))

				+ (Depth_1 == null ? "" : A.OTWB.B(694202) + Utils.valNull(Depth_1.ToString(), true))
				+ (Depth_2 == null ? "" : A.OTWB.B(694229) + Utils.valNull(Depth_2.ToString(), true))

				+ (IsMetered_1 == null ? "" : A.OTWB.B(694256) + Utils.valNull(IsMetered_1.ToString(), true))

				+ (IsTreated_1 == null ? "" : A.OTWB.B(694291) + Utils.valNull(IsTreated_1.ToString(), true))

				+ (IsPotable_1 == null ? "" : A.OTWB.B(694326) + Utils.valNull(IsPotable_1.ToString(), true))

				+ (DateAbandoned_1 == null ? "" : A.OTWB.B(694361) + Utils.valNull(Utils.ToDateString(DateAbandoned_1)))
				+ (DateAbandoned_2 == null ? "" : A.OTWB.B(694404) + Utils.valNull(Utils.ToDateString(DateAbandoned_2)))

				+ (DistanceToNearestSepticTank_1 == null ? "" : A.OTWB.B(694447) + Utils.valNull(DistanceToNearestSepticTank_1.ToString(), true))
				+ (DistanceToNearestSepticTank_2 == null ? "" : A.OTWB.B(694518) + Utils.valNull(DistanceToNearestSepticTank_2.ToString(), true))

				+ (PumpCapacity_1 == null ? "" : A.OTWB.B(694589) + Utils.valNull(PumpCapacity_1.ToString(), true))
				+ (PumpCapacity_2 == null ? "" : A.OTWB.B(694630) + Utils.valNull(PumpCapacity_2.ToString(), true))

				+ (LastInspectionDate_1 == null ? "" : A.OTWB.B(694671) + Utils.valNull(Utils.ToDateString(LastInspectionDate_1)))
				+ (LastInspectionDate_2 == null ? "" : A.OTWB.B(694724) + Utils.valNull(Utils.ToDateString(LastInspectionDate_2)));
		}   //  Search()
	}	// End BoreHole_Search
}
