using System.Globalization;
using System.Data.SqlTypes;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class Contract_Search
	{
		#if REPEAT // built in Contract_Search.Criteria.cs
		public string Search()
		{ 
			return " EXEC " + SysDataSP
			+ " @pLoggedInUserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " 
			+ "@pLoggedInSessionID = '"   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"

			+ (EntryID_1   == null  ? "" : ", @EntryID_1   = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
			+ (EntryID_2   == null  ? "" : ", @EntryID_2   = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
			+ (ContractSubject_1 == null    ? "" : ", @ContractSubject_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ContractSubject_1))
			+ (ContractTypeFK_1 == null  ? "" : ", @ContractTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ContractTypeFK_1.ToString(), true))
			+ (ContractTypeFK_2 == null  ? "" : ", @ContractTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ContractTypeFK_2.ToString(), true))
			+ (ContractStartDate_1    == null   ? "" : ", @ContractStartDate_1  = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractStartDate_1)))
			+ (ContractStartDate_2    == null   ? "" : ", @ContractStartDate_2  = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractStartDate_2)))
			+ (ContractEndDate_1    == null   ? "" : ", @ContractEndDate_1  = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractEndDate_1)))
			+ (ContractEndDate_2    == null   ? "" : ", @ContractEndDate_2  = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractEndDate_2)))
			+ (ContractSum_1    == null  ? "" : ", @ContractSum_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ContractSum_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ContractSum_2    == null  ? "" : ", @ContractSum_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ContractSum_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (CurrencyFK_1 == null  ? "" : ", @CurrencyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))
			+ (CurrencyFK_2 == null  ? "" : ", @CurrencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))
			+ (ContractExecutionDate_1    == null   ? "" : ", @ContractExecutionDate_1  = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractExecutionDate_1)))
			+ (ContractExecutionDate_2    == null   ? "" : ", @ContractExecutionDate_2  = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ContractExecutionDate_2)))
			+ (Location_1   == null  ? "" : ", @Location_1   = " + ErpWeb.Services.MyCode.Utils.valNull(Location_1.ToString(), true))
			+ (Location_2   == null  ? "" : ", @Location_2   = " + ErpWeb.Services.MyCode.Utils.valNull(Location_2.ToString(), true))
			+ (RenewalFrequency_1   == null  ? "" : ", @RenewalFrequency_1   = " + ErpWeb.Services.MyCode.Utils.valNull(RenewalFrequency_1.ToString(), true))
			+ (RenewalFrequency_2   == null  ? "" : ", @RenewalFrequency_2   = " + ErpWeb.Services.MyCode.Utils.valNull(RenewalFrequency_2.ToString(), true))
			+ (CertifiedBy_1   == null  ? "" : ", @CertifiedBy_1   = " + ErpWeb.Services.MyCode.Utils.valNull(CertifiedBy_1.ToString(), true))
			+ (CertifiedBy_2   == null  ? "" : ", @CertifiedBy_2   = " + ErpWeb.Services.MyCode.Utils.valNull(CertifiedBy_2.ToString(), true))
			+ "";
		}
		#endif
	}
}
