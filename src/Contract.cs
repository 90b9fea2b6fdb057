/*
 * Maps a contract row and builds SQL and text from it. Related rows are loaded lazily from their
 * key columns and cached in private fields. ToStringUrlParameters produces the encoded field list,
 * and ToString, ToStringJson and ToStringUrl post-process that one string. The static methods
 * return EXEC commands for the stored procedure named by the shared SysDataSP. They add the
 * session's user and session IDs, and either paging values or a row-navigation direction.
 */
using System.Linq;
using System;
using System.Web;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbContract", Schema = "dbo")]
	public partial class Contract 
	{
		/// <summary>
		/// Fixed model name that callers can read without reflection.
		/// </summary>
		public string _ModelName { get { return "Contract"; } }

		public string _TableName { get { return "tbContract"; } }

		/// <summary>
		/// Unfiltered query over every column of the mapped table.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbContract"; } }


		//Foreign tables    

		[ForeignKey(nameof(ContractTypeFK))]
		[InverseProperty("ContractContractTypeFKs")]
		public virtual ContractType ContractTypeContractTypeFK { get { return ContractTypeFK >= 1 ? _ContractTypeContractTypeFK ?? (_ContractTypeContractTypeFK = DTO.ContractType_X("SELECT * FROM tbContractType WHERE EntryID = " + ContractTypeFK).FirstOrDefault()) : null; } }

		/// <summary>
		/// Cache for ContractTypeContractTypeFK. The getter is gated on ContractTypeFK &gt;= 1
		/// rather than HasValue because the key is a non-nullable int, where 0 means unset. Once
		/// filled, the cache is returned without another query, so it reflects the key value at
		/// first access. A null result from FirstOrDefault leaves the cache empty, and the next
		/// access queries again.
		/// </summary>
		private ContractType _ContractTypeContractTypeFK;

		[ForeignKey(nameof(CurrencyFK))]
		[InverseProperty("ContractCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK { get { return CurrencyFK.HasValue ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault()) : null; } }

		/// <summary>
		/// Cache for CurrencyCurrencyFK, filled on first access while CurrencyFK has a value.
		/// </summary>
		private Currency _CurrencyCurrencyFK;

		[ForeignKey(nameof(Location))]
		[InverseProperty("ContractLocations")]
		public virtual AddressLocation AddressLocationLocation { get { return Location.HasValue ? _AddressLocationLocation ?? (_AddressLocationLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + Location).FirstOrDefault()) : null; } }

		/// <summary>
		/// Cache for AddressLocationLocation, loaded by EntryID from the Location key.
		/// </summary>
		private AddressLocation _AddressLocationLocation;

		[ForeignKey(nameof(RenewalFrequency))]
		[InverseProperty("ContractRenewalFrequencys")]
		public virtual Frequency FrequencyRenewalFrequency { get { return RenewalFrequency.HasValue ? _FrequencyRenewalFrequency ?? (_FrequencyRenewalFrequency = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + RenewalFrequency).FirstOrDefault()) : null; } }

		/// <summary>
		/// Cache for FrequencyRenewalFrequency, loaded from the RenewalFrequency key.
		/// </summary>
		private Frequency _FrequencyRenewalFrequency;

		[ForeignKey(nameof(CertifiedBy))]
		[InverseProperty("ContractCertifiedBys")]
		public virtual LicensedCustomer LicensedCustomerCertifiedBy { get { return CertifiedBy.HasValue ? _LicensedCustomerCertifiedBy ?? (_LicensedCustomerCertifiedBy = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID = " + CertifiedBy).FirstOrDefault()) : null; } }

		/// <summary>
		/// Cache for LicensedCustomerCertifiedBy, loaded from the CertifiedBy key.
		/// </summary>
		private LicensedCustomer _LicensedCustomerCertifiedBy;



		/// <summary>
		/// Uses the parameter list without parents, turns &amp;lt; and &amp;gt; back into angle
		/// brackets and deletes &amp;#39; entirely.
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("&lt;", "<").Replace("&gt;", ">").Replace("&#39;", ""); }

		/// <summary>
		/// Defaults to including parents. It also turns &amp;rarr; into an arrow and &amp;#39; or
		/// &amp;rsquo; into an escaped quote, so the text can sit inside a single-quoted literal.
		/// </summary>
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&lt;", "<").Replace("&gt;", ">").Replace("&rarr;", "→").Replace("&#39;", "\\\'").Replace("&rsquo;", "\\\'"); }

		/// <summary>
		/// Parents are inlined by calling their own ToStringUrlParameters, so the related row must
		/// be found when withParents is true. Optional fields are skipped when empty or zero, while
		/// the audit fields and SysRef still emit a bare name.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{ 
			// Example without parents, with EntryID 5, subject Lease, type 2 and no start date:
			// &EntryID=5&amp;ContractSubject=Lease&ContractTypeFK=2&amp;ContractStartDate=… A null
			// date or number concatenates as empty text, so the name is still written with nothing
			// after the equals sign.
			return  (""
				+ (EntryID < 1 ? "" : ("&EntryID=" + EntryID + ""))
				+ (string.IsNullOrEmpty(ContractSubject)  ? "&ContractSubject" : ("&amp;ContractSubject=" + ContractSubject + ""))
				+ (ContractTypeFK < 1  ?"" : withParents  ? (" <b>&rarr;</b> " + ContractTypeContractTypeFK.ToStringUrlParameters(withParents) + "") : ("&ContractTypeFK=" + ContractTypeFK +"") )
				+ ("&amp;ContractStartDate=" +  ContractStartDate + "")
				+ (!ContractEndDate.HasValue  ? "" : ("&amp;ContractEndDate=" + ContractEndDate + ""))
				+ (ContractSum == Decimal.Zero   ?  "" : ("&amp;ContractSum=" + ContractSum + ""))
				+ (!CurrencyFK.HasValue  ?"" : withParents  ? (" <b>&rarr;</b> " + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "") : ("&CurrencyFK=" + CurrencyFK +"") )
				+ ("&amp;ContractExecutionDate=" +  ContractExecutionDate + "")
				+ (!Location.HasValue  ?"" : withParents  ? (" <b>&rarr;</b> " + AddressLocationLocation.ToStringUrlParameters(withParents) + "") : ("&Location=" + Location +"") )
				+ (!RenewalFrequency.HasValue  ?"" : withParents  ? (" <b>&rarr;</b> " + FrequencyRenewalFrequency.ToStringUrlParameters(withParents) + "") : ("&RenewalFrequency=" + RenewalFrequency +"") )
				+ (!CertifiedBy.HasValue  ?"" : withParents  ? (" <b>&rarr;</b> " + LicensedCustomerCertifiedBy.ToStringUrlParameters(withParents) + "") : ("&CertifiedBy=" + CertifiedBy +"") )
				+ (!CreatedBy.HasValue  ? "&amp;CreatedBy" : ("&amp;CreatedBy=" + CreatedBy + ""))
				+ (!CreatedOn.HasValue  ? "&amp;CreatedOn" : ("&amp;CreatedOn=" + CreatedOn + ""))
				+ (!UpdatedBy.HasValue  ? "&amp;UpdatedBy" : ("&amp;UpdatedBy=" + UpdatedBy + ""))
				+ (!UpdatedOn.HasValue  ? "&amp;UpdatedOn" : ("&amp;UpdatedOn=" + UpdatedOn + ""))
				+ ("&amp;IsDeleted=" +  IsDeleted + "")
				+ ("&amp;SysRowVersion=" +  SysRowVersion + "")
				+ (string.IsNullOrEmpty(SysRef)  ? "&SysRef" : ("&amp;SysRef=" + SysRef + ""))
				+ ""
			); 
		} 


		/// <summary>
		/// Removes every ampersand first, then the EntryID= and SysRef= labels. For example,
		/// &amp;EntryID=5&amp;amp;ContractSubject=Lease becomes 5amp;ContractSubject=Lease.
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace("EntryID=", "").Replace("SysRef=", ""); }



		#region Child tables

		/// <summary>
		/// The body has no await, so the query runs synchronously before the task is returned.
		/// sqlFilter is appended after a space, so it must continue the WHERE clause or follow it,
		/// for example AND T.IsDeleted = 0.
		/// </summary>
		public virtual async Task<ICollection<ContractAttachment>> ContractAttachmentContractFKs(string sqlFilter = "") {return DTO.ContractAttachment_X("SELECT * FROM tbContractAttachment T WHERE T.ContractFK = " + EntryID + " " + sqlFilter);}

		public virtual async Task<ICollection<ContractParty>> ContractPartyContractFKs(string sqlFilter = "") {return DTO.ContractParty_X("SELECT * FROM tbContractParty T WHERE T.ContractFK = " + EntryID + " " + sqlFilter);}

		/// <summary>
		/// Uses the same pattern keyed on EntryID; an unsaved contract with EntryID 0 queries
		/// ContractFK = 0.
		/// </summary>
		public virtual async Task<ICollection<StampDuty>> StampDutyContractFKs(string sqlFilter = "") {return DTO.StampDuty_X("SELECT * FROM tbStampDuty T WHERE T.ContractFK = " + EntryID + " " + sqlFilter);}

		#endregion Child tables


		#region Methods

		/// <summary>
		/// SysDataSP must be assigned before this runs; a null name concatenates as empty text
		/// after EXEC. Page numbers are formatted with the invariant culture, so digits never pick
		/// up locale grouping.
		/// </summary>
		public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{ 
			return " EXEC " + SysDataSP
				+ " @pLoggedInUserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " 
				+ "@pLoggedInSessionID = '"   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " 
				+ "@pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ "@pPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +  ", "
				+ "@pPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
		}

		public static String RowFirst(int id, string search = "") { return " EXEC " + SysDataSP + " @pLoggedInUserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " + "@pLoggedInSessionID = '"   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + "@pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "  + "@pRow = First, @pAppSessionID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)  	; }

		public static String RowLast(int id, string search = "") { return " EXEC " + SysDataSP + " @pLoggedInUserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " + "@pLoggedInSessionID = '"   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + "@pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "  + "@pRow = Last, @pAppSessionID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)  	; }

		public static String RowPrevious(int id, string search = "") { return " EXEC " + SysDataSP + " @pLoggedInUserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " + "@pLoggedInSessionID = '"   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + "@pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "  + "@pRow = Previous, @pAppSessionID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)  	; }

		public static String RowNext(int id, string search = "") { return " EXEC " + SysDataSP + " @pLoggedInUserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " + "@pLoggedInSessionID = '"   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + "@pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "  + "@pRow = Next, @pAppSessionID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)  	; }

		#endregion Methods
		public DateTime? ContractDate { get; set; }
		public DateTime? ContractEndDate { get; set; }
		public DateTime? ContractExecutionDate { get; set; }
		public string ContractNumber { get; set; }
		public DateTime? ContractStartDate { get; set; }
		public string ContractSubject { get; set; }
		/// <summary>
		/// A value of zero is left out of the parameter string.
		/// </summary>
		public decimal ContractSum { get; set; }
		/// <summary>
		/// Non-nullable, so values below 1 count as no type in both the lazy getter and the
		/// parameter string.
		/// </summary>
		public int ContractTypeFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CreditorFK { get; set; }
		public int? CurrencyFK { get; set; }
		public int? DebtorFK { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// Values below 1 are omitted from the parameter string. The value is also concatenated
		/// into the child-table queries.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int? Location { get; set; }
		/// <summary>
		/// Static, so one procedure name is shared by every instance and by all the command
		/// builders.
		/// </summary>
		public static string SysDataSP { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always written into the parameter string, including 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public string UnverifiedClientName { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public string ipAddress { get; set; }
		public int ContractParty { get; set; }
		public int Party { get; set; }
		public int? CertifiedBy { get; set; }
		public string ContractValueExTax { get; set; }
		public string ContractValueIncTax { get; set; }
		public string PaymentTerm { get; set; }
		public string Reason { get; set; }
		public int? RenewalFrequency { get; set; }
	}
}
