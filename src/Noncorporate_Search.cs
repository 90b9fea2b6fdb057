using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class Noncorporate_Search
    {
        #if REPEAT // built in Noncorporate_Search.Criteria.cs
        private string SysDataSP = "Noncorporate_SEARCH";
        #endif

        public string Search()
        {
            return "exec " + SysDataSP +
            " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            " , @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "") +
            (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") +
            (NoncorporateFullName_1 == null ? "" : ", @NoncorporateFullName_1 = " + MyCode.Utils.valNull(NoncorporateFullName_1, false) + "") +
            (FirstName_1 == null ? "" : ", @FirstName_1 = " + MyCode.Utils.valNull(FirstName_1, false) + "") +
            (SurName_1 == null ? "" : ", @SurName_1 = " + MyCode.Utils.valNull(SurName_1, false) + "") +
            (TitleFK_1 == null ? "" : ", @TitleFK_1 = " + MyCode.Utils.valNull(TitleFK_1.ToString(), true) + "") +
            (TitleFK_2 == null ? "" : ", @TitleFK_2 = " + MyCode.Utils.valNull(TitleFK_2.ToString(), true) + "") +
            (IsFemale_1 == null ? "" : ", @IsFemale_1 = " + MyCode.Utils.valNull(IsFemale_1.ToString(), true) + "") +
            (MotherFK_1 == null ? "" : ", @MotherFK_1 = " + MyCode.Utils.valNull(MotherFK_1.ToString(), true) + "") +
            (MotherFK_2 == null ? "" : ", @MotherFK_2 = " + MyCode.Utils.valNull(MotherFK_2.ToString(), true) + "") +
            (FatherFK_1 == null ? "" : ", @FatherFK_1 = " + MyCode.Utils.valNull(FatherFK_1.ToString(), true) + "") +
            (FatherFK_2 == null ? "" : ", @FatherFK_2 = " + MyCode.Utils.valNull(FatherFK_2.ToString(), true) + "") +
            (BirthDate_1 == null ? "" : ", @BirthDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BirthDate_1)) + "") +
            (BirthDate_2 == null ? "" : ", @BirthDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BirthDate_2)) + "") +
            (StateOfBirth_1 == null ? "" : ", @StateOfBirth_1 = " + MyCode.Utils.valNull(StateOfBirth_1.ToString(), true) + "") +
            (StateOfBirth_2 == null ? "" : ", @StateOfBirth_2 = " + MyCode.Utils.valNull(StateOfBirth_2.ToString(), true) + "") +
            (Nationality_1 == null ? "" : ", @Nationality_1 = " + MyCode.Utils.valNull(Nationality_1.ToString(), true) + "") +
            (Nationality_2 == null ? "" : ", @Nationality_2 = " + MyCode.Utils.valNull(Nationality_2.ToString(), true) + "") +
            (UserDataFK_1 == null ? "" : ", @UserDataFK_1 = " + MyCode.Utils.valNull(UserDataFK_1.ToString(), true) + "") +
            (UserDataFK_2 == null ? "" : ", @UserDataFK_2 = " + MyCode.Utils.valNull(UserDataFK_2.ToString(), true) + "") +
            (AcctOfficer_1 == null ? "" : ", @AcctOfficer_1 = " + MyCode.Utils.valNull(AcctOfficer_1.ToString(), true) + "") +
            (AcctOfficer_2 == null ? "" : ", @AcctOfficer_2 = " + MyCode.Utils.valNull(AcctOfficer_2.ToString(), true) + "") +
            (BVN_1 == null ? "" : ", @BVN_1 = " + MyCode.Utils.valNull(BVN_1, false) + "") +
            (Notes_1 == null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false) + "") +
            (IsFromJtb_1 == null ? "" : ", @IsFromJtb_1 = " + MyCode.Utils.valNull(IsFromJtb_1.ToString(), true) + "") +
            (JtbTaxPayerNo_1 == null ? "" : ", @JtbTaxPayerNo_1 = " + MyCode.Utils.valNull(JtbTaxPayerNo_1.ToString(), true) + "") +
            (JtbTaxPayerNo_2 == null ? "" : ", @JtbTaxPayerNo_2 = " + MyCode.Utils.valNull(JtbTaxPayerNo_2.ToString(), true) + "") +
            (JtbAllocatedTin_1 == null ? "" : ", @JtbAllocatedTin_1 = " + MyCode.Utils.valNull(JtbAllocatedTin_1.ToString(), true) + "") +
            (JtbAllocatedTin_2 == null ? "" : ", @JtbAllocatedTin_2 = " + MyCode.Utils.valNull(JtbAllocatedTin_2.ToString(), true) + "") +
            (EbsPayerID_1 == null ? "" : ", @EbsPayerID_1 = " + MyCode.Utils.valNull(EbsPayerID_1.ToString(), true) + "") +
            (EbsPayerID_2 == null ? "" : ", @EbsPayerID_2 = " + MyCode.Utils.valNull(EbsPayerID_2.ToString(), true) + "") +
            (NameClean_1 == null ? "" : ", @NameClean_1 = " + MyCode.Utils.valNull(NameClean_1, false) + "") +
            (PhoneCountryCodeFK_1 == null ? "" : ", @PhoneCountryCodeFK_1 = " + MyCode.Utils.valNull(PhoneCountryCodeFK_1.ToString(), true) + "") +
            (PhoneCountryCodeFK_2 == null ? "" : ", @PhoneCountryCodeFK_2 = " + MyCode.Utils.valNull(PhoneCountryCodeFK_2.ToString(), true) + "") +
            (PhoneNumber_1 == null ? "" : ", @PhoneNumber_1 = " + MyCode.Utils.valNull(PhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
            (PhoneNumber_2 == null ? "" : ", @PhoneNumber_2 = " + MyCode.Utils.valNull(PhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
            (EmailAddress_1 == null ? "" : ", @EmailAddress_1 = " + MyCode.Utils.valNull(EmailAddress_1, false) + "") +
            (ReligionFK_1 == null ? "" : ", @ReligionFK_1 = " + MyCode.Utils.valNull(ReligionFK_1.ToString(), true) + "") +
            (ReligionFK_2 == null ? "" : ", @ReligionFK_2 = " + MyCode.Utils.valNull(ReligionFK_2.ToString(), true) + "") +
            "";
        }

    }
}
