/*
 * Fetches records tied to one employee, with one async method per related record type, all built
 * the same way. Each method takes a caller's filter expression and may add leading text to it. It
 * then joins a prefix from OTWB.B, this employee's EntryID, the filter and the shared suffix
 * OTWB.B(0x16BFE9) into one string. That string goes to the DTO method named after the record
 * type, and the awaited list comes back as an ICollection. The methods only read EntryID and keep
 * no state, so they can be called in any order.
 */
using A;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class Employee
    {
        /// <summary>
        /// Returns MaritalProfile records for this employee. whereExp must not be null: Trim is
        /// called on it directly, so a null argument throws NullReferenceException before any query
        /// is built.
        /// </summary>
        public async Task<ICollection<MaritalProfile>> GetWhere(string whereExp)
        {
            // The test runs on a trimmed, lowercased copy, so leading spaces and letter case do
            // not affect the match. An empty or whitespace-only filter skips the prefix but is
            // still appended unchanged, so any spaces pass through into the query.
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                // The text is prepended to the original, untrimmed filter, so leading spaces the
                // caller supplied stay inside the final string.
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            // With an EntryID of 42 and an empty filter, the string passed is the 0x3D66B0 text,
            // then "42", then the 0x16BFE9 text. Every method in this class appends that same
            // suffix after the filter.
            List<MaritalProfile> l = await DTO.MaritalProfile(OTWB.B(0x3D66B0) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        /// <summary>
        /// Follows the steps of GetWhere exactly. Only the prefix number and the DTO method differ,
        /// and the two must stay paired when a method is edited or copied.
        /// </summary>
        public async Task<ICollection<Medical>> MedicalPaymentsGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            // Any exception thrown by the awaited DTO call is not caught here and reaches the
            // caller through the returned task.
            List<Medical> l = await DTO.Medical(OTWB.B(0x3D6723) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        /// <summary>
        /// Returns MeetingParticipants records for this employee. The filter rules match GetWhere,
        /// including the failure on a null whereExp.
        /// </summary>
        public async Task<ICollection<MeetingParticipants>> MeetingParticipantGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<MeetingParticipants> l = await DTO.MeetingParticipants(OTWB.B(0x3D5DB0) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        /// <summary>
        /// Returns MeetingToDos records for this employee, built with the same filter handling as
        /// the methods above.
        /// </summary>
        public async Task<ICollection<MeetingToDos>> MeetingToDosGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<MeetingToDos> l = await DTO.MeetingToDos(OTWB.B(0x3D6805) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        public async Task<ICollection<NfcCollector>> NfcCollectorGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            // The awaited List is returned as is. List implements ICollection, so no conversion
            // happens before returning.
            List<NfcCollector> l = await DTO.NfcCollector(OTWB.B(0x3D5E6E) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        /// <summary>
        /// Noncorporate and NoncorporateType below use different prefixes, 0x3D68E3 and 0x3D696B,
        /// and different DTO methods, even though their names are alike.
        /// </summary>
        public async Task<ICollection<Noncorporate>> NoncorporateGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<Noncorporate> l = await DTO.Noncorporate(OTWB.B(0x3D68E3) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        public async Task<ICollection<NoncorporateType>> NoncorporateTypeGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<NoncorporateType> l = await DTO.NoncorporateType(OTWB.B(0x3D696B) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        /// <summary>
        /// Returns OverTime records. OverTimeProcessing below is a separate method with its own
        /// prefix and DTO call.
        /// </summary>
        public async Task<ICollection<OverTime>> OverTimeGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<OverTime> l = await DTO.OverTime(OTWB.B(0x3D69FB) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        public async Task<ICollection<OverTimeProcessing>> OverTimeProcessingGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<OverTimeProcessing> l = await DTO.OverTimeProcessing(OTWB.B(0x3D5FF7) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        public async Task<ICollection<PatientCare>> PatientCareGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            // The EntryID text sits between the prefix and the filter. This order is the same in
            // every method, so the record type comes only from the prefix and the DTO method.
            List<PatientCare> l = await DTO.PatientCare(OTWB.B(0x3D605A) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        public async Task<ICollection<PatientTreatment>> PatientTreatmentGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<PatientTreatment> l = await DTO.PatientTreatment(OTWB.B(0x3D6B44) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        /// <summary>
        /// Returns PayGradeEmployee records for this employee. Like every method here, it checks
        /// the filter again on each call and keeps nothing between calls.
        /// </summary>
        public async Task<ICollection<PayGradeEmployee>> PayGradeEmployeeGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<PayGradeEmployee> l = await DTO.PayGradeEmployee(OTWB.B(0x3D6140) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        public async Task<ICollection<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilisedGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<PayGradeEntitlementUtilised> l = await DTO.PayGradeEntitlementUtilised(OTWB.B(0x3D6C3A) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        /// <summary>
        /// Returns PayHistory records. Because the filter goes in as raw text, a filter that
        /// already starts with the checked text reaches the query without the added leading text.
        /// </summary>
        public async Task<ICollection<PayHistory>> PayHistoryGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<PayHistory> l = await DTO.PayHistory(OTWB.B(0x3D6CC8) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        public async Task<ICollection<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiaryGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<PayItemDeductionBeneficiary> l = await DTO.PayItemDeductionBeneficiary(OTWB.B(0x3D6277) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        /// <summary>
        /// Returns PayItemSchedule records for this employee, with the same filter handling and
        /// suffix as the methods above.
        /// </summary>
        public async Task<ICollection<PayItemSchedule>> PayItemScheduleGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<PayItemSchedule> l = await DTO.PayItemSchedule(OTWB.B(0x3D6DC1) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        /// <summary>
        /// Returns PayrollPaymentInstruction records. Note the lowercase "roll" here and the
        /// uppercase "Roll" in the next method; both names are used as they stand.
        /// </summary>
        public async Task<ICollection<PayrollPaymentInstruction>> PayrollPaymentInstructionGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            List<PayrollPaymentInstruction> l = await DTO.PayrollPaymentInstruction(OTWB.B(0x3D6E36) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
        /// <summary>
        /// Returns PayRollProcessProcessing records. It is the last of the methods built the same
        /// way, and its result comes only from DTO.PayRollProcessProcessing.
        /// </summary>
        public async Task<ICollection<PayRollProcessProcessing>> PayRollProcessProcessingGetWhere(string whereExp)
        {
            if (whereExp.Trim() != "" && !whereExp.Trim().ToLower().StartsWith(OTWB.B(0x16BF65)))
            {
                whereExp = OTWB.B(0x1691C2) + whereExp;
            }
            // The prefix 0x3D6358 belongs to this record type alone. Reusing another method's
            // prefix here would send the wrong query text to this DTO call.
            List<PayRollProcessProcessing> l = await DTO.PayRollProcessProcessing(OTWB.B(0x3D6358) + this.EntryID.ToString() + whereExp + OTWB.B(0x16BFE9));
            return l;
        }
    }
}
