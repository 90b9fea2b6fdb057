using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	[Table("tbExpatriateQuota", Schema="dbo")]
	public partial class ExpatriateQuota
	{
		public ExpatriateQuota() { }

		static string _sysDataSP = "dbo.sp_tpExpatriateQuota";

		public string _ModelName => "ExpatriateQuota";
		public string _TableName => "tbExpatriateQuota";
		public string _SelectSQL => "SELECT * FROM [dbo].[tbExpatriateQuota]";

		public override string ToString ()
		{
			return ToStringUrlParameters().Replace("&=&", "?").Replace("&~&", "=").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&=&", "?").Replace("&~&", "=").Replace("&#38;", "%26").Replace("&~~~&", ",").Replace("&~~~~&", "");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "&" + (EntryID<1 ? "" : "EntryID&~&" + EntryID.ToString() + "&") + (Expatriate<1 ? "" : withParents ? "NoncorporateExpatriate&=&" + NoncorporateExpatriate.ToStringUrlParameters(withParents) + "&" : "Expatriate&~&" + Expatriate.ToString() + "&") + (Employer<1 ? "" : withParents ? "CustomerEmployer&=&" + CustomerEmployer.ToStringUrlParameters(withParents) + "&" : "Employer&~&" + Employer.ToString() + "&") + (EmploymentAddress<1 ? "" : withParents ? "AddressLocationEmploymentAddress&=&" + AddressLocationEmploymentAddress.ToStringUrlParameters(withParents) + "&" : "EmploymentAddress&~&" + EmploymentAddress.ToString() + "&") + "DateGranted&~&" + this.DateGranted.ToString() + "&" + (!DateExpired.HasValue ? "" : "DateExpired&~&" + DateExpired.ToString() + "&") + (!ExpectedAnnualEmolument.HasValue ? "" : "ExpectedAnnualEmolument&~&" + ExpectedAnnualEmolument.ToString() + "&") + (string.IsNullOrEmpty(Ref) ? "" : "Ref&~&" + Ref + "&") + (string.IsNullOrEmpty(Notes) ? "" : "Notes&~&" + Notes + "&") + (!CreatedBy.HasValue ? "" : "CreatedBy&~&" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn&~&" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy&~&" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn&~&" + UpdatedOn.ToString() + "&") + "IsDeleted&~&" + IsDeleted.ToString() + "&" + "SysRowVersion&~&" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef&~&" + SysRef + "&") + "";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&=&", "").Replace("&~&", "").Replace("&", "");
		}

		public virtual async Task <ICollection<TravelHistory>> TravelHistoryExpatriateQuotaFKs(string sqlFilter = "")
		{
			return await Task.Run(() => DTO.TravelHistory_X((string.IsNullOrEmpty(sqlFilter) ? "" : sqlFilter + " AND ") + " [ExpatriateQuota] = " + EntryID.ToString() ));
		}

		///////////////////
		// Navigation Properties
		///////////////////
		private Noncorporate _noncorporateExpatriate;
		[InverseProperty("ExpatriateQuotaExpatriates")]
		[ForeignKey("Expatriate")]
		public virtual Noncorporate NoncorporateExpatriate => Expatriate < 1 ? null : _noncorporateExpatriate ?? (_noncorporateExpatriate = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE [EntryID] = " + Expatriate.ToString()).FirstOrDefault());
		private Customer _customerEmployer;
		[InverseProperty("ExpatriateQuotaEmployers")]
		[ForeignKey("Employer")]
		public virtual Customer CustomerEmployer => Employer < 1 ? null : _customerEmployer ?? (_customerEmployer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE [EntryID] = " + Employer.ToString()).FirstOrDefault());
		private AddressLocation _addressLocationEmploymentAddress;
		[InverseProperty("ExpatriateQuotaEmploymentAddresss")]
		[ForeignKey("EmploymentAddress")]
		public virtual AddressLocation AddressLocationEmploymentAddress => EmploymentAddress < 1 ? null : _addressLocationEmploymentAddress ?? (_addressLocationEmploymentAddress = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE [EntryID] = " + EmploymentAddress.ToString()).FirstOrDefault());

		public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value;} }
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"EXEC {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search = {Utils.valNull(search)}, @PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "")
		{
			return $"EXEC {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search = {Utils.valNull(search)}, @First = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "")
		{
			return $"EXEC {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search = {Utils.valNull(search)}, @Last = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return $"EXEC {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search = {Utils.valNull(search)}, @Previous = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "")
		{
			return $"EXEC {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search = {Utils.valNull(search)}, @Next = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? DateExpired { get; set; }
		public DateTime DateGranted { get; set; }
		public int Employer { get; set; }
		public int EmploymentAddress { get; set; }
		public int EntryID { get; set; }
		public int Expatriate { get; set; }
		public decimal? ExpectedAnnualEmolument { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public string Ref { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	public partial class ExpatriateQuota_Search
	{
		string _sysDataSP = "dbo.sp_tpExpatriateQuota";
		#if REPEAT // built in ExpatriateQuota_Search.cs
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value;} }
		#endif

		#if REPEAT // built in ExpatriateQuota_Search.cs
		public string Search()
		{
			return $"EXEC {SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}{(EntryID_1==null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))}{(EntryID_2==null ? "" : ", @EntryID_2 = " + Utils.valNull( EntryID_2.ToString(), true))}{(Expatriate_1==null ? "" : ", @Expatriate_1 = " + Utils.valNull(Expatriate_1.ToString(), true))}{(Expatriate_2==null ? "" : ", @Expatriate_2 = " + Utils.valNull(Expatriate_2.ToString(), true))}{(Employer_1==null ? "" : ", @Employer_1 = " + Utils.valNull(Employer_1.ToString(), true))}{(Employer_2==null ? "" : ", @Employer_2 = " + Utils.valNull( Employer_2.ToString(), true))}{(EmploymentAddress_1==null ? "" : ", @EmploymentAddress_1 = " + Utils.valNull(EmploymentAddress_1.ToString(), true))}{(EmploymentAddress_2==null ? "" : ", @EmploymentAddress_2 = " + Utils.valNull( EmploymentAddress_2.ToString(), true))}{(DateGranted_1==null ? "" : ", @DateGranted_1 = " + Utils.valNull(Utils.ToDateString(DateGranted_1) ))}{(DateGranted_2==null ? "" : ", @DateGranted_2 = " + Utils.valNull( Utils.ToDateString(DateGranted_2) ))}{(DateExpired_1==null ? "" : ", @DateExpired_1 = " + Utils.valNull(Utils.ToDateString(DateExpired_1) ))}{(DateExpired_2==null ? "" : ", @DateExpired_2 = " + Utils.valNull( Utils.ToDateString(DateExpired_2) ))}{(ExpectedAnnualEmolument_1==null ? "" : ", @ExpectedAnnualEmolument_1 = " + Utils.valNull(ExpectedAnnualEmolument_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}{(ExpectedAnnualEmolument_2==null ? "" : ", @ExpectedAnnualEmolument_2 = " + Utils.valNull( ExpectedAnnualEmolument_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}{(Ref_1==null ? "" : ", @Ref_1 = " + Utils.valNull(Ref_1))}{(Notes_1==null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1))}";
		}
		#endif
	}
}
