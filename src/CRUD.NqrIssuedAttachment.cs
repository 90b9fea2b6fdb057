/*
 * Queries NqrIssuedAttachment lists in several filtered shapes, and creates, edits and deletes
 * NqrIssuedAttachmentType rows. The list methods join OTWB.B texts, caller values and
 * NqrIssuedAttachment.ALL output, pass the text to Utils.V and map the reader with DTO. S, MU and
 * D each await BusinessLogic.ValidateBeforePost with their CrudAction before building column,
 * value, assignment and key strings for Utils.I, Utils.K or Utils.M. MU and D first read the
 * stored type row through GetNqrIssuedAttachmentType.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<NqrIssuedAttachment>> L(int CompanyID)
        {
            // CompanyID is appended in invariant format after a fixed text.
            var R = await Utils.V(A.OTWB.B(2346741) + CompanyID.ToString(CultureInfo.InvariantCulture));
            return DTO.NqrIssuedAttachment(R);
        }

        public static async Task<List<NqrIssuedAttachment>> NqrIssuedAttachment(string BankBranchCode, string CurrencyCode)
        {
            // BankBranchCode must be the OTWB.B(1525) text in any letter case, or an int.
            // CurrencyCode must be that text or at most 250 characters. The first failing check
            // throws.
            if (BankBranchCode.ToLower() != A.OTWB.B(1525) && !int.TryParse(BankBranchCode, out int i))
            {
                throw new Exception(A.OTWB.B(2346866));
            }
            if (CurrencyCode.ToLower() != A.OTWB.B(1525) && CurrencyCode.Length > 250)
            {
                throw new Exception(A.OTWB.B(1510688));
            }
            var R = await Utils.V(A.OTWB.B(2346949) + BankBranchCode + A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(CurrencyCode));
            return DTO.NqrIssuedAttachment(R);
        }

        private static async Task<List<NqrIssuedAttachment>> LBAL(string categorization, int itemID,
            int nqrIssuedAttachmentTypID)
        {
            // categorization, itemID and the type id all go to NqrIssuedAttachment.ALL, and
            // nothing is appended.
            var R = await Utils.V(
                Models.NqrIssuedAttachment.ALL(categorization, itemID, nqrIssuedAttachmentTypID));
            return DTO.NqrIssuedAttachment(R);
        }

        public static async Task<List<NqrIssuedAttachment>> NqrIssuedAttachment(string categorization, string fieldName,
            int fieldValue, int itemID, int nqrIssuedAttachmentTypID)
        {
            // fieldName is inserted as given between two fixed texts, and fieldValue in invariant
            // format.
            var R = await Utils.V(Models.NqrIssuedAttachment.ALL(categorization, itemID,
                                                 nqrIssuedAttachmentTypID) + A.OTWB.B(1493668) +
                                             fieldName +
                                             A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.NqrIssuedAttachment(R);
        }

        public static async Task<List<NqrIssuedAttachment>> NqrIssuedAttachment(string categorization, int itemID,
            int nqrIssuedAttachmentTypID, string whereClausePredicateFilter)
        {
            // whereClausePredicateFilter is appended verbatim, so it must continue the ALL text
            // correctly or be empty.
            var R = await Utils.V(Models.NqrIssuedAttachment.ALL(categorization, itemID,
                                                 nqrIssuedAttachmentTypID) +
                                             whereClausePredicateFilter);
            return DTO.NqrIssuedAttachment(R);
        }

        public static async Task<List<NqrIssuedAttachmentType>> S(
            NqrIssuedAttachmentType nqrIssuedAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(nqrIssuedAttachmentType, Utils.CrudAction.Create);
            // Builds four lists in step: cf holds names, v values and cfv assignments. idc is fed
            // only by the type name, so the name alone is the key text passed to Utils.I.
            string cf = "", v = "", cfv = "", idc = "";
            string val;
            val = Utils.valNull(nqrIssuedAttachmentType.NqrIssuedAttachmentTypeName);
            idc += A.OTWB.B(2347083) + val;
            v += A.OTWB.B(2226) + val;
            cf += A.OTWB.B(2347154);
            cfv += A.OTWB.B(2347213) + val;
            val = Utils.valNull(nqrIssuedAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture),
                true);
            v += A.OTWB.B(2226) + val;
            cf += A.OTWB.B(1511118);
            cfv += A.OTWB.B(1511143) + val;
            val = Utils.valNull(nqrIssuedAttachmentType.CreatedBy.ToString(), true);
            v += A.OTWB.B(2226) + val;
            cf += A.OTWB.B(1492285);
            cfv += A.OTWB.B(1492308) + val;
            val = Utils.valNull(Utils.ToDateString(nqrIssuedAttachmentType.CreatedOn));
            v += A.OTWB.B(2226) + val;
            cf += A.OTWB.B(1492337);
            cfv += A.OTWB.B(1492360) + val;
            // The last three entries use fixed texts. Their cfv entries use the same texts MU uses
            // for UpdatedBy, UpdatedOn and IsDeleted, so those properties of the argument are
            // ignored on create.
            val = A.OTWB.B(1525);
            v += A.OTWB.B(2226) + val;
            cf += A.OTWB.B(1492389);
            cfv += A.OTWB.B(1492412) + val;
            val = A.OTWB.B(1525);
            v += A.OTWB.B(2226) + val;
            cf += A.OTWB.B(1492441);
            cfv += A.OTWB.B(1492464) + val;
            val = A.OTWB.B(1534);
            v += A.OTWB.B(2226) + val;
            cf += A.OTWB.B(1492493);
            cfv += A.OTWB.B(1492516) + val;
            // Each list loses its first two characters and idc its first five, then idc gets the
            // same Replace as in the other writers.
            var R = await Utils.I(
                A.OTWB.B(2347278),
                cf.Substring(2),
                v.Substring(2),
                cfv.Substring(2),
                idc.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.NqrIssuedAttachmentType(R);
        }

        // The record as stored now
        private static async System.Threading.Tasks.Task<NqrIssuedAttachmentType> GetNqrIssuedAttachmentType(NqrIssuedAttachmentType item)
        {
            System.Collections.Generic.List<NqrIssuedAttachmentType> rows = DTO.NqrIssuedAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbNqrIssuedAttachmentType] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
            // Zero rows give null and several rows give the first one; unlike GetExisting, no
            // SysRowVersion or creator check runs here.
            return rows.Count > 0 ? rows[0] : null;
        }

        public static async Task<List<NqrIssuedAttachmentType>> MU(
            NqrIssuedAttachmentType nqrIssuedAttachmentType)
        {
            string cf = "", v = "", cfv = "", idc = "", val = "";
            await BusinessLogic.ValidateBeforePost(nqrIssuedAttachmentType, Utils.CrudAction.Edit);
            // When no stored row exists, oldInstance is null and its first use, the name
            // comparison, throws NullReferenceException.
            var oldContact = await GetNqrIssuedAttachmentType(nqrIssuedAttachmentType);
            NqrIssuedAttachmentType oldInstance = oldContact;
            oldContact = null;
            val = Utils.valNull(nqrIssuedAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            idc += A.OTWB.B(1492638) + val;
            // Only the name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted are compared; a column
            // enters cfv only when its new text differs from the stored one.
            val = Utils.valNull(nqrIssuedAttachmentType.NqrIssuedAttachmentTypeName);
            string oldValue = Utils.valNull(oldInstance.NqrIssuedAttachmentTypeName);
            if (val != oldValue)
                cfv += A.OTWB.B(2347213) + val;
            val = Utils.valNull(nqrIssuedAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture),
                true);
            oldValue = Utils.valNull(oldInstance.IsRequired.ToString(CultureInfo.InvariantCulture),
                true);
            if (val != oldValue)
                cfv += A.OTWB.B(1511143) + val;
            val = Utils.valNull(nqrIssuedAttachmentType.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldInstance.UpdatedBy.ToString(), true);
            if (val != oldValue)
                cfv += A.OTWB.B(1492412) + val;
            val = Utils.valNull(Utils.ToDateString(nqrIssuedAttachmentType.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldInstance.UpdatedOn));
            if (val != oldValue)
                cfv += A.OTWB.B(1492464) + val;
            val = Utils.valNull(nqrIssuedAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture),
                true);
            oldValue = Utils.valNull(oldInstance.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldValue)
                cfv += A.OTWB.B(1492516) + val;
            // With no change, null is returned before Substring(2) could throw on the empty
            // string.
            if (cfv == "")
            {
                return null;
            }
            var R = await Utils.K(
                A.OTWB.B(2347278),
                cfv.Substring(2),
                idc.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.NqrIssuedAttachmentType(R);
        }

        /// <summary>
        /// Validates, reads the stored row, then deletes by EntryID through Utils.M and returns its
        /// int.
        /// </summary>
        public static async Task<int> D(NqrIssuedAttachmentType nqrIssuedAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(nqrIssuedAttachmentType, Utils.CrudAction.Delete);
            string cfv = "";
            string idc = "";
            NqrIssuedAttachmentType nqrIssuedAttachmentType1 = await GetNqrIssuedAttachmentType(nqrIssuedAttachmentType);
            NqrIssuedAttachmentType oldInstance = nqrIssuedAttachmentType1;
            nqrIssuedAttachmentType1 = null;
            idc = nqrIssuedAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(idc))
            {
                idc = A.OTWB.B(1525);
            }
            cfv += A.OTWB.B(1492638) + idc;
            int r = await Utils.M(
                A.OTWB.B(2347278),
                cfv.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return r;
        }
    }
}
