/*
 * Reads rows from many tables for a Corporate that is passed in, matching each table's own EntryID
 * column to corporate.EntryID. An interpolated string places that value and a rewritten caller
 * condition into a SELECT. Each method copies the filter into a local, turns a non-blank one into
 * an ' and ...' clause with any leading where removed, awaits the named DTO method and returns the
 * List it yields as an ICollection. None of these queries has an ORDER BY, so row order is
 * whatever the database returns. The instance the method is called on is never read; only the
 * corporate argument matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Corporate
    {
        /// <summary>
        /// For corporate.EntryID 15 and filter 'where Flag=1', the text sent to
        /// DTO.DuplicatedCorporate is 'SELECT * FROM tbDuplicatedCorporate Where EntryID = 15  and
        /// Flag=1'.
        /// </summary>
        public async Task<ICollection<DuplicatedCorporate>> GetDuplicatedCorporate(string filterString, Corporate corporate)
        {
            // A null filterString throws on the Trim below, and a null corporate throws when the
            // query text reads its EntryID.
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            // The space before {where} is always emitted, so with a blank filter the text ends in
            // a harmless trailing space. The joined clause is not parenthesised, so an OR inside
            // it applies to the whole WHERE.
            List<DuplicatedCorporate> records = await DTO.DuplicatedCorporate($"SELECT * FROM tbDuplicatedCorporate Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        /// <summary>
        /// Produces exactly the same SQL as GetDuplicatedCorporate, so it returns the same rows for
        /// the same arguments.
        /// </summary>
        public async Task<ICollection<DuplicatedCorporate>> GetDuplicatedCorporate1(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<DuplicatedCorporate> records = await DTO.DuplicatedCorporate($"SELECT * FROM tbDuplicatedCorporate Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        /// <summary>
        /// Employee rows are matched on tbEmployee.EntryID equal to the corporate's EntryID rather
        /// than on a CorporateID column, so the result holds the rows whose own EntryID has that
        /// value.
        /// </summary>
        public async Task<ICollection<Employee>> GetEmployee(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<Employee> records = await DTO.Employee($"SELECT * FROM tbEmployee Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        /// <summary>
        /// Same shape as GetEmployee, run against tbEmployeePencom; for no matching rows the caller
        /// receives whatever DTO.EmployeePencom returns for an empty result.
        /// </summary>
        public async Task<ICollection<EmployeePencom>> GetEmployeePencom(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<EmployeePencom> records = await DTO.EmployeePencom($"SELECT * FROM tbEmployeePencom Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        public async Task<ICollection<EmployeePreviousWorkHistory>> GetEmployeePreviousWorkHistory(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<EmployeePreviousWorkHistory> records = await DTO.EmployeePreviousWorkHistory($"SELECT * FROM tbEmployeePreviousWorkHistory Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        /// <summary>
        /// EngineType, FuelSupplier, Hospital and HotelRating below differ only in table and DTO
        /// method; each filters by EntryID = corporate.EntryID with the same clause rule.
        /// </summary>
        public async Task<ICollection<EngineType>> GetEngineType(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<EngineType> records = await DTO.EngineType($"SELECT * FROM tbEngineType Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        public async Task<ICollection<FuelSupplier>> GetFuelSupplier(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<FuelSupplier> records = await DTO.FuelSupplier($"SELECT * FROM tbFuelSupplier Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        public async Task<ICollection<Hospital>> GetHospital(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<Hospital> records = await DTO.Hospital($"SELECT * FROM tbHospital Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        public async Task<ICollection<HotelRating>> GetHotelRating(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<HotelRating> records = await DTO.HotelRating($"SELECT * FROM tbHotelRating Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        /// <summary>
        /// The job tables (airfare, hotel stay, medical) follow the same rule. For example, filter
        /// 'Amount &gt; 0' with EntryID 3 gives 'SELECT * FROM tbJobAirfare Where EntryID = 3  and
        /// Amount &gt; 0', because a filter without the where prefix is appended as given.
        /// </summary>
        public async Task<ICollection<JobAirfare>> GetJobAirfare(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<JobAirfare> records = await DTO.JobAirfare($"SELECT * FROM tbJobAirfare Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        public async Task<ICollection<JobHotelStay>> GetJobHotelStay(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<JobHotelStay> records = await DTO.JobHotelStay($"SELECT * FROM tbJobHotelStay Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        public async Task<ICollection<JobMedical>> GetJobMedical(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<JobMedical> records = await DTO.JobMedical($"SELECT * FROM tbJobMedical Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        /// <summary>
        /// Meeting participants come from tbMeetingParticipant under the same EntryID match, with
        /// no sorting applied.
        /// </summary>
        public async Task<ICollection<MeetingParticipant>> GetMeetingParticipant(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<MeetingParticipant> records = await DTO.MeetingParticipant($"SELECT * FROM tbMeetingParticipant Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        /// <summary>
        /// Reads tbMembershipCorporate through DTO.MembershipCorporate and returns
        /// MembershipCorporate items.
        /// </summary>
        public async Task<ICollection<MembershipCorporate>> GetMembershipCorporate(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<MembershipCorporate> records = await DTO.MembershipCorporate($"SELECT * FROM tbMembershipCorporate Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        /// <summary>
        /// Reads tbMembershipNoncorporate but passes the rows through DTO.MembershipCorporate, so
        /// results are typed as MembershipCorporate. GetMembershipNoncorporate1 reads the same
        /// table but returns MembershipNoncorporate items.
        /// </summary>
        public async Task<ICollection<MembershipCorporate>> GetMembershipNoncorporate(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<MembershipCorporate> records = await DTO.MembershipCorporate($"SELECT * FROM tbMembershipNoncorporate Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        public async Task<ICollection<MembershipNoncorporate>> GetMembershipNoncorporate1(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<MembershipNoncorporate> records = await DTO.MembershipNoncorporate($"SELECT * FROM tbMembershipNoncorporate Where EntryID = {corporate.EntryID} {where}");
            return records;

        }

        /// <summary>
        /// Reads the tbNoncorporateIdentification table unsorted. LNoncorporateIdentification in
        /// this class reads vwNoncorporateIdentification instead and orders it by AsOfDate.
        /// </summary>
        public async Task<ICollection<NoncorporateIdentification>> GetNoncorporateIdentification(string filterString, Corporate corporate)
        {
            string where = filterString;

            if (where.Trim() != "")
            {
                where = " and " + (where.Trim().ToLower().StartsWith("where") ? where.Trim().Substring(5) : where);
            }

            List<NoncorporateIdentification> records = await DTO.NoncorporateIdentification($"SELECT * FROM tbNoncorporateIdentification Where EntryID = {corporate.EntryID} {where}");
            return records;

        }
    }
}
