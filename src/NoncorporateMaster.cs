/*
 * Adds async lookups to the partial Noncorporate class, each returning the rows of one related
 * view that point at this record's EntryID. Every method takes an optional extra filter string and
 * turns it into an " And ..." suffix. It then builds the text With Unions as (Select * from <view>
 * Where <column> = EntryID <suffix>) Select * From Unions and passes it to the DTO method of the
 * same entity type. The rows that come back are copied into a list. Methods ending in 1 read the
 * same view as their sibling but match a different column.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class Noncorporate
    {
        /// <summary>
        /// Returns vLinkBook rows whose NoncorporateID equals EntryID. The filter may be given with
        /// or without a leading "where", matched case-insensitively. A leading "where" is cut off
        /// after trimming; otherwise the untrimmed text is used as is. Every other method in this
        /// class repeats this same filter handling.
        /// </summary>
        public async Task<ICollection<LinkBook>> LinkBooks(string where)
        {
            // An empty or all-whitespace filter appends nothing, so the query matches on the ID
            // alone. A null filter throws a NullReferenceException here, because Trim is called on
            // it before any check.
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            // Example: with EntryID 42 and filter " WHERE Status = 1 ", the trimmed text loses its
            // first five characters, giving " And  Status = 1". The query then reads With Unions
            // as (Select * from vLinkBook Where NoncorporateID = 42 And  Status = 1) Select * From
            // Unions.
            var accounts = await DTO.LinkBook($"With Unions as (Select * from vLinkBook Where NoncorporateID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return accounts.ToList();
        }

        /// <summary>
        /// Reads vMedicalProfile by NoncorporateID. The doubled space before Where in the query
        /// text has no effect on the SQL.
        /// </summary>
        public async Task<ICollection<MedicalProfile>> MedicalProfiles(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var bloods = await DTO.MedicalProfile($"With Unions as (Select * from vMedicalProfile  Where NoncorporateID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return bloods.ToList();
        }

        /// <summary>
        /// Matches vMeeting on RHMemberNoncorporateID instead of NoncorporateID, so the result
        /// differs from Meetings, which reads the same view.
        /// </summary>
        public async Task<ICollection<Meeting>> RHMeetings(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var meetings = await DTO.Meeting($"With Unions as (Select * from vMeeting Where RHMemberNoncorporateID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return meetings.ToList();
        }

        /// <summary>
        /// Matches vMeeting on NoncorporateID.
        /// </summary>
        public async Task<ICollection<Meeting>> Meetings(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var meetings = await DTO.Meeting($"With Unions as (Select * from vMeeting Where NoncorporateID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return meetings.ToList();
        }

        /// <summary>
        /// Reads vgMeetingAgenda, not vMeetingAgenda, and keeps only the agendas whose AddedByNCID
        /// equals this EntryID.
        /// </summary>
        public async Task<ICollection<MeetingAgenda>> MeetingAgendasFlatFormated(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var agendas = await DTO.MeetingAgenda($"With Unions as (Select * from vgMeetingAgenda Where AddedByNCID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return agendas.ToList();
        }

        /// <summary>
        /// Matches vMeetingParticipant on ParticipantNoncorporateID.
        /// </summary>
        public async Task<ICollection<MeetingParticipant>> MeetingParticipants(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var meetingParticipants = await DTO.MeetingParticipant($"With Unions as (Select * from vMeetingParticipant Where ParticipantNoncorporateID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return meetingParticipants.ToList();
        }

        /// <summary>
        /// Reads the same view as MeetingParticipants but matches AddedByNCID, so it yields
        /// participant rows this record added.
        /// </summary>
        public async Task<ICollection<MeetingParticipant>> MeetingParticipants1(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var meetingParticipants = await DTO.MeetingParticipant($"With Unions as (Select * from vMeetingParticipant Where AddedByNCID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return meetingParticipants.ToList();
        }

        /// <summary>
        /// Matches vMeetingResource on AddedByNCID.
        /// </summary>
        public async Task<ICollection<MeetingResource>> MeetingResources(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var meetingResources = await DTO.MeetingResource($"With Unions as (Select * from vMeetingResource Where AddedByNCID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return meetingResources.ToList();
        }

        /// <summary>
        /// Matches vMeetingVehiclePass on DriverNoncorporateID.
        /// </summary>
        public async Task<ICollection<MeetingVehiclePass>> MeetingVehiclePasses(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var meetingVehiclePass = await DTO.MeetingVehiclePass($"With Unions as (Select * from vMeetingVehiclePass Where DriverNoncorporateID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return meetingVehiclePass.ToList();
        }
        /// <summary>
        /// Reads the same view as MeetingVehiclePasses but matches AddedByNCID instead of the
        /// driver column.
        /// </summary>
        public async Task<ICollection<MeetingVehiclePass>> MeetingVehiclePasses1(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var meetingVehiclePass = await DTO.MeetingVehiclePass($"With Unions as (Select * from vMeetingVehiclePass Where AddedByNCID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return meetingVehiclePass.ToList();
        }

        /// <summary>
        /// Returns MembershipNoncorporate objects, yet the query reads vEndorseNoncorporate. Any
        /// column named in the filter must therefore exist in that view.
        /// </summary>
        public async Task<ICollection<MembershipNoncorporate>> MembershipNoncorporates(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var endorseNoncorporates = await DTO.MembershipNoncorporate($"With Unions as (Select * from vEndorseNoncorporate  Where NoncorporateID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return endorseNoncorporates.ToList();
        }

        /// <summary>
        /// Matches vMissingPersonReport on NoncorporateID.
        /// </summary>
        public async Task<ICollection<MissingPersonReport>> MissingPersonReports(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var missingPersonReports = await DTO.MissingPersonReport($"With Unions as (Select * from vMissingPersonReport Where NoncorporateID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return missingPersonReports.ToList();
        }
        /// <summary>
        /// Reads the same view as MissingPersonReports but matches ReportedBy, so the two can
        /// return different sets for one EntryID.
        /// </summary>
        public async Task<ICollection<MissingPersonReport>> MissingPersonReports1(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var missingPersonReports = await DTO.MissingPersonReport($"With Unions as (Select * from vMissingPersonReport Where ReportedBy = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return missingPersonReports.ToList();
        }

        /// <summary>
        /// Matches vMissingVehicleReport on AddedByNCID.
        /// </summary>
        public async Task<ICollection<MissingVehicleReport>> MissingVehicleReports(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var missingVehicleReports = await DTO.MissingVehicleReport($"With Unions as (Select * from vMissingVehicleReport Where AddedByNCID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return missingVehicleReports.ToList();
        }

        /// <summary>
        /// Reads vNoncorporate on AddedByNCID, returning the Noncorporate rows that this record
        /// added.
        /// </summary>
        public async Task<ICollection<Noncorporate>> Noncorporates(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var noncorporate = await DTO.Noncorporate($"With Unions as (Select * from vNoncorporate Where AddedByNCID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return noncorporate.ToList();
        }


        /// <summary>
        /// Matches vNoncorporateAttachment on NoncorporateID.
        /// </summary>
        public async Task<ICollection<NoncorporateAttachment>> NoncorporateAttachments(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var noncorporateAttachment = await DTO.NoncorporateAttachment($"With Unions as (Select * from vNoncorporateAttachment Where NoncorporateID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return noncorporateAttachment.ToList();
        }

        /// <summary>
        /// Matches vNoncorporateDrivingLicense on NoncorporateID.
        /// </summary>
        public async Task<ICollection<NoncorporateDrivingLicense>> NoncorporateLicenses(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var noncorporateLicenses = await DTO.NoncorporateDrivingLicense($"With Unions as (Select * from vNoncorporateDrivingLicense Where NoncorporateID = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return noncorporateLicenses.ToList();
        }

        /// <summary>
        /// Reads the same view as NoncorporateLicenses but matches ReceivedBy.
        /// </summary>
        public async Task<ICollection<NoncorporateDrivingLicense>> NoncorporateLicenses1(string where)
        {
            if (where.Trim() != "")
            {
                where = " And " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }
            var noncorporateLicenses1 = await DTO.NoncorporateDrivingLicense($"With Unions as (Select * from vNoncorporateDrivingLicense Where ReceivedBy = " + this.EntryID.ToString() + where + ") Select * From Unions");
            return noncorporateLicenses1.ToList();
        }
    }
}
