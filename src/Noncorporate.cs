using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table(@"tbNoncorporate" , Schema = "dbo")]
    public partial class Noncorporate
    {
        // Inverse navigations named by [InverseProperty] on the child classes.
        public virtual ICollection<SchoolManager> SchoolManagerNoncorporateFKs { get; set; }
        public virtual ICollection<SqlDeleteAudit> SqlDeleteAuditRequestedBys { get; set; }
        public virtual ICollection<SqlDeleteAudit> SqlDeleteAuditReviewedBys { get; set; }
        public virtual ICollection<SqlDeleteAudit> SqlDeleteAuditApprovedBys { get; set; }
        private Title _titleTitleFK;
        private Noncorporate _noncorporateMotherFK;
        private Noncorporate _noncorporateFatherFK;
        private AddressState _addressStateStateOfBirth;

        private AddressCountry _addressCountryNationality;

        private UserData _userDataUserDataFK;

        private Employee _employeeAcctOfficer;

        private AddressCountry _addressCountryPhoneCountryCodeFK;

        private Religion _religionReligionFK;

        private static string _sysDataKey = global::A.OTWB.B(507094);

        #if REPEAT // built in Noncorporate.Mapped.cs
        public string _ModelName => global::A.OTWB.B(506487);
        #endif

        #if REPEAT // built in Noncorporate.Mapped.cs
        public string _TableName => global::A.OTWB.B(506512);
        #endif

        #if REPEAT // built in Noncorporate.Mapped.cs
        public string _SelectSQL => global::A.OTWB.B(506541);
        #endif

        #if REPEAT // built in Noncorporate.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }
        #endif

        #if REPEAT // built in Noncorporate.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            string[] obj = new string[40];
            obj[0] = global::A.OTWB.B(8419);
            obj[1] = (EntryID >= 1) ? (global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)) : global::A.OTWB.B(15109);
            obj[2] = ((!string.IsNullOrEmpty(NoncorporateFullName)) ? (global::A.OTWB.B(506608) + NoncorporateFullName + global::A.OTWB.B(6461)) : global::A.OTWB.B(506659));
            obj[3] = ((!string.IsNullOrEmpty(FirstName)) ? (global::A.OTWB.B(332364) + FirstName + global::A.OTWB.B(6461)) : global::A.OTWB.B(332393));
            obj[4] = ((!string.IsNullOrEmpty(SurName)) ? (global::A.OTWB.B(506712) + SurName + global::A.OTWB.B(6461)) : global::A.OTWB.B(506737));
            obj[5] = ((!TitleFK.HasValue) ? "" : (withParents ? (global::A.OTWB.B(391932) + TitleTitleFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(391907) + TitleFK.ToString() + global::A.OTWB.B(6461))));
            obj[6] = global::A.OTWB.B(506764);
            obj[7] = IsFemale.ToString();
            obj[8] = global::A.OTWB.B(6461);
            obj[9] = ((!MotherFK.HasValue) ? "" : (withParents ? (global::A.OTWB.B(506818) + NoncorporateMotherFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(506791) + MotherFK.ToString() + global::A.OTWB.B(6461))));
            obj[10] = ((!FatherFK.HasValue) ? "" : (withParents ? (global::A.OTWB.B(506872) + NoncorporateFatherFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(506845) + FatherFK.ToString() + global::A.OTWB.B(6461))));
            obj[11] = ((!BirthDate.HasValue) ? global::A.OTWB.B(506899) : (global::A.OTWB.B(392009) + BirthDate.ToString() + global::A.OTWB.B(6461)));
            obj[12] = ((!StateOfBirth.HasValue) ? "" : (withParents ? (global::A.OTWB.B(506965) + AddressStateStateOfBirth.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(506930) + StateOfBirth.ToString() + global::A.OTWB.B(6461))));
            obj[13] = ((!Nationality.HasValue) ? "" : (withParents ? (global::A.OTWB.B(462596) + AddressCountryNationality.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(462563) + Nationality.ToString() + global::A.OTWB.B(6461))));
            obj[14] = ((!UserDataFK.HasValue) ? "" : (withParents ? (global::A.OTWB.B(26346) + UserDataUserDataFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(26315) + UserDataFK.ToString() + global::A.OTWB.B(6461))));
            obj[15] = ((!AcctOfficer.HasValue) ? "" : (withParents ? (global::A.OTWB.B(338253) + EmployeeAcctOfficer.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(338220) + AcctOfficer.ToString() + global::A.OTWB.B(6461))));
            obj[16] = ((!string.IsNullOrEmpty(BVN)) ? (global::A.OTWB.B(273809) + BVN + global::A.OTWB.B(6461)) : global::A.OTWB.B(273826));
            obj[17] = ((!string.IsNullOrEmpty(Notes)) ? (global::A.OTWB.B(15824) + Notes + global::A.OTWB.B(6461)) : global::A.OTWB.B(15845));
            obj[18] = ((!CreatedBy.HasValue) ? global::A.OTWB.B(15897) : (global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)));
            obj[19] = ((!CreatedOn.HasValue) ? global::A.OTWB.B(15957) : (global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)));
            obj[20] = ((!UpdatedBy.HasValue) ? global::A.OTWB.B(16017) : (global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)));
            obj[21] = ((!UpdatedOn.HasValue) ? global::A.OTWB.B(16077) : (global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)));
            obj[22] = global::A.OTWB.B(16108);
            obj[23] = IsDeleted.ToString();
            obj[24] = global::A.OTWB.B(16137);
            obj[25] = SysRowVersion.ToString();
            obj[26] = global::A.OTWB.B(6461);
            obj[27] = ((!string.IsNullOrEmpty(SysRef)) ? (global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461)) : global::A.OTWB.B(16199));
            obj[28] = global::A.OTWB.B(338478);
            obj[29] = IsFromJtb.ToString();
            obj[30] = global::A.OTWB.B(6461);
            obj[31] = ((!JtbTaxPayerNo.HasValue) ? global::A.OTWB.B(338544) : (global::A.OTWB.B(338507) + JtbTaxPayerNo.ToString() + global::A.OTWB.B(6461)));
            obj[32] = ((!JtbAllocatedTin.HasValue) ? global::A.OTWB.B(338624) : (global::A.OTWB.B(338583) + JtbAllocatedTin.ToString() + global::A.OTWB.B(6461)));
            obj[33] = ((!EbsPayerID.HasValue) ? global::A.OTWB.B(338698) : (global::A.OTWB.B(338667) + EbsPayerID.ToString() + global::A.OTWB.B(6461)));
            obj[34] = ((!string.IsNullOrEmpty(NameClean)) ? (global::A.OTWB.B(338731) + NameClean + global::A.OTWB.B(6461)) : global::A.OTWB.B(338760));
            obj[35] = ((!PhoneCountryCodeFK.HasValue) ? "" : (withParents ? (global::A.OTWB.B(507047) + AddressCountryPhoneCountryCodeFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(507000) + PhoneCountryCodeFK.ToString() + global::A.OTWB.B(6461))));
            obj[36] = ((!PhoneNumber.HasValue) ? global::A.OTWB.B(182165) : (global::A.OTWB.B(182132) + PhoneNumber.ToString() + global::A.OTWB.B(6461)));
            obj[37] = ((!string.IsNullOrEmpty(EmailAddress)) ? (global::A.OTWB.B(182060) + EmailAddress + global::A.OTWB.B(6461)) : global::A.OTWB.B(182095));
            obj[38] = ((!ReligionFK.HasValue) ? "" : (withParents ? (global::A.OTWB.B(392580) + ReligionReligionFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(392549) + ReligionFK.ToString() + global::A.OTWB.B(6461))));
            obj[39] = global::A.OTWB.B(16224);
            return string.Concat(obj);
        }

        #if REPEAT // built in Noncorporate.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }
        #endif

        public virtual async Task<ICollection<AddressLocationGroup>> AddressLocationGroupBelongsTos(string sqlFilter = "")
        {
            int addressLocationGroupEntryID = EntryID;
            ICollection<AddressLocationGroup> obj = DTO.AddressLocationGroup_X(global::A.OTWB.B(280556) + addressLocationGroupEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<AddressLocationGroup> result = obj;
            if (result == null)
            {
                obj = new AddressLocationGroup[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<AdmissionApplication>> AdmissionApplicationApplicantFKs(string sqlFilter = "")
        {
            int admissionApplicationApplicantFKEntryID = EntryID;
            string admissionApplicationApplicantFKNoncorporateName = NoncorporateFullName?.Replace("'", "''");
            ICollection<AdmissionApplication> obj = DTO.AdmissionApplication_X(global::A.OTWB.B(282598) + admissionApplicationApplicantFKEntryID + global::A.OTWB.B(282582) + sqlFilter + global::A.OTWB.B(282630) + admissionApplicationApplicantFKNoncorporateName + global::A.OTWB.B(282643) + sqlFilter);
            ICollection<AdmissionApplication> result = obj;
            if (result == null)
            {
                obj = new AdmissionApplication[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<AllegedCriminals>> AllegedCriminalsAllegedCriminals(string sqlFilter = "")
        {
            int allegedCriminalsAllegedCriminalEntryID = EntryID;
            ICollection<AllegedCriminals> obj = DTO.AllegedCriminals_X(global::A.OTWB.B(282662) + allegedCriminalsAllegedCriminalEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<AllegedCriminals> result = obj;
            if (result == null)
            {
                obj = new AllegedCriminals[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<AnniversaryProfile>> AnniversaryProfileNoncorporateFKs(string sqlFilter = "")
        {
            int anniversaryProfileNoncorporateFKEntryID = EntryID;
            ICollection<AnniversaryProfile> obj = DTO.AnniversaryProfile_X(global::A.OTWB.B(282689) + anniversaryProfileNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<AnniversaryProfile> result = obj;
            if (result == null)
            {
                obj = new AnniversaryProfile[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<AppointmentRequest>> AppointmentRequestRequestedBys(string sqlFilter = "")
        {
            int appointmentRequestRequestedByEntryID = EntryID;
            ICollection<AppointmentRequest> obj = DTO.AppointmentRequest_X(global::A.OTWB.B(282716) + appointmentRequestRequestedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<AppointmentRequest> result = obj;
            if (result == null)
            {
                obj = new AppointmentRequest[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Appraisal>> AppraisalAppraiseeFKs(string sqlFilter = "")
        {
            int appraisalAppraiseeFKEntryID = EntryID;
            ICollection<Appraisal> obj = DTO.Appraisal_X(global::A.OTWB.B(282741) + appraisalAppraiseeFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Appraisal> result = obj;
            if (result == null)
            {
                obj = new Appraisal[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Appraisal>> AppraisalAppraiserFKs(string sqlFilter = "")
        {
            int appraisalAppraiserFKEntryID = EntryID;
            ICollection<Appraisal> obj = DTO.Appraisal_X(global::A.OTWB.B(282763) + appraisalAppraiserFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Appraisal> result = obj;
            if (result == null)
            {
                obj = new Appraisal[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<BailSurety>> BailSuretySuretys(string sqlFilter = "")
        {
            int bailSuretySuretyEntryID = EntryID;
            ICollection<BailSurety> obj = DTO.BailSurety_X(global::A.OTWB.B(282783) + bailSuretySuretyEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<BailSurety> result = obj;
            if (result == null)
            {
                obj = new BailSurety[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<BankAccountSignatory>> BankAccountSignatoryNoncorporateFKs(string sqlFilter = "")
        {
            int bankAccountSignatoryNoncorporateFKEntryID = EntryID;
            ICollection<BankAccountSignatory> obj = DTO.BankAccountSignatory_X(global::A.OTWB.B(282808) + bankAccountSignatoryNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<BankAccountSignatory> result = obj;
            if (result == null)
            {
                obj = new BankAccountSignatory[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<BenefitInKind>> BenefitInKindStaffs(string sqlFilter = "")
        {
            int benefitInKindStaffEntryID = EntryID;
            ICollection<BenefitInKind> obj = DTO.BenefitInKind_X(global::A.OTWB.B(282835) + benefitInKindStaffEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<BenefitInKind> result = obj;
            if (result == null)
            {
                obj = new BenefitInKind[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<BillGroup>> BillGroupBelongsTos(string sqlFilter = "")
        {
            int billGroupEntryID = EntryID;
            ICollection<BillGroup> obj = DTO.BillGroup_X(global::A.OTWB.B(282857) + billGroupEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<BillGroup> result = obj;
            if (result == null)
            {
                obj = new BillGroup[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<BillItem>> BillItemBelongsTos(string sqlFilter = "")
        {
            int billItemEntryID = EntryID;
            ICollection<BillItem> obj = DTO.BillItem_X(global::A.OTWB.B(282872) + billItemEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<BillItem> result = obj;
            if (result == null)
            {
                obj = new BillItem[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<BiometricFace>> BiometricFaceNoncorporateFKs(string sqlFilter = "")
        {
            int biometricFaceNoncorporateFKEntryID = EntryID;
            ICollection<BiometricFace> obj = DTO.BiometricFace_X(global::A.OTWB.B(282885) + biometricFaceNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<BiometricFace> result = obj;
            if (result == null)
            {
                obj = new BiometricFace[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<BiometricFaceVerification>> BiometricFaceVerificationVerifiedByFKs(string sqlFilter = "")
        {
            int biometricFaceVerificationVerifiedByFKEntryID = EntryID;
            ICollection<BiometricFaceVerification> obj = DTO.BiometricFaceVerification_X(global::A.OTWB.B(282910) + biometricFaceVerificationVerifiedByFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<BiometricFaceVerification> result = obj;
            if (result == null)
            {
                obj = new BiometricFaceVerification[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<BiometricFinger>> BiometricFingerNoncorporateFKs(string sqlFilter = "")
        {
            int biometricFingerNoncorporateFKEntryID = EntryID;
            ICollection<BiometricFinger> obj = DTO.BiometricFinger_X(global::A.OTWB.B(282938) + biometricFingerNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<BiometricFinger> result = obj;
            if (result == null)
            {
                obj = new BiometricFinger[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<BiometricIris>> BiometricIrisNoncorporateFKs(string sqlFilter = "")
        {
            int biometricIrisNoncorporateFKEntryID = EntryID;
            ICollection<BiometricIris> obj = DTO.BiometricIris_X(global::A.OTWB.B(282963) + biometricIrisNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<BiometricIris> result = obj;
            if (result == null)
            {
                obj = new BiometricIris[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Births>> BirthsBabys(string sqlFilter = "")
        {
            int birthsBabyEntryID = EntryID;
            ICollection<Births> obj = DTO.Births_X(global::A.OTWB.B(282986) + birthsBabyEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Births> result = obj;
            if (result == null)
            {
                obj = new Births[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Births>> BirthsPrimaryDoctors(string sqlFilter = "")
        {
            int birthsPrimaryDoctorEntryID = EntryID;
            ICollection<Births> obj = DTO.Births_X(global::A.OTWB.B(283004) + birthsPrimaryDoctorEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Births> result = obj;
            if (result == null)
            {
                obj = new Births[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacAffiliates>> CacAffiliatesConfirmedBys(string sqlFilter = "")
        {
            int cacAffiliatesConfirmedByEntryID = EntryID;
            ICollection<CacAffiliates> obj = DTO.CacAffiliates_X(global::A.OTWB.B(283031) + cacAffiliatesConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacAffiliates> result = obj;
            if (result == null)
            {
                obj = new CacAffiliates[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacAffiliatesAdded>> CacAffiliatesAddedConfirmedBys(string sqlFilter = "")
        {
            int cacAffiliatesAddedConfirmedByEntryID = EntryID;
            ICollection<CacAffiliatesAdded> obj = DTO.CacAffiliatesAdded_X(global::A.OTWB.B(283054) + cacAffiliatesAddedConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacAffiliatesAdded> result = obj;
            if (result == null)
            {
                obj = new CacAffiliatesAdded[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacAffiliatesRemoved>> CacAffiliatesRemovedConfirmedBys(string sqlFilter = "")
        {
            int cacAffiliatesRemovedConfirmedByEntryID = EntryID;
            ICollection<CacAffiliatesRemoved> obj = DTO.CacAffiliatesRemoved_X(global::A.OTWB.B(283079) + cacAffiliatesRemovedConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacAffiliatesRemoved> result = obj;
            if (result == null)
            {
                obj = new CacAffiliatesRemoved[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacBodMeeting>> CacBodMeetingConfirmedBys(string sqlFilter = "")
        {
            int cacBodMeetingConfirmedByEntryID = EntryID;
            ICollection<CacBodMeeting> obj = DTO.CacBodMeeting_X(global::A.OTWB.B(283108) + cacBodMeetingConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacBodMeeting> result = obj;
            if (result == null)
            {
                obj = new CacBodMeeting[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacCapitalAllotment>> CacCapitalAllotmentConfirmedBys(string sqlFilter = "")
        {
            int cacCapitalAllotmentConfirmedByEntryID = EntryID;
            ICollection<CacCapitalAllotment> obj = DTO.CacCapitalAllotment_X(global::A.OTWB.B(283137) + cacCapitalAllotmentConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacCapitalAllotment> result = obj;
            if (result == null)
            {
                obj = new CacCapitalAllotment[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacCapitalChange>> CacCapitalChangeConfirmedBys(string sqlFilter = "")
        {
            int cacCapitalChangeConfirmedByEntryID = EntryID;
            ICollection<CacCapitalChange> obj = DTO.CacCapitalChange_X(global::A.OTWB.B(283167) + cacCapitalChangeConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacCapitalChange> result = obj;
            if (result == null)
            {
                obj = new CacCapitalChange[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacCompanyLien>> CacCompanyLienConfirmedBys(string sqlFilter = "")
        {
            int cacCompanyLienConfirmedByEntryID = EntryID;
            ICollection<CacCompanyLien> obj = DTO.CacCompanyLien_X(global::A.OTWB.B(283193) + cacCompanyLienConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacCompanyLien> result = obj;
            if (result == null)
            {
                obj = new CacCompanyLien[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacCompanyLienHolders>> CacCompanyLienHoldersConfirmedBys(string sqlFilter = "")
        {
            int cacCompanyLienHoldersConfirmedByEntryID = EntryID;
            ICollection<CacCompanyLienHolders> obj = DTO.CacCompanyLienHolders_X(global::A.OTWB.B(283224) + cacCompanyLienHoldersConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacCompanyLienHolders> result = obj;
            if (result == null)
            {
                obj = new CacCompanyLienHolders[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacReturns>> CacReturnsConfirmedBys(string sqlFilter = "")
        {
            int cacReturnsConfirmedByEntryID = EntryID;
            ICollection<CacReturns> obj = DTO.CacReturns_X(global::A.OTWB.B(283261) + cacReturnsConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacReturns> result = obj;
            if (result == null)
            {
                obj = new CacReturns[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacShareholder>> CacShareholderConfirmedBys(string sqlFilter = "")
        {
            int cacShareholderConfirmedByEntryID = EntryID;
            ICollection<CacShareholder> obj = DTO.CacShareholder_X(global::A.OTWB.B(283286) + cacShareholderConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacShareholder> result = obj;
            if (result == null)
            {
                obj = new CacShareholder[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacShareholdersMeeting>> CacShareholdersMeetingConfirmedBys(string sqlFilter = "")
        {
            int cacShareholdersMeetingConfirmedByEntryID = EntryID;
            ICollection<CacShareholdersMeeting> obj = DTO.CacShareholdersMeeting_X(global::A.OTWB.B(283312) + cacShareholdersMeetingConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacShareholdersMeeting> result = obj;
            if (result == null)
            {
                obj = new CacShareholdersMeeting[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CacSharesTransfer>> CacSharesTransferConfirmedBys(string sqlFilter = "")
        {
            int cacSharesTransferConfirmedByEntryID = EntryID;
            ICollection<CacSharesTransfer> obj = DTO.CacSharesTransfer_X(global::A.OTWB.B(283346) + cacSharesTransferConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CacSharesTransfer> result = obj;
            if (result == null)
            {
                obj = new CacSharesTransfer[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CaseHearingAppearance>> CaseHearingAppearanceAppearances(string sqlFilter = "")
        {
            int caseHearingAppearanceAppearanceEntryID = EntryID;
            ICollection<CaseHearingAppearance> obj = DTO.CaseHearingAppearance_X(global::A.OTWB.B(283373) + caseHearingAppearanceAppearanceEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CaseHearingAppearance> result = obj;
            if (result == null)
            {
                obj = new CaseHearingAppearance[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CaseSuspect>> CaseSuspectSuspectFKs(string sqlFilter = "")
        {
            int caseSuspectSuspectFKEntryID = EntryID;
            ICollection<CaseSuspect> obj = DTO.CaseSuspect_X(global::A.OTWB.B(283403) + caseSuspectSuspectFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CaseSuspect> result = obj;
            if (result == null)
            {
                obj = new CaseSuspect[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CaseWitness>> CaseWitnessWitnessFKs(string sqlFilter = "")
        {
            int caseWitnessWitnessFKEntryID = EntryID;
            ICollection<CaseWitness> obj = DTO.CaseWitness_X(global::A.OTWB.B(283430) + caseWitnessWitnessFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CaseWitness> result = obj;
            if (result == null)
            {
                obj = new CaseWitness[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Chat>> ChatSenderFKs(string sqlFilter = "")
        {
            int chatSenderFKEntryID = EntryID;
            ICollection<Chat> obj = DTO.Chat_X(global::A.OTWB.B(283457) + chatSenderFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Chat> result = obj;
            if (result == null)
            {
                obj = new Chat[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Chat>> ChatRecipientFKs(string sqlFilter = "")
        {
            int chatRecipientFKEntryID = EntryID;
            ICollection<Chat> obj = DTO.Chat_X(global::A.OTWB.B(283478) + chatRecipientFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Chat> result = obj;
            if (result == null)
            {
                obj = new Chat[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<ChatGroup>> ChatGroupBelongsTos(string sqlFilter = "")
        {
            int chatGroupEntryID = EntryID;
            ICollection<ChatGroup> obj = DTO.ChatGroup_X(global::A.OTWB.B(283499) + chatGroupEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<ChatGroup> result = obj;
            if (result == null)
            {
                obj = new ChatGroup[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<ChatNotes>> ChatNotesNotedBys(string sqlFilter = "")
        {
            int chatNotesNotedByEntryID = EntryID;
            ICollection<ChatNotes> obj = DTO.ChatNotes_X(global::A.OTWB.B(283517) + chatNotesNotedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<ChatNotes> result = obj;
            if (result == null)
            {
                obj = new ChatNotes[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<ChatParticipant>> ChatParticipantParticipantFKs(string sqlFilter = "")
        {
            int chatParticipantParticipantFKEntryID = EntryID;
            ICollection<ChatParticipant> obj = DTO.ChatParticipant_X(global::A.OTWB.B(283540) + chatParticipantParticipantFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<ChatParticipant> result = obj;
            if (result == null)
            {
                obj = new ChatParticipant[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<ClassTeacher>> ClassTeacherTeacherFKs(string sqlFilter = "")
        {
            int classTeacherTeacherFKEntryID = EntryID;
            ICollection<ClassTeacher> obj = DTO.ClassTeacher_X(global::A.OTWB.B(283567) + classTeacherTeacherFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<ClassTeacher> result = obj;
            if (result == null)
            {
                obj = new ClassTeacher[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CorporateGroup>> CorporateGroupBelongsTos(string sqlFilter = "")
        {
            int corporateGroupEntryID = EntryID;
            ICollection<CorporateGroup> obj = DTO.CorporateGroup_X(global::A.OTWB.B(283605) + corporateGroupEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CorporateGroup> result = obj;
            if (result == null)
            {
                obj = new CorporateGroup[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CorporateLink>> CorporateLinkCodeVerifiedBys(string sqlFilter = "")
        {
            int corporateLinkCodeVerifiedByEntryID = EntryID;
            ICollection<CorporateLink> obj = DTO.CorporateLink_X(global::A.OTWB.B(283630) + corporateLinkCodeVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CorporateLink> result = obj;
            if (result == null)
            {
                obj = new CorporateLink[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CorporateLocation>> CorporateLocationVerifiedBys(string sqlFilter = "")
        {
            int corporateLocationVerifiedByEntryID = EntryID;
            ICollection<CorporateLocation> obj = DTO.CorporateLocation_X(global::A.OTWB.B(283654) + corporateLocationVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CorporateLocation> result = obj;
            if (result == null)
            {
                obj = new CorporateLocation[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CorporateStaffing>> CorporateStaffingNoncorporateFKs(string sqlFilter = "")
        {
            int corporateStaffingNoncorporateFKEntryID = EntryID;
            ICollection<CorporateStaffing> obj = DTO.CorporateStaffing_X(global::A.OTWB.B(283679) + corporateStaffingNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CorporateStaffing> result = obj;
            if (result == null)
            {
                obj = new CorporateStaffing[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CourseAttendance>> CourseAttendanceNoncorporateFKs(string sqlFilter = "")
        {
            int courseAttendanceNoncorporateFKEntryID = EntryID;
            ICollection<CourseAttendance> obj = DTO.CourseAttendance_X(global::A.OTWB.B(283705) + courseAttendanceNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CourseAttendance> result = obj;
            if (result == null)
            {
                obj = new CourseAttendance[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CourseRegistration>> CourseRegistrationNoncorporateFKs(string sqlFilter = "")
        {
            int courseRegistrationNoncorporateFKEntryID = EntryID;
            ICollection<CourseRegistration> obj = DTO.CourseRegistration_X(global::A.OTWB.B(283736) + courseRegistrationNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CourseRegistration> result = obj;
            if (result == null)
            {
                obj = new CourseRegistration[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CourseTeacher>> CourseTeacherTeacherFKs(string sqlFilter = "")
        {
            int courseTeacherTeacherFKEntryID = EntryID;
            ICollection<CourseTeacher> obj = DTO.CourseTeacher_X(global::A.OTWB.B(283764) + courseTeacherTeacherFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CourseTeacher> result = obj;
            if (result == null)
            {
                obj = new CourseTeacher[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CourseToDoList>> CourseToDoListNoncorporateFKs(string sqlFilter = "")
        {
            int courseToDoListNoncorporateFKEntryID = EntryID;
            ICollection<CourseToDoList> obj = DTO.CourseToDoList_X(global::A.OTWB.B(283794) + courseToDoListNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CourseToDoList> result = obj;
            if (result == null)
            {
                obj = new CourseToDoList[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CourseVenue>> CourseVenueBelongsTos(string sqlFilter = "")
        {
            int courseVenueEntryID = EntryID;
            ICollection<CourseVenue> obj = DTO.CourseVenue_X(global::A.OTWB.B(283823) + courseVenueEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CourseVenue> result = obj;
            if (result == null)
            {
                obj = new CourseVenue[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CrimeVictims>> CrimeVictimsVictims(string sqlFilter = "")
        {
            int crimeVictimsVictimEntryID = EntryID;
            ICollection<CrimeVictims> obj = DTO.CrimeVictims_X(global::A.OTWB.B(283841) + crimeVictimsVictimEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CrimeVictims> result = obj;
            if (result == null)
            {
                obj = new CrimeVictims[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Customer>> CustomerNoncorporateFKs(string sqlFilter = "")
        {
            int customerNoncorporateFKEntryID = EntryID;
            ICollection<Customer> obj = DTO.Customer_X(global::A.OTWB.B(283859) + customerNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Customer> result = obj;
            if (result == null)
            {
                obj = new Customer[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CustomerEmail>> CustomerEmailCodeVerifiedBys(string sqlFilter = "")
        {
            int customerEmailCodeVerifiedByEntryID = EntryID;
            ICollection<CustomerEmail> obj = DTO.CustomerEmail_X(global::A.OTWB.B(283885) + customerEmailCodeVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CustomerEmail> result = obj;
            if (result == null)
            {
                obj = new CustomerEmail[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CustomerGroup>> CustomerGroupBelongsTos(string sqlFilter = "")
        {
            int customerGroupEntryID = EntryID;
            ICollection<CustomerGroup> obj = DTO.CustomerGroup_X(global::A.OTWB.B(283854) + customerGroupEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CustomerGroup> result = obj;
            if (result == null)
            {
                obj = new CustomerGroup[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CustomerIdentification>> CustomerIdentificationNoncorporateFKs(string sqlFilter = "")
        {
            int customerIdentificationNoncorporateFKEntryID = EntryID;
            ICollection<CustomerIdentification> obj = DTO.CustomerIdentification_X(global::A.OTWB.B(283914) + customerIdentificationNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CustomerIdentification> result = obj;
            if (result == null)
            {
                obj = new CustomerIdentification[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CustomerIdentification>> CustomerIdentificationVerifiedBys(string sqlFilter = "")
        {
            int customerIdentificationVerifiedByEntryID = EntryID;
            ICollection<CustomerIdentification> obj = DTO.CustomerIdentification_X(global::A.OTWB.B(283944) + customerIdentificationVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CustomerIdentification> result = obj;
            if (result == null)
            {
                obj = new CustomerIdentification[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<CustomerPhone>> CustomerPhoneCodeVerifiedBys(string sqlFilter = "")
        {
            int customerPhoneCodeVerifiedByEntryID = EntryID;
            ICollection<CustomerPhone> obj = DTO.CustomerPhone_X(global::A.OTWB.B(283970) + customerPhoneCodeVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<CustomerPhone> result = obj;
            if (result == null)
            {
                obj = new CustomerPhone[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Deaths>> DeathsDeceaseds(string sqlFilter = "")
        {
            int deathsDeceasedEntryID = EntryID;
            ICollection<Deaths> obj = DTO.Deaths_X(global::A.OTWB.B(283994) + deathsDeceasedEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Deaths> result = obj;
            if (result == null)
            {
                obj = new Deaths[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Deaths>> DeathsPrimaryDoctors(string sqlFilter = "")
        {
            int deathsPrimaryDoctorEntryID = EntryID;
            ICollection<Deaths> obj = DTO.Deaths_X(global::A.OTWB.B(284016) + deathsPrimaryDoctorEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Deaths> result = obj;
            if (result == null)
            {
                obj = new Deaths[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Divorce>> DivorceWifes(string sqlFilter = "")
        {
            int divorceWifeEntryID = EntryID;
            ICollection<Divorce> obj = DTO.Divorce_X(global::A.OTWB.B(284043) + divorceWifeEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Divorce> result = obj;
            if (result == null)
            {
                obj = new Divorce[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Divorce>> DivorceHusbands(string sqlFilter = "")
        {
            int divorceHusbandEntryID = EntryID;
            ICollection<Divorce> obj = DTO.Divorce_X(global::A.OTWB.B(284066) + divorceHusbandEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Divorce> result = obj;
            if (result == null)
            {
                obj = new Divorce[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<DrivingLicense>> DrivingLicenseNoncorporateFKs(string sqlFilter = "")
        {
            int drivingLicenseNoncorporateFKEntryID = EntryID;
            ICollection<DrivingLicense> obj = DTO.DrivingLicense_X(global::A.OTWB.B(284090) + drivingLicenseNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<DrivingLicense> result = obj;
            if (result == null)
            {
                obj = new DrivingLicense[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<DrivingLicenseAppn>> DrivingLicenseAppnApplicantFKs(string sqlFilter = "")
        {
            int drivingLicenseAppnApplicantFKEntryID = EntryID;
            ICollection<DrivingLicenseAppn> obj = DTO.DrivingLicenseAppn_X(global::A.OTWB.B(284115) + drivingLicenseAppnApplicantFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<DrivingLicenseAppn> result = obj;
            if (result == null)
            {
                obj = new DrivingLicenseAppn[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<DuplicatedNoncorporate>> DuplicatedNoncorporateDuplicatedNoncorporateNameFKs(string sqlFilter = "")
        {
            int duplicatedNoncorporateDuplicatedNoncorporateNameFKEntryID = EntryID;
            ICollection<DuplicatedNoncorporate> obj = DTO.DuplicatedNoncorporate_X(global::A.OTWB.B(284144) + duplicatedNoncorporateDuplicatedNoncorporateNameFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<DuplicatedNoncorporate> result = obj;
            if (result == null)
            {
                obj = new DuplicatedNoncorporate[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<DuplicatedNoncorporate>> DuplicatedNoncorporateCorrectedNoncorporateNameFKs(string sqlFilter = "")
        {
            int duplicatedNoncorporateCorrectedNoncorporateNameFKEntryID = EntryID;
            ICollection<DuplicatedNoncorporate> obj = DTO.DuplicatedNoncorporate_X(global::A.OTWB.B(284180) + duplicatedNoncorporateCorrectedNoncorporateNameFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<DuplicatedNoncorporate> result = obj;
            if (result == null)
            {
                obj = new DuplicatedNoncorporate[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<EmailFolder>> EmailFolderNoncorporateFKs(string sqlFilter = "")
        {
            int emailFolderNoncorporateFKEntryID = EntryID;
            ICollection<EmailFolder> obj = DTO.EmailFolder_X(global::A.OTWB.B(284220) + emailFolderNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<EmailFolder> result = obj;
            if (result == null)
            {
                obj = new EmailFolder[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<EmailReceived>> EmailReceivedNoncorporateFKs(string sqlFilter = "")
        {
            int emailReceivedNoncorporateFKEntryID = EntryID;
            ICollection<EmailReceived> obj = DTO.EmailReceived_X(global::A.OTWB.B(284247) + emailReceivedNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<EmailReceived> result = obj;
            if (result == null)
            {
                obj = new EmailReceived[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<EmailSent>> EmailSentNoncorporateFKs(string sqlFilter = "")
        {
            int emailSentNoncorporateFKEntryID = EntryID;
            ICollection<EmailSent> obj = DTO.EmailSent_X(global::A.OTWB.B(284272) + emailSentNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<EmailSent> result = obj;
            if (result == null)
            {
                obj = new EmailSent[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<EmailTemplate>> EmailTemplateNoncorporateFKs(string sqlFilter = "")
        {
            int emailTemplateNoncorporateFKEntryID = EntryID;
            ICollection<EmailTemplate> obj = DTO.EmailTemplate_X(global::A.OTWB.B(284297) + emailTemplateNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<EmailTemplate> result = obj;
            if (result == null)
            {
                obj = new EmailTemplate[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<EmergencyReport>> EmergencyReportNonCorporateFKs(string sqlFilter = "")
        {
            int emergencyReportNonCorporateFKEntryID = EntryID;
            ICollection<EmergencyReport> obj = DTO.EmergencyReport_X(global::A.OTWB.B(284324) + emergencyReportNonCorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<EmergencyReport> result = obj;
            if (result == null)
            {
                obj = new EmergencyReport[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<EmergencyReport>> EmergencyReportReportedBys(string sqlFilter = "")
        {
            int emergencyReportReportedByEntryID = EntryID;
            ICollection<EmergencyReport> obj = DTO.EmergencyReport_X(global::A.OTWB.B(284350) + emergencyReportReportedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<EmergencyReport> result = obj;
            if (result == null)
            {
                obj = new EmergencyReport[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Employee>> EmployeeNoncorporateFKs(string sqlFilter = "")
        {
            int employeeNoncorporateFKEntryID = EntryID;
            ICollection<Employee> obj = DTO.Employee_X(global::A.OTWB.B(284374) + employeeNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Employee> result = obj;
            if (result == null)
            {
                obj = new Employee[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<EmployeeGuarantor>> EmployeeGuarantorGuarantors(string sqlFilter = "")
        {
            int employeeGuarantorGuarantorEntryID = EntryID;
            ICollection<EmployeeGuarantor> obj = DTO.EmployeeGuarantor_X(global::A.OTWB.B(284392) + employeeGuarantorGuarantorEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<EmployeeGuarantor> result = obj;
            if (result == null)
            {
                obj = new EmployeeGuarantor[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<EmployeeGuarantor>> EmployeeGuarantorVerifiedBys(string sqlFilter = "")
        {
            int employeeGuarantorVerifiedByEntryID = EntryID;
            ICollection<EmployeeGuarantor> obj = DTO.EmployeeGuarantor_X(global::A.OTWB.B(284420) + employeeGuarantorVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<EmployeeGuarantor> result = obj;
            if (result == null)
            {
                obj = new EmployeeGuarantor[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<EmployeeRelatives>> EmployeeRelativesNoncorporateFKs(string sqlFilter = "")
        {
            int employeeRelativesNoncorporateFKEntryID = EntryID;
            ICollection<EmployeeRelatives> obj = DTO.EmployeeRelatives_X(global::A.OTWB.B(284448) + employeeRelativesNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<EmployeeRelatives> result = obj;
            if (result == null)
            {
                obj = new EmployeeRelatives[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<EnumerationArea>> EnumerationAreaEnumeratedBys(string sqlFilter = "")
        {
            int enumerationAreaEnumeratedByEntryID = EntryID;
            ICollection<EnumerationArea> obj = DTO.EnumerationArea_X(global::A.OTWB.B(284477) + enumerationAreaEnumeratedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<EnumerationArea> result = obj;
            if (result == null)
            {
                obj = new EnumerationArea[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<FilingService>> FilingServiceAcknowledgedBys(string sqlFilter = "")
        {
            int filingServiceAcknowledgedByEntryID = EntryID;
            ICollection<FilingService> obj = DTO.FilingService_X(global::A.OTWB.B(284505) + filingServiceAcknowledgedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<FilingService> result = obj;
            if (result == null)
            {
                obj = new FilingService[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<GuestBooking>> GuestBookingBookedBys(string sqlFilter = "")
        {
            int guestBookingBookedByEntryID = EntryID;
            ICollection<GuestBooking> obj = DTO.GuestBooking_X(global::A.OTWB.B(284529) + guestBookingBookedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<GuestBooking> result = obj;
            if (result == null)
            {
                obj = new GuestBooking[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<GuestRegistration>> GuestRegistrationGuests(string sqlFilter = "")
        {
            int guestRegistrationGuestEntryID = EntryID;
            ICollection<GuestRegistration> obj = DTO.GuestRegistration_X(global::A.OTWB.B(284554) + guestRegistrationGuestEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<GuestRegistration> result = obj;
            if (result == null)
            {
                obj = new GuestRegistration[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<HealthInsurance>> HealthInsuranceBeneficiaryFKs(string sqlFilter = "")
        {
            int healthInsuranceBeneficiaryFKEntryID = EntryID;
            ICollection<HealthInsurance> obj = DTO.HealthInsurance_X(global::A.OTWB.B(284580) + healthInsuranceBeneficiaryFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<HealthInsurance> result = obj;
            if (result == null)
            {
                obj = new HealthInsurance[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<HospitalVisits>> HospitalVisitsPatientFKs(string sqlFilter = "")
        {
            int hospitalVisitsPatientFKEntryID = EntryID;
            ICollection<HospitalVisits> obj = DTO.HospitalVisits_X(global::A.OTWB.B(284609) + hospitalVisitsPatientFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<HospitalVisits> result = obj;
            if (result == null)
            {
                obj = new HospitalVisits[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<HotelManager>> HotelManagerNoncorporateFKs(string sqlFilter = "")
        {
            int hotelManagerNoncorporateFKEntryID = EntryID;
            ICollection<HotelManager> obj = DTO.HotelManager_X(global::A.OTWB.B(284634) + hotelManagerNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<HotelManager> result = obj;
            if (result == null)
            {
                obj = new HotelManager[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<HotelStays>> HotelStaysGuests(string sqlFilter = "")
        {
            int hotelStaysGuestEntryID = EntryID;
            ICollection<HotelStays> obj = DTO.HotelStays_X(global::A.OTWB.B(284660) + hotelStaysGuestEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<HotelStays> result = obj;
            if (result == null)
            {
                obj = new HotelStays[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<JobAirfare>> JobAirfareNoncorporateFKs(string sqlFilter = "")
        {
            int jobAirfareNoncorporateFKEntryID = EntryID;
            ICollection<JobAirfare> obj = DTO.JobAirfare_X(global::A.OTWB.B(284684) + jobAirfareNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<JobAirfare> result = obj;
            if (result == null)
            {
                obj = new JobAirfare[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<JobAllowance>> JobAllowanceNoncorporateFKs(string sqlFilter = "")
        {
            int jobAllowanceNoncorporateFKEntryID = EntryID;
            ICollection<JobAllowance> obj = DTO.JobAllowance_X(global::A.OTWB.B(284707) + jobAllowanceNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<JobAllowance> result = obj;
            if (result == null)
            {
                obj = new JobAllowance[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<JobBandwidth>> JobBandwidthNoncorporateFKs(string sqlFilter = "")
        {
            int jobBandwidthNoncorporateFKEntryID = EntryID;
            ICollection<JobBandwidth> obj = DTO.JobBandwidth_X(global::A.OTWB.B(284731) + jobBandwidthNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<JobBandwidth> result = obj;
            if (result == null)
            {
                obj = new JobBandwidth[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<JobEntertainement>> JobEntertainementNoncorporateFKs(string sqlFilter = "")
        {
            int jobEntertainementNoncorporateFKEntryID = EntryID;
            ICollection<JobEntertainement> obj = DTO.JobEntertainement_X(global::A.OTWB.B(284758) + jobEntertainementNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<JobEntertainement> result = obj;
            if (result == null)
            {
                obj = new JobEntertainement[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<JobHotelStay>> JobHotelStayNoncorporateFKs(string sqlFilter = "")
        {
            int jobHotelStayNoncorporateFKEntryID = EntryID;
            ICollection<JobHotelStay> obj = DTO.JobHotelStay_X(global::A.OTWB.B(284788) + jobHotelStayNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<JobHotelStay> result = obj;
            if (result == null)
            {
                obj = new JobHotelStay[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<JobMedical>> JobMedicalNoncorporateFKs(string sqlFilter = "")
        {
            int jobMedicalNoncorporateFKEntryID = EntryID;
            ICollection<JobMedical> obj = DTO.JobMedical_X(global::A.OTWB.B(284812) + jobMedicalNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<JobMedical> result = obj;
            if (result == null)
            {
                obj = new JobMedical[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<JobTraining>> JobTrainingNoncorporateFKs(string sqlFilter = "")
        {
            int jobTrainingNoncorporateFKEntryID = EntryID;
            ICollection<JobTraining> obj = DTO.JobTraining_X(global::A.OTWB.B(284835) + jobTrainingNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<JobTraining> result = obj;
            if (result == null)
            {
                obj = new JobTraining[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<JobTransportFare>> JobTransportFareNoncorporateFKs(string sqlFilter = "")
        {
            int jobTransportFareNoncorporateFKEntryID = EntryID;
            ICollection<JobTransportFare> obj = DTO.JobTransportFare_X(global::A.OTWB.B(284860) + jobTransportFareNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<JobTransportFare> result = obj;
            if (result == null)
            {
                obj = new JobTransportFare[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<LegalProceeding>> LegalProceedingJudgeFKs(string sqlFilter = "")
        {
            int legalProceedingJudgeFKEntryID = EntryID;
            ICollection<LegalProceeding> obj = DTO.LegalProceeding_X(global::A.OTWB.B(284889) + legalProceedingJudgeFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<LegalProceeding> result = obj;
            if (result == null)
            {
                obj = new LegalProceeding[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<LicenseApplicationOfficers>> LicenseApplicationOfficersOfficers(string sqlFilter = "")
        {
            int licenseApplicationOfficersOfficerEntryID = EntryID;
            ICollection<LicenseApplicationOfficers> obj = DTO.LicenseApplicationOfficers_X(global::A.OTWB.B(284915) + licenseApplicationOfficersOfficerEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<LicenseApplicationOfficers> result = obj;
            if (result == null)
            {
                obj = new LicenseApplicationOfficers[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<LinkBook>> LinkBookCodeVerifiedBys(string sqlFilter = "")
        {
            int linkBookCodeVerifiedByEntryID = EntryID;
            ICollection<LinkBook> obj = DTO.LinkBook_X(global::A.OTWB.B(284943) + linkBookCodeVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<LinkBook> result = obj;
            if (result == null)
            {
                obj = new LinkBook[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<MedicalProfile>> MedicalProfileNoncorporateFKs(string sqlFilter = "")
        {
            int medicalProfileNoncorporateFKEntryID = EntryID;
            ICollection<MedicalProfile> obj = DTO.MedicalProfile_X(global::A.OTWB.B(284969) + medicalProfileNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<MedicalProfile> result = obj;
            if (result == null)
            {
                obj = new MedicalProfile[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Meeting>> MeetingConvenedBys(string sqlFilter = "")
        {
            int meetingConvenedByEntryID = EntryID;
            ICollection<Meeting> obj = DTO.Meeting_X(global::A.OTWB.B(284995) + meetingConvenedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Meeting> result = obj;
            if (result == null)
            {
                obj = new Meeting[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Meeting>> MeetingAuthorisedBys(string sqlFilter = "")
        {
            int meetingAuthorisedByEntryID = EntryID;
            ICollection<Meeting> obj = DTO.Meeting_X(global::A.OTWB.B(285019) + meetingAuthorisedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Meeting> result = obj;
            if (result == null)
            {
                obj = new Meeting[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<MeetingAgenda>> MeetingAgendaFollowUpBys(string sqlFilter = "")
        {
            int meetingAgendaFollowUpByEntryID = EntryID;
            ICollection<MeetingAgenda> obj = DTO.MeetingAgenda_X(global::A.OTWB.B(285043) + meetingAgendaFollowUpByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<MeetingAgenda> result = obj;
            if (result == null)
            {
                obj = new MeetingAgenda[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<MeetingParticipant>> MeetingParticipantParticipantFKs(string sqlFilter = "")
        {
            int meetingParticipantParticipantFKEntryID = EntryID;
            ICollection<MeetingParticipant> obj = DTO.MeetingParticipant_X(global::A.OTWB.B(285071) + meetingParticipantParticipantFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<MeetingParticipant> result = obj;
            if (result == null)
            {
                obj = new MeetingParticipant[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<MeetingParticipant>> MeetingParticipantReceptionistFKs(string sqlFilter = "")
        {
            int meetingParticipantReceptionistFKEntryID = EntryID;
            ICollection<MeetingParticipant> obj = DTO.MeetingParticipant_X(global::A.OTWB.B(285100) + meetingParticipantReceptionistFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<MeetingParticipant> result = obj;
            if (result == null)
            {
                obj = new MeetingParticipant[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<MeetingResource>> MeetingResourceProvidedBys(string sqlFilter = "")
        {
            int meetingResourceProvidedByEntryID = EntryID;
            ICollection<MeetingResource> obj = DTO.MeetingResource_X(global::A.OTWB.B(285128) + meetingResourceProvidedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<MeetingResource> result = obj;
            if (result == null)
            {
                obj = new MeetingResource[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<MeetingVehiclePass>> MeetingVehiclePassVehicleDrivers(string sqlFilter = "")
        {
            int meetingVehiclePassVehicleDriverEntryID = EntryID;
            ICollection<MeetingVehiclePass> obj = DTO.MeetingVehiclePass_X(global::A.OTWB.B(285153) + meetingVehiclePassVehicleDriverEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<MeetingVehiclePass> result = obj;
            if (result == null)
            {
                obj = new MeetingVehiclePass[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<MeetingVehiclePass>> MeetingVehiclePassSecurityFKs(string sqlFilter = "")
        {
            int meetingVehiclePassSecurityFKEntryID = EntryID;
            ICollection<MeetingVehiclePass> obj = DTO.MeetingVehiclePass_X(global::A.OTWB.B(285183) + meetingVehiclePassSecurityFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<MeetingVehiclePass> result = obj;
            if (result == null)
            {
                obj = new MeetingVehiclePass[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<MembershipNoncorporate>> MembershipNoncorporateMemberNoncorporateFKs(string sqlFilter = "")
        {
            int membershipNoncorporateMemberNoncorporateFKEntryID = EntryID;
            ICollection<MembershipNoncorporate> obj = DTO.MembershipNoncorporate_X(global::A.OTWB.B(285211) + membershipNoncorporateMemberNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<MembershipNoncorporate> result = obj;
            if (result == null)
            {
                obj = new MembershipNoncorporate[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<MissingPersonReport>> MissingPersonReportNonCorporateFKs(string sqlFilter = "")
        {
            int missingPersonReportNonCorporateFKEntryID = EntryID;
            ICollection<MissingPersonReport> obj = DTO.MissingPersonReport_X(global::A.OTWB.B(285242) + missingPersonReportNonCorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<MissingPersonReport> result = obj;
            if (result == null)
            {
                obj = new MissingPersonReport[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<MissingPersonReport>> MissingPersonReportReportedBys(string sqlFilter = "")
        {
            int missingPersonReportReportedByEntryID = EntryID;
            ICollection<MissingPersonReport> obj = DTO.MissingPersonReport_X(global::A.OTWB.B(285269) + missingPersonReportReportedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<MissingPersonReport> result = obj;
            if (result == null)
            {
                obj = new MissingPersonReport[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<MissingVehicleReport>> MissingVehicleReportReportedBys(string sqlFilter = "")
        {
            int missingVehicleReportReportedByEntryID = EntryID;
            ICollection<MissingVehicleReport> obj = DTO.MissingVehicleReport_X(global::A.OTWB.B(285299) + missingVehicleReportReportedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<MissingVehicleReport> result = obj;
            if (result == null)
            {
                obj = new MissingVehicleReport[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Noncorporate>> NoncorporateMotherFKs(string sqlFilter = "")
        {
            int noncorporateMotherFKEntryID = EntryID;
            ICollection<Noncorporate> obj = DTO.Noncorporate_X(global::A.OTWB.B(285329) + noncorporateMotherFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Noncorporate> result = obj;
            if (result == null)
            {
                obj = new Noncorporate[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Noncorporate>> NoncorporateFatherFKs(string sqlFilter = "")
        {
            int noncorporateFatherFKEntryID = EntryID;
            ICollection<Noncorporate> obj = DTO.Noncorporate_X(global::A.OTWB.B(285351) + noncorporateFatherFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Noncorporate> result = obj;
            if (result == null)
            {
                obj = new Noncorporate[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateAttachment>> NoncorporateAttachmentNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateAttachmentNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateAttachment> obj = DTO.NoncorporateAttachment_X(global::A.OTWB.B(285373) + noncorporateAttachmentNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateAttachment> result = obj;
            if (result == null)
            {
                obj = new NoncorporateAttachment[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateDrivingLicense>> NoncorporateDrivingLicenseNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateDrivingLicenseNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateDrivingLicense> obj = DTO.NoncorporateDrivingLicense_X(global::A.OTWB.B(285404) + noncorporateDrivingLicenseNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateDrivingLicense> result = obj;
            if (result == null)
            {
                obj = new NoncorporateDrivingLicense[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateDrivingLicense>> NoncorporateDrivingLicenseVerifiedBys(string sqlFilter = "")
        {
            int noncorporateDrivingLicenseVerifiedByEntryID = EntryID;
            ICollection<NoncorporateDrivingLicense> obj = DTO.NoncorporateDrivingLicense_X(global::A.OTWB.B(285439) + noncorporateDrivingLicenseVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateDrivingLicense> result = obj;
            if (result == null)
            {
                obj = new NoncorporateDrivingLicense[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateGroup>> NoncorporateGroupBelongsTos(string sqlFilter = "")
        {
            int noncorporateGroupEntryID = EntryID;
            ICollection<NoncorporateGroup> obj = DTO.NoncorporateGroup_X(global::A.OTWB.B(285471) + noncorporateGroupEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateGroup> result = obj;
            if (result == null)
            {
                obj = new NoncorporateGroup[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateGroupMembers>> NoncorporateGroupMembersNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateGroupMembersNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateGroupMembers> obj = DTO.NoncorporateGroupMembers_X(global::A.OTWB.B(285501) + noncorporateGroupMembersNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateGroupMembers> result = obj;
            if (result == null)
            {
                obj = new NoncorporateGroupMembers[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateIdentification>> NoncorporateIdentificationNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateIdentificationNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateIdentification> obj = DTO.NoncorporateIdentification_X(global::A.OTWB.B(285535) + noncorporateIdentificationNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateIdentification> result = obj;
            if (result == null)
            {
                obj = new NoncorporateIdentification[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateLink>> NoncorporateLinkNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateLinkNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateLink> obj = DTO.NoncorporateLink_X(global::A.OTWB.B(285564) + noncorporateLinkNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateLink> result = obj;
            if (result == null)
            {
                obj = new NoncorporateLink[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateLink>> NoncorporateLinkCodeVerifiedBys(string sqlFilter = "")
        {
            int noncorporateLinkCodeVerifiedByEntryID = EntryID;
            ICollection<NoncorporateLink> obj = DTO.NoncorporateLink_X(global::A.OTWB.B(285588) + noncorporateLinkCodeVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateLink> result = obj;
            if (result == null)
            {
                obj = new NoncorporateLink[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateLocation>> NoncorporateLocationNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateLocationNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateLocation> obj = DTO.NoncorporateLocation_X(global::A.OTWB.B(285614) + noncorporateLocationNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateLocation> result = obj;
            if (result == null)
            {
                obj = new NoncorporateLocation[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateLocation>> NoncorporateLocationVerifiedBys(string sqlFilter = "")
        {
            int noncorporateLocationVerifiedByEntryID = EntryID;
            ICollection<NoncorporateLocation> obj = DTO.NoncorporateLocation_X(global::A.OTWB.B(285642) + noncorporateLocationVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateLocation> result = obj;
            if (result == null)
            {
                obj = new NoncorporateLocation[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateMaritalProfile>> NoncorporateMaritalProfileNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateMaritalProfileNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateMaritalProfile> obj = DTO.NoncorporateMaritalProfile_X(global::A.OTWB.B(285670) + noncorporateMaritalProfileNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateMaritalProfile> result = obj;
            if (result == null)
            {
                obj = new NoncorporateMaritalProfile[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateMaritalProfile>> NoncorporateMaritalProfileSpouseFKs(string sqlFilter = "")
        {
            int noncorporateMaritalProfileSpouseFKEntryID = EntryID;
            ICollection<NoncorporateMaritalProfile> obj = DTO.NoncorporateMaritalProfile_X(global::A.OTWB.B(285572) + noncorporateMaritalProfileSpouseFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateMaritalProfile> result = obj;
            if (result == null)
            {
                obj = new NoncorporateMaritalProfile[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateOccupation>> NoncorporateOccupationNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateOccupationNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateOccupation> obj = DTO.NoncorporateOccupation_X(global::A.OTWB.B(285700) + noncorporateOccupationNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateOccupation> result = obj;
            if (result == null)
            {
                obj = new NoncorporateOccupation[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporatePassport>> NoncorporatePassportNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporatePassportNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporatePassport> obj = DTO.NoncorporatePassport_X(global::A.OTWB.B(285730) + noncorporatePassportNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporatePassport> result = obj;
            if (result == null)
            {
                obj = new NoncorporatePassport[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporatePassport>> NoncorporatePassportVerifiedBys(string sqlFilter = "")
        {
            int noncorporatePassportVerifiedByEntryID = EntryID;
            ICollection<NoncorporatePassport> obj = DTO.NoncorporatePassport_X(global::A.OTWB.B(285757) + noncorporatePassportVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporatePassport> result = obj;
            if (result == null)
            {
                obj = new NoncorporatePassport[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateQualification>> NoncorporateQualificationNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateQualificationNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateQualification> obj = DTO.NoncorporateQualification_X(global::A.OTWB.B(285787) + noncorporateQualificationNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateQualification> result = obj;
            if (result == null)
            {
                obj = new NoncorporateQualification[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateRelatives>> NoncorporateRelativesNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateRelativesNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateRelatives> obj = DTO.NoncorporateRelatives_X(global::A.OTWB.B(285827) + noncorporateRelativesNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateRelatives> result = obj;
            if (result == null)
            {
                obj = new NoncorporateRelatives[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateRelatives>> NoncorporateRelativesRelatives(string sqlFilter = "")
        {
            int noncorporateRelativesRelativeEntryID = EntryID;
            ICollection<NoncorporateRelatives> obj = DTO.NoncorporateRelatives_X(global::A.OTWB.B(285857) + noncorporateRelativesRelativeEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateRelatives> result = obj;
            if (result == null)
            {
                obj = new NoncorporateRelatives[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateSocialPreference>> NoncorporateSocialPreferenceNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateSocialPreferenceNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateSocialPreference> obj = DTO.NoncorporateSocialPreference_X(global::A.OTWB.B(285892) + noncorporateSocialPreferenceNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateSocialPreference> result = obj;
            if (result == null)
            {
                obj = new NoncorporateSocialPreference[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateTag>> NoncorporateTagNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateTagNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateTag> obj = DTO.NoncorporateTag_X(global::A.OTWB.B(285925) + noncorporateTagNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateTag> result = obj;
            if (result == null)
            {
                obj = new NoncorporateTag[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateTaxClassification>> NoncorporateTaxClassificationNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateTaxClassificationNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateTaxClassification> obj = DTO.NoncorporateTaxClassification_X(global::A.OTWB.B(285954) + noncorporateTaxClassificationNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateTaxClassification> result = obj;
            if (result == null)
            {
                obj = new NoncorporateTaxClassification[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<NoncorporateWorkHistory>> NoncorporateWorkHistoryNoncorporateFKs(string sqlFilter = "")
        {
            int noncorporateWorkHistoryNoncorporateFKEntryID = EntryID;
            ICollection<NoncorporateWorkHistory> obj = DTO.NoncorporateWorkHistory_X(global::A.OTWB.B(285987) + noncorporateWorkHistoryNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<NoncorporateWorkHistory> result = obj;
            if (result == null)
            {
                obj = new NoncorporateWorkHistory[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<PatientRegistration>> PatientRegistrationPatientFKs(string sqlFilter = "")
        {
            int patientRegistrationPatientFKEntryID = EntryID;
            ICollection<PatientRegistration> obj = DTO.PatientRegistration_X(global::A.OTWB.B(286022) + patientRegistrationPatientFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<PatientRegistration> result = obj;
            if (result == null)
            {
                obj = new PatientRegistration[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<PayerPayee>> PayerPayeeCodeVerifiedBys(string sqlFilter = "")
        {
            int payerPayeeCodeVerifiedByEntryID = EntryID;
            ICollection<PayerPayee> obj = DTO.PayerPayee_X(global::A.OTWB.B(286050) + payerPayeeCodeVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<PayerPayee> result = obj;
            if (result == null)
            {
                obj = new PayerPayee[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<PayerPayeeTrans>> PayerPayeeTransCodeVerifiedBys(string sqlFilter = "")
        {
            int payerPayeeTransCodeVerifiedByEntryID = EntryID;
            ICollection<PayerPayeeTrans> obj = DTO.PayerPayeeTrans_X(global::A.OTWB.B(286076) + payerPayeeTransCodeVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<PayerPayeeTrans> result = obj;
            if (result == null)
            {
                obj = new PayerPayeeTrans[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<PayrollFilingDetail>> PayrollFilingDetailStaffs(string sqlFilter = "")
        {
            int payrollFilingDetailStaffEntryID = EntryID;
            ICollection<PayrollFilingDetail> obj = DTO.PayrollFilingDetail_X(global::A.OTWB.B(286107) + payrollFilingDetailStaffEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<PayrollFilingDetail> result = obj;
            if (result == null)
            {
                obj = new PayrollFilingDetail[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Pensioner>> PensionerNoncorporateFKs(string sqlFilter = "")
        {
            int pensionerNoncorporateFKEntryID = EntryID;
            ICollection<Pensioner> obj = DTO.Pensioner_X(global::A.OTWB.B(286133) + pensionerNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Pensioner> result = obj;
            if (result == null)
            {
                obj = new Pensioner[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<PensionGroup>> PensionGroupBelongsTos(string sqlFilter = "")
        {
            int pensionGroupEntryID = EntryID;
            ICollection<PensionGroup> obj = DTO.PensionGroup_X(global::A.OTWB.B(286158) + pensionGroupEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<PensionGroup> result = obj;
            if (result == null)
            {
                obj = new PensionGroup[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<PhysicalVerification>> PhysicalVerificationVerifiedBys(string sqlFilter = "")
        {
            int physicalVerificationVerifiedByEntryID = EntryID;
            ICollection<PhysicalVerification> obj = DTO.PhysicalVerification_X(global::A.OTWB.B(286182) + physicalVerificationVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<PhysicalVerification> result = obj;
            if (result == null)
            {
                obj = new PhysicalVerification[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<PhysicalVerification>> PhysicalVerificationConfirmedBys(string sqlFilter = "")
        {
            int physicalVerificationConfirmedByEntryID = EntryID;
            ICollection<PhysicalVerification> obj = DTO.PhysicalVerification_X(global::A.OTWB.B(286212) + physicalVerificationConfirmedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<PhysicalVerification> result = obj;
            if (result == null)
            {
                obj = new PhysicalVerification[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<PollAnswer>> PollAnswerNonCorporateFKs(string sqlFilter = "")
        {
            int pollAnswerNonCorporateFKEntryID = EntryID;
            ICollection<PollAnswer> obj = DTO.PollAnswer_X(global::A.OTWB.B(286240) + pollAnswerNonCorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<PollAnswer> result = obj;
            if (result == null)
            {
                obj = new PollAnswer[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Probate>> ProbateGrantedByJudges(string sqlFilter = "")
        {
            int probateGrantedByJudgeEntryID = EntryID;
            ICollection<Probate> obj = DTO.Probate_X(global::A.OTWB.B(286266) + probateGrantedByJudgeEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Probate> result = obj;
            if (result == null)
            {
                obj = new Probate[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Project>> ProjectTeamLeadFKs(string sqlFilter = "")
        {
            int projectTeamLeadFKEntryID = EntryID;
            ICollection<Project> obj = DTO.Project_X(global::A.OTWB.B(286286) + projectTeamLeadFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Project> result = obj;
            if (result == null)
            {
                obj = new Project[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<ProjectReportCC>> ProjectReportCCReportTos(string sqlFilter = "")
        {
            int projectReportCCReportToEntryID = EntryID;
            ICollection<ProjectReportCC> obj = DTO.ProjectReportCC_X(global::A.OTWB.B(286309) + projectReportCCReportToEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<ProjectReportCC> result = obj;
            if (result == null)
            {
                obj = new ProjectReportCC[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<ProjectStaffing>> ProjectStaffingAssignedPersonFKs(string sqlFilter = "")
        {
            int projectStaffingAssignedPersonFKEntryID = EntryID;
            ICollection<ProjectStaffing> obj = DTO.ProjectStaffing_X(global::A.OTWB.B(286335) + projectStaffingAssignedPersonFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<ProjectStaffing> result = obj;
            if (result == null)
            {
                obj = new ProjectStaffing[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<ProjectStaffing>> ProjectStaffingTestedBys(string sqlFilter = "")
        {
            int projectStaffingTestedByEntryID = EntryID;
            ICollection<ProjectStaffing> obj = DTO.ProjectStaffing_X(global::A.OTWB.B(286363) + projectStaffingTestedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<ProjectStaffing> result = obj;
            if (result == null)
            {
                obj = new ProjectStaffing[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<SchoolAdmissions>> SchoolAdmissionsStudents(string sqlFilter = "")
        {
            int schoolAdmissionsStudentEntryID = EntryID;
            ICollection<SchoolAdmissions> obj = DTO.SchoolAdmissions_X(global::A.OTWB.B(286387) + schoolAdmissionsStudentEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<SchoolAdmissions> result = obj;
            if (result == null)
            {
                obj = new SchoolAdmissions[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<StaffIssueAssignment>> StaffIssueAssignmentAssignedPersonFKs(string sqlFilter = "")
        {
            int staffIssueAssignmentAssignedPersonFKEntryID = EntryID;
            ICollection<StaffIssueAssignment> obj = DTO.StaffIssueAssignment_X(global::A.OTWB.B(286412) + staffIssueAssignmentAssignedPersonFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<StaffIssueAssignment> result = obj;
            if (result == null)
            {
                obj = new StaffIssueAssignment[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<StaffReportIssues>> StaffReportIssuesReportedBys(string sqlFilter = "")
        {
            int staffReportIssuesReportedByEntryID = EntryID;
            ICollection<StaffReportIssues> obj = DTO.StaffReportIssues_X(global::A.OTWB.B(286441) + staffReportIssuesReportedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<StaffReportIssues> result = obj;
            if (result == null)
            {
                obj = new StaffReportIssues[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<StudentRegistration>> StudentRegistrationStudentFKs(string sqlFilter = "")
        {
            int studentRegistrationStudentFKEntryID = EntryID;
            ICollection<StudentRegistration> obj = DTO.StudentRegistration_X(global::A.OTWB.B(286470) + studentRegistrationStudentFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<StudentRegistration> result = obj;
            if (result == null)
            {
                obj = new StudentRegistration[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Teller>> TellerTellerFKs(string sqlFilter = "")
        {
            int tellerTellerFKEntryID = EntryID;
            ICollection<Teller> obj = DTO.Teller_X(global::A.OTWB.B(286498) + tellerTellerFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Teller> result = obj;
            if (result == null)
            {
                obj = new Teller[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<TripPassengers>> TripPassengersPassengers(string sqlFilter = "")
        {
            int tripPassengersPassengerEntryID = EntryID;
            ICollection<TripPassengers> obj = DTO.TripPassengers_X(global::A.OTWB.B(286524) + tripPassengersPassengerEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<TripPassengers> result = obj;
            if (result == null)
            {
                obj = new TripPassengers[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<VehicleAccidentReportVictims>> VehicleAccidentReportVictimsNoncorporateFKs(string sqlFilter = "")
        {
            int vehicleAccidentReportVictimsNoncorporateFKEntryID = EntryID;
            ICollection<VehicleAccidentReportVictims> obj = DTO.VehicleAccidentReportVictims_X(global::A.OTWB.B(286550) + vehicleAccidentReportVictimsNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<VehicleAccidentReportVictims> result = obj;
            if (result == null)
            {
                obj = new VehicleAccidentReportVictims[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<VerificationLog>> VerificationLogVerifiedBys(string sqlFilter = "")
        {
            int verificationLogVerifiedByEntryID = EntryID;
            ICollection<VerificationLog> obj = DTO.VerificationLog_X(global::A.OTWB.B(286583) + verificationLogVerifiedByEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<VerificationLog> result = obj;
            if (result == null)
            {
                obj = new VerificationLog[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<VesselCrew>> VesselCrewNoncorporateFKs(string sqlFilter = "")
        {
            int vesselCrewNoncorporateFKEntryID = EntryID;
            ICollection<VesselCrew> obj = DTO.VesselCrew_X(global::A.OTWB.B(286606) + vesselCrewNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<VesselCrew> result = obj;
            if (result == null)
            {
                obj = new VesselCrew[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<VesselCrewCertification>> VesselCrewCertificationNoncorporateFKs(string sqlFilter = "")
        {
            int vesselCrewCertificationNoncorporateFKEntryID = EntryID;
            ICollection<VesselCrewCertification> obj = DTO.VesselCrewCertification_X(global::A.OTWB.B(286634) + vesselCrewCertificationNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<VesselCrewCertification> result = obj;
            if (result == null)
            {
                obj = new VesselCrewCertification[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<VisitorFeedback>> VisitorFeedbackVisitors(string sqlFilter = "")
        {
            int visitorFeedbackVisitorEntryID = EntryID;
            ICollection<VisitorFeedback> obj = DTO.VisitorFeedback_X(global::A.OTWB.B(286662) + visitorFeedbackVisitorEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<VisitorFeedback> result = obj;
            if (result == null)
            {
                obj = new VisitorFeedback[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Wedding>> WeddingBrides(string sqlFilter = "")
        {
            int weddingBrideEntryID = EntryID;
            ICollection<Wedding> obj = DTO.Wedding_X(global::A.OTWB.B(286686) + weddingBrideEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Wedding> result = obj;
            if (result == null)
            {
                obj = new Wedding[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Wedding>> WeddingGrooms(string sqlFilter = "")
        {
            int weddingGroomEntryID = EntryID;
            ICollection<Wedding> obj = DTO.Wedding_X(global::A.OTWB.B(286709) + weddingGroomEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Wedding> result = obj;
            if (result == null)
            {
                obj = new Wedding[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<Wedding>> WeddingOfficiatings(string sqlFilter = "")
        {
            int weddingOfficiatingEntryID = EntryID;
            ICollection<Wedding> obj = DTO.Wedding_X(global::A.OTWB.B(286732) + weddingOfficiatingEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<Wedding> result = obj;
            if (result == null)
            {
                obj = new Wedding[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<WeddingWitness>> WeddingWitnessWitnesss(string sqlFilter = "")
        {
            int weddingWitnessWitnessEntryID = EntryID;
            ICollection<WeddingWitness> obj = DTO.WeddingWitness_X(global::A.OTWB.B(286760) + weddingWitnessWitnessEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<WeddingWitness> result = obj;
            if (result == null)
            {
                obj = new WeddingWitness[0];
            }

            return obj;
        }

        public virtual async Task<ICollection<WsSynenexBvn>> WsSynenexBvnNoncorporateFKs(string sqlFilter = "")
        {
            int wsSynenexBvnNoncorporateFKEntryID = EntryID;
            ICollection<WsSynenexBvn> obj = DTO.WsSynenexBvn_X(global::A.OTWB.B(286789) + wsSynenexBvnNoncorporateFKEntryID + global::A.OTWB.B(282582) + sqlFilter);
            ICollection<WsSynenexBvn> result = obj;
            if (result == null)
            {
                obj = new WsSynenexBvn[0];
            }

            return obj;
        }

        [ForeignKey(@"TitleFK")]
        [InverseProperty(@"NoncorporateTitleFKs")]
        public virtual Title TitleTitleFK
        {
            get
            {
                if(TitleFK.HasValue)
                {
                    Title cached;
                    if ((cached = _titleTitleFK) == null)
                    {
                        cached = (_titleTitleFK = DTO.Title_X(global::A.OTWB.B(392936) + TitleFK.ToString()).FirstOrDefault());
                    }
                    return cached;
                }
                return null;
            }
        }

        [InverseProperty(@"NoncorporateMotherFKs")]
        [ForeignKey(@"MotherFK")]
        public virtual Noncorporate NoncorporateMotherFK
        {
            get
            {
                if(MotherFK.HasValue)
                {
                    Noncorporate cached;
                    if ((cached = _noncorporateMotherFK) == null)
                    {
                        cached = (_noncorporateMotherFK = DTO.Noncorporate_X(global::A.OTWB.B(179161) + MotherFK.ToString()).FirstOrDefault());
                    }
                    return cached;
                }
                return null;
            }
        }

        [InverseProperty(@"NoncorporateFatherFKs")]
        [ForeignKey(@"FatherFK")]
        public virtual Noncorporate NoncorporateFatherFK
        {
            get
            {
                if(FatherFK.HasValue)
                {
                    Noncorporate cached;
                    if ((cached = _noncorporateFatherFK) == null)
                    {
                        cached = (_noncorporateFatherFK = DTO.Noncorporate_X(global::A.OTWB.B(179161) + FatherFK.ToString()).FirstOrDefault());
                    }
                    return cached;
                }
                return null;
            }
        }

        [ForeignKey(@"StateOfBirth")]
        [InverseProperty(@"NoncorporateStateOfBirths")]
        public virtual AddressState AddressStateStateOfBirth
        {
            get
            {
                if(StateOfBirth.HasValue)
                {
                    AddressState cached;
                    if ((cached = _addressStateStateOfBirth) == null)
                    {
                        cached = (_addressStateStateOfBirth = DTO.AddressState_X(global::A.OTWB.B(238349) + StateOfBirth.ToString()).FirstOrDefault());
                    }
                    return cached;
                }
                return null;
            }
        }

        [InverseProperty(@"NoncorporateNationalitys")]
        [ForeignKey(@"Nationality")]
        public virtual AddressCountry AddressCountryNationality
        {
            get
            {
                if(Nationality.HasValue)
                    return _addressCountryNationality ?? (_addressCountryNationality = DTO.AddressCountry_X(global::A.OTWB.B(238294) + Nationality.ToString()).FirstOrDefault());
                return null;
            }
        }

        [ForeignKey(@"UserDataFK")]
        [InverseProperty(@"NoncorporateUserDataFKs")]
        public virtual UserData UserDataUserDataFK
        {
            get
            {
                if(UserDataFK.HasValue)
                {
                    UserData cached;
                    if ((cached = _userDataUserDataFK) == null)
                    {
                        cached = (_userDataUserDataFK = DTO.UserData_X(global::A.OTWB.B(26609) + UserDataFK.ToString()).FirstOrDefault());
                    }
                    return cached;
                }
                return null;
            }
        }

        [ForeignKey(@"AcctOfficer")]
        [InverseProperty(@"NoncorporateAcctOfficers")]
        public virtual Employee EmployeeAcctOfficer
        {
            get
            {
                if(AcctOfficer.HasValue)
                {
                    Employee cached;
                    if ((cached = _employeeAcctOfficer) == null)
                    {
                        cached = (_employeeAcctOfficer = DTO.Employee_X(global::A.OTWB.B(22140) + AcctOfficer.ToString()).FirstOrDefault());
                    }
                    return cached;
                }
                return null;
            }
        }

        [InverseProperty(@"NoncorporatePhoneCountryCodeFKs")]
        [ForeignKey(@"PhoneCountryCodeFK")]
        public virtual AddressCountry AddressCountryPhoneCountryCodeFK
        {
            get
            {
                if(PhoneCountryCodeFK.HasValue)
                {
                    AddressCountry cached;
                    if ((cached = _addressCountryPhoneCountryCodeFK) == null)
                    {
                        cached = (_addressCountryPhoneCountryCodeFK = DTO.AddressCountry_X(global::A.OTWB.B(238294) + PhoneCountryCodeFK.ToString()).FirstOrDefault());
                    }
                    return cached;
                }
                return null;
            }
        }

        [InverseProperty(@"NoncorporateReligionFKs")]
        [ForeignKey(@"ReligionFK")]
        public virtual Religion ReligionReligionFK
        {
            get
            {
                if(ReligionFK.HasValue)
                {
                    Religion cached;
                    if ((cached = _religionReligionFK) == null)
                    {
                        cached = (_religionReligionFK = DTO.Religion_X(global::A.OTWB.B(392973) + ReligionFK.ToString()).FirstOrDefault());
                    }
                    return cached;
                }
                return null;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // Columns BusinessLogic.EmployeePreviousWorkHistoryAttachmentType-EmployeeRelatives.cs reads on Noncorporate.
        public string MiddleName { get; set; }
        /// <summary>The last name, which this class keeps as SurName.</summary>
        public string LastName => SurName;
    }
}
