using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in CacCompany.Mapped.cs
	[Table("tbCacCompany", Schema = "dbo")]
	#endif
	public partial class CacCompany
	{
		#if REPEAT // built in CacCompany.Mapped.cs
		public CacCompany() { }
		#endif

		#if REPEAT // built in CacCompany.Mapped.cs
		public string _ModelName { get { return "CacCompany"; } }
		public string _TableName { get { return "tbCacCompany"; } }
		public string _SelectSQL { get { return @"sp_CacCompany"; } }
		#endif

		#if REPEAT // built in CacCompany.Mapped.cs
		public static string SysDataSP { private get; set; } = "sp_SysData";
		#endif
		
		#if REPEAT // built in CacCompany.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?","").Replace("|||", "&").Replace("%7C%7C%7C", "");
		}
		#endif
		
		#if REPEAT // built in CacCompany.Mapped.cs
		public string ToStringJson(Boolean withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("|||", "&").Replace("__AND__", "%26").Replace("__PLUS__", "%2B").Replace("__HASH__", "%23");
		}
		#endif
		
		public string ToStringUrlParameters(Boolean withParents = false)
		{
			return "?" +
				(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "|||" : "") +  
				(string.IsNullOrEmpty(CompanyName) ? "" : "CompanyName=" + CompanyName + "|||") +  
				(RcNo < 1 ? "" : "RcNo=" + RcNo.ToString() + "|||") +  
				"RegistrationDate=" + RegistrationDate.ToString() + "|||" +
				(string.IsNullOrEmpty(AddressLocation) ? "" : "AddressLocation=" + AddressLocation + "|||") +  
				(string.IsNullOrEmpty(AddressCity) ? "" : "AddressCity=" + AddressCity + "|||") +  
				(string.IsNullOrEmpty(AddressState) ? "" : "AddressState=" + AddressState + "|||") +  
				(!AddressLocationFK.HasValue ? "" : withParents? "AddressLocationAddressLocationFK=(" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + ")|||" : "AddressLocationFK=" + AddressLocationFK.ToString() + "|||") + 
				"IsPublicQuoted=" + IsPublicQuoted.ToString() + "|||" +
				(!DelistedDate.HasValue ? "" : "DelistedDate=" + DelistedDate.ToString() + "|||") + 
				(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "|||") + 
				(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "|||") + 
				(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "|||") + 
				(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "|||") + 
				"IsDeleted=" + IsDeleted.ToString() + "|||" +
				"SysRowVersion=" + SysRowVersion.ToString() + "|||" +
				(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "|||") +  
				(!CorporateFK.HasValue ? "" : withParents? "CorporateCorporateFK=(" + CorporateCorporateFK.ToStringUrlParameters(withParents) + ")|||" : "CorporateFK=" + CorporateFK.ToString() + "|||") + 
				(!IncorporationTypeFK.HasValue ? "" : withParents? "IncorporationTypeIncorporationTypeFK=(" + IncorporationTypeIncorporationTypeFK.ToStringUrlParameters(withParents) + ")|||" : "IncorporationTypeFK=" + IncorporationTypeFK.ToString() + "|||") + 
			"";
		}
		
		#if REPEAT // built in CacCompany.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&", "").Replace("|||", "");
		}
		#endif
		
		private AddressLocation __AddressLocationFK;
		#if REPEAT // built in CacCompany.Mapped.cs
		[ForeignKey("AddressLocationFK")]
		[InverseProperty("CacCompanyAddressLocationFKs")]
		public virtual AddressLocation AddressLocationAddressLocationFK { get { return AddressLocationFK.HasValue ? __AddressLocationFK ?? (__AddressLocationFK = DTO.AddressLocation_X(@"SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK.ToString()).FirstOrDefault()) : null; } }
		#endif
		
		#if REPEAT // built in CacCompany.Mapped.cs
		public virtual async System.Threading.Tasks.Task<ICollection<CacAffiliates>> CacAffiliatesCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacAffiliates_X(@"SELECT * FROM tbCacAffiliates WHERE CacCompanyFK = " + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacAffiliatesAdded>> CacAffiliatesAddedCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacAffiliatesAdded_X(@"SELECT * FROM tbCacAffiliatesAdded WHERE CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacAffiliatesRemoved>> CacAffiliatesRemovedCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacAffiliatesRemoved_X(@"SELECT * FROM tbCacAffiliatesRemoved WHERE CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacBodMeeting>> CacBodMeetingCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacBodMeeting_X(@"SELECT * FROM tbCacBodMeeting WHERE CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacCapitalChange>> CacCapitalChangeCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacCapitalChange_X(@"SELECT * FROM tbCacCapitalChange WHERE CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacCompanyLien>> CacCompanyLienCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacCompanyLien_X(@"SELECT * FROM tbCacCompanyLien WHERE CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacNameReservation>> CacNameReservationCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacNameReservation_X(@"SELECT * FROM tbCacNameReservation WHERE CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacReturns>> CacReturnsCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacReturns_X(@"SELECT * FROM tbCacReturns WHERE CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacShareholder>> CacShareholderCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacShareholder_X(@"SELECT * FROM tbCacShareholder WHERE CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacShareholdersMeeting>> CacShareholdersMeetingCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacShareholdersMeeting_X(@"SELECT * FROM tbCacShareholdersMeeting WHERE CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacSharesTransfer>> CacSharesTransferCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacSharesTransfer_X(@"SELECT * FROM tbCacSharesTransfer WHERE CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		#endif
		
		private Corporate __CorporateFK;
		#if REPEAT // built in CacCompany.Mapped.cs
		[ForeignKey("CorporateFK")]
		[InverseProperty("CacCompanyCorporateFKs")]
		public virtual Corporate CorporateCorporateFK { get { return CorporateFK.HasValue ? __CorporateFK ?? (__CorporateFK = DTO.Corporate_X(@"SELECT * FROM tbCorporate WHERE EntryID=" + CorporateFK.ToString()).FirstOrDefault()) : null; } }
		#endif
		
		private IncorporationType __IncorporationTypeFK;
		#if REPEAT // built in CacCompany.Mapped.cs
		[ForeignKey("IncorporationTypeFK")]
		[InverseProperty("CacCompanyIncorporationTypeFKs")]
		public virtual IncorporationType IncorporationTypeIncorporationTypeFK { get { return IncorporationTypeFK.HasValue ? __IncorporationTypeFK ?? (__IncorporationTypeFK = DTO.IncorporationType_X(@"SELECT * FROM tbIncorporationType WHERE EntryID=" + IncorporationTypeFK.ToString()).FirstOrDefault()) : null; } }
		#endif
		
		private static string SqlText(string value)
		{
			return (value ?? "").Replace("'", "''");
		}

		#if REPEAT // built in CacCompany.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " 1," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",'" + SqlText(search) + "'," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture )+ "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture );
		}
		#endif

		#if REPEAT // built in CacCompany.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 4," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",'" + SqlText(search) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture );
		}
		#endif

		#if REPEAT // built in CacCompany.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 5," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",'" + SqlText(search) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture );
		}
		#endif

		#if REPEAT // built in CacCompany.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 6," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",'" + SqlText(search) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture );
		}
		#endif

		#if REPEAT // built in CacCompany.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 7," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",'" + SqlText(search) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture );
		}
		#endif
		public int? BillDetailsFK { get; set; }
		public DateTime? CACForm2Date { get; set; }
		public int? CacBusinessCategoryFK { get; set; }
		public int? ConfirmedBy { get; set; }
		public string Currency { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public int? FiledBy { get; set; }
		public DateTime? FilingDate { get; set; }
		public string Name { get; set; }
		// Read by BusinessLogic.CacBodMeeting-CacCompany.cs; not columns of this table
		public DateTime? Incorporated { get; set; }
		public decimal? AuthorisedShareCapital { get; set; }
		public decimal? IssuedShareCapital { get; set; }
	}
}
