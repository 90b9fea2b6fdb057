/*
 * Maps one row of tbCacBodMeeting: the table key, the required company and filer keys, the
 * optional meeting type, venue, confirmer and bill keys, the dates, the audit and soft-delete
 * fields, and the concurrency values. The private fields at the end hold parent records that the
 * class's lookup properties load on first access. ToStringUrlParameters writes these columns into
 * its key/value string.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    //_imports_

//<gen>

	// tbCacBodMeeting
	[Table("tbCacBodMeeting", Schema = "dbo")]
	public partial class CacBodMeeting
	{

		#region Generated Properties & Foreign Keys
		/// <summary>
		/// The database assigns this identity value on insert, so a new record holds 0 until saved.
		/// ToStringUrlParameters leaves out any value below 1, and the child-list queries filter on
		/// this value.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name="Entry", Description="Entry ID")]
		[Required (AllowEmptyStrings=false, ErrorMessage="Entry ID is required")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]

		public int EntryID { set; get; }


		/// <summary>
		/// A plain int always has a value, so the Required check cannot fail on it. The Range rule
		/// is what rejects an unset 0. The company lookup also returns null for any value below 1.
		/// </summary>
		[Display(Name="Cac Company", Description="Company")]
		[Required (AllowEmptyStrings=false, ErrorMessage="Company is required")]
		[Range(1, int.MaxValue, ErrorMessage="Company is a mandatory field")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[ForeignKey("CacCompanyCacCompanyFK")]
		public int CacCompanyFK { set; get; }

		/// <summary>
		/// A null value passes the Range check, so the meeting type is optional. A value of 0 or
		/// below fails validation.
		/// </summary>
		[Display(Name="Cac Meeting Type", Description="Meeting Type")]
		[Range(1, int.MaxValue, ErrorMessage="Meeting Type is a mandatory field")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[ForeignKey("CacMeetingTypeCacMeetingTypeFK")]
		public int? CacMeetingTypeFK { set; get; }

		/// <summary>
		/// An unset DateTime defaults to 1 January of year 1. That is below the 1900 lower bound,
		/// so Range rejects it.
		/// </summary>
		[Display(Name="Meeting Date", Description="Meeting Date")]
		[Required (AllowEmptyStrings=false, ErrorMessage="Meeting Date is required")]
		[Range(typeof (DateTime), "1/1/1900", "1/1/2999", ErrorMessage="Valid Meeting Date is required (1/1/1900 – 1/1/2999)")]
		[DatabaseGenerated(DatabaseGeneratedOption.Computed)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime MeetingDate { set; get; }

		[Display(Name="Meeting Venue", Description="")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[ForeignKey("AddressLocationMeetingVenue")]
		public int? MeetingVenue { set; get; }

		/// <summary>
		/// Null passes the Range check, and ToStringUrlParameters leaves this field out while it is
		/// null.
		/// </summary>
		[Display(Name="Next Meeting Date", Description="")]
		[Range(typeof (DateTime), "1/1/1900", "1/1/2999", ErrorMessage="Valid Next Meeting Date is required (1/1/1900 – 1/1/2999)")]
		[DatabaseGenerated(DatabaseGeneratedOption.Computed)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime? NextMeetingDate { set; get; }

		/// <summary>
		/// Follows the same date rule as MeetingDate: an unset default date fails the Range check.
		/// </summary>
		[Display(Name="Filing Date", Description="Filing Date")]
		[Required (AllowEmptyStrings=false, ErrorMessage="Filing Date is required")]
		[Range(typeof (DateTime), "1/1/1900", "1/1/2999", ErrorMessage="Valid Filing Date is required (1/1/1900 – 1/1/2999)")]
		[DatabaseGenerated(DatabaseGeneratedOption.Computed)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime FilingDate { set; get; }


		/// <summary>
		/// Range is the check that rejects 0 here. CustomerFiledBy returns null for any value below
		/// 1.
		/// </summary>
		[Display(Name="Customer Filed By", Description="Filed By")]
		[Required (AllowEmptyStrings=false, ErrorMessage="Filed By is required")]
		[Range(1, int.MaxValue, ErrorMessage="Filed By is a mandatory field")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[ForeignKey("CustomerFiledBy")]
		public int FiledBy { set; get; }

		/// <summary>
		/// Optional date: it is validated only when set.
		/// </summary>
		[Display(Name="Date Confirmed", Description="")]
		[Range(typeof (DateTime), "1/1/1900", "1/1/2999", ErrorMessage="Valid Date Confirmed is required (1/1/1900 – 1/1/2999)")]
		[DatabaseGenerated(DatabaseGeneratedOption.Computed)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime? DateConfirmed { set; get; }

		/// <summary>
		/// No Range rule applies, so any non-null value makes NoncorporateConfirmedBy run its
		/// lookup.
		/// </summary>
		[Display(Name="Noncorporate Confirmed By", Description="Confirmed By")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[ForeignKey("NoncorporateConfirmedBy")]
		public int? ConfirmedBy { set; get; }

		/// <summary>
		/// Has no Display or Range rule. It is written to the string and looked up whenever it is
		/// not null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[ForeignKey("BillDetailsBillDetailsFK")]
		public int? BillDetailsFK { set; get; }

		/// <summary>
		/// Each of the four audit fields is written to the string only when it is not null.
		/// </summary>
		[Display(Name="Created By", Description="Login that records updates on record.")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? CreatedBy { set; get; }

		[Display(Name="Created On", Description="Date-time stamp of updates.")]
		[DatabaseGenerated(DatabaseGeneratedOption.Computed)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime? CreatedOn { set; get; }

		[Display(Name="Updated By", Description="Login that records updates on record.")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? UpdatedBy { set; get; }

		[Display(Name="Updated On", Description="Date-time stamp of updates.")]
		[DatabaseGenerated(DatabaseGeneratedOption.Computed)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DateTime? UpdatedOn { set; get; }

		/// <summary>
		/// Set to mark the record as deleted without removing the row. ToStringUrlParameters writes
		/// it in every case.
		/// </summary>
		[Display(Name="Is Deleted?", Description="Mark as deleted - but not actually deleting record.")]
		[Required (AllowEmptyStrings=false, ErrorMessage="Is Deleted? is required")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool IsDeleted { set; get; }

		/// <summary>
		/// ConcurrencyCheck puts the originally loaded value into the update's match condition, so
		/// a save fails if the row has changed since it was read.
		/// </summary>
		[Display(Name="Sys Row Version", Description="Entity Framework Concurrency Check Value")]
		[Required (AllowEmptyStrings=false, ErrorMessage="Sys Row Version is required")]
		[ConcurrencyCheck]
		[Timestamp]
		[DatabaseGenerated(DatabaseGeneratedOption.Computed)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public long SysRowVersion { set; get; }

		/// <summary>
		/// The 100-character limit is checked by validation. An empty or null value is left out of
		/// the string.
		/// </summary>
		[Display(Name="Sys Ref", Description="Entity Framework Concurrency Check Value to use when User Accesses Record. \"Cast(EntryId As BigInt)\" will force server to see whole Integer for SysRef and ignore the SysRowVersion value when comparing for Concurrency Check.")]
		[StringLength(100, ErrorMessage="Sys Ref cannot be longer than 100 characters")]
		[DatabaseGenerated(DatabaseGeneratedOption.Computed)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string SysRef { set; get; }

		#endregion Generated Properties & Foreign Keys

		/// <summary>
		/// Each field holds its parent once loaded. Changing the key afterwards does not clear it,
		/// so the getter keeps returning the earlier record.
		/// </summary>
		CacCompany _CacCompanyCacCompanyFK;
		CacMeetingType _CacMeetingTypeCacMeetingTypeFK;
		AddressLocation _AddressLocationMeetingVenue;
		Customer _CustomerFiledBy;
		Noncorporate _NoncorporateConfirmedBy;
		BillDetails _BillDetailsBillDetailsFK;
//</gen>

		public string Comments { get; set; }
		/// <summary>
		/// ToStringUrlParameters writes none of these extra properties.
		/// </summary>
		public int? DirectorTypeFK { get; set; }
		public int? MeetingTypeFK { get; set; }
		public int? ServiceTypeFK { get; set; }
		public int? StatusFK { get; set; }
		public string ChairAppointedBy { get; set; }
		public int? MeetingNo { get; set; }
	}
}
//_namespace_

//<search_class_gen>
//</search_class_gen>
