/*
 * Maps rows of dbo.tbDrivingLicenseAppn to an object, builds text forms of a row, lazily loads the
 * parent rows its key columns point to, and queries child tables by this row's EntryID. It also
 * builds exec command strings for a stored procedure whose name is held in SysDataSP. Parent
 * getters fetch through DTO helpers on first read and cache any row they find in private fields.
 * The static row-navigation builders and the search model's Search all start with the procedure
 * name followed by the current session's user and session values. DrivingLicenseAppn_Search holds
 * an optional pair of values per column and emits only the ones that are set.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Dynamic;

namespace ErpWeb.Services.Models
{
	#region Model
	[Table("tbDrivingLicenseAppn", Schema = "dbo")]
	public partial class DrivingLicenseAppn
	{
		/// <summary>
		/// Backing fields are hidden from debugger variable windows by DebuggerBrowsable Never, so
		/// inspect the public properties instead.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _EntryID;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _ApplicantFK;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _DateSubmitted;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateCompleted;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _DrivingLicenseClassFK;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _DrivingSchoolFK;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _BillDetailsFK;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _CreatedBy;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _UpdatedBy;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _IsDeleted;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _RoadTypeFK;

		/// <summary>
		/// Caches for lazily loaded parent rows. Each stays null until its navigation getter first
		/// finds a row, and no setter in this class clears it.
		/// </summary>
		private Noncorporate _NoncorporateApplicantFK;
		private DrivingLicenseClass _DrivingLicenseClassDrivingLicenseClassFK;
		private Corporate _CorporateDrivingSchoolFK;
		private BillDetails _BillDetailsBillDetailsFK;
		private RoadType _RoadTypeRoadTypeFK;
		public DrivingLicenseAppn()
		{
		}
		#region Properties
		/// <summary>
		/// Fixed names of the model, its table and a select over all rows, exposed as instance
		/// properties.
		/// </summary>
		public string _ModelName { get { return "DrivingLicenseAppn"; } }
		public string _TableName { get { return "tbDrivingLicenseAppn"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbDrivingLicenseAppn"; } }

		/// <summary>
		/// Static, so assigning SysDataSP changes the procedure name for every instance and for
		/// every static command builder below. The getter is private, so callers can set the name
		/// but not read it.
		/// </summary>
		private static string _SysDataSP = "spSysdata";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion
		#region ToString
		/// <summary>
		/// Takes the no-parents form and rewrites its punctuation: every { is removed, every }
		/// becomes {, and every comma is removed. For example, the fragment
		/// {"EntryID":5,"SysRowVersion":7,} becomes "EntryID":5"SysRowVersion":7{.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "{").Replace(",", "");
		}

		/// <summary>
		/// Unlike ToString, this includes parent rows by default, which reads each parent
		/// navigation property and so may query the database. It then also turns colons into equals
		/// signs and removes double quotes, so "EntryID":5, becomes EntryID=5.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "{").Replace(",", "").Replace(":", "=").Replace("\"", "");
		}

		/// <summary>
		/// Builds a brace-wrapped run of "Name":value, pairs. EntryID and ApplicantFK are left out
		/// when below 1, nullable columns when null, and SysRef when null or empty; DateSubmitted,
		/// IsDeleted and SysRowVersion are always written. With withParents, each present key is
		/// replaced by its parent's own output, and withParents is passed on, so parents of parents
		/// nest too. That requires each present key to resolve to a parent row, because
		/// ToStringUrlParameters is called on the navigation result. DateTime values use the
		/// current culture's ToString, and IsDeleted is lowercased to true or false.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{"+
							(EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + ",") +
							(ApplicantFK < 1 ? "" : 
								(!withParents ? "\"ApplicantFK\":" + ApplicantFK.ToString() + "," : "\"NoncorporateApplicantFK\":" + NoncorporateApplicantFK.ToStringUrlParameters(withParents) + "}")) +
							"\"DateSubmitted\":" + DateSubmitted.ToString() + "," +
							((DateCompleted==null) ? "" : "\"DateCompleted\":" + DateCompleted.ToString() + ",") +
							(!DrivingLicenseClassFK.HasValue ? "" : (withParents ? "\"DrivingLicenseClassDrivingLicenseClassFK\":" + DrivingLicenseClassDrivingLicenseClassFK.ToStringUrlParameters(withParents) + "}," : "\"DrivingLicenseClassFK\":" + DrivingLicenseClassFK.ToString() + ",")) +
							(!DrivingSchoolFK.HasValue ? "" : (withParents ? "\"CorporateDrivingSchoolFK\":" + CorporateDrivingSchoolFK.ToStringUrlParameters(withParents) + "}," : "\"DrivingSchoolFK\":" + DrivingSchoolFK.ToString() + ",")) +
							(!BillDetailsFK.HasValue ? "" : (withParents ? "\"BillDetailsBillDetailsFK\":" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "}," : "\"BillDetailsFK\":" + BillDetailsFK.ToString() + ",")) +
							(CreatedBy == null ? "" : "\"CreatedBy\":" + CreatedBy.ToString() + ",") +
							(CreatedOn == null ? "" : "\"CreatedOn\":" + CreatedOn.ToString() + ",") +
							(UpdatedBy == null ? "" : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",") +
							(UpdatedOn == null ? "" : "\"UpdatedOn\":" + UpdatedOn.ToString() + ",") +
							"\"IsDeleted\":" + IsDeleted.ToString().ToLower() + "," +
							"\"SysRowVersion\":" + SysRowVersion.ToString() + "," +
							(string.IsNullOrEmpty(SysRef) ? "" : "\"SysRef\":" + SysRef + ",") +
							(!RoadTypeFK.HasValue ? "" : (withParents ? "\"RoadTypeRoadTypeFK\":" + RoadTypeRoadTypeFK.ToStringUrlParameters(withParents) + "}" : "\"RoadTypeFK\":" + RoadTypeFK.ToString() + ",")) +
							"}";
		}

		/// <summary>
		/// Drops all braces and commas from the no-parents form but keeps colons and quotes, so
		/// {"EntryID":5,"IsDeleted":false,} becomes "EntryID":5"IsDeleted":false.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
		}
		#endregion
		#region Child Properties
		#endregion
		#region Parents Properties
		/// <summary>
		/// Navigation to the Noncorporate row whose EntryID equals ApplicantFK. It returns null
		/// without querying when ApplicantFK is below 1. Otherwise it returns the cached row, or
		/// runs the select through DTO.Noncorporate_X and caches the first result. When no row
		/// matches, the cache stays null and the next read queries again.
		/// </summary>
		[InverseProperty("DrivingLicenseAppnApplicantFKs")]
		[ForeignKey("ApplicantFK")]
		public virtual Noncorporate NoncorporateApplicantFK
		{
 			get
			{
 				return (ApplicantFK >= 1 ? _NoncorporateApplicantFK = _NoncorporateApplicantFK ?? DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ApplicantFK.ToString()).FirstOrDefault() : null);
			}
		}
		/// <summary>
		/// Same lazy pattern for DrivingLicenseClassFK, but the guard is HasValue, so a key of 0 or
		/// a negative key still runs the query.
		/// </summary>
		[InverseProperty("DrivingLicenseAppnDrivingLicenseClassFKs")]
		[ForeignKey("DrivingLicenseClassFK")]
		public virtual DrivingLicenseClass DrivingLicenseClassDrivingLicenseClassFK
		{
 			get
			{
 				return (DrivingLicenseClassFK.HasValue ? _DrivingLicenseClassDrivingLicenseClassFK = _DrivingLicenseClassDrivingLicenseClassFK ?? DTO.DrivingLicenseClass_X("SELECT * FROM tbDrivingLicenseClass WHERE EntryID=" + DrivingLicenseClassFK.ToString()).FirstOrDefault() : null);
			}
		}
		/// <summary>
		/// Loads the Corporate row named by DrivingSchoolFK through DTO.Corporate_X, with the same
		/// HasValue guard and caching. ForeignKey ties it to that key column, and InverseProperty
		/// names the matching collection on Corporate.
		/// </summary>
		[ForeignKey("DrivingSchoolFK")]
		[InverseProperty("DrivingLicenseAppnDrivingSchoolFKs")]
		public virtual Corporate CorporateDrivingSchoolFK
		{
 			get
			{
 				return (DrivingSchoolFK.HasValue ? _CorporateDrivingSchoolFK = _CorporateDrivingSchoolFK ?? DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + DrivingSchoolFK.ToString()).FirstOrDefault() : null);
			}
		}
		/// <summary>
		/// Loads the BillDetails row named by BillDetailsFK, guarded by HasValue and cached like
		/// the other parents.
		/// </summary>
		[InverseProperty("DrivingLicenseAppnBillDetailsFKs")]
		[ForeignKey("BillDetailsFK")]
		public virtual BillDetails BillDetailsBillDetailsFK
		{
 			get
			{
 				return (BillDetailsFK.HasValue ? _BillDetailsBillDetailsFK = _BillDetailsBillDetailsFK ?? DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault() : null);
			}
		}
		/// <summary>
		/// Loads the RoadType row named by RoadTypeFK, guarded by HasValue and cached like the
		/// other parents.
		/// </summary>
		[ForeignKey("RoadTypeFK")]
		[InverseProperty("DrivingLicenseAppnRoadTypeFKs")]
		public virtual RoadType RoadTypeRoadTypeFK
		{
 			get
			{
 				return (RoadTypeFK.HasValue ? _RoadTypeRoadTypeFK = _RoadTypeRoadTypeFK ?? DTO.RoadType_X("SELECT * FROM tbRoadType WHERE EntryID=" + RoadTypeFK.ToString()).FirstOrDefault() : null);
			}
		}
		#endregion
		#region Child Query Properties
		public virtual async Task<ICollection<DrivingLicense>> DrivingLicenseDrivingLicenseAppnFKs(string sqlFilter = "")
		{
			return DTO.DrivingLicense(await Utils.V("SELECT * FROM [dbo].[tbDrivingLicense] WHERE DrivingLicenseAppnFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}

		/// <summary>
		/// Same query shape against tbDrivingLicenseAppnAttachment, converted by
		/// DTO.DrivingLicenseAppnAttachment.
		/// </summary>
		public virtual async Task<ICollection<DrivingLicenseAppnAttachment>> DrivingLicenseAppnAttachmentDrivingLicenseAppnFKs(string sqlFilter = "")
		{
			return DTO.DrivingLicenseAppnAttachment(await Utils.V("SELECT * FROM [dbo].[tbDrivingLicenseAppnAttachment] WHERE DrivingLicenseAppnFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}

		/// <summary>
		/// Same query shape against tbDrivingLicenseAppnProcessing, converted by
		/// DTO.DrivingLicenseAppnProcessing.
		/// </summary>
		public virtual async Task<ICollection<DrivingLicenseAppnProcessing>> DrivingLicenseAppnProcessingDrivingLicenseAppnFKs(string sqlFilter = "")
		{
			return DTO.DrivingLicenseAppnProcessing(await Utils.V("SELECT * FROM [dbo].[tbDrivingLicenseAppnProcessing] WHERE DrivingLicenseAppnFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}

		/// <summary>
		/// Same query shape against tbDrivingLicenseAppnProcessingException, converted by
		/// DTO.DrivingLicenseAppnProcessingException.
		/// </summary>
		public virtual async Task<ICollection<DrivingLicenseAppnProcessingException>> DrivingLicenseAppnProcessingExceptionDrivingLicenseAppnFKs(string sqlFilter = "")
		{
			return DTO.DrivingLicenseAppnProcessingException(await Utils.V("SELECT * FROM [dbo].[tbDrivingLicenseAppnProcessingException] WHERE DrivingLicenseAppnFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}
		#endregion
		#region Parent Query Properties
		#endregion

		#region SDA

		#region Static Methods
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @app=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @ses=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @app=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @ses=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @app=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @ses=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @app=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @ses=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @app=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @ses=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		#endregion
		#region Methods
		#endregion
		/// <summary>
		/// Plain pass-through properties over the backing fields. Setting a key property does not
		/// reset the cached parent object, so a parent that has already been read keeps being
		/// returned.
		/// </summary>
		public int ApplicantFK { get { return _ApplicantFK; } set { _ApplicantFK = value; } }
		public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public DateTime? DateCompleted { get { return _DateCompleted; } set { _DateCompleted = value; } }
		public DateTime DateSubmitted { get { return _DateSubmitted; } set { _DateSubmitted = value; } }
		public int? DrivingLicenseClassFK { get { return _DrivingLicenseClassFK; } set { _DrivingLicenseClassFK = value; } }
		public int? DrivingSchoolFK { get { return _DrivingSchoolFK; } set { _DrivingSchoolFK = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public int? RoadTypeFK { get { return _RoadTypeFK; } set { _RoadTypeFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
	#endregion

	#region Search Model
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DrivingLicenseAppn_Search
	{
		/// <summary>
		/// Each column has an optional _1 and _2 value, and Search passes each one only when it has
		/// a value. The Bind attribute on the class keeps MVC model binding from filling SysDataSP
		/// from request data.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _EntryID_1;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _EntryID_2;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _ApplicantFK_1;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _ApplicantFK_2;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateSubmitted_1;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateSubmitted_2;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateCompleted_1;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateCompleted_2;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _DrivingLicenseClassFK_1;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _DrivingLicenseClassFK_2;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _DrivingSchoolFK_1;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _DrivingSchoolFK_2;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _BillDetailsFK_1;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _BillDetailsFK_2;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _RoadTypeFK_1;
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _RoadTypeFK_2;
		/// <summary>
		/// Per-instance procedure name, separate from the static one on DrivingLicenseAppn, so
		/// changing one leaves the other unchanged. Its getter is private, so only this class can
		/// read it.
		/// </summary>
		private string _SysDataSP = "spSysdata";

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

		public string Search()
		{
			return @"exec " + SysDataSP + @" @app=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @ses=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				(!EntryID_1.HasValue ? "" : @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(!ApplicantFK_1.HasValue ? "" : @", @ApplicantFK_1=" + Utils.valNull(ApplicantFK_1.ToString(), true)) +
				(!ApplicantFK_2.HasValue ? "" : @", @ApplicantFK_2=" + Utils.valNull(ApplicantFK_2.ToString(), true)) +
				(!DateSubmitted_1.HasValue ? "" : @", @DateSubmitted_1=" + Utils.valNull(Utils.ToDateString(DateSubmitted_1))) +
				(!DateSubmitted_2.HasValue ? "" : @", @DateSubmitted_2=" + Utils.valNull(Utils.ToDateString(DateSubmitted_2))) +
				(!DateCompleted_1.HasValue ? "" : @", @DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1))) +
				(!DateCompleted_2.HasValue ? "" : @", @DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2))) +
				(!DrivingLicenseClassFK_1.HasValue ? "" : @", @DrivingLicenseClassFK_1=" + Utils.valNull(DrivingLicenseClassFK_1.ToString(), true)) +
				(!DrivingLicenseClassFK_2.HasValue ? "" : @", @DrivingLicenseClassFK_2=" + Utils.valNull(DrivingLicenseClassFK_2.ToString(), true)) +
				(!DrivingSchoolFK_1.HasValue ? "" : @", @DrivingSchoolFK_1=" + Utils.valNull(DrivingSchoolFK_1.ToString(), true)) +
				(!DrivingSchoolFK_2.HasValue ? "" : @", @DrivingSchoolFK_2=" + Utils.valNull(DrivingSchoolFK_2.ToString(), true)) +
				(!BillDetailsFK_1.HasValue ? "" : @", @BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
				(!BillDetailsFK_2.HasValue ? "" : @", @BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) +
				(!RoadTypeFK_1.HasValue ? "" : @", @RoadTypeFK_1=" + Utils.valNull(RoadTypeFK_1.ToString(), true)) +
				(!RoadTypeFK_2.HasValue ? "" : @", @RoadTypeFK_2=" + Utils.valNull(RoadTypeFK_2.ToString(), true));
		}
	}
	#endregion
}
