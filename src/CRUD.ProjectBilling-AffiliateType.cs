using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ProjectBilling>> ProjectBilling(string eWhere, string where, int iLangID, int iStart, int iEnd)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            return DTO.ProjectBilling(
                 await Utils.V(ErpWeb.Services.Models.ProjectBilling.ALL(eWhere, iStart, iEnd) + " WHERE " + where
                + " ORDER BY UpdatedOn DESC, CreatedOn DESC, ProjectBillingName, ProjectBillingCode, EntryID DESC" + " WITH (NOLOCK) FOR JSON PATH, include_null_values"
                + iLangID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<ProjectBilling>> ProjectBilling(string eWhere, int iStart, int iEnd, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            return DTO.ProjectBilling(
                 await Utils.V(ErpWeb.Services.Models.ProjectBilling.ALL(eWhere, iStart, iEnd) + orderBy));
        }
        public static async Task<List<AffiliateType>> AffiliateType(string where)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            return DTO.AffiliateType(
                 await Utils.V(ErpWeb.Services.Models.AffiliateType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + " WHERE " + where));
        }
        public static async Task<List<AffiliateType>> AffiliateType(int iEntryID)
        {
            return DTO.AffiliateType(await Utils.V("SELECT * FROM tbAffiliateType AffiliateType" + " WHERE AffiliateType.EntryID = " + iEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<AffiliateType>> Create(AffiliateType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            string sColumnName = "";
            string sValues = "";
            string sStr = "";
            string pString = "";
            string sLogFieldNames = "";

            sStr = Utils.valNull(obj.AffiliateTypeName);
            sValues = sValues + ", " + "AffiliateTypeName = " + sStr;
            pString = pString + ", " + sStr;
            sColumnName = sColumnName + ", " + "AffiliateTypeName";
            sLogFieldNames = sLogFieldNames + ", " + "AffiliateTypeName = " + sStr;
            sStr = Utils.valNull(obj.CreatedBy.ToString(), true);
            pString = pString + ", " + sStr;
            sColumnName = sColumnName + ", " + "CreatedBy";
            sLogFieldNames = sLogFieldNames + ", " + "CreatedBy = " + sStr;
            sStr = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            pString = pString + ", " + sStr;
            sColumnName = sColumnName + ", " + "CreatedOn";
            sLogFieldNames = sLogFieldNames + ", " + "CreatedOn = " + sStr;
            sStr = "0";
            pString = pString + ", " + sStr;
            sColumnName = sColumnName + ", " + "UpdatedBy";
            sLogFieldNames = sLogFieldNames + ", " + "UpdatedBy = " + sStr;
            sStr = "0";
            pString = pString + ", " + sStr;
            sColumnName = sColumnName + ", " + "UpdatedOn";
            sLogFieldNames = sLogFieldNames + ", " + "UpdatedOn = " + sStr;
            sStr = "0";
            pString = pString + ", " + sStr;
            sColumnName = sColumnName + ", " + "IsDeleted";
            sLogFieldNames = sLogFieldNames + ", " + "IsDeleted = " + sStr;


            return DTO.AffiliateType(await Utils.I("tbAffiliateType", sColumnName.Substring(2), pString.Substring(2), sLogFieldNames.Substring(2), sValues.Substring(2).Replace(", ", ",")));
        }

        public static async Task<List<AffiliateType>> Edit(AffiliateType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string sLogFieldNames = "";
            string sValues = "";
            string sStr = "";
            string oStr = "";
            AffiliateType _oldAffiliateType = await Get(obj);

            sStr = Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sValues = sValues + " AND " + "EntryID = " + sStr;

            sStr = Utils.valNull(obj.AffiliateTypeName);
            oStr = Utils.valNull(_oldAffiliateType.AffiliateTypeName);
            if (sStr != oStr)
                sLogFieldNames = sLogFieldNames + ", " + "AffiliateTypeName = " + sStr;

            sStr = Utils.valNull(obj.UpdatedBy.ToString(), true);
            oStr = Utils.valNull(_oldAffiliateType.UpdatedBy.ToString(), true);
            if (sStr != oStr)
                sLogFieldNames = sLogFieldNames + ", " + "UpdatedBy = " + sStr;

            sStr = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            oStr = Utils.valNull(Utils.ToDateString(_oldAffiliateType.UpdatedOn));
            if (sStr != oStr)
                sLogFieldNames = sLogFieldNames + ", " + "UpdatedOn = " + sStr;

            sStr = Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oStr = Utils.valNull(_oldAffiliateType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sStr != oStr)
                sLogFieldNames = sLogFieldNames + ", " + "IsDeleted = " + sStr;

            if (sLogFieldNames == "")
                return null;

            return DTO.AffiliateType(await Utils.K("tbAffiliateType", sLogFieldNames.Substring(2), sValues.Substring(5).Replace(", ", ",")));

        }

        public static async Task<int> Delete(AffiliateType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string sValues = "";
            string sStr = "";

            AffiliateType _oldAffiliateType = await Get(obj);

            sStr = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(sStr))
                sStr = "0";
            sValues = sValues + " AND " + "EntryID = " + sStr;

            return await Utils.M("tbAffiliateType", sValues.Substring(5).Replace(", ", ","));
        }

        #if REPEAT // built in CRUD.ProjectBilling-AffiliateType.cs
        public static async Task<List<AffiliateType>> AffiliateType(string where)
        {
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            return DTO.AffiliateType(
                 await Utils.V("" + " WHERE " + where + " WITH (NOLOCK) FOR JSON PATH, include_null_values"));
        }
        #endif

        private static async Task<AffiliateType> Get(AffiliateType obj)
        {

            List<AffiliateType> list = await AffiliateType(obj.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("Invalid AffiliateType ID passed");
            var reobj = list[0];

            if (reobj.SysRowVersion != obj.SysRowVersion)
                throw new Exception("User details modified from another session. Please refresh and redo your changes.");


            if (obj.UpdatedBy.HasValue && reobj.CreatedBy.HasValue && reobj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                var updatedBy = await DTO.Config("ConfigID=" + obj.UpdatedBy.Value + "");
                if (updatedBy == null || updatedBy.Count == 0)
                {
                    var userDetails = await DTO.UserData("EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "" +
                                                   "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "" +
                                                   "&UserEntryID=" + reobj.CreatedBy.Value + "" +
                                                   "&ConfigID=" + 1 + "" +
                                                   "&RoleID=" + 1);
                    if (userDetails != null && userDetails.Count > 0 && (userDetails[0].IsActive && !userDetails[0].IsDeleted))
                    {
                        var hierarchyAccess = await Utils.GetDTAsync(@"SELECT (CASE WHEN HierarchyCode LIKE (SELECT HierarchyCode FROM EntityAccess WITH (NOLOCK) WHERE EntityAccess.EntryID ="+obj.UpdatedBy.Value+@")  + '%'  Then 'Yes' ELSE 'No' END) AccessAllowed
                                    FROM Config WITH (NOLOCK)
                                    WHERE ConfigID = " + reobj.CreatedBy.Value + "");
                        if (hierarchyAccess == null || hierarchyAccess.Rows.Count <= 0 || hierarchyAccess.Rows[0][0].ToString() == "No")
                            throw new Exception("Hierarchy access does not exists");
                        hierarchyAccess = null;
                    }
                    userDetails = null;
                }
                updatedBy = null;
            }
            return reobj;
        }
    }
}
