/*
 * Reads VAT filings and creates, updates and deletes VAT filing attachments, as more static
 * members of CRUD. Filing queries are assembled from PKModel members, VatFiling.ALL and caller
 * values, passed to Utils.V and mapped through DTO.VatFiling. GetOneVatFilingAttachment is the
 * shared check for update and delete: after BusinessLogic.ValidateBeforePost, they load the stored
 * row and throw when it is missing, duplicated or has another SysRowVersion. Create builds insert
 * and update lists plus a key condition for Utils.I, update sends only changed columns to Utils.K,
 * and delete sends the key condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of VatFilingAttachment with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<VatFilingAttachment> GetOneVatFilingAttachment(VatFilingAttachment row)
        {
            List<VatFilingAttachment> rows = DTO.VatFilingAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM tbVatFilingAttachment WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            // Zero rows and duplicate rows both fail with MsgUpdateCheckError, while a version
            // mismatch fails with MsgDBVersionConflict, so the two cases carry different messages.
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        public static async Task<List<VatFiling>> GetVatFiling(int companyFk)
        {
            SqlDataReader dr;
            // companyFk is appended, in invariant culture, to PKModel.A.
            dr = await Utils.V(PKModel.A + companyFk.ToString(CultureInfo.InvariantCulture));
            return DTO.VatFiling(dr);

        }

        public static async Task<List<VatFiling>> GetVatFiling(string entryId, string entryDate,  string entryFk)
        {
            SqlDataReader dr;
            // Each argument must either equal PKModel.B after lowercasing or parse: entryId and
            // entryFk as int, entryDate as a DateTime in the current culture. The parsed values
            // are dropped and the original strings are concatenated.
            if (entryId.ToLower() != PKModel.B && !int.TryParse(entryId, out int iTmp))
                throw (new Exception(PKModel.C));

            if (entryDate.ToLower() != PKModel.B && !DateTime.TryParse(entryDate, out DateTime dtTmp))
                throw (new Exception(PKModel.D));

            if (entryFk.ToLower() != PKModel.B && !int.TryParse(entryFk, out iTmp))
                throw (new Exception(PKModel.E));
            
            dr = await Utils.V(PKModel.G + entryId + PKModel.H + entryDate + PKModel.I + entryFk + PKModel.J);
            return DTO.VatFiling(dr);
        }

        public static async Task<List<VatFiling>> GetVatFiling(string strAction, int companyFk, int rowCount)
        {
            SqlDataReader dr;
            // strAction, companyFk and rowCount go to VatFiling.ALL unchanged.
            dr = await Utils.V(VatFiling.ALL(strAction, companyFk, rowCount));
            return DTO.VatFiling(dr);
        }

        public static async Task<List<VatFiling>> GetVatFiling(string strAction, string condition, int conditionValue, int companyFk, int rowCount)
        {
            SqlDataReader dr;
            // After ALL, the text runs PKModel.K, condition, PKModel.L, then conditionValue
            // formatted in invariant culture.
            dr = await Utils.V(VatFiling.ALL(strAction, companyFk, rowCount) + PKModel.K + condition + PKModel.L + conditionValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VatFiling(dr);
        }

        
        public static async Task<List<VatFiling>> GetVatFiling(string strAction, int companyFk, int rowCount, string condition)
        {
            // condition is appended raw after ALL, and only once IsFilterCondition accepts it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader dr;
            dr = await Utils.V(VatFiling.ALL(strAction, companyFk, rowCount) + condition);
            return DTO.VatFiling(dr);
        }

        public static async Task<List<VatFilingAttachment>> CreateVatFilingAttachment(VatFilingAttachment VatFiling)
        {
            SqlDataReader dr;
            string insertCols = "";
            string whereCond = "";
            string tmp = "";
            string insertVals = "";
            string updateCols = "";
            

            // Validation runs before the lists are built, so a rejected model never leads to a
            // call to Utils.I.
            await BusinessLogic.ValidateBeforePost(VatFiling, Utils.CrudAction.Create);

            // Build Insert Statement here...
            tmp = Utils.valNull(VatFiling.VatFilingFK.ToString(CultureInfo.InvariantCulture), true);
            // VatFilingFK and Filename are the only values added to whereCond, so they act as the
            // match key; the other fields go only into the insert and update lists.
            whereCond += PKModel.M + tmp;
            insertVals += PKModel.AC + tmp;
            insertCols += PKModel.AD;
            updateCols += PKModel.T + tmp;

            tmp = Utils.valNull(VatFiling.Filename);
            whereCond += PKModel.AE + tmp;
            insertVals += PKModel.AC + tmp;
            insertCols += PKModel.AF;
            updateCols += PKModel.O + tmp;

            // Each remaining field adds the same value to insertVals and updateCols, keeping
            // values aligned with insertCols by order.
            tmp = Utils.valNull(VatFiling.FileSize.ToString(), true);
            insertVals += PKModel.AC + tmp;
            insertCols += PKModel.AG;
            updateCols += PKModel.U + tmp;

            tmp = Utils.valNull(VatFiling.MimeType);
            insertVals += PKModel.AC + tmp;
            insertCols += PKModel.AH;
            updateCols += PKModel.V + tmp;

            tmp = Utils.valNull(VatFiling.Notes);
            insertVals += PKModel.AC + tmp;
            insertCols += PKModel.AI;
            updateCols += PKModel.P + tmp;

            tmp = Utils.valNull(VatFiling.AttachmentType.ToString(), true);
            insertVals += PKModel.AC + tmp;
            insertCols += PKModel.AJ;
            updateCols += PKModel.W + tmp;

            tmp = Utils.valNull(VatFiling.CreatedBy.ToString(), true);
            insertVals += PKModel.AC + tmp;
            insertCols += PKModel.AK;
            updateCols += PKModel.AL + tmp;

            tmp = Utils.valNull(Utils.ToDateString(VatFiling.CreatedOn));
            insertVals += PKModel.AC + tmp;
            insertCols += PKModel.AM;
            updateCols += PKModel.AN + tmp;

            // The last three values are fixed PKModel members, B twice and then N, not taken from
            // the model.
            tmp = PKModel.B;
            insertVals += PKModel.AC + tmp;
            insertCols += PKModel.AO;
            updateCols += PKModel.X + tmp;

            tmp = PKModel.B;
            insertVals += PKModel.AC + tmp;
            insertCols += PKModel.AP;
            updateCols += PKModel.Y + tmp;

            tmp = PKModel.N;
            insertVals += PKModel.AC + tmp;
            insertCols += PKModel.AQ;
            updateCols += PKModel.Z + tmp;

            // The three lists lose their first two characters, and whereCond loses its first five
            // before PKModel.AA is replaced with PKModel.AB; the table text is PKModel.GQFB.
            dr = await Utils.I(PKModel.GQFB, insertCols.Substring(2), insertVals.Substring(2), updateCols.Substring(2), whereCond.Substring(5).Replace(PKModel.AA, PKModel.AB));

            return DTO.VatFilingAttachment(dr);
        }

        public static async Task<List<VatFilingAttachment>> UpdateVatFilingAttachment(VatFilingAttachment VatFiling)
        {
            SqlDataReader dr;
            string updateCols = "";
            string whereCond = "";
            string tmp = "";
            string currStr = "";
            VatFilingAttachment currRow;

            // ValidateBeforePost runs with CrudAction.Edit before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(VatFiling, Utils.CrudAction.Edit);

            // Throws on a missing, duplicated or version-mismatched row, so no diff is built in
            // those cases.
            currRow = await GetOneVatFilingAttachment(VatFiling);

            // EntryID is used only for the where condition; it is never compared or written.
            tmp = Utils.valNull(VatFiling.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereCond += PKModel.S + tmp;
            tmp = Utils.valNull(VatFiling.VatFilingFK.ToString(CultureInfo.InvariantCulture), true);
            currStr = Utils.valNull(currRow.VatFilingFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is normalized with valNull on both sides and added to updateCols only
            // when the texts differ. For example, a stored FileSize of 100 and a sent 120 adds one
            // segment, while equal values add none.
            if (tmp != currStr) updateCols = updateCols + PKModel.T + tmp;

            tmp = Utils.valNull(VatFiling.Filename);
            currStr = Utils.valNull(currRow.Filename);
            if (tmp != currStr) updateCols = updateCols + PKModel.O + tmp;

            tmp = Utils.valNull(VatFiling.FileSize.ToString(), true);
            currStr = Utils.valNull(currRow.FileSize.ToString(), true);
            if (tmp != currStr) updateCols = updateCols + PKModel.U + tmp;

            tmp = Utils.valNull(VatFiling.MimeType);
            currStr = Utils.valNull(currRow.MimeType);
            if (tmp != currStr) updateCols = updateCols + PKModel.V + tmp;

            tmp = Utils.valNull(VatFiling.Notes);
            currStr = Utils.valNull(currRow.Notes);
            if (tmp != currStr) updateCols = updateCols + PKModel.P + tmp;

            tmp = Utils.valNull(VatFiling.AttachmentType.ToString(), true);
            currStr = Utils.valNull(currRow.AttachmentType.ToString(), true);
            if (tmp != currStr) updateCols = updateCols + PKModel.W + tmp;

            // UpdatedBy and UpdatedOn are diffed like the other fields, so they are written only
            // when the sent value differs from the stored one.
            tmp = Utils.valNull(VatFiling.UpdatedBy.ToString(), true);
            currStr = Utils.valNull(currRow.UpdatedBy.ToString(), true);
            if (tmp != currStr) updateCols = updateCols + PKModel.X + tmp;

            tmp = Utils.valNull(Utils.ToDateString(VatFiling.UpdatedOn));
            currStr = Utils.valNull(Utils.ToDateString(currRow.UpdatedOn));
            if (tmp != currStr) updateCols = updateCols + PKModel.Y + tmp;

            tmp = Utils.valNull(VatFiling.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            currStr = Utils.valNull(currRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tmp != currStr) updateCols = updateCols + PKModel.Z + tmp;

            // No change means no call to Utils.K and a null result instead of a list.
            if (updateCols == "")
                return null;

            dr = await Utils.K(PKModel.GQFB, updateCols.Substring(2), whereCond.Substring(5).Replace(PKModel.AA, PKModel.AB));
            return DTO.VatFilingAttachment(dr);
        }

        public static async Task<int> DeleteVatFilingAttachment(VatFilingAttachment VatFiling)
        {
            string whereCond = "";
            string tmp;

            VatFilingAttachment currRow;

            await BusinessLogic.ValidateBeforePost(VatFiling, Utils.CrudAction.Delete);

            // currRow is loaded only for its checks; the call throws when the row is missing,
            // duplicated or changed since the client read it.
            currRow = await GetOneVatFilingAttachment(VatFiling);

            tmp = VatFiling.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tmp)) tmp = PKModel.B;
            whereCond += PKModel.S + tmp;
            // The where condition is the EntryID after PKModel.S, trimmed of its first five
            // characters and with PKModel.AA replaced by PKModel.AB; the int from Utils.M is
            // returned as is.
            return await Utils.M(PKModel.GQFB, whereCond.Substring(5).Replace(PKModel.AA, PKModel.AB));

        }
    }
}
