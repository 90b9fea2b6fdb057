using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Noncorporate.cs
    [Table("tbNoncorporate", Schema = "dbo")]
    #endif
    public partial class Noncorporate
    {
        
        public async Task<ICollection<NoncorporateGroup>> NoncorporateGroup(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateGroup(GroupQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateGroupMembers>> NoncorporateGroupMembers(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateGroupMembers(GroupMembersQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateIdentification>> NoncorporateIdentification(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateIdentification(IdentificationQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateLink>> NoncorporateLink(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateLink(LinkQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateLink>> NoncorporateLinks(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateLink(LinksQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateLocation>> NoncorporateLocation(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateLocation(LocationQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateLocation>> NoncorporateLocations(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateLocation(LocationsQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateMaritalProfile>> NoncorporateMaritalProfile(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateMaritalProfile(MaritalProfileQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateMaritalProfile>> NoncorporateMaritalProfiles(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateMaritalProfile(MaritalProfilesQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateOccupation>> NoncorporateOccupation(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateOccupation(OccupationQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporatePassport>> NoncorporatePassport(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporatePassport(PassportQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporatePassport>> NoncorporatePassports(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporatePassport(PassportsQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateQualification>> NoncorporateQualification(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateQualification(QualificationQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateRelatives>> NoncorporateRelative(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateRelatives(RelativeQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateRelatives>> NoncorporateRelationships(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateRelatives(RelationshipsQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateSocialPreference>> NoncorporateSocialPreference(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateSocialPreference(SocialPreferenceQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateTag>> NoncorporateTags(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateTag(TagsQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateTaxClassification>> NoncorporateTaxClassification(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateTaxClassification(TaxClassificationQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<NoncorporateWorkHistory>> NoncorporateWorkHistory(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.NoncorporateWorkHistory(WorkHistoryQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<PatientRegistration>> PatientRegistration(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.PatientRegistration(PatientRegistrationQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<PayerPayee>> PayerPayee(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.PayerPayee(PayerPayeeQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<PayerPayeeTrans>> PayerPayeeTrans(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.PayerPayeeTrans(PayerPayeeTransQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }

        
        public async Task<ICollection<PayrollFilingDetail>> PayrollFilingDetail(string d)
        {
            if (d.Trim() != string.Empty && !d.Trim().ToLower().StartsWith("WHERE".ToLower()))
            {
                d = WHERE + d;
            }
            var j = await DTO.PayrollFilingDetail(PayrollFilingDetailQuery + EntryID.ToString() + d + QuerySuffix);
            return j;
        }
    }
}
