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
        { return DTO.SparePartCategoryAttachment(await Utils.V(ErpWeb.Services.Models.SparePartCategoryAttachment.ALL("", 1, 25))); }
        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachment(int SparePartCategoryAttachmentID)
        { return DTO.SparePartCategoryAttachment(await Utils.V(T.E(2270713) + SparePartCategoryAttachmentID.ToString(CultureInfo.InvariantCulture))); }
        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachment(string beginWith, int startRowIndex, int maximumRows)
        { return DTO.SparePartCategoryAttachment(await Utils.V(ErpWeb.Services.Models.SparePartCategoryAttachment.ALL(beginWith, startRowIndex, maximumRows))); }
        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachment(string searchScope, string search)
        {
            if (searchScope.ToLower() != T.E(1525) && !int.TryParse(searchScope, out _)) throw new Exception(T.E(2264636));
            if (search.ToLower() != T.E(1525) && search.Length > 250) throw new Exception(T.E(1510688));
            return DTO.SparePartCategoryAttachment(await Utils.V(T.E(2270855) + searchScope + T.E(1510186) + Utils.SingleQuotesExceptNull(search)));
        }

        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachmentRange(string beginWith, string fieldName, int fieldValue, int startRowIndex, int maximumRows)
        { return DTO.SparePartCategoryAttachment(await Utils.V(ErpWeb.Services.Models.SparePartCategoryAttachment.ALL(beginWith, startRowIndex, maximumRows) + T.E(1493668) + fieldName + T.E(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture))); }

        public static async Task<List<SparePartCategoryAttachment>> SparePartCategoryAttachmentRange(string beginWith, int startRowIndex, int maximumRows, string orderBy)
        { return DTO.SparePartCategoryAttachment(await Utils.V(ErpWeb.Services.Models.SparePartCategoryAttachment.ALL(beginWith, startRowIndex, maximumRows) + orderBy)); }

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
                    vSparePartCategoryAttachment.Count != 1) throw new Exception(T.E(1492669));
                vSparePartCategoryAttachmentResult = vSparePartCategoryAttachment[0];

                if (vSparePartCategoryAttachmentResult.SysRowVersion != oParameter.SysRowVersion) throw new Exception(T.E(1492740));

                if (oParameter.UpdatedBy != null && vSparePartCategoryAttachmentResult.CreatedBy != null &&
                    vSparePartCategoryAttachmentResult.CreatedBy.Value != oParameter.UpdatedBy.Value)
                {
                    vConfigs = await DTO.Config(T.E(14533) + oParameter.UpdatedBy.Value.ToString() + T.E(14705));
                    if (vConfigs != null) return vSparePartCategoryAttachmentResult;

                    vUserDatas = await DTO.UserData(
                        T.E(393123) + Utils.GetSessionValue(Sessions.UserEntryID, T.E(1525)) + T.E(16392) + Utils.GetSessionValue(Sessions.SessionID, T.E(1525)) + T.E(393186) + vSparePartCategoryAttachmentResult.CreatedBy.Value.ToString() +
                        T.E(16452) + 1.ToString() + T.E(16477) + 1.ToString());
                    if (vUserDatas != null && vUserDatas.Count > 0 &&
                         vUserDatas[0].IsActive &&
                         !vUserDatas[0].IsDeleted)
                    {
                        vDtResult = await Utils.GetDTAsync(T.E(1492892) + oParameter.UpdatedBy.Value.ToString() + T.E(2226) + vSparePartCategoryAttachmentResult.CreatedBy.Value.ToString() + T.E(1492969), false, "", "");
                        if (vDtResult == null || vDtResult.Rows.Count == 0 || vDtResult.Rows[0][0].ToString() == T.E(1534))
                        {
                            throw new Exception(T.E(1492988));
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
                throw;
            }
        }
        #endregion

        #region SparePartCategoryAttachmentType - SparePartCategoryAttachment Type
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
            vS2 += T.E(2271021) + vS3;
            vS4 += T.E(2226) + vS3;
            vS1 += T.E(2271108);
            vS5 += T.E(2271183) + vS3;

            vS3 = Utils.valNull(oParameter.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            vS4 += T.E(2226) + vS3;
            vS1 += T.E(1511118);
            vS5 += T.E(1511143) + vS3;

            vS3 = Utils.valNull(oParameter.CreatedBy.ToString(), true);
            vS4 += T.E(2226) + vS3;
            vS1 += T.E(1492285);
            vS5 += T.E(1492308) + vS3;

            vS3 = Utils.valNull(Utils.ToDateString(oParameter.CreatedOn));
            vS4 += T.E(2226) + vS3;
            vS1 += T.E(1492337);
            vS5 += T.E(1492360) + vS3;

            vS3 = T.E(1525);
            vS4 += T.E(2226) + vS3;
            vS1 += T.E(1492389);
            vS5 += T.E(1492412) + vS3;

            vS3 = T.E(1525);
            vS4 += T.E(2226) + vS3;
            vS1 += T.E(1492441);
            vS5 += T.E(1492464) + vS3;

            vS3 = T.E(1534);
            vS4 += T.E(2226) + vS3;
            vS1 += T.E(1492493);
            vS5 += T.E(1492516) + vS3;

            #endregion

            return DTO.SparePartCategoryAttachmentType(await Utils.I(T.E(2271264),
                vS1.Substring(2),
                vS4.Substring(2),
                vS5.Substring(2),
                vS2.Substring(5).Replace(T.E(1492606), T.E(1492621))));

        }

        #endregion
    }
}
