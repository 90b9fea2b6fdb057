/*
 * Reads SparepartCombo rows and creates, edits and deletes SparePartCategoryAttachment rows. Query
 * text is assembled from numbered fragments returned by global::A.OTWB.B and passed to Utils.V,
 * Utils.I, Utils.K or Utils.M, and DTO methods map the readers back into lists. The read overloads
 * differ only in how their query text is built: default paging, lookup by id, caller paging, and
 * extra clauses checked by IsFilterCondition. The attachment writes follow the same order as the
 * SparepartCombo writes: validate, build the SQL fragment strings field by field, then run one
 * database call. Edit and Delete await UpdteSparePartCategoryAttachment before building anything.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<SparepartCombo>> SparepartCombo()
        {
            SqlDataReader reader = await Utils.V(Models.SparepartCombo.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SparepartCombo(reader);
        }

        /// <summary>
        /// The id is appended with the invariant culture after a fixed fragment. Read depends on
        /// this overload returning exactly one row for an existing EntryID.
        /// </summary>
        public static async Task<List<SparepartCombo>> SparepartCombo(int id)
        {
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2269981) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.SparepartCombo(reader);
        }

        public static async Task<List<SparepartCombo>> SparepartCombo(string filter, int currentPage, int pageSize)
        {
            SqlDataReader reader = await Utils.V(Models.SparepartCombo.ALL(filter, currentPage, pageSize));
            return DTO.SparepartCombo(reader);
        }

        /// <summary>
        /// Each argument must either equal the B(1525) fragment after lowercasing or parse as an
        /// int; otherwise the method throws with its own fragment as the message. Filename is only
        /// length-checked, so 150 characters pass and 151 throw. The one intResult variable is
        /// reused by every TryParse call.
        /// </summary>
        public static async Task<List<SparepartCombo>> Create(string BrandFK, string CategoryFK, string UserFK, string Filename)
        {
            if (BrandFK.ToLower() != global::A.OTWB.B(1525) && (int.TryParse(BrandFK, out int intResult) == false))
                throw new Exception(global::A.OTWB.B(2264553));

            if (CategoryFK.ToLower() != global::A.OTWB.B(1525) && (int.TryParse(CategoryFK, out intResult) == false))
                throw new Exception(global::A.OTWB.B(2270096));

            if (UserFK.ToLower() != global::A.OTWB.B(1525) && (int.TryParse(UserFK, out intResult) == false))
                throw new Exception(global::A.OTWB.B(2270171));

            if (Filename.ToLower() != global::A.OTWB.B(1525) && Filename.Length > 150)
                throw new Exception(global::A.OTWB.B(2270262));

            // Filename is wrapped by Utils.SingleQuotesExceptNull. BrandFK, CategoryFK and UserFK
            // are spliced in as given once validated.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2270377) + BrandFK + global::A.OTWB.B(2269772) + CategoryFK + global::A.OTWB.B(2270500) + UserFK + global::A.OTWB.B(2270573) + Utils.SingleQuotesExceptNull(Filename) + global::A.OTWB.B(1504343));
            return DTO.SparepartCombo(reader);
        }

        /// <summary>
        /// ImageURL must pass IsFilterCondition. UserFK is formatted with the invariant culture,
        /// and both are appended after the ALL text with fixed fragments between them.
        /// </summary>
        public static async Task<List<SparepartCombo>> Edit(string filter, string ImageURL, int UserFK, int currentPage, int pageSize)
        {
            if (!IsFilterCondition(ImageURL)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.SparepartCombo.ALL(filter, currentPage, pageSize) + global::A.OTWB.B(1493668) + ImageURL + global::A.OTWB.B(1493675) + UserFK.ToString(CultureInfo.InvariantCulture));
            return DTO.SparepartCombo(reader);
        }

        /// <summary>
        /// sqlSuffix is appended after the ALL text only when IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<SparepartCombo>> SparepartCombo(string filter, int currentPage, int pageSize, string sqlSuffix)
        {
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.SparepartCombo.ALL(filter, currentPage, pageSize) + sqlSuffix);
            return DTO.SparepartCombo(reader);
        }

        /// <summary>
        /// Uses the same five-accumulator scheme as the SparepartCombo Create: pPropName goes in
        /// the column-list argument position, pPropValueClause in the value list, pWhereClause in
        /// the assignments, and pSqlPropClause in the match clause. The bare throw in the catch
        /// rethrows the original exception with its stack trace.
        /// </summary>
        public static async Task<List<SparePartCategoryAttachment>> Create(SparePartCategoryAttachment myInput)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(myInput, Utils.CrudAction.Create);

                string pPropName = "";
                string pSqlPropClause = "";
                string pPropValue = "";
                string pPropValueClause = "";
                string pWhereClause = "";

                // Only SparePartCategoryFK and Filename are added to pSqlPropClause, so only those
                // two values take part in the match clause.
                pPropValue = Utils.valNull(myInput.SparePartCategoryFK.ToString(CultureInfo.InvariantCulture), true);
                pSqlPropClause += global::A.OTWB.B(2264221) + pPropValue;
                pPropValueClause += global::A.OTWB.B(2226) + pPropValue;
                pPropName += global::A.OTWB.B(2264276);
                pWhereClause += global::A.OTWB.B(2264319) + pPropValue;
                pPropValue = Utils.valNull(myInput.Filename);
                pSqlPropClause += global::A.OTWB.B(1510186) + pPropValue;
                pPropValueClause += global::A.OTWB.B(2226) + pPropValue;
                pPropName += global::A.OTWB.B(1510219);
                pWhereClause += global::A.OTWB.B(1510240) + pPropValue;
                pPropValue = Utils.valNull(myInput.FileSize.ToString(), true);
                pPropValueClause += global::A.OTWB.B(2226) + pPropValue;
                pPropName += global::A.OTWB.B(1510267);
                pWhereClause += global::A.OTWB.B(1510288) + pPropValue;
                pPropValue = Utils.valNull(myInput.MimeType);
                pPropValueClause += global::A.OTWB.B(2226) + pPropValue;
                pPropName += global::A.OTWB.B(1510315);
                pWhereClause += global::A.OTWB.B(1510336) + pPropValue;
                pPropValue = Utils.valNull(myInput.Notes);
                pPropValueClause += global::A.OTWB.B(2226) + pPropValue;
                pPropName += global::A.OTWB.B(1493949);
                pWhereClause += global::A.OTWB.B(1493964) + pPropValue;
                pPropValue = Utils.valNull(myInput.AttachmentType.ToString(), true);
                pPropValueClause += global::A.OTWB.B(2226) + pPropValue;
                pPropName += global::A.OTWB.B(1510363);
                pWhereClause += global::A.OTWB.B(1510396) + pPropValue;
                pPropValue = Utils.valNull(myInput.CreatedBy.ToString(), true);
                pPropValueClause += global::A.OTWB.B(2226) + pPropValue;
                pPropName += global::A.OTWB.B(1492285);
                pWhereClause += global::A.OTWB.B(1492308) + pPropValue;
                pPropValue = Utils.valNull(Utils.ToDateString(myInput.CreatedOn));
                pPropValueClause += global::A.OTWB.B(2226) + pPropValue;
                pPropName += global::A.OTWB.B(1492337);
                pWhereClause += global::A.OTWB.B(1492360) + pPropValue;
                // The last three values are fixed fragments, B(1525) twice and then B(1534), and
                // are not taken from myInput.
                pPropValue = global::A.OTWB.B(1525);
                pPropValueClause += global::A.OTWB.B(2226) + pPropValue;
                pPropName += global::A.OTWB.B(1492389);
                pWhereClause += global::A.OTWB.B(1492412) + pPropValue;
                pPropValue = global::A.OTWB.B(1525);
                pPropValueClause += global::A.OTWB.B(2226) + pPropValue;
                pPropName += global::A.OTWB.B(1492441);
                pWhereClause += global::A.OTWB.B(1492464) + pPropValue;
                pPropValue = global::A.OTWB.B(1534);
                pPropValueClause += global::A.OTWB.B(2226) + pPropValue;
                pPropName += global::A.OTWB.B(1492493);
                pWhereClause += global::A.OTWB.B(1492516) + pPropValue;

                // Substring(2) trims the three comma lists and Substring(5) trims the match
                // clause. Every occurrence of fragment B(1492606) in the match clause is then
                // replaced by B(1492621) before Utils.I runs.
                SqlDataReader reader = await Utils.I(global::A.OTWB.B(2270646), pPropName.Substring(2), pPropValueClause.Substring(2), pWhereClause.Substring(2), pSqlPropClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.SparePartCategoryAttachment(reader);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The stored row comes from UpdteSparePartCategoryAttachment, and each field is compared
        /// with it as formatted text. Here pPropName holds only the changed assignments and fills
        /// the same argument position as editVals in the SparepartCombo Edit.
        /// </summary>
        public static async Task<List<SparePartCategoryAttachment>> Edit(SparePartCategoryAttachment myInput)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(myInput, Utils.CrudAction.Edit);

                string pPropName = "";
                string pSqlPropClause = "";
                string pPropValue = "";
                string pValue = "";

                SparePartCategoryAttachment mySourceFromDb = await UpdteSparePartCategoryAttachment(myInput);
                SparePartCategoryAttachment sourceItem = mySourceFromDb;
                mySourceFromDb = null;

                // EntryID goes only into pSqlPropClause, which becomes the key argument of
                // Utils.K.
                pPropValue = Utils.valNull(myInput.EntryID.ToString(CultureInfo.InvariantCulture), true);
                pSqlPropClause += global::A.OTWB.B(1492638) + pPropValue;
                pPropValue = Utils.valNull(myInput.SparePartCategoryFK.ToString(CultureInfo.InvariantCulture), true);
                pValue = Utils.valNull(sourceItem.SparePartCategoryFK.ToString(CultureInfo.InvariantCulture), true);
                if (pPropValue != pValue) pPropName = pPropName + global::A.OTWB.B(2264319) + pPropValue;
                pPropValue = Utils.valNull(myInput.Filename);
                pValue = Utils.valNull(sourceItem.Filename);
                if (pPropValue != pValue) pPropName = pPropName + global::A.OTWB.B(1510240) + pPropValue;
                pPropValue = Utils.valNull(myInput.FileSize.ToString(), true);
                pValue = Utils.valNull(sourceItem.FileSize.ToString(), true);
                if (pPropValue != pValue) pPropName = pPropName + global::A.OTWB.B(1510288) + pPropValue;
                pPropValue = Utils.valNull(myInput.MimeType);
                pValue = Utils.valNull(sourceItem.MimeType);
                if (pPropValue != pValue) pPropName = pPropName + global::A.OTWB.B(1510336) + pPropValue;
                pPropValue = Utils.valNull(myInput.Notes);
                pValue = Utils.valNull(sourceItem.Notes);
                if (pPropValue != pValue) pPropName = pPropName + global::A.OTWB.B(1493964) + pPropValue;
                pPropValue = Utils.valNull(myInput.AttachmentType.ToString(), true);
                pValue = Utils.valNull(sourceItem.AttachmentType.ToString(), true);
                if (pPropValue != pValue) pPropName = pPropName + global::A.OTWB.B(1510396) + pPropValue;
                pPropValue = Utils.valNull(myInput.UpdatedBy.ToString(), true);
                pValue = Utils.valNull(sourceItem.UpdatedBy.ToString(), true);
                // UpdatedBy, UpdatedOn and IsDeleted are compared, but CreatedBy and CreatedOn are
                // not, so Edit never changes the creation fields.
                if (pPropValue != pValue) pPropName = pPropName + global::A.OTWB.B(1492412) + pPropValue;
                pPropValue = Utils.valNull(Utils.ToDateString(myInput.UpdatedOn));
                pValue = Utils.valNull(Utils.ToDateString(sourceItem.UpdatedOn));
                if (pPropValue != pValue) pPropName = pPropName + global::A.OTWB.B(1492464) + pPropValue;
                pPropValue = Utils.valNull(myInput.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                pValue = Utils.valNull(sourceItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (pPropValue != pValue) pPropName = pPropName + global::A.OTWB.B(1492516) + pPropValue;
                // Returns null with no database call when nothing differs.
                if (pPropName == "") return null;

                SqlDataReader reader = await Utils.K(global::A.OTWB.B(2270646), pPropName.Substring(2), pSqlPropClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.SparePartCategoryAttachment(reader);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Any exception from ValidateBeforePost or UpdteSparePartCategoryAttachment stops the
        /// delete before Utils.M runs.
        /// </summary>
        public static async Task<int> Delete(SparePartCategoryAttachment myInput)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(myInput, Utils.CrudAction.Delete);

                string pSqlPropClause = "";
                string pPropValue = "";

                SparePartCategoryAttachment mySourceFromDb = await UpdteSparePartCategoryAttachment(myInput);
                SparePartCategoryAttachment sourceItem = mySourceFromDb;
                mySourceFromDb = null;

                pPropValue = myInput.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(pPropValue)) pPropValue = global::A.OTWB.B(1525);
                // The key clause holds only EntryID, prefixed by a fragment that Substring(5)
                // later trims.
                pSqlPropClause = pSqlPropClause + global::A.OTWB.B(1492638) + pPropValue;

                // The result is Utils.M's integer, returned unchanged.
                int result = await Utils.M(global::A.OTWB.B(2270646), pSqlPropClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return result;
            }
            catch
            {
                throw;
            }
        }
    }
}
