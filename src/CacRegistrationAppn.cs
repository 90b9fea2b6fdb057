using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbCacRegistrationAppn", Schema = "dbo")]
	public partial class CacRegistrationAppn
	{
		public static string SysDataSP {private get;  set; } = "_Sys_Data_POST";
		
		public string _ModelName
		{
			get
			{
				return "CacRegistrationAppn";
			}
		}
		
		public string _TableName
		{
			get
			{
				return "tbCacRegistrationAppn";
			}
		}
		
		public string _SelectSQL
		{
			get
			{
				return "exec _Sys_Data @sql='EXEC [_Sys_Select_CacRegistrationAppn] @id = \"{ID}\";' ";
			}
		}
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + (SysDataSP) + " @sql='EXEC [_Sys_Select_CacRegistrationAppns] @loginEntryFK=\""+ Utils.GetSessionValue(Sessions.UserEntryID) + "\", @os_sid=\"" + Utils.GetSessionValue(Sessions.SessionID) + "\", @search=\"" + Utils.ReplaceQuote(search) + "\", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + "'";
		}
				
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + (SysDataSP) + " @sql='EXEC [_Sys_Select_CacRegistrationAppns] @loginEntryFK=\""+ Utils.GetSessionValue(Sessions.UserEntryID) + "\", @os_sid = \"" + Utils.GetSessionValue(Sessions.SessionID) + "\", @search=\"" + Utils.ReplaceQuote(search) + "\", @id=" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		
		public static string RowLast(int id, string search = "")
		{
			return "exec " + (SysDataSP) + " @sql='EXEC [_Sys_Select_CacRegistrationAppns] @loginEntryFK=\""+ Utils.GetSessionValue(Sessions.UserEntryID) + "\", @os_sid = \"" + Utils.GetSessionValue(Sessions.SessionID) + "\", @search=\"" + Utils.ReplaceQuote(search) + "\", @id_last=" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + (SysDataSP) + " @sql='EXEC [_Sys_Select_CacRegistrationAppns] @loginEntryFK=\""+ Utils.GetSessionValue(Sessions.UserEntryID) + "\", @os_sid = \"" + Utils.GetSessionValue(Sessions.SessionID) + "\", @search=\"" + Utils.ReplaceQuote(search) + "\", @id_previous=" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		
		public static string RowNext(int id, string search = "")
		{
			return "exec " + (SysDataSP) + " @sql='EXEC [_Sys_Select_CacRegistrationAppns] @loginEntryFK=\""+ Utils.GetSessionValue(Sessions.UserEntryID) + "\", @os_sid = \"" + Utils.GetSessionValue(Sessions.SessionID) + "\", @search=\"" + Utils.ReplaceQuote(search) + "\", @id_next=" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
		
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _CacNameReservationFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ApplicantFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _DateSubmitted;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _IncorporationTypeFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateCompleted;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("&", "\",").Replace("=", "=\"").Replace("?", "");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("&", "\",").Replace("=", "=\"").Replace("?", "{")+"\"}";
		}
		
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
			+ (EntryID < 1 ? "" : "entryID=" + EntryID.ToString() + "&")
			+ (CacNameReservationFK < 1 ? "" : withParents ? "cacNameReservationFK=" + CacNameReservationCacNameReservationFK.ToStringUrlParameters(withParents) + "&" : "cacNameReservationFK=" + CacNameReservationFK.ToString() + "&")
			+ (ApplicantFK < 1 ? "" : withParents ? "applicantFK=" + LicensedCustomerApplicantFK.ToStringUrlParameters(withParents) + "&" : "applicantFK=" + ApplicantFK.ToString() + "&")
			+ "dateSubmitted=" + DateSubmitted.ToString() + "&"
			+ (IncorporationTypeFK < 1 ? "" : withParents ? "incorporationTypeFK=" + IncorporationTypeIncorporationTypeFK.ToStringUrlParameters(withParents) + "&" : "incorporationTypeFK=" + IncorporationTypeFK.ToString() + "&")
			+ (!DateCompleted.HasValue ? "" : "dateCompleted=" + DateCompleted.ToString() + "&")
			+ (!BillDetailsFK.HasValue ? "" : withParents ? "billDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "billDetailsFK=" + BillDetailsFK.ToString() + "&")
			+ (!CreatedBy.HasValue ? "" : "createdBy=" + CreatedBy.ToString() + "&")
			+ (!CreatedOn.HasValue ? "" : "createdOn=" + CreatedOn.ToString() + "&")
			+ (!UpdatedBy.HasValue ? "" : "updatedBy=" + UpdatedBy.ToString() + "&")
			+ (!UpdatedOn.HasValue ? "" : "updatedOn=" + UpdatedOn.ToString() + "&")
			+ "isDeleted=" + IsDeleted.ToString() + "&"
			+ "sysRowVersion=" + SysRowVersion.ToString() + "&"
			+ (string.IsNullOrEmpty(SysRef) ? "" : "sysRef=" + SysRef + "&")
			+ "";
		}
		
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}
		
		
		#region Children

			#region OneToMany
				
				public virtual async Task<ICollection<CacRegistrationAppnAttachment>> CacRegistrationAppnAttachmentCacRegistrationAppnFKs(string sqlFilter = "") 
				{
					return DTO.CacRegistrationAppnAttachment_X(sqlFilter + " AND CacRegistrationAppnFK=" + this.EntryID.ToString());
				}
				
				public virtual async Task<ICollection<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessingCacRegistrationAppnFKs(string sqlFilter = "") 
				{
					return DTO.CacRegistrationAppnProcessing_X(sqlFilter + " AND CacRegistrationAppnFK=" + this.EntryID.ToString());
				}
				
				public virtual async Task<ICollection<CacRegistrationAppnProcessingException>> CacRegistrationAppnProcessingExceptionCacRegistrationAppnFKs(string sqlFilter = "") 
				{
					return DTO.CacRegistrationAppnProcessingException_X(sqlFilter + " AND CacRegistrationAppnFK=" + this.EntryID.ToString());
				}
			#endregion

			#region ManyToOne
				
				private CacNameReservation _CacNameReservationCacNameReservationFK;
				
				[InverseProperty("CacRegistrationAppnCacNameReservationFKs")]
				[ForeignKey("CacNameReservationFK")]
				public virtual CacNameReservation CacNameReservationCacNameReservationFK
				{
					get
					{
						return this.CacNameReservationFK<1 ? null : this._CacNameReservationCacNameReservationFK = this._CacNameReservationCacNameReservationFK ?? DTO.CacNameReservation_X("SELECT * FROM tbCacNameReservation WHERE EntryID=" + this.CacNameReservationFK.ToString()).FirstOrDefault();
					}
				}
				
				private LicensedCustomer _LicensedCustomerApplicantFK;
				
				[InverseProperty("CacRegistrationAppnApplicantFKs")]
				[ForeignKey("ApplicantFK")]
				public virtual LicensedCustomer LicensedCustomerApplicantFK
				{
					get
					{
						return this.ApplicantFK<1 ? null : this._LicensedCustomerApplicantFK = this._LicensedCustomerApplicantFK ?? DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID=" + this.ApplicantFK.ToString()).FirstOrDefault();
					}
				}
				
				private IncorporationType _IncorporationTypeIncorporationTypeFK;
				
				[ForeignKey("IncorporationTypeFK")]
				[InverseProperty("CacRegistrationAppnIncorporationTypeFKs")]
				public virtual IncorporationType IncorporationTypeIncorporationTypeFK
				{
					get
					{
						return this.IncorporationTypeFK<1 ? null : this._IncorporationTypeIncorporationTypeFK = this._IncorporationTypeIncorporationTypeFK ?? DTO.IncorporationType_X("SELECT * FROM tbIncorporationType WHERE EntryID=" + this.IncorporationTypeFK.ToString()).FirstOrDefault();
					}
				}
				
				private BillDetails _BillDetailsBillDetailsFK;
				
				[ForeignKey("BillDetailsFK")]
				[InverseProperty("CacRegistrationAppnBillDetailsFKs")]
				public virtual BillDetails BillDetailsBillDetailsFK
				{
					get
					{
						return this.BillDetailsFK==null ? null : this._BillDetailsBillDetailsFK = this._BillDetailsBillDetailsFK ?? DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + this.BillDetailsFK.ToString()).FirstOrDefault();
					}
				}
			#endregion
		#endregion
		public int ApplicantFK { get { return _ApplicantFK; } set { _ApplicantFK = value; } }
		public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
		public int CacNameReservationFK { get { return _CacNameReservationFK; } set { _CacNameReservationFK = value; } }
		public bool CompanyHasShareCapital { get; set; }
		public bool CompanyIsGuarantyByShares { get; set; }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public DateTime? DateCompleted { get { return _DateCompleted; } set { _DateCompleted = value; } }
		public DateTime? DateReserved { get; set; }
		public DateTime DateSubmitted { get { return _DateSubmitted; } set { _DateSubmitted = value; } }
		public string Email { get; set; }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public int IncorporationTypeFK { get { return _IncorporationTypeFK; } set { _IncorporationTypeFK = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public int? ProceedingTypeFK { get; set; }
		public int? ReservedForCompanyFK { get; set; }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public string ReservedBy { get; set; }
		public static string COLUMNS { get; set; }
		/// <summary>The FROM part of the selects of CRUD.CacRegistrationAppn.cs, with the alias CRA that their WHERE uses.</summary>
		public const string FROM = " FROM [dbo].[tbCacRegistrationAppn] CRA";
		public string NoOfShares { get; set; }
	}
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CacRegistrationAppn_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CacNameReservationFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CacNameReservationFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ApplicantFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ApplicantFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateSubmitted_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateSubmitted_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IncorporationTypeFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IncorporationTypeFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateCompleted_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateCompleted_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK_2;
		
		public string SysDataSP { private get;  set; } = "_Sys_Data_POST";
		
		#if REPEAT // built in CacRegistrationAppn_Search.cs
		public string Search()
		{
			return "exec " + (SysDataSP) + " @sql='_Sys_Data_Search @Table=\"tbCacRegistrationAppn\""
			+ ", @UserEntryID=\"" + Utils.GetSessionValue(Sessions.UserEntryID) + "\""
			+ ", @os_sid=\"" + Utils.GetSessionValue(Sessions.SessionID) + "\""
			+ (!EntryID_1.HasValue ? "" : ", @EntryID_1=\"" + Utils.valNull(EntryID_1.ToString(), true) + "\"")
			+ (!EntryID_2.HasValue ? "" : ", @EntryID_2=\"" + Utils.valNull(EntryID_2.ToString(), true) + "\"")
			+ (!CacNameReservationFK_1.HasValue ? "" : ", @CacNameReservationFK_1=\"" + Utils.valNull(CacNameReservationFK_1.ToString(), true) + "\"")
			+ (!CacNameReservationFK_2.HasValue ? "" : ", @CacNameReservationFK_2=\"" + Utils.valNull(CacNameReservationFK_2.ToString(), true) + "\"")
			+ (!ApplicantFK_1.HasValue ? "" : ", @ApplicantFK_1=\"" + Utils.valNull(ApplicantFK_1.ToString(), true) + "\"")
			+ (!ApplicantFK_2.HasValue ? "" : ", @ApplicantFK_2=\"" + Utils.valNull(ApplicantFK_2.ToString(), true) + "\"")
			+ (!DateSubmitted_1.HasValue ? "" : ", @DateSubmitted_1=\"" + Utils.ReplaceQuote(Utils.ToDateString(DateSubmitted_1)) + "\"")
			+ (!DateSubmitted_2.HasValue ? "" : ", @DateSubmitted_2=\"" + Utils.ReplaceQuote(Utils.ToDateString(DateSubmitted_2)) + "\"")
			+ (!IncorporationTypeFK_1.HasValue ? "" : ", @IncorporationTypeFK_1=\"" + Utils.valNull(IncorporationTypeFK_1.ToString(), true) + "\"")
			+ (!IncorporationTypeFK_2.HasValue ? "" : ", @IncorporationTypeFK_2=\"" + Utils.valNull(IncorporationTypeFK_2.ToString(), true) + "\"")
			+ (!DateCompleted_1.HasValue ? "" : ", @DateCompleted_1=\"" + Utils.ReplaceQuote(Utils.ToDateString(DateCompleted_1)) + "\"")
			+ (!DateCompleted_2.HasValue ? "" : ", @DateCompleted_2=\"" + Utils.ReplaceQuote(Utils.ToDateString(DateCompleted_2)) + "\"")
			+ (!BillDetailsFK_1.HasValue ? "" : ", @BillDetailsFK_1=\"" + Utils.valNull(BillDetailsFK_1.ToString(), true) + "\"")
			+ (!BillDetailsFK_2.HasValue ? "" : ", @BillDetailsFK_2=\"" + Utils.valNull(BillDetailsFK_2.ToString(), true) + "\"") + "'";
		}
		#endif
	}
}
