using System.Linq;
using System;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[Table("tbProbateAssetsDebtorsDistribution", Schema = "dbo")]
	public partial class ProbateAssetsDebtorsDistribution
	{
		public ProbateAssetsDebtorsDistribution()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _ProbateAssetsDebtorsFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _ProbateRelativesFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal _AmountDue;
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
		ProbateAssetsDebtors _ProbateAssetsDebtorsProbateAssetsDebtorsFK;
		ProbateRelatives _ProbateRelativesProbateRelativesFK;

		static string _SysDataSP = A.OTWB.B(1393465);
		public string _ModelName
		{
			get
			{
				return A.OTWB.B(1392995);
			}
		}
		public string _TableName
		{
			get
			{
				return A.OTWB.B(1393060);
			}
		}
		#if REPEAT // built in ProbateAssetsDebtorsDistribution.cs
		public string _SelectSQL
		{
			get
			{
				return A.OTWB.B(1393129);
			}
		}
		#endif
		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
		}
		#if REPEAT // built in ProbateAssetsDebtorsDistribution.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
		}
		#endif
		public string ToStringUrlParameters(bool withParents = false)
		{
			return A.OTWB.B(8419) +
			(this.EntryID >= 1 ? A.OTWB.B(15084) + this.EntryID.ToString() + A.OTWB.B(6461) : A.OTWB.B(15109)) +
			(this.ProbateAssetsDebtorsFK < 1 ? "" :
				(withParents ?
						A.OTWB.B(1393291) + this.ProbateAssetsDebtorsProbateAssetsDebtorsFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)
						:
						A.OTWB.B(1393236) + this.ProbateAssetsDebtorsFK.ToString() + A.OTWB.B(6461)
				)
			) +
			(this.ProbateRelativesFK < 1 ? "" :
				(withParents ?
						A.OTWB.B(1390834) + this.ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)
						:
						A.OTWB.B(1390787) + this.ProbateRelativesFK.ToString() + A.OTWB.B(6461)
				)
			) +
			(this.AmountDue < 1M ? A.OTWB.B(288648) : A.OTWB.B(288619) + this.AmountDue.ToString() + A.OTWB.B(6461)) +
			(!this.CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + this.CreatedBy.ToString() + A.OTWB.B(6461)) +
			(!this.CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + this.CreatedOn.ToString() + A.OTWB.B(6461)) +
			(!this.UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + this.UpdatedBy.ToString() + A.OTWB.B(6461)) +
			(!this.UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + this.UpdatedOn.ToString() + A.OTWB.B(6461)) +
			A.OTWB.B(16108) + this.IsDeleted.ToString() + A.OTWB.B(16137) + this.SysRowVersion.ToString() + A.OTWB.B(6461) +
			(string.IsNullOrEmpty(this.SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + this.SysRef + A.OTWB.B(6461)) +
			A.OTWB.B(16224);
		}
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
		}

		[ForeignKey("ProbateAssetsDebtorsFK")]
		[InverseProperty("ProbateAssetsDebtorsDistributionProbateAssetsDebtorsFKs")]
		public virtual ProbateAssetsDebtors ProbateAssetsDebtorsProbateAssetsDebtorsFK
		{
			get
			{
				return this.ProbateAssetsDebtorsFK < 1 ? null : _ProbateAssetsDebtorsProbateAssetsDebtorsFK ?? (_ProbateAssetsDebtorsProbateAssetsDebtorsFK = DTO.ProbateAssetsDebtors_X(A.OTWB.B(1393346) + this.ProbateAssetsDebtorsFK.ToString()).FirstOrDefault());
			}
		}

		[InverseProperty("ProbateAssetsDebtorsDistributionProbateRelativesFKs")]
		[ForeignKey("ProbateRelativesFK")]
		public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
		{
			get
			{
				return this.ProbateRelativesFK < 1 ? null : _ProbateRelativesProbateRelativesFK ?? (_ProbateRelativesProbateRelativesFK = DTO.ProbateRelatives_X(A.OTWB.B(1391011) + this.ProbateRelativesFK.ToString()).FirstOrDefault());
			}
		}

		public static string SysDataSP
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
		#if REPEAT // built in ProbateAssetsDebtorsDistribution.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		public static string RowFirst(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#if REPEAT // built in ProbateAssetsDebtorsDistribution.cs
		public static string RowNext(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ProbateAssetsDebtorsDistribution_Search
	{
		private string _SysDataSP = A.OTWB.B(1393465);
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
		public ProbateAssetsDebtorsDistribution_Search()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _ProbateAssetsDebtorsFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _ProbateAssetsDebtorsFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _ProbateRelativesFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _ProbateRelativesFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _AmountDue_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _AmountDue_2;

		public string Search()
		{
			return
					A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (!this.EntryID_1.HasValue ? "" : A.OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true)) + (!this.EntryID_2.HasValue ? "" : A.OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true)) + (!this.ProbateAssetsDebtorsFK_1.HasValue ? "" : A.OTWB.B(1393542) + Utils.valNull(this.ProbateAssetsDebtorsFK_1.ToString(), true)) + (!this.ProbateAssetsDebtorsFK_2.HasValue ? "" : A.OTWB.B(1393603) + Utils.valNull(this.ProbateAssetsDebtorsFK_2.ToString(), true)) + (!this.ProbateRelativesFK_1.HasValue ? "" : A.OTWB.B(1391351) + Utils.valNull(this.ProbateRelativesFK_1.ToString(), true)) + (!this.ProbateRelativesFK_2.HasValue ? "" : A.OTWB.B(1391404) + Utils.valNull(this.ProbateRelativesFK_2.ToString(), true)) + (!this.AmountDue_1.HasValue ? "" : A.OTWB.B(289111) + Utils.valNull(this.AmountDue_1.ToString(), true)) + (!this.AmountDue_2.HasValue ? "" : A.OTWB.B(289146) + Utils.valNull(this.AmountDue_2.ToString(), true));
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal? AmountDue_1 { get; set; }
		public decimal? AmountDue_2 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ProbateAssetsDebtorsFK_1 { get; set; }
		public int? ProbateAssetsDebtorsFK_2 { get; set; }
		public int? ProbateRelativesFK_1 { get; set; }
		public int? ProbateRelativesFK_2 { get; set; }
	}

}
