/*
 * Maps one row of dbo.tbSqlChangeRequest to an object with the same text and command builders as
 * the other models, plus four parent lookups. RequestedBy, ReviewedBy, ApprovedBy and SupportFK
 * each back a lazily loaded parent property, which queries DTO on first access and keeps the
 * result in a private field. ToStringUrlParameters(true) reads these parents and embeds their own
 * parameter strings. Serialising with parents can therefore trigger several queries, and more
 * still when those parents expand their own parents. The static ALL and Row* builders share the
 * class-wide SysDataSP.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
	
	[Table("tbSqlChangeRequest", Schema = "dbo")]
	public class SqlChangeRequest
	{
		public int EntryID { get; set; }
		public int RequestedBy { get; set; }
		public DateTime DateRequested { get; set; }
		public string RequestNotes { get; set; }
		public string EmailReference { get; set; }
		public int? ReviewedBy { get; set; }
		public int? ApprovedBy { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public int? SupportFK { get; set; }

		public string _ModelName { get { return B(0x13770E); } }
		public string _TableName { get { return B(0x13772F); } }
		public string _SelectSQL { get { return B(0x137754); } }


        
		  public override string ToString()
        {
            // With withParents false, no parent lookups run. The replacements run in order, and
            // every B(0x193D) piece is removed last.
            return ToStringUrlParameters().Replace(B(0x2780), B(0x112A)).Replace(B(0x3AD6), B(0x20E3)).Replace(B(0x193D), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, so unlike ToString it can load all four parents before
            // any replacement runs.
            return ToStringUrlParameters(withParents).Replace(B(0x2780), B(0x112A)).Replace(B(0x3AD6), B(0x20E3)).Replace(B(0xECC), B(0x2E7C)).Replace(B(0x3ADB), B(0xE14)).Replace(B(0x3AE2), B(0x3AE7));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Parent keys differ from plain fields in two ways. A missing key (RequestedBy below
            // 1, or null for the nullable keys) adds nothing at all. With withParents set, the
            // parent's own ToStringUrlParameters(true) goes between a prefix and B(0xE17) instead
            // of the bare id. If a key is set but its lookup finds no row, the parent is null and
            // the nested call throws NullReferenceException. DateRequested is non-nullable, so it
            // is always written. The result ends with B(0x3F60), which ToStringUrl removes.
            return B(0x20E3) +                        (EntryID < 1 ? B(0x3B05) :  B(0x3AEC) + EntryID.ToString() + B(0x193D)) +
                   (           RequestedBy < 1 ?     "" : withParents ? B(0x404CB) + NoncorporateRequestedBy.ToStringUrlParameters(withParents) + B(0xE17) : B(0x404AA) + RequestedBy.ToString() + B(0x193D)) +
                                                     B(0x77C4B) + DateRequested.ToString() + 
                                                     B(0x193D) +
                   (string.IsNullOrEmpty(RequestNotes) ?  B(0x4229F) : B(0x4227C) + RequestNotes + B(0x193D)) +
                   (string.IsNullOrEmpty(EmailReference) ? B(0x1377C6) : B(0x13779F) + EmailReference + B(0x193D)) +
                   (!ReviewedBy.HasValue ? "" : withParents ? B(0x7074) + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + B(0xE17) : B(0x7055) + ReviewedBy.ToString() + B(0x193D)) +
                   (!ApprovedBy.HasValue ? "" : withParents ? B(0x54AA) + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + B(0xE17) : B(0x548B) + ApprovedBy.ToString() + B(0x193D)) +
                   (!CreatedBy.HasValue ? B(0x3E19) : B(0x3DFC) + CreatedBy.ToString() + B(0x193D)) +
                   (!CreatedOn.HasValue ? B(0x3E55) : B(0x3E38) + CreatedOn.ToString() + B(0x193D)) +
                   (!UpdatedBy.HasValue ? B(0x3E91) : B(0x3E74) + UpdatedBy.ToString() + B(0x193D)) +
                   (!UpdatedOn.HasValue ? B(0x3ECD) : B(0x3EB0) + UpdatedOn.ToString() + B(0x193D)) + B(0x3EEC) +
                                                     IsDeleted.ToString() +  B(0x3F09) + 
                                                     SysRowVersion.ToString() + B(0x193D) +
                   (string.IsNullOrEmpty(SysRef) ? B(0x3F47) : B(0x3F30) + SysRef + B(0x193D)) +
                   (           !SupportFK.HasValue ?     "" : withParents ? B(0x95CA5) + SupportSupportFK.ToStringUrlParameters(withParents) + B(0xE17) : B(0x95C88) + SupportFK.ToString() + B(0x193D)) + B(0x3F60);
        }

        public string ToStringUrl()
        {
            // Removes B(0x20E3), B(0x3F60) and B(0x193D), including any that occur inside field
            // values.
            return ToStringUrlParameters().Replace(B(0x20E3), "").Replace(B(0x3F60), "").Replace(B(0x193D), "");
        }
        #region SqlChangeRequestDetailsSqlChangeRequestFKs
		/// <summary>
		/// Every call runs a new awaited DTO query on this EntryID, and nothing is cached. A
		/// non-empty sqlFilter is appended after B(0x40E3).
		/// </summary>
		public virtual async Task<ICollection<SqlChangeRequestDetails>> SqlChangeRequestDetailsSqlChangeRequestFKs(string sqlFilter = "") => await DTO.SqlChangeRequestDetails(B(0x1791E9) + EntryID.ToString() + (sqlFilter == "" ? "" : B(0x40E3) + sqlFilter));
        #endregion
		#region NoncorporateRequestedBy
		/// <summary>
		/// Holds the loaded requester and stays null until a lookup finds a row.
		/// </summary>
		private Noncorporate noncorporateRequestedBy;
		/// <summary>
		/// Returns null without querying when RequestedBy is below 1. Otherwise the first get
		/// queries DTO.Noncorporate_X with B(0x2BBD9) and the id, and keeps FirstOrDefault. When no
		/// row matches, the field stays null, so every later get queries again. The cached object
		/// is not cleared when RequestedBy changes, so the earlier parent is still returned after a
		/// key change.
		/// </summary>
		[ForeignKey("RequestedBy")]	[InverseProperty("SqlChangeRequestRequestedBys")]
		public virtual Noncorporate NoncorporateRequestedBy { get { return RequestedBy < 1 ? null : noncorporateRequestedBy ?? (noncorporateRequestedBy = DTO.Noncorporate_X(B(0x2BBD9) + RequestedBy.ToString()).FirstOrDefault()); } }
		#endregion

		#region NoncorporateReviewedBy
		private Noncorporate noncorporateReviewedBy;
		/// <summary>
		/// Uses the same pattern keyed on ReviewedBy; a null ReviewedBy means no query.
		/// </summary>
		[ForeignKey("ReviewedBy")]	[InverseProperty("SqlChangeRequestReviewedBys")]
		public virtual Noncorporate NoncorporateReviewedBy { get { return !ReviewedBy.HasValue ? null : noncorporateReviewedBy ?? (noncorporateReviewedBy = DTO.Noncorporate_X(B(0x2BBD9) + ReviewedBy.ToString()).FirstOrDefault()); } }
		#endregion

		#region NoncorporateApprovedBy
		private Noncorporate noncorporateApprovedBy;
		/// <summary>
		/// Uses the same pattern keyed on ApprovedBy, with the same B(0x2BBD9) lookup.
		/// </summary>
		[ForeignKey("ApprovedBy")]	[InverseProperty("SqlChangeRequestApprovedBys")]
		public virtual Noncorporate NoncorporateApprovedBy { get { return !ApprovedBy.HasValue ? null : noncorporateApprovedBy ?? (noncorporateApprovedBy = DTO.Noncorporate_X(B(0x2BBD9) + ApprovedBy.ToString()).FirstOrDefault()); } }
		#endregion

		#region SupportSupportFK
		private Support supportSupportFK;
		/// <summary>
		/// Uses the same caching pattern, but queries DTO.Support_X with B(0x95939) and SupportFK;
		/// a null SupportFK returns null.
		/// </summary>
		[ForeignKey("SupportFK")]	[InverseProperty("SqlChangeRequestSupportFKs")]
		public virtual Support SupportSupportFK { get { return !SupportFK.HasValue ? null : supportSupportFK ?? (supportSupportFK = DTO.Support_X(B(0x95939) + SupportFK.ToString()).FirstOrDefault()); } }
		#endregion

		#region Sql static configs
		//We have this weird object passed between data layer classes, to make it easy/possible to configure which dbo to use when retrieving .NET object from Sql View
			private static string sysDataSP = B(0x1377EF); public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; }}

			/// <summary>
			/// Reads the static SysDataSP, which is shared by all instances and callers and can be
			/// set but not read from outside. The session user id and session id are read on every
			/// call. For example, pageNo 3 and pageSize 25 are written as 3 and 25 in every
			/// culture.
			/// </summary>
			public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
			{
                return B(0x165A) + SysDataSP                                 + B(0x3FF5) +
                Utils.GetSessionValue(Sessions.UserEntryID, B(0x5F5))  + B(0x4008) +
                Utils.GetSessionValue(Sessions.SessionID, B(0x5F5))    + B(0x402B) +
                Utils.valNull(search)                                   + B(0x4044) + pageNo.ToString(CultureInfo.InvariantCulture) + B(0x405D) +
                pageSize.ToString(CultureInfo.InvariantCulture);
			}

			/// <summary>
			/// Shares the ALL prefix; only the piece before the invariant-culture id differs
			/// between RowFirst, RowLast, RowPrevious and RowNext.
			/// </summary>
			public static string RowFirst(int id, string search = "")
			{
                return B(0x165A) + SysDataSP                                 + B(0x3FF5) +
                Utils.GetSessionValue(Sessions.UserEntryID, B(0x5F5))  + B(0x4008) +
                Utils.GetSessionValue(Sessions.SessionID, B(0x5F5))    + B(0x402B) +
                Utils.valNull(search)                                   + B(0x407A) + id.ToString(CultureInfo.InvariantCulture);
            }

			public static string RowLast(int id, string search = "")
			{
                return B(0x165A) + SysDataSP                                 + B(0x3FF5) +
                Utils.GetSessionValue(Sessions.UserEntryID, B(0x5F5))  + B(0x4008) +
                Utils.GetSessionValue(Sessions.SessionID, B(0x5F5))    + B(0x402B) +
                Utils.valNull(search)                                   + B(0x4097) + id.ToString(CultureInfo.InvariantCulture);
            }

			public static string RowPrevious(int id, string search = "")
			{
                return B(0x165A) + SysDataSP                                 + B(0x3FF5) +
                Utils.GetSessionValue(Sessions.UserEntryID, B(0x5F5))  + B(0x4008) +
                Utils.GetSessionValue(Sessions.SessionID, B(0x5F5))    + B(0x402B) +
                Utils.valNull(search)                                   + B(0x40B2) + id.ToString(CultureInfo.InvariantCulture);
            }

			public static string RowNext(int id, string search = "")
			{
                return B(0x165A) + SysDataSP + B(0x3FF5) +
                Utils.GetSessionValue(Sessions.UserEntryID, B(0x5F5)) + B(0x4008) +
                Utils.GetSessionValue(Sessions.SessionID, B(0x5F5)) + B(0x402B) +
                Utils.valNull(search) + B(0x40D5) + id.ToString(CultureInfo.InvariantCulture);
            }
		#endregion
	}
}
