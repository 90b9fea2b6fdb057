using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.DBql;

namespace ErpWeb.Services.Models
{
	[Table("tbCacCompany", Schema = "dbo")]
	public partial class CacCompany
	{
		public CacCompany() { }

		public string _ModelName { get { return "CacCompany"; } }
		public string _TableName { get { return "tbCacCompany"; } }
		public string _SelectSQL { get { return @"sp_CacCompany"; } }

		public static string SysDataSP { private get; set; } = "sp_SysData";
		
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?","").Replace("|||", "&").Replace("%7C%7C%7C", "");
		}
		
		public string ToStringJson(Boolean withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("|||", "&").Replace("__AND__", "%26").Replace("__PLUS__", "%2B").Replace("__HASH__", "%23");
		}
		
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
		
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&", "").Replace("|||", "");
		}
		
		private AddressLocation __AddressLocationFK;
		[ForeignKey("AddressLocationFK")]
		[InverseProperty("CacCompanyAddressLocationFKs")]
		public virtual AddressLocation AddressLocationAddressLocationFK { get { return AddressLocationFK.HasValue ? __AddressLocationFK ?? (__AddressLocationFK = DTO.AddressLocation_X(@"EntryID=" + AddressLocationFK.ToString())[0]) : null; } }
		
		public virtual async System.Threading.Tasks.Task<ICollection<CacAffiliates>> CacAffiliatesCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacAffiliates_X(@"CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacAffiliatesAdded>> CacAffiliatesAddedCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacAffiliatesAdded_X(@"CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacAffiliatesRemoved>> CacAffiliatesRemovedCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacAffiliatesRemoved_X(@"CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacBodMeeting>> CacBodMeetingCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacBodMeeting_X(@"CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacCapitalChange>> CacCapitalChangeCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacCapitalChange_X(@"CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacCompanyLien>> CacCompanyLienCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacCompanyLien_X(@"CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacNameReservation>> CacNameReservationCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacNameReservation_X(@"CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacReturns>> CacReturnsCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacReturns_X(@"CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacShareholder>> CacShareholderCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacShareholder_X(@"CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacShareholdersMeeting>> CacShareholdersMeetingCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacShareholdersMeeting_X(@"CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		public virtual async System.Threading.Tasks.Task<ICollection<CacSharesTransfer>> CacSharesTransferCacCompanyFKs(string sqlFilter = "")
		{
			return (await DTO.CacSharesTransfer_X(@"CacCompanyFK=" + this.EntryID.ToString() + sqlFilter));
		}
		
		private Corporate __CorporateFK;
		[ForeignKey("CorporateFK")]
		[InverseProperty("CacCompanyCorporateFKs")]
		public virtual Corporate CorporateCorporateFK { get { return CorporateFK.HasValue ? __CorporateFK ?? (__CorporateFK = DTO.Corporate_X(@"EntryID=" + CorporateFK.ToString())[0]) : null; } }
		
		private IncorporationType __IncorporationTypeFK;
		[ForeignKey("IncorporationTypeFK")]
		[InverseProperty("CacCompanyIncorporationTypeFKs")]
		public virtual IncorporationType IncorporationTypeIncorporationTypeFK { get { return IncorporationTypeFK.HasValue ? __IncorporationTypeFK ?? (__IncorporationTypeFK = DTO.IncorporationType_X(@"EntryID=" + IncorporationTypeFK.ToString())[0]) : null; } }
		
		private static string SqlText(string value)
		{
			return (value ?? "").Replace("'", "''");
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " 1," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID, "0") + ",'" + SqlText(Utils.valNull(search)) + "'," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture )+ "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture );
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 4," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID, "0") + ",'" + SqlText(Utils.valNull(search)) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture );
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 5," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID, "0") + ",'" + SqlText(Utils.valNull(search)) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture );
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 6," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID, "0") + ",'" + SqlText(Utils.valNull(search)) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture );
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 7," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.GetSessionValue(Sessions.SessionID, "0") + ",'" + SqlText(Utils.valNull(search)) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture );
		}
	}
}
