using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<HotelRoomCategoryAttachment> HotelRoomCategoryAttachment(HotelRoomCategoryAttachment item)
        {
            List<HotelRoomCategoryAttachment> entries = await HotelRoomCategoryAttachment(item.EntryID);
            if (entries == null || entries.Count != 1) throw new Exception("HotelRoomCategoryAttachmentError1");

            HotelRoomCategoryAttachment entry = entries[0];

            if (entry.SysRowVersion != item.SysRowVersion) throw new Exception("HotelRoomCategoryAttachment_OutOfDateDataError");
            if (item.UpdatedBy.HasValue && entry.CreatedBy.HasValue && entry.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("ParameterName='AllowUpdateOwnEntries' AND UserEntryID=" + item.UpdatedBy.Value.ToString() + " AND ISNULL(IsDeleted,0)=0");
                if (configs == null || configs.Count == 0)
                {
                    List<UserData> users = await DTO.UserData("UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND EntryID!=" + entry.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted<>" + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable table = await Utils.GetDTAsync("SELECT COUNT(EntryID) AC FROM UserData WHERE ISNULL(UserTypeID,0)<>   (SELECT TOP 1 ISNULL(UserTypeID,0) FROM UserData WHERE UserEntryID=" + item.UpdatedBy.Value.ToString() + ") AND ISNULL((SELECT AllowManageOtherUsers FROM SystemUserType WHERE EntryID=ISNULL(UserData.UserTypeID,0)),0)=0  AND ISNULL(UserData.IsActive,0)=1 AND ISNULL(UserData.IsDeleted,0)=0 AND EntryID=" + entry.CreatedBy.Value.ToString() + "", false, "", "");
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0") throw new Exception("NoAuthorityError");
                        table = null;
                    }
                    users = null;
                }
                configs = null;
            }

            return entry;
        }

        public static async Task<List<HotelRoomCategoryAttachment>> HotelRoomCategoryAttachment()
        {
            List<HotelRoomCategoryAttachment> entries = DTO.HotelRoomCategoryAttachment(await Utils.V(Models.HotelRoomCategoryAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return entries;
        }

        public static async Task<List<HotelRoomCategoryAttachment>> One(int EntryID)
        {
            List<HotelRoomCategoryAttachment> entries = DTO.HotelRoomCategoryAttachment(await Utils.V("SELECT * FROM dbo.HotelRoomCategoryAttachment WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture) + ""));
            return entries;
        }

        public static async Task<List<HotelRoomCategoryAttachment>> HotelRoomCategoryAttachment(string EntryID, string Parameter)
        {
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int NEntryID)) throw new Exception("EntryIDFormatIsInvalidInSearchCondition");
            if (Parameter.ToLower() != "null" && Parameter.Length > 250) throw new Exception("ParameterMaximumLengthExceeded");

            List<HotelRoomCategoryAttachment> entries = DTO.HotelRoomCategoryAttachment(await Utils.V("SELECT TOP 501 * FROM dbo.HotelRoomCategoryAttachment WHERE EntryID = ISNULL(" + EntryID + ", EntryID) AND Parameter" + (Parameter.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(Parameter))));
            return entries;
        }

        public static async Task<List<HotelRoomCategoryAttachment>> HotelRoomCategoryAttachment(string HotelRoomCategoryEntryID, int Page, int PageSize)
        {
            List<HotelRoomCategoryAttachment> entries = DTO.HotelRoomCategoryAttachment(await Utils.V(Models.HotelRoomCategoryAttachment.ALL(HotelRoomCategoryEntryID, Page, PageSize)));
            return entries;
        }

        public static async Task<List<HotelRoomCategoryAttachment>> HotelRoomCategoryAttachment(string Value, string Sort, int Descending, int Page, int PageSize)
        {
            string SafeSort = Regex.Replace(Sort ?? "", @"[^\w\.\[\]]", "");
            List<HotelRoomCategoryAttachment> entries = DTO.HotelRoomCategoryAttachment(await Utils.V(Models.HotelRoomCategoryAttachment.ALL(Value, Page, PageSize) + " ORDER BY " + SafeSort + " " + Convert.ToString(Descending, CultureInfo.InvariantCulture)));
            return entries;
        }

        public static async Task<List<HotelRoomCategoryAttachment>> HotelRoomCategoryAttachment(string Value, int Page, int PageSize, string OrderBy)
        {
            if (!IsOrderByClause(OrderBy)) throw new Exception("OrderByFormatIsInvalid");
            List<HotelRoomCategoryAttachment> entries = DTO.HotelRoomCategoryAttachment(await Utils.V(Models.HotelRoomCategoryAttachment.ALL(Value, Page, PageSize) + OrderBy));
            return entries;
        }

        #if REPEAT // built in CRUD.PlotOwnershipChangeTo-ProbateParty.cs
        private static bool IsOrderByClause(string OrderBy)
        {
            if (string.IsNullOrWhiteSpace(OrderBy)) return true;
            const string Item = @"[\w\.\[\]]+(\s+(ASC|DESC))?";
            return Regex.IsMatch(OrderBy, @"^\s*(ORDER\s+BY\s+)?" + Item + @"(\s*,\s*" + Item + @")*\s*$", RegexOptions.IgnoreCase);
        }
        #endif

        public static async Task<List<HotelRoomCategoryAttachmentType>> Create(HotelRoomCategoryAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string QueryFields;
            string QueryCondition;
            string V;
            string QueryValues;
            string QueryPairs;

            QueryFields = "";
            QueryCondition = "";
            V = "";
            QueryValues = "";
            QueryPairs = "";
            V = Utils.valNull(item.HotelRoomCategoryAttachmentTypeName);
            QueryCondition += " AND HotelRoomCategoryAttachmentTypeName=" + V;
            QueryValues += ", " + V;
            QueryFields += ", HotelRoomCategoryAttachmentTypeName";
            QueryPairs += ", HotelRoomCategoryAttachmentTypeName=" + V;

            V = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            QueryValues += ", " + V;
            QueryFields += ", IsRequired";
            QueryPairs += ", IsRequired=" + V;

            V = Utils.valNull(item.CreatedBy.ToString(), true);
            QueryValues += ", " + V;
            QueryFields += ", CreatedBy";
            QueryPairs += ", CreatedBy=" + V;

            V = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            QueryValues += ", " + V;
            QueryFields += ", CreatedOn";
            QueryPairs += ", CreatedOn=" + V;

            V = "null";
            QueryValues += ", " + V;
            QueryFields += ", UpdatedBy";
            QueryPairs += ", UpdatedBy=" + V;

            V = "null";
            QueryValues += ", " + V;
            QueryFields += ", UpdatedOn";
            QueryPairs += ", UpdatedOn=" + V;

            V = "0";// For adding new entry 0, generally
            QueryValues += ", " + V;
            QueryFields += ", SysOriginType";
            QueryPairs += ", SysOriginType=" + V;

            List<HotelRoomCategoryAttachmentType> entries = DTO.HotelRoomCategoryAttachmentType(await Utils.I("HotelRoomCategoryAttachmentType", QueryFields.Substring(2), QueryValues.Substring(2), QueryPairs.Substring(2), QueryCondition.Substring(5).Replace("ValuesThatWillComeFromStartStepScreens,", "")));

            return entries;
        }

        public static async Task<List<HotelRoomCategoryAttachmentType>> Edit(HotelRoomCategoryAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            HotelRoomCategoryAttachmentType entry;
            entry = await HotelRoomCategoryAttachmentType(item);

            string QueryFields = "";
            string QueryValues = "";
            string Comma = "";
            string V = Utils.valNull(item.HotelRoomCategoryAttachmentTypeName);
            QueryValues += Comma + "HotelRoomCategoryAttachmentTypeName=" + V;
            QueryFields += Comma + "HotelRoomCategoryAttachmentTypeName=" + V;
            Comma = ", ";

            V = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            QueryValues += Comma + "IsRequired=" + V + "";
            QueryFields += Comma + "IsRequired=" + V + "";
            Comma = ", ";

            V = Utils.valNull(item.UpdatedBy.ToString(), true);
            QueryValues += Comma + "UpdatedBy=" + V + "";
            QueryFields += Comma + "UpdatedBy=" + V + "";
            Comma = ", ";

            V = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            QueryValues += Comma + "UpdatedOn=" + V + "";
            QueryFields += Comma + "UpdatedOn=" + V + "";
            Comma = ", ";

            V = item.DeletedBy.ToString();
            QueryValues += Comma + "DeletedBy=" + V + "";
            QueryFields += Comma + "DeletedBy=" + V + "";
            Comma = ", ";

            V = Utils.ToDateString(item.DeletedOn);
            QueryValues += Comma + "DeletedOn=" + V;
            QueryFields += Comma + "DeletedOn=" + V + "";
            Comma = ", ";

            V = item.SysOriginType.ToString(CultureInfo.InvariantCulture);

            QueryFields += Comma + "SysOriginType=" + V;

            QueryFields += Comma + "SysRowVersion=SysRowVersion+1";
            QueryValues += Comma + "SysRowVersion=SysRowVersion+1";

            QueryValues += ", EntryID";
            QueryValues += ", OldEntryID=EntryID";
            QueryValues += ", EntryType";
            QueryValues += ", OldEntryType=EntryType";
            QueryValues += ", CreatedBy";
            QueryValues += ", OldCreatedBy=CreatedBy";
            QueryValues += ", CreatedOn";
            QueryValues += ", OldCreatedOn=CreatedOn";
            QueryValues += ", OldUpdatedBy=UpdatedBy";
            QueryValues += ", OldUpdatedOn=UpdatedOn";
            QueryValues += ", OldDeletedBy=DeletedBy";
            QueryValues += ", OldDeletedOn=DeletedOn";

            List<HotelRoomCategoryAttachmentType> entries = DTO.HotelRoomCategoryAttachmentType(await Utils.K("HotelRoomCategoryAttachmentType", QueryValues.Substring(2), "EntryID = " + item.EntryID.ToString()));

            return entries;
        }

        public static async Task<List<HotelRoomCategoryAttachment>> HotelRoomCategoryAttachment(int EntryID)
        {
            return DTO.HotelRoomCategoryAttachment(await Utils.V("SELECT * FROM tbHotelRoomCategoryAttachment WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
