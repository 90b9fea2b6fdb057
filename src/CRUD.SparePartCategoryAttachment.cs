/*
 * Queries SparePartCategoryAttachment rows, checks a stored row before an update, and inserts a
 * SparePartCategoryAttachmentType row. Query text is built from fragments returned by A.OTWB.B
 * plus caller values and passed to Utils.V, and the resulting reader is mapped to a list by
 * DTO.SparePartCategoryAttachment. UpdteSparePartCategoryAttachment reloads the row through the ID
 * overload, compares SysRowVersion and, when the updater differs from the creator, runs the
 * config, owner and permission lookups in that order. The type insert validates first, then builds
 * column, value, pair and condition strings that are trimmed and handed to Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region SparePartCategoryAttachment - SparePartCategoryAttachment

        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachment()
        { return DTO.SparePartCategoryAttachment(await Utils.V(ErpWeb.Services.Models.SparePartCategoryAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }
        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachment(int SparePartCategoryAttachmentID)
        { return DTO.SparePartCategoryAttachment(await Utils.V(global::A.OTWB.B(2270713) + SparePartCategoryAttachmentID.ToString(CultureInfo.InvariantCulture))); }
        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachment(string beginWith, int startRowIndex, int maximumRows)
        { return DTO.SparePartCategoryAttachment(await Utils.V(ErpWeb.Services.Models.SparePartCategoryAttachment.ALL(beginWith, startRowIndex, maximumRows))); }
        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachment(string searchScope, string search)
        {
            // searchScope must either equal the A.OTWB.B(1525) text after lowercasing or parse as
            // an int. search may be that same text or at most 250 characters, and it is wrapped by
            // Utils.SingleQuotesExceptNull.
            if (searchScope.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(searchScope, out _)) throw new Exception(global::A.OTWB.B(2264636));
            if (search.ToLower() != global::A.OTWB.B(1525) && search.Length > 250) throw new Exception(global::A.OTWB.B(1510688));
            return DTO.SparePartCategoryAttachment(await Utils.V(global::A.OTWB.B(2270855) + searchScope + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(search)));
        }

        /// <summary>
        /// fieldName must pass IsColumnName, otherwise an ArgumentException names the fieldName
        /// parameter; fieldValue is appended in the invariant culture after two A.OTWB.B fragments.
        /// </summary>
        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachmentRange(string beginWith, string fieldName, int fieldValue, int startRowIndex, int maximumRows)
        { if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName)); return DTO.SparePartCategoryAttachment(await Utils.V(ErpWeb.Services.Models.SparePartCategoryAttachment.ALL(beginWith, startRowIndex, maximumRows) + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture))); }

        /// <summary>
        /// The throw expression inside the conditional rejects orderBy before Utils.V is awaited
        /// whenever IsFilterCondition returns false.
        /// </summary>
        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachmentRange(string beginWith, int startRowIndex, int maximumRows, string orderBy)
        { return DTO.SparePartCategoryAttachment(await Utils.V(ErpWeb.Services.Models.SparePartCategoryAttachment.ALL(beginWith, startRowIndex, maximumRows) + (IsFilterCondition(orderBy) ? orderBy : throw new Exception("Invalid filter")))); }

        /// <summary>
        /// Returns the stored row when the update may proceed and throws otherwise. It follows the
        /// same order of checks as the SoftwareLicensePurchased check, but its query and message
        /// texts come from A.OTWB.B.
        /// </summary>
        public static async Task<SparePartCategoryAttachment> UpdteSparePartCategoryAttachment(SparePartCategoryAttachment oParameter)
        {
            List<SparePartCategoryAttachment> vSparePartCategoryAttachment;
            SparePartCategoryAttachment vSparePartCategoryAttachmentResult;
            List<Config> vConfigs;
            List<UserData> vUserDatas;
            DataTable vDtResult;
            try
            {
                vSparePartCategoryAttachment = await CRUD.SparePartCategoryAttachment(oParameter.EntryID);
                if (vSparePartCategoryAttachment == null ||
                    vSparePartCategoryAttachment.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
                vSparePartCategoryAttachmentResult = vSparePartCategoryAttachment[0];

                if (vSparePartCategoryAttachmentResult.SysRowVersion != oParameter.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

                // The extra lookups run only when both IDs are present and differ; when creator
                // and updater match, the row is returned without them.
                if (oParameter.UpdatedBy != null && vSparePartCategoryAttachmentResult.CreatedBy != null &&
                    vSparePartCategoryAttachmentResult.CreatedBy.Value != oParameter.UpdatedBy.Value)
                {
                    vConfigs = await DTO.Config(global::A.OTWB.B(14533) + oParameter.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                    // Any config row for the updater returns the stored row at once.
                    if (vConfigs != null && vConfigs.Count > 0) return vSparePartCategoryAttachmentResult;

                    // Only the first owner row is checked, since the query asks for page 1 with
                    // size 1. A missing, inactive or deleted owner skips the permission query.
                    vUserDatas = await DTO.UserData(
                        global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + vSparePartCategoryAttachmentResult.CreatedBy.Value.ToString() +
                        global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (vUserDatas != null && vUserDatas.Count > 0 &&
                         vUserDatas[0].IsActive &&
                         !vUserDatas[0].IsDeleted)
                    {
                        vDtResult = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + oParameter.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + vSparePartCategoryAttachmentResult.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // An empty table, or a first cell equal to the A.OTWB.B(1534) text,
                        // refuses the update.
                        if (vDtResult == null || vDtResult.Rows.Count == 0 || vDtResult.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        vDtResult = null;
                    }
                    vConfigs = null;
                    vUserDatas = null;
                }

                return vSparePartCategoryAttachmentResult;
            }
            catch (Exception)
            {
                vSparePartCategoryAttachment = null;
                vSparePartCategoryAttachmentResult = null;
                // throw; rethrows the original exception with its stack trace, so callers see the
                // exception raised above.
                throw;
            }
        }
        #endregion

        #region SparePartCategoryAttachmentType - SparePartCategoryAttachment Type
        /// <summary>
        /// Inserts one attachment type: vS1 collects column names, vS4 values, vS5 column=value
        /// pairs and vS2 the condition. vS3 holds the current field's formatted value while it is
        /// appended to the others.
        /// </summary>
        public static async Task<List<SparePartCategoryAttachmentType>> SparePartCategoryAttachmentType(SparePartCategoryAttachmentType oParameter)
        {
            await BusinessLogic.ValidateBeforePost(oParameter, Utils.CrudAction.Create);
            string vS1, vS2, vS3, vS4, vS5;

            #region Data Fields 
            vS1 = "";
            vS2 = "";
            vS3 = "";
            vS4 = "";
            vS5 = "";

            vS3 = Utils.valNull(oParameter.SparePartCategoryAttachmentTypeName);
            // Only the name is added to vS2, so the condition passed to Utils.I covers
            // SparePartCategoryAttachmentTypeName alone.
            vS2 += global::A.OTWB.B(2271021) + vS3;
            vS4 += global::A.OTWB.B(2226) + vS3;
            vS1 += global::A.OTWB.B(2271108);
            vS5 += global::A.OTWB.B(2271183) + vS3;

            vS3 = Utils.valNull(oParameter.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            vS4 += global::A.OTWB.B(2226) + vS3;
            vS1 += global::A.OTWB.B(1511118);
            vS5 += global::A.OTWB.B(1511143) + vS3;

            vS3 = Utils.valNull(oParameter.CreatedBy.ToString(), true);
            vS4 += global::A.OTWB.B(2226) + vS3;
            vS1 += global::A.OTWB.B(1492285);
            vS5 += global::A.OTWB.B(1492308) + vS3;

            vS3 = Utils.valNull(Utils.ToDateString(oParameter.CreatedOn));
            vS4 += global::A.OTWB.B(2226) + vS3;
            vS1 += global::A.OTWB.B(1492337);
            vS5 += global::A.OTWB.B(1492360) + vS3;

            // The last three fields take fixed texts from A.OTWB.B instead of values on
            // oParameter, so what the caller sets there never reaches the insert.
            vS3 = global::A.OTWB.B(1525);
            vS4 += global::A.OTWB.B(2226) + vS3;
            vS1 += global::A.OTWB.B(1492389);
            vS5 += global::A.OTWB.B(1492412) + vS3;

            vS3 = global::A.OTWB.B(1525);
            vS4 += global::A.OTWB.B(2226) + vS3;
            vS1 += global::A.OTWB.B(1492441);
            vS5 += global::A.OTWB.B(1492464) + vS3;

            vS3 = global::A.OTWB.B(1534);
            vS4 += global::A.OTWB.B(2226) + vS3;
            vS1 += global::A.OTWB.B(1492493);
            vS5 += global::A.OTWB.B(1492516) + vS3;

            #endregion

            // The column, value and pair lists lose their first two characters and the condition
            // its first five. The condition then passes through a Replace between two A.OTWB.B
            // texts.
            return DTO.SparePartCategoryAttachmentType(await Utils.I(global::A.OTWB.B(2271264),
                vS1.Substring(2),
                vS4.Substring(2),
                vS5.Substring(2),
                vS2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));

        }

        #endregion
    }
}
