using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	public partial class LucCharge_Search
	{

		int? _EntryID_1;
		public int? EntryID_1
		{
			get
			{
				return this._EntryID_1;
			}
			set
			{
				this._EntryID_1 = value;
			}
		}

		int? _EntryID_2;
		public int? EntryID_2
		{
			get
			{
				return this._EntryID_2;
			}
			set
			{
				this._EntryID_2 = value;
			}
		}

		int? _LucBuildingFK_1;
		public int? LucBuildingFK_1
		{
			get
			{
				return this._LucBuildingFK_1;
			}
			set
			{
				this._LucBuildingFK_1 = value;
			}
		}

		int? _LucBuildingFK_2;
		public int? LucBuildingFK_2
		{
			get
			{
				return this._LucBuildingFK_2;
			}
			set
			{
				this._LucBuildingFK_2 = value;
			}
		}

		decimal? _SquareMeterAreaOccupied_1;
		public decimal? SquareMeterAreaOccupied_1
		{
			get
			{
				return this._SquareMeterAreaOccupied_1;
			}
			set
			{
				this._SquareMeterAreaOccupied_1 = value;
			}
		}

		decimal? _SquareMeterAreaOccupied_2;
		public decimal? SquareMeterAreaOccupied_2
		{
			get
			{
				return this._SquareMeterAreaOccupied_2;
			}
			set
			{
				this._SquareMeterAreaOccupied_2 = value;
			}
		}

		int? _OccupantFK_1;
		public int? OccupantFK_1
		{
			get
			{
				return this._OccupantFK_1;
			}
			set
			{
				this._OccupantFK_1 = value;
			}
		}

		int? _OccupantFK_2;
		public int? OccupantFK_2
		{
			get
			{
				return this._OccupantFK_2;
			}
			set
			{
				this._OccupantFK_2 = value;
			}
		}

		DateTime? _StartDate_1;
		public DateTime? StartDate_1
		{
			get
			{
				return this._StartDate_1;
			}
			set
			{
				this._StartDate_1 = value;
			}
		}

		DateTime? _StartDate_2;
		public DateTime? StartDate_2
		{
			get
			{
				return this._StartDate_2;
			}
			set
			{
				this._StartDate_2 = value;
			}
		}

		DateTime? _EndDate_1;
		public DateTime? EndDate_1
		{
			get
			{
				return this._EndDate_1;
			}
			set
			{
				this._EndDate_1 = value;
			}
		}

		DateTime? _EndDate_2;
		public DateTime? EndDate_2
		{
			get
			{
				return this._EndDate_2;
			}
			set
			{
				this._EndDate_2 = value;
			}
		}

		int? _BillDetailsFK_1;
		public int? BillDetailsFK_1
		{
			get
			{
				return this._BillDetailsFK_1;
			}
			set
			{
				this._BillDetailsFK_1 = value;
			}
		}

		int? _BillDetailsFK_2;
		public int? BillDetailsFK_2
		{
			get
			{
				return this._BillDetailsFK_2;
			}
			set
			{
				this._BillDetailsFK_2 = value;
			}
		}

		#if REPEAT // built in LucCharge.Search.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " "
				+ "0, "
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1.HasValue ? "," + Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2.HasValue ? "," + Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (LucBuildingFK_1.HasValue ? "," + Utils.valNull(LucBuildingFK_1.ToString(), true) : "")
				+ (LucBuildingFK_2.HasValue ? "," + Utils.valNull(LucBuildingFK_2.ToString(), true) : "")
				+ (SquareMeterAreaOccupied_1.HasValue ? "," + Utils.valNull(SquareMeterAreaOccupied_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (SquareMeterAreaOccupied_2.HasValue ? "," + Utils.valNull(SquareMeterAreaOccupied_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (OccupantFK_1.HasValue ? "," + Utils.valNull(OccupantFK_1.ToString(), true) : "")
				+ (OccupantFK_2.HasValue ? "," + Utils.valNull(OccupantFK_2.ToString(), true) : "")
				+ (StartDate_1.HasValue ? "," + Utils.valNull(Utils.ToDateString(StartDate_1)) : "")
				+ (StartDate_2.HasValue ? "," + Utils.valNull(Utils.ToDateString(StartDate_2)) : "")
				+ (EndDate_1.HasValue ? "," + Utils.valNull(Utils.ToDateString(EndDate_1)) : "")
				+ (EndDate_2.HasValue ? "," + Utils.valNull(Utils.ToDateString(EndDate_2)) : "")
				+ (BillDetailsFK_1.HasValue ? "," + Utils.valNull(BillDetailsFK_1.ToString(), true) : "")
				+ (BillDetailsFK_2.HasValue ? "," + Utils.valNull(BillDetailsFK_2.ToString(), true) : "");
		}
		#endif
	}
}
