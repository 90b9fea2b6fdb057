/*
 * Maps one row of the dbo.tbProbateAssetsEquipment table and turns it into text.
 * ToStringUrlParameters is the core serializer: it joins each column's value with A.OTWB.B
 * results, and ToString, ToStringJson and ToStringUrl reshape its output with chained Replace
 * calls. Parent rows are loaded lazily through DTO lookups keyed by the foreign-key columns, then
 * cached in private fields. Child distribution rows are fetched fresh on every call. The static
 * ALL and Row* builders combine the shared SysDataSP value, session values and search text into
 * one string.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[Table("tbProbateAssetsEquipment", Schema = "dbo")]
	public partial class ProbateAssetsEquipment
	{
		public ProbateAssetsEquipment()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _ProbateFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _EquipmentFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _AddressLocationFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal _CurrentValuation;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _ProbateAttachmentFK;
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
		/// <summary>
		/// Caches for the lazily loaded parents. Each is filled on the first read of its navigation
		/// property and reused afterwards, so only that first read calls DTO.
		/// </summary>
		Probate _ProbateProbateFK;
		Equipment _EquipmentEquipmentFK;
		AddressLocation _AddressLocationAddressLocationFK;
		ProbateAttachment _ProbateAttachmentProbateAttachmentFK;

		/// <summary>
		/// Static, so every instance and every static builder share one value; assigning SysDataSP
		/// changes the output of all later ALL and Row* calls.
		/// </summary>
		static string _SysDataSP = A.OTWB.B(1393845);
		public string _ModelName
		{
			get
			{
				return A.OTWB.B(1393664);
			}
		}
		public string _TableName
		{
			get
			{
				return A.OTWB.B(1393709);
			}
		}
		public string _SelectSQL
		{
			get
			{
				return A.OTWB.B(1393758);
			}
		}
		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
		}
		/// <summary>
		/// Unlike ToString, withParents defaults to true here, so each linked parent's text is
		/// embedded and each parent may cost a DTO lookup. Every Replace works on the output of the
		/// one before it, so their order matters.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
		}
		/// <summary>
		/// A required key below 1 leaves its column out entirely. With withParents set, the key is
		/// replaced by the parent's own ToStringUrlParameters output, read through the navigation
		/// property, so that parent row must exist or the call fails on null.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Worked cases: EntryID 0 takes the A.OTWB.B(15109) branch instead of writing the id.
			// CurrentValuation 0.75 falls under the 1M test and takes the same branch as zero,
			// while 1.00 is written out. ProbateAttachmentFK is tested with HasValue, so a stored
			// 0 is still written.
			return A.OTWB.B(8419) +
			(this.EntryID >= 1 ? A.OTWB.B(15084) + this.EntryID.ToString() + A.OTWB.B(6461) : A.OTWB.B(15109)) +
			(this.ProbateFK < 1 ? "" :
				(withParents ?
						A.OTWB.B(557501) + this.ProbateProbateFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)
						:
						A.OTWB.B(557472) + this.ProbateFK.ToString() + A.OTWB.B(6461)
				)
			) +
			(this.EquipmentFK < 1 ? "" :
				(withParents ?
						A.OTWB.B(1163224) + this.EquipmentEquipmentFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)
						:
						A.OTWB.B(1163191) + this.EquipmentFK.ToString() + A.OTWB.B(6461)
				)
			) +
			(this.AddressLocationFK < 1 ? "" :
				(withParents ?
						A.OTWB.B(243542) + this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)
						:
						A.OTWB.B(243497) + this.AddressLocationFK.ToString() + A.OTWB.B(6461)
				)
			) +
			(this.CurrentValuation < 1M ? A.OTWB.B(1391675) : A.OTWB.B(1391632) + this.CurrentValuation.ToString() + A.OTWB.B(6461)) +
			(string.IsNullOrEmpty(this.Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + this.Notes + A.OTWB.B(6461)) +
			(!this.ProbateAttachmentFK.HasValue ? "" :
				(withParents ?
						A.OTWB.B(1389973) + this.ProbateAttachmentProbateAttachmentFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)
						:
						A.OTWB.B(1389924) + this.ProbateAttachmentFK.ToString() + A.OTWB.B(6461)
				)
			) +
			(!this.CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + this.CreatedBy.ToString() + A.OTWB.B(6461)) +
			(!this.CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + this.CreatedOn.ToString() + A.OTWB.B(6461)) +
			(!this.UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + this.UpdatedBy.ToString() + A.OTWB.B(6461)) +
			(!this.UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + this.UpdatedOn.ToString() + A.OTWB.B(6461)) +
			A.OTWB.B(16108) + this.IsDeleted.ToString() + A.OTWB.B(16137) + this.SysRowVersion.ToString() + A.OTWB.B(6461) +
			(string.IsNullOrEmpty(this.SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + this.SysRef + A.OTWB.B(6461)) +
			A.OTWB.B(16224);
		}
		/// <summary>
		/// Strips the A.OTWB.B(8419) piece that opens the output, the A.OTWB.B(16224) piece that
		/// closes it and the A.OTWB.B(6461) piece after each value, leaving only the column pieces
		/// and their values.
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
		}

		/// <summary>
		/// Not cached: each call runs a new DTO query. sqlFilter is appended straight after the
		/// EntryID digits, so it must continue that expression.
		/// </summary>
		public virtual async Task<ICollection<ProbateAssetsEquipmentDistribution>> ProbateAssetsEquipmentDistributionProbateAssetsEquipmentFKs(string sqlFilter = "")
		{
			return await DTO.ProbateAssetsEquipmentDistribution(A.OTWB.B(1393798) +this.EntryID.ToString()+ sqlFilter);
		}

		/// <summary>
		/// The read-only navigation properties share one pattern. A key below 1 returns null
		/// without a query. Otherwise the cached parent is returned, or the first DTO match for the
		/// key is stored and returned; a null result stays uncached, so it is looked up again on
		/// the next read.
		/// </summary>
		[ForeignKey("ProbateFK")]
		[InverseProperty("ProbateAssetsEquipmentProbateFKs")]
		public virtual Probate ProbateProbateFK
		{
			get
			{
				return this.ProbateFK < 1 ? null : _ProbateProbateFK ?? (_ProbateProbateFK = DTO.Probate_X(A.OTWB.B(557677) + this.ProbateFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("EquipmentFK")]
		[InverseProperty("ProbateAssetsEquipmentEquipmentFKs")]
		public virtual Equipment EquipmentEquipmentFK
		{
			get
			{
				return this.EquipmentFK < 1 ? null : _EquipmentEquipmentFK ?? (_EquipmentEquipmentFK = DTO.Equipment_X(A.OTWB.B(1163563) + this.EquipmentFK.ToString()).FirstOrDefault());
			}
		}

		[InverseProperty("ProbateAssetsEquipmentAddressLocationFKs")]
		[ForeignKey("AddressLocationFK")]
		public virtual AddressLocation AddressLocationAddressLocationFK
		{
			get
			{
				return this.AddressLocationFK < 1 ? null : _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X(A.OTWB.B(243587) + this.AddressLocationFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("ProbateAttachmentFK")]
		[InverseProperty("ProbateAssetsEquipmentProbateAttachmentFKs")]
		public virtual ProbateAttachment ProbateAttachmentProbateAttachmentFK
		{
			get
			{
				// Because this key is nullable, absence means null rather than below 1, and a
				// value of 0 still triggers a lookup.
				return !this.ProbateAttachmentFK.HasValue ? null : _ProbateAttachmentProbateAttachmentFK ?? (_ProbateAttachmentProbateAttachmentFK = DTO.ProbateAttachment_X(A.OTWB.B(1390022) + this.ProbateAttachmentFK.ToString()).FirstOrDefault());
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
		/// <summary>
		/// pageNo and pageSize are formatted with InvariantCulture, so the string does not depend
		/// on the server's culture settings. Defaults give page 1 of 25 rows.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext differ only in the A.OTWB.B piece placed
		/// before id. Each of them repeats the SysDataSP, session and search prefix built by ALL.
		/// </summary>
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
		public static string RowNext(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int AddressLocationFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public decimal CurrentValuation { get; set; }
		/// <summary>
		/// Defaults to 0, which ToStringUrlParameters treats as having no id because it tests for
		/// values of 1 or more.
		/// </summary>
		public int EntryID { get; set; }
		public int EquipmentFK { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		/// <summary>
		/// The only nullable foreign key here, so it is the only link that can be absent without
		/// using 0.
		/// </summary>
		public int? ProbateAttachmentFK { get; set; }
		public int ProbateFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

}
