/*
 * Gives an Employee record async loaders for rows that belong to it, one method per related type.
 * Every method runs the same steps: it passes the caller's filter to CRUD.IsFilterCondition and
 * throws when that returns false, and adds a leading " where " when the trimmed filter is
 * non-empty and lacks one. It then builds an exec command for a stored procedure, with this
 * employee's EntryID as @EntryId. The command goes to the matching DTO method, and the list that
 * comes back is returned as the collection. No state is shared between calls, and each one reads
 * only EntryID and its own filter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class Employee
    {
        public async Task<ICollection<BailRequestProcessing>> BailRequestProcessing(string where)
        {
            // The check comes first, so a rejected filter throws before any command text is built
            // or sent. The later lines call Trim on where, so they rely on it being a string.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            // The test is made on the trimmed, lower-cased text, so "WHERE x" or "  where x" is
            // left alone. An empty or all-blank filter gets no prefix, and the procedure runs with
            // only @EntryId.
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            // The filter text goes straight after the @EntryId value, and the trailing " --" makes
            // the command end in a T-SQL line comment.
            List<BailRequestProcessing> dt = await DTO.BailRequestProcessing("exec spu_BailRequestProcessing @EntryId = " + this.EntryID + where + " --");

            // The List from DTO is returned as it is, typed as ICollection.
            return dt;
        }

        /// <summary>
        /// Runs spu_BankPaymentBatch through DTO.BankPaymentBatch. The method name carries
        /// "Processing" but the procedure name does not.
        /// </summary>
        public async Task<ICollection<BankPaymentBatch>> BankPaymentBatchProcessing(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<BankPaymentBatch> dt = await DTO.BankPaymentBatch("exec spu_BankPaymentBatch @EntryId = " + this.EntryID + where + " --");

            return dt;
        }

        public async Task<ICollection<BankReconciliation>> BankReconciliation(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<BankReconciliation> dt = await DTO.BankReconciliation("exec spu_BankReconciliation @EntryId = " + this.EntryID + where + " --");

            return dt;
        }

        public async Task<ICollection<BankReconciliation>> BankReconciliationReceipt(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<BankReconciliation> dt = await DTO.BankReconciliation("exec spu_BankReconciliation @EntryId = " + this.EntryID + where + " --");

            return dt;
        }

        public async Task<ICollection<BillComplaints>> BillComplaints(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<BillComplaints> dt = await DTO.BillComplaints("exec spu_BillComplaints @EntryId = " + this.EntryID + where + " --");

            return dt;
        }

        /// <summary>
        /// BiometricFace, BiometricFinger and BiometricIris each have a Processing counterpart
        /// below. Each counterpart runs its own procedure, such as spu_BiometricFaceProcessing, and
        /// returns its own row type.
        /// </summary>
        public async Task<ICollection<BiometricFace>> BiometricFace(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<BiometricFace> dt = await DTO.BiometricFace("exec spu_BiometricFace @EntryId = " + this.EntryID + where + " --");

            return dt;
        }
        public async Task<ICollection<BiometricFaceProcessing>> BiometricFaceProcessing(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<BiometricFaceProcessing> dt = await DTO.BiometricFaceProcessing("exec spu_BiometricFaceProcessing @EntryId = " + this.EntryID + where + " --");

            return dt;
        }

        public async Task<ICollection<BiometricFinger>> BiometricFinger(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<BiometricFinger> dt = await DTO.BiometricFinger("exec spu_BiometricFinger @EntryId = " + this.EntryID + where + " --");

            return dt;
        }
        public async Task<ICollection<BiometricFingerProcessing>> BiometricFingerProcessing(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            // Each loader awaits a single DTO call and does no further work on the rows, so
            // ordering and column mapping are set by the procedure and the DTO method.
            List<BiometricFingerProcessing> dt = await DTO.BiometricFingerProcessing("exec spu_BiometricFingerProcessing @EntryId = " + this.EntryID + where + " --");

            return dt;
        }

        public async Task<ICollection<BiometricIris>> BiometricIris(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<BiometricIris> dt = await DTO.BiometricIris("exec spu_BiometricIris @EntryId = " + this.EntryID + where + " --");

            return dt;
        }
        public async Task<ICollection<BiometricIrisProcessing>> BiometricIrisProcessing(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<BiometricIrisProcessing> dt = await DTO.BiometricIrisProcessing("exec spu_BiometricIrisProcessing @EntryId = " + this.EntryID + where + " --");

            return dt;
        }
        /// <summary>
        /// The Cac loaders follow the same pattern, and each procedure name is "spu_" plus the
        /// method name.
        /// </summary>
        public async Task<ICollection<CacNameReservationAppnProcessing>> CacNameReservationAppnProcessing(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<CacNameReservationAppnProcessing> dt = await DTO.CacNameReservationAppnProcessing("exec spu_CacNameReservationAppnProcessing @EntryId = " + this.EntryID + where + " --");

            return dt;
        }
        public async Task<ICollection<CacRegistrationAppnProcessing>> CacRegistrationAppnProcessing(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<CacRegistrationAppnProcessing> dt = await DTO.CacRegistrationAppnProcessing("exec spu_CacRegistrationAppnProcessing @EntryId = " + this.EntryID + where + " --");

            return dt;
        }


        /// <summary>
        /// The Case loaders, like all the others here, pass only this employee's EntryID to the
        /// procedure, so any further narrowing must come through the filter text.
        /// </summary>
        public async Task<ICollection<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficer(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<CaseInvestigatingPoliceOfficer> dt = await DTO.CaseInvestigatingPoliceOfficer("exec spu_CaseInvestigatingPoliceOfficer @EntryId = " + this.EntryID + where + " --");

            return dt;
        }

        public async Task<ICollection<CaseInvitation>> CaseInvitation(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<CaseInvitation> dt = await DTO.CaseInvitation("exec spu_CaseInvitation @EntryId = " + this.EntryID + where + " --");

            return dt;
        }

        public async Task<ICollection<CaseJudge>> CaseJudge(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<CaseJudge> dt = await DTO.CaseJudge("exec spu_CaseJudge @EntryId = " + this.EntryID + where + " --");

            return dt;
        }

        public async Task<ICollection<CaseRegistrar>> CaseRegistrar(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<CaseRegistrar> dt = await DTO.CaseRegistrar("exec spu_CaseRegistrar @EntryId = " + this.EntryID + where + " --");

            return dt;
        }

        /// <summary>
        /// Returns Corporate rows from spu_Corporate for this employee. If the filter matches
        /// nothing, the method passes on whatever list DTO.Corporate returns without checking it.
        /// </summary>
        public async Task<ICollection<Corporate>> Corporate(string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where.Trim() != "" && !where.Trim().ToLower().StartsWith("where"))
                where = " where " + where;

            List<Corporate> dt = await DTO.Corporate("exec spu_Corporate @EntryId = " + this.EntryID + where + " --");

            return dt;
        }
    }
}
