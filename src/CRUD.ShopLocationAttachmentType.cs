/*
 * Reads shop location attachment types by default page, by id, by Code, by paged filter with
 * optional ordering or an extra condition. ShopLocationAttachmentTypeD reloads one type for a
 * change. It requires exactly one row and an equal SysRowVersion, and when editor and creator
 * differ it checks config, user-data and ownership queries before returning the stored row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;

using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ShopLocationAttachmentType
        public static async Task<List<ShopLocationAttachmentType>> ShopLocationAttachmentTypeALL()
        {
            return DTO.ShopLocationAttachmentType(await Utils.V(ErpWeb.Services.Models.ShopLocationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// EntryID is written with invariant culture, so the number carries no group separators.
        /// </summary>
        public static async Task<List<ShopLocationAttachmentType>> ShopLocationAttachmentType(int EntryID)
        {
            return DTO.ShopLocationAttachmentType(
                await Utils.V("SELECT * FROM ShopLocationAttachmentType WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture))
            );
        }

        /// <summary>
        /// A value equal to "null" in any letter case selects rows whose Code IS NULL. Any other
        /// value over 150 characters throws "Overflow". Anything else is compared with Code after
        /// Utils.SingleQuotesExceptNull. A null argument throws from ToLower.
        /// </summary>
        public static async Task<List<ShopLocationAttachmentType>> ShopLocationAttachmentTypeALL(string whereVals)
        {
            if (whereVals.ToLower() != "null" && whereVals.Length > 150)
            {
                throw new Exception("Overflow");
            }
            return DTO.ShopLocationAttachmentType(
                await Utils.V("SELECT * FROM ShopLocationAttachmentType WHERE Code" + (whereVals.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(whereVals)))
            );
        }

        public static async Task<List<ShopLocationAttachmentType>> ShopLocationAttachmentTypeALL(string portalTags, int page, int limit)
        {
            return DTO.ShopLocationAttachmentType(
                await Utils.V(ErpWeb.Services.Models.ShopLocationAttachmentType.ALL(portalTags, page, limit))
            );
        }

        /// <summary>
        /// The regex keeps only word characters, whitespace, commas, dots and square brackets, and
        /// a null sortCols becomes empty. For example, "Name DESC; --" becomes "Name DESC ", giving
        /// " ORDER BY Name DESC  1" when dir is 1.
        /// </summary>
        public static async Task<List<ShopLocationAttachmentType>> ShopLocationAttachmentTypeALL(string portalTags, string sortCols, int dir, int page, int limit)
        {
            string safeSortCols = Regex.Replace(sortCols ?? "", @"[^\w\s,\.\[\]]", "");
            return DTO.ShopLocationAttachmentType(
                await Utils.V(ErpWeb.Services.Models.ShopLocationAttachmentType.ALL(portalTags, page, limit) + " ORDER BY " + safeSortCols + " " + dir.ToString(CultureInfo.InvariantCulture))
            );
        }

        /// <summary>
        /// Only condition is appended, after it passes IsFilterCondition; the paged query ignores
        /// sortCols and dir.
        /// </summary>
        public static async Task<List<ShopLocationAttachmentType>> ShopLocationAttachmentTypeALL(string portalTags, int page, int limit, string sortCols, int dir, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.ShopLocationAttachmentType(
                await Utils.V(ErpWeb.Services.Models.ShopLocationAttachmentType.ALL(portalTags, page, limit) + condition)
            );
        }

        /// <summary>
        /// Throws unless exactly one row matches EntryID with an equal SysRowVersion. When
        /// UpdatedBy and CreatedBy differ, any config row for the updater allows the change.
        /// Without one, the user-data query must find an active, non-deleted row; otherwise the
        /// stored row is returned at once.
        /// </summary>
        public static async Task<ShopLocationAttachmentType> ShopLocationAttachmentTypeD(ShopLocationAttachmentType x)
        {
            List<ShopLocationAttachmentType> l = await CRUD.ShopLocationAttachmentType(x.EntryID);

            if (l == null || l.Count != 1)
                throw new Exception("Chức danh đã bị xóa rồi");

            ShopLocationAttachmentType y = l[0];

            if (y.SysRowVersion != x.SysRowVersion)
                throw new Exception("Xóa không thành công! Có người khác vừa bấm vào đây trước bạn 0101");

            if (x.UpdatedBy.HasValue && y.CreatedBy.HasValue && y.CreatedBy.Value != x.UpdatedBy.Value)
            {
                List<Config> cfg = await DTO.Config("select * from Config where id in ( " + x.UpdatedBy.Value + " )");
                if (cfg == null || cfg.Count == 0)
                {
                    List<UserData> distr = await DTO.UserData("select * from UserData where isActive = 1 and isDeleted != 1 and EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @" and 
                             ( LocationFK in ( select EntryID from Config where [Role] like N'%" + Utils.GetSessionValue(Sessions.SessionID, "null") + "%'  ) " + @"
                                    or LocationFK in ( select EntryID from Config where id in (  SELECT  id  FROM    dbo.GetAllParentConfig( " + y.CreatedBy.Value + @" , " + 1 + @" , 1 )  ) 
                                       and [CONDITION] = N'Sở hữu vị trí' and [Role] = " + CommonConstants.LocationAssignType.EFFECTED + " ) )");

                    if (!(distr != null && distr.Count > 0 && distr[0].IsActive && !distr[0].IsDeleted)) return y;

                    // Reads the ownership role for both employees. No rows, or a first value of
                    // "None", means the change is refused.
                    DataTable dtOwner = await Utils.GetDTAsync("select [Role]  from Config where id in ( " + x.UpdatedBy.Value + ","
                        + y.CreatedBy.Value + ") and [CONDITION] = N'Sở hữu vị trí'");
                    if (dtOwner == null || dtOwner.Rows.Count == 0 || dtOwner.Rows[0][0].ToString() == "None")
                    {
                        throw new Exception("Xóa không thành công! Không có quyền xóa");
                    }
                }
            }

            return y;
        }
        #endregion ShopLocationAttachmentType
    }
}
