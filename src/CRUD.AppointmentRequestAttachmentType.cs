using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentType()
        {
            return DTO.AppointmentRequestAttachmentType(await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentType(string CriteriaText)
        {
            if (CriteriaText.ToLower() != "null" && CriteriaText.Length > 150) throw new Exception("Attempted SQL injection");
            return DTO.AppointmentRequestAttachmentType(await Utils.V(@"SELECT * FROM AppointmentRequestAttachmentType WHERE IsDeleted='false'" + Utils.SingleQuotesExceptNull(CriteriaText)));
        }
        #if REPEAT // built in CRUD.AppointmentRequestAttachmentType-AppointmentType.cs
        public static async Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentType(int EntryID)
        {
            return DTO.AppointmentRequestAttachmentType(await Utils.V(@"SELECT * FROM AppointmentRequestAttachmentType WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        #endif

        #if REPEAT // built in CRUD.AppointmentRequestAttachmentType-AppointmentType.cs
        public static async Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentType(string CriteriaText, int PageIndex, int PageSize)
        {
            return DTO.AppointmentRequestAttachmentType(await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachmentType.ALL(CriteriaText, PageIndex, PageSize)));
        }
        #endif

        private static async Task<AppointmentRequestAttachmentType> LoadForChange(AppointmentRequestAttachmentType linqapt)
        {
            List<AppointmentRequestAttachmentType> linqaptList = await CRUD.AppointmentRequestAttachmentType(linqapt.EntryID);
            if (linqaptList == null || linqaptList.Count != 1) throw new Exception("The record could not be found.");
            AppointmentRequestAttachmentType linqaptOld = linqaptList[0];
            if (linqaptOld.SysRowVersion != linqapt.SysRowVersion) throw new Exception("The record was changed by another user. Please reload it and try again.");

            if (linqapt.UpdatedBy.HasValue && linqaptOld.CreatedBy.HasValue && linqaptOld.CreatedBy.Value != linqapt.UpdatedBy.Value)
            {
                List<Config> configList = await DTO.Config(" AND UserEntryID=" + linqapt.UpdatedBy.Value.ToString() + " AND IsDeleted='false'");
                if (configList != null && configList.Count > 0) return linqaptOld;

                List<UserData> userList = await DTO.UserData("EXEC dbo.UserDataGet @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                    "', @EntryID=" + linqaptOld.CreatedBy.Value.ToString() +
                    ", @PageIndex=" + 1.ToString() +
                    ", @PageSize=" + 1.ToString());
                if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync("SELECT dbo.CanUserEditRecordsOf(" + linqapt.UpdatedBy.Value.ToString() + "," + linqaptOld.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change records created by another user.");
                }
            }
            return linqaptOld;
        }

        public static async Task<List<AppointmentRequestAttachmentType>> EntityInsert(AppointmentRequestAttachmentType linqapt)
        {
            await BusinessLogic.ValidateBeforePost(linqapt, Utils.CrudAction.Create);

            string SQL = "", IFnames = "", IFvalues = "", CCnames = "";
            string strValue;
            strValue = Utils.valNull(linqapt.AppointmentRequestAttachmentTypeName);
            SQL = SQL + " And AppointmentRequestAttachmentTypeName=" + strValue;
            IFvalues = IFvalues + "," + strValue;
            IFnames += ",[AppointmentRequestAttachmentTypeName]";
            CCnames = CCnames + ",[AppointmentRequestAttachmentTypeName]=" + strValue;
            strValue = Utils.valNull(linqapt.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            IFvalues = IFvalues + "," + strValue;
            IFnames += ",[IsRequired]";
            CCnames = CCnames + ",[IsRequired]=" + strValue;
            strValue = Utils.valNull(linqapt.CreatedBy.ToString(), true);
            IFvalues = IFvalues + "," + strValue;
            IFnames += ",[CreatedBy]";
            CCnames = CCnames + ",[CreatedBy]=" + strValue;
            strValue = Utils.valNull(Utils.ToDateString(linqapt.CreatedOn));
            IFvalues = IFvalues + "," + strValue;
            IFnames += ",[CreatedOn]";
            CCnames = CCnames + ",[CreatedOn]=" + strValue;
            strValue = "null";
            IFvalues = IFvalues + "," + strValue;
            IFnames += ",[UpdatedBy]";
            CCnames = CCnames + ",[UpdatedBy]=" + strValue;
            strValue = "null";
            IFvalues = IFvalues + "," + strValue;
            IFnames += ",[UpdatedOn]";
            CCnames = CCnames + ",[UpdatedOn]=" + strValue;
            strValue = "'false'";
            IFvalues = IFvalues + "," + strValue;
            IFnames += ",[IsDeleted]";
            CCnames = CCnames + ",[IsDeleted]=" + strValue;

            SqlDataReader IDR = await Utils.I(
                "AppointmentRequestAttachmentType",
                IFnames.Substring(1),
                IFvalues.Substring(1),
                CCnames.Substring(1),
                SQL.Substring(5).Replace(@"Select ", "Select Top 1 "));
            return DTO.AppointmentRequestAttachmentType(IDR);
        }

        public static async Task<List<AppointmentRequestAttachmentType>> EntityUpdate(AppointmentRequestAttachmentType linqapt)
        {
            await BusinessLogic.ValidateBeforePost(linqapt, Utils.CrudAction.Edit);

            string SQL = "", IFnames = "";
            string strValueNew = "", strValueOld = "";
            AppointmentRequestAttachmentType linqaptOld = await CRUD.LoadForChange(linqapt);
            strValueNew = Utils.valNull(linqapt.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQL += " And EntryID=" + strValueNew;


            strValueNew = Utils.valNull(linqapt.AppointmentRequestAttachmentTypeName);
            strValueOld = Utils.valNull(linqaptOld.AppointmentRequestAttachmentTypeName);
            if (strValueNew != strValueOld) IFnames = IFnames + ",[AppointmentRequestAttachmentTypeName]=" + strValueNew;

            strValueNew = Utils.valNull(linqapt.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            strValueOld = Utils.valNull(linqaptOld.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (strValueNew != strValueOld) IFnames = IFnames + ",[IsRequired]=" + strValueNew;

            strValueNew = Utils.valNull(linqapt.UpdatedBy.ToString(), true);
            strValueOld = Utils.valNull(linqaptOld.UpdatedBy.ToString(), true);
            if (strValueNew != strValueOld) IFnames = IFnames + ",[UpdatedBy]=" + strValueNew;

            strValueNew = Utils.valNull(Utils.ToDateString(linqapt.UpdatedOn));
            strValueOld = Utils.valNull(Utils.ToDateString(linqaptOld.UpdatedOn));
            if (strValueNew != strValueOld) IFnames = IFnames + ",[UpdatedOn]=" + strValueNew;

            strValueNew = Utils.valNull(linqapt.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strValueOld = Utils.valNull(linqaptOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValueNew != strValueOld) IFnames = IFnames + ",[IsDeleted]=" + strValueNew;

            if (IFnames == "") return null;

            SqlDataReader DR = await Utils.K("AppointmentRequestAttachmentType", IFnames.Substring(1), SQL.Substring(5).Replace(@"Select ", "Select Top 1 "));
            return DTO.AppointmentRequestAttachmentType(DR);
        }
        public static async Task<int> EntityDelete(AppointmentRequestAttachmentType linqapt)
        {
            await BusinessLogic.ValidateBeforePost(linqapt, Utils.CrudAction.Delete);

            string SQL = "";
            AppointmentRequestAttachmentType linqaptOld = await CRUD.LoadForChange(linqapt);
            string strValue = linqapt.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(strValue)) strValue = "null";
            SQL += " And EntryID=" + strValue;

            return await Utils.M("AppointmentRequestAttachmentType", SQL.Substring(5).Replace(@"Select ", "Select Top 1 "));
        }
    }
}
