/*
 * Partial model for a sworn affidavit. It holds declarant and commissioner as ints, a subject, the
 * sworn date, a required type link, an optional bill details link, notes, audit fields, a row
 * version, SysRef and a static SysDataSP.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using static System.Convert;

namespace ErpWeb.Services.Models{
	public partial class Affidavit {
		public int EntryID {get; set ;}
		public int Declarant {get; set ;}
		public string Subject {get; set ;}
		public int CommissionerForOath {get; set ;}
		public DateTime DateSworn {get; set ;}
		public int AffidavitTypeFK {get; set ;}
		/// <summary>
		/// Nullable, unlike AffidavitTypeFK, so an affidavit need not point to bill details.
		/// </summary>
		public int? BillDetailsFK {get; set ;}
		public string Notes {get; set ;}
		public int? CreatedBy {get; set ;}
		public DateTime? CreatedOn {get; set ;}
		public int? UpdatedBy {get; set ;}
		public DateTime? UpdatedOn {get; set ;}
		public bool IsDeleted {get; set ;}
		public long SysRowVersion {get; set ;}
		public string SysRef {get; set ;}
		/// <summary>
		/// Static and backed by _SysDataSP, so a set here is seen by every instance.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	}
}
