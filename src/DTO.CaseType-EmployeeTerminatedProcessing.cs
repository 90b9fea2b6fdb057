/*
 * Builds lists of case, filing, ruling, judge, registrar, hearing, complaint, counsel, diagnosis
 * and termination-processing records, one asynchronous getter per record type. Every getter takes
 * the same two steps: it awaits Utils.V with the dsn string it was given, then passes that result
 * to the DTO method named after the element type, whose List is returned. The getters share no
 * state and can be called in any order. Since dsn is the only input, the Utils.V call is the same
 * in all of them, and the list type depends only on which DTO method is used.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Utils.V is awaited before mapping, so the calling thread stays free meanwhile. An
        /// exception from Utils.V or from DTO.CaseType reaches the caller through the returned task
        /// rather than becoming an empty list.
        /// </summary>
        public async static Task<List<CaseType>> GetCaseTypes(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            // The mapping method is picked by the type's name. Renaming a record type means
            // changing both the return type and this call.
            var q = DTO.CaseType(sqlDataReader);
            return q;
        }

        public async static Task<List<CaseFilingType>> GetCaseFilingTypes(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.CaseFilingType(sqlDataReader);
            return q;
        }

        public async static Task<List<CaseFilingAttachmentType>> GetCaseFilingAttachmentTypes(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.CaseFilingAttachmentType(sqlDataReader);
            return q;
        }

        public async static Task<List<CaseRuling>> GetCaseRulings(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.CaseRuling(sqlDataReader);
            return q;
        }

        /// <summary>
        /// This getter keeps the type name CaseRulingDetails as it is and only adds the Get prefix,
        /// unlike the neighbours that pluralise.
        /// </summary>
        public async static Task<List<CaseRulingDetails>> GetCaseRulingDetails(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.CaseRulingDetails(sqlDataReader);
            return q;
        }

        public async static Task<List<CaseRulingAttachment>> GetCaseRulingAttachments(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.CaseRulingAttachment(sqlDataReader);
            return q;
        }

        public async static Task<List<CaseRulingAttachmentType>> GetCaseRulingAttachmentTypes(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.CaseRulingAttachmentType(sqlDataReader);
            return q;
        }

        public async static Task<List<CaseJudge>> GetCaseJudges(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.CaseJudge(sqlDataReader);
            return q;
        }

        public async static Task<List<CaseRegistrar>> GetCaseRegistrars(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.CaseRegistrar(sqlDataReader);
            return q;
        }

        public async static Task<List<CaseHearing>> GetCaseHearings(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.CaseHearing(sqlDataReader);
            return q;
        }

        public async static Task<List<CaseHearingAppearance>> GetCaseHearingAppearances(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.CaseHearingAppearance(sqlDataReader);
            return q;
        }

        public async static Task<List<ComplaintType>> GetComplaintTypes(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.ComplaintType(sqlDataReader);
            return q;
        }

        public async static Task<List<DefendantCounsel>> GetDefendantCounsels(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.DefendantCounsel(sqlDataReader);
            return q;
        }

        /// <summary>
        /// The plural spelling here is Diagnoses, not Diagnosiss, so callers must use this exact
        /// name.
        /// </summary>
        public async static Task<List<Diagnosis>> GetDiagnoses(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.Diagnosis(sqlDataReader);
            return q;
        }

        public async static Task<List<DiagnosisTreatment>> GetDiagnosisTreatments(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.DiagnosisTreatment(sqlDataReader);
            return q;
        }

        /// <summary>
        /// Same pattern as the other getters. The element type EmployeeTerminatedProcessing, which
        /// the file is named after, is filled by the DTO method of the same name.
        /// </summary>
        public async static Task<List<EmployeeTerminatedProcessing>> GetEmployeeTerminatedProcessings(string dsn)
        {
            var sqlDataReader = await Utils.V(dsn);
            var q = DTO.EmployeeTerminatedProcessing(sqlDataReader);
            return q;
        }

    }
}
