using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region BuildingAttachment
        public static async Task<List<BuildingAttachment>> BuildingAttachment()
        {
            SqlDataReader rdr = await Utils.V(Models.BuildingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BuildingAttachment(rdr);
        }

        public static async Task<List<BuildingAttachment>> BuildingAttachment(string SearchString, int PageNum, int PageSize)
        {
            SqlDataReader rdr = await Utils.V(Models.BuildingAttachment.ALL(SearchString, PageNum, PageSize));
            return DTO.BuildingAttachment(rdr);
        }

        private static async Task<BuildingAttachment> GetBuildingAttachmentForChange(BuildingAttachment cBuildingAttachment)
        {
            List<BuildingAttachment> ret = await CRUD.BuildingAttachment(cBuildingAttachment.EntryID);
            if (ret == null || ret.Count != 1)
            {
                throw new Exception("Invalid EntryID");
            }

            BuildingAttachment oBuildingAttachment = ret[0];
            if (oBuildingAttachment.SysRowVersion != cBuildingAttachment.SysRowVersion)
            {
                throw new Exception("Record was modified by another user");
            }

            if (cBuildingAttachment.UpdatedBy.HasValue && oBuildingAttachment.CreatedBy.HasValue && oBuildingAttachment.CreatedBy.Value != cBuildingAttachment.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("SELECT * FROM Config WHERE ConfigName = 'EditAllRecords' AND ConfigValue = '" + cBuildingAttachment.UpdatedBy.Value.ToString() + "'");
                if (config != null && config.Count > 0)
                {
                    return oBuildingAttachment;
                }

                List<UserData> users = await DTO.UserData("EXEC UserData_Get @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID = " + oBuildingAttachment.CreatedBy.Value.ToString() + ", @PageNum = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanChangeRecordOf(" + cBuildingAttachment.UpdatedBy.Value.ToString() + ", " + oBuildingAttachment.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record");
                    }
                }
            }

            return oBuildingAttachment;
        }

        public static async Task<List<BuildingAttachment>> BuildingAttachment(int EntryID)
        {
            SqlDataReader rdr = await Utils.V(Models.BuildingAttachment.ALL(EntryID.ToString(CultureInfo.InvariantCulture)));
            return DTO.BuildingAttachment(rdr);
        }

        public static async Task<List<BuildingAttachment>> CreateBuildingAttachment(BuildingAttachment nBuildingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(nBuildingAttachment, Utils.CrudAction.Create);

            string ColVal = "";
            string ColNames = "";
            string ColValues = "";
            string ColWhere = "";
            string Val;

            Val = Utils.valNull(nBuildingAttachment.BuildingFK.ToString(CultureInfo.InvariantCulture), true);
            ColWhere = ColWhere + " AND BuildingFK = " + Val;
            ColNames = ColNames + ", BuildingFK";
            ColValues = ColValues + ", " + Val;
            ColVal = ColVal + ", BuildingFK = " + Val;

            Val = Utils.valNull(nBuildingAttachment.Filename);
            ColWhere = ColWhere + " AND Filename = " + Val;
            ColNames = ColNames + ", Filename";
            ColValues = ColValues + ", " + Val;
            ColVal = ColVal + ", Filename = " + Val;

            Val = Utils.valNull(nBuildingAttachment.FileSize.ToString(), true);
            ColNames = ColNames + ", FileSize";
            ColValues = ColValues + ", " + Val;
            ColVal = ColVal + ", FileSize = " + Val;

            Val = Utils.valNull(nBuildingAttachment.MimeType);
            ColNames = ColNames + ", MimeType";
            ColValues = ColValues + ", " + Val;
            ColVal = ColVal + ", MimeType = " + Val;

            Val = Utils.valNull(nBuildingAttachment.Notes);
            ColNames = ColNames + ", Notes";
            ColValues = ColValues + ", " + Val;
            ColVal = ColVal + ", Notes = " + Val;

            Val = Utils.valNull(nBuildingAttachment.AttachmentType.ToString(), true);
            ColNames = ColNames + ", AttachmentType";
            ColValues = ColValues + ", " + Val;
            ColVal = ColVal + ", AttachmentType = " + Val;

            Val = Utils.valNull(nBuildingAttachment.CreatedBy.ToString(), true);
            ColNames = ColNames + ", CreatedBy";
            ColValues = ColValues + ", " + Val;
            ColVal = ColVal + ", CreatedBy = " + Val;

            Val = Utils.valNull(Utils.ToDateString(nBuildingAttachment.CreatedOn));
            ColNames = ColNames + ", CreatedOn";
            ColValues = ColValues + ", " + Val;
            ColVal = ColVal + ", CreatedOn = " + Val;

            Val = "NULL";
            ColNames = ColNames + ", UpdatedBy";
            ColValues = ColValues + ", " + Val;
            ColVal = ColVal + ", UpdatedBy = " + Val;

            Val = "NULL";
            ColNames = ColNames + ", UpdatedOn";
            ColValues = ColValues + ", " + Val;
            ColVal = ColVal + ", UpdatedOn = " + Val;

            Val = "0";
            ColNames = ColNames + ", IsDeleted";
            ColValues = ColValues + ", " + Val;
            ColVal = ColVal + ", IsDeleted = " + Val;

            SqlDataReader rdr = await Utils.I(
                "BuildingAttachment",
                ColNames.Substring(2),
                ColValues.Substring(2),
                ColVal.Substring(2),
                ColWhere.Substring(5).Replace("UpdatedOn = ,", "")
                );

            return DTO.BuildingAttachment(rdr);
        }

        public static async Task<List<BuildingAttachment>> EditBuildingAttachment(BuildingAttachment uBuildingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(uBuildingAttachment, Utils.CrudAction.Edit);

            string ColVal = "";
            string ColWhere = "";
            string ov = "", Val = "";

            BuildingAttachment oBuildingAttachment = await CRUD.GetBuildingAttachmentForChange(uBuildingAttachment);

            Val = Utils.valNull(uBuildingAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ColWhere = ColWhere + " AND EntryID = " + Val;

            Val = Utils.valNull(uBuildingAttachment.BuildingFK.ToString(CultureInfo.InvariantCulture), true);
            ov = Utils.valNull(oBuildingAttachment.BuildingFK.ToString(CultureInfo.InvariantCulture), true);
            if (Val != ov) ColVal = ColVal + ", BuildingFK = " + Val;

            Val = Utils.valNull(uBuildingAttachment.Filename);
            ov = Utils.valNull(oBuildingAttachment.Filename);
            if (Val != ov) ColVal = ColVal + ", Filename = " + Val;

            Val = Utils.valNull(uBuildingAttachment.FileSize.ToString(), true);
            ov = Utils.valNull(oBuildingAttachment.FileSize.ToString(), true);
            if (Val != ov) ColVal = ColVal + ", FileSize = " + Val;

            Val = Utils.valNull(uBuildingAttachment.MimeType);
            ov = Utils.valNull(oBuildingAttachment.MimeType);
            if (Val != ov) ColVal = ColVal + ", MimeType = " + Val;

            Val = Utils.valNull(uBuildingAttachment.Notes);
            ov = Utils.valNull(oBuildingAttachment.Notes);
            if (Val != ov) ColVal = ColVal + ", Notes = " + Val;

            Val = Utils.valNull(uBuildingAttachment.AttachmentType.ToString(), true);
            ov = Utils.valNull(oBuildingAttachment.AttachmentType.ToString(), true);
            if (Val != ov) ColVal = ColVal + ", AttachmentType = " + Val;

            Val = Utils.valNull(uBuildingAttachment.UpdatedBy.ToString(), true);
            ov = Utils.valNull(oBuildingAttachment.UpdatedBy.ToString(), true);
            if (Val != ov) ColVal = ColVal + ", UpdatedBy = " + Val;

            Val = Utils.valNull(Utils.ToDateString(uBuildingAttachment.UpdatedOn));
            ov = Utils.valNull(Utils.ToDateString(oBuildingAttachment.UpdatedOn));
            if (Val != ov) ColVal = ColVal + ", UpdatedOn = " + Val;

            Val = Utils.valNull(uBuildingAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ov = Utils.valNull(oBuildingAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Val != ov) ColVal = ColVal + ", IsDeleted = " + Val;

            if (ColVal == "")
            {
                return null;
            }
            else
            {
                SqlDataReader rdr = await Utils.K(
                    "BuildingAttachment",
                    ColVal.Substring(2),
                    ColWhere.Substring(5).Replace("UpdatedOn = ,", "")
                    );
                return DTO.BuildingAttachment(rdr);
            }
        }

        public static async Task<int> DeleteBuildingAttachment(BuildingAttachment dBuildingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(dBuildingAttachment, Utils.CrudAction.Delete);

            string ColVal = "";
            string ov;

            BuildingAttachment oBuildingAttachment = await CRUD.GetBuildingAttachmentForChange(dBuildingAttachment);

            ov = dBuildingAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(ov)) ov = "0";
            ColVal = ColVal + " AND EntryID = " + ov;

            var ret = await Utils.M("BuildingAttachment", ColVal.Substring(5).Replace("UpdatedOn = ,", ""));
            return ret;
        }
        #endregion BuildingAttachment

        #region Building
        #if REPEAT // built in CRUD.Building.cs
        public static async Task<List<Building>> Building(int PageNum)
        {
            SqlDataReader rdr = await Utils.V(Models.Building.ALL(Constants.VariableNull, PageNum, Constants.PageSize));
            return DTO.Building(rdr);
        }
        public static async Task<List<Building>> Building(string SearchString, int PageNum, int PageSize)
        {
            SqlDataReader rdr = await Utils.V(Models.Building.ALL(SearchString, PageNum, PageSize));
            return DTO.Building(rdr);
        }
        #endif
        public static async Task<List<Building>> Building(string SearchString, string ParamName, int ParamValue, int PageNum, int PageSize)
        {
            SqlDataReader rdr = await Utils.V(Models.Building.ALL(SearchString, PageNum, PageSize) + ", @" + ParamName + " = " + ParamValue.ToString(CultureInfo.InvariantCulture));
            return DTO.Building(rdr);
        }
        public static async Task<List<Building>> Building(string SearchString, int PageNum, int PageSize, string ExtraParams)
        {
            if (!IsFilterCondition(ExtraParams)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(Models.Building.ALL(SearchString, PageNum, PageSize) + ExtraParams);
            return DTO.Building(rdr);
        }
        #endregion Building
    }
}
