using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class NqrIssued_Search
    {
        #if REPEAT // built in NqrIssued_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? NqrApplicationFK_1 { get; set; }
        public int? NqrApplicationFK_2 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? NqrTypeFK_1 { get; set; }
        public int? NqrTypeFK_2 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public string SubMerchantName_1 { get; set; }
        public int? IndustryClassificationFK_1 { get; set; }
        public int? IndustryClassificationFK_2 { get; set; }
        public string EmailAddress_1 { get; set; }
        public decimal? PhoneNumber_1 { get; set; }
        public decimal? PhoneNumber_2 { get; set; }
        public decimal? FixedAmount_1 { get; set; }
        public decimal? FixedAmount_2 { get; set; }
        public DateTime? DateIssued_1 { get; set; }
        public DateTime? DateIssued_2 { get; set; }
        public int? MarketerFK_1 { get; set; }
        public int? MarketerFK_2 { get; set; }
        public string CustomerAccountNumber_1 { get; set; }
        public int? BankNameFK_1 { get; set; }
        public int? BankNameFK_2 { get; set; }
        #endif

        #if REPEAT // built in NqrIssued_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "dbo.pErpDataService";
        #endif


        #if REPEAT // built in NqrIssued_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP
                + " @SysUser = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                + " @SysSession = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (NqrApplicationFK_1 == null ? "" : ", @NqrApplicationFK_1 = " + Utils.valNull(NqrApplicationFK_1.ToString(), true))
                + (NqrApplicationFK_2 == null ? "" : ", @NqrApplicationFK_2 = " + Utils.valNull(NqrApplicationFK_2.ToString(), true))
                + (AddressLocationFK_1 == null ? "" : ", @AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true))
                + (AddressLocationFK_2 == null ? "" : ", @AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true))
                + (NqrTypeFK_1 == null ? "" : ", @NqrTypeFK_1 = " + Utils.valNull(NqrTypeFK_1.ToString(), true))
                + (NqrTypeFK_2 == null ? "" : ", @NqrTypeFK_2 = " + Utils.valNull(NqrTypeFK_2.ToString(), true))
                + (CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
                + (CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
                + (SubMerchantName_1 == null ? "" : ", @SubMerchantName_1 = " + Utils.valNull(SubMerchantName_1, false))
                + (IndustryClassificationFK_1 == null ? "" : ", @IndustryClassificationFK_1 = " + Utils.valNull(IndustryClassificationFK_1.ToString(), true))
                + (IndustryClassificationFK_2 == null ? "" : ", @IndustryClassificationFK_2 = " + Utils.valNull(IndustryClassificationFK_2.ToString(), true))
                + (EmailAddress_1 == null ? "" : ", @EmailAddress_1 = " + Utils.valNull(EmailAddress_1, false))
                + (PhoneNumber_1 == null ? "" : ", @PhoneNumber_1 = " + Utils.valNull(PhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PhoneNumber_2 == null ? "" : ", @PhoneNumber_2 = " + Utils.valNull(PhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (FixedAmount_1 == null ? "" : ", @FixedAmount_1 = " + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (FixedAmount_2 == null ? "" : ", @FixedAmount_2 = " + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DateIssued_1 == null ? "" : ", @DateIssued_1 = " + Utils.valNull(Utils.ToDateString(DateIssued_1)))
                + (DateIssued_2 == null ? "" : ", @DateIssued_2 = " + Utils.valNull(Utils.ToDateString(DateIssued_2)))
                + (MarketerFK_1 == null ? "" : ", @MarketerFK_1 = " + Utils.valNull(MarketerFK_1.ToString(), true))
                + (MarketerFK_2 == null ? "" : ", @MarketerFK_2 = " + Utils.valNull(MarketerFK_2.ToString(), true))
                + (CustomerAccountNumber_1 == null ? "" : ", @CustomerAccountNumber_1 = " + Utils.valNull(CustomerAccountNumber_1, false))
                + (BankNameFK_1 == null ? "" : ", @BankNameFK_1 = " + Utils.valNull(BankNameFK_1.ToString(), true))
                + (BankNameFK_2 == null ? "" : ", @BankNameFK_2 = " + Utils.valNull(BankNameFK_2.ToString(), true));
        }
        #endif
    }
}
