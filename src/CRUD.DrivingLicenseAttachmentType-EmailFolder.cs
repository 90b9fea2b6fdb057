using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD operations.
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Fetches the stored DrivingLicenseAttachmentType and checks that the provided object may update it.
        /// </summary>
        /// <param name="dt">The DrivingLicenseAttachmentType object containing the updated data.</param>
        /// <returns>The stored DrivingLicenseAttachmentType object.</returns>
        /// <exception cref="Exception">Thrown when the record is not found.</exception>
        /// <exception cref="Exception">Thrown when the provided rowVersion does not match the existing rowVersion.</exception>
        /// <exception cref="Exception">Thrown when the user does not have permission to update the DrivingLicenseAttachmentType.</exception>
        public static async Task<DrivingLicenseAttachmentType> GetExistingForUpdate(DrivingLicenseAttachmentType dt)
        {
            List<DrivingLicenseAttachmentType> objs = await DrivingLicenseAttachmentType(dt.EntryID);
            if (objs == null || objs.Count() != 1) throw new Exception("page not found");
            DrivingLicenseAttachmentType obj = objs[0];
            if (obj.SysRowVersion != dt.SysRowVersion) throw new Exception("the record is modified after you have fetched it last time");
            if (dt.UpdatedBy != null && obj.CreatedBy != null && obj.CreatedBy != dt.UpdatedBy)
            {
                List<Config> conf = await DTO.Config("select ConfigValue FRom Config where ConfigName like 'animalhealthbookedition' and CompanyFK=" + dt.UpdatedBy + "");
                if (conf == null || conf.Count == 0)
                {
                    List<UserData> lst2 = await DTO.UserData("select USERData.* FROM USERData inner join UserBelongsToGroup" +
                    "  on UserBelongsToGroup.UserFK=Userdata.Entryid inner join GroupRights on GroupRights.GroupFK" +
                    "  =UserBelongsToGroup.GroupFK where USERData.entryid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "omitted") + "" +
                    " and UserBelongsToGroup.SessionIDFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "omitted") + " " +
                    " and UserBelongsToGroup.AssignedToAll=0 and GroupRights.AssignedToAll=0 and UserBelongsToGroup.CompanyFK" +
                    "=" + obj.CreatedBy + " and GroupRights.RightCode=" + 1 + " and GroupRights.RightValue=" + 1);
                    if (lst2 != null && lst2.Count > 0 && lst2[0].IsActive == true && lst2[0].IsDeleted == false)
                    {
                        DataTable dtA = await Utils.GetDTAsync("SELECT 1 as CompanyEntryID from UserGroup1c" +
                        " WHERE UserGroup1c.userfk=" + dt.UpdatedBy + " and UserGroup1C.RecordID=" + obj.CreatedBy + " and exists" +
                        " (SELECT 1 from UserGroup1c as UserGroup1c2 where UserGroup1C.Recordid=UserGroup1c2.recordid and UserGroup1c2.UserFk" +
                        "=6  and UserGroup1c2.Grouptype=1 and UserGroup1c2.RecType=1) and UserGroup1C.GroupType=1 and UserGroup1C.Rectype=1" +
                        "", false, "", "");
                        if (dtA == null || dtA.Rows.Count == 0 || dtA.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("You cannot update other agent's record");
                        }
                       dtA = null;

                    }
                    lst2 = null;
                }
                conf = null;
            }
            return obj;
        }

        /// <summary>
        /// Gets the first page of DrivingLicenseAttachmentType records.
        /// </summary>
        /// <returns>A list of DrivingLicenseAttachmentType records.</returns>
        public static async Task<List<DrivingLicenseAttachmentType>> DrivingLicenseAttachmentType()
        {
            SqlDataReader dr = await Utils.V(global::ErpWeb.Services.Models.DrivingLicenseAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DrivingLicenseAttachmentType(dr);
        }

        /// <summary>
        /// Gets the DrivingLicenseAttachmentType record by EntryID.
        /// </summary>
        /// <param name="EntryID">The EntryID of the DrivingLicenseAttachmentType record.</param>
        /// <returns>The DrivingLicenseAttachmentType record with the specified EntryID.</returns>
        public static async Task<List<DrivingLicenseAttachmentType>> DrivingLicenseAttachmentType(int EntryID)
        {
            SqlDataReader dr = await Utils.V(global::ErpWeb.Services.Models.DrivingLicenseAttachmentType.ALL() + " WHERE DrivingLicenseAttachmentType.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DrivingLicenseAttachmentType(dr);
        }

        /// <summary>
        /// Gets the DrivingLicenseAttachmentType records by Description.
        /// </summary>
        /// <param name="Description">The Description of the DrivingLicenseAttachmentType records.</param>
        /// <returns>The DrivingLicenseAttachmentType records with the specified Description.</returns>
        /// <exception cref="Exception">Thrown when the Description length is greater than 150.</exception>
        public static async Task<List<DrivingLicenseAttachmentType>> DrivingLicenseAttachmentType(string Description)
        {
            if (Description.ToLower() != "omitted" && Description.Length > 150) throw new Exception("Description length is greater than what is allowed");
            SqlDataReader dr = await Utils.V(global::ErpWeb.Services.Models.DrivingLicenseAttachmentType.ALL() + " WHERE DrivingLicenseAttachmentType.Description" + Utils.SingleQuotesExceptNull(Description));
            return DTO.DrivingLicenseAttachmentType(dr);
        }

        /// <summary>
        /// Retrieves the list of DrivingLicenseAttachmentType objects.
        /// </summary>
        /// <param name="filterSort">The filter and sort criteria.</param>
        /// <param name="pageNo">The page number</param>
        /// <param name="pageSize">The page size.</param>
        /// <returns>The list of DrivingLicenseAttachmentType objects.</returns>
        public static async Task<List<DrivingLicenseAttachmentType>> DrivingLicenseAttachmentType(string filterSort, int pageNo, int pageSize)
        {
            SqlDataReader dr = await Utils.V(global::ErpWeb.Services.Models.DrivingLicenseAttachmentType.ALL(filterSort, pageNo, pageSize));
            return DTO.DrivingLicenseAttachmentType(dr);
        }

        /// <summary>
        /// Retrieves the list of DrivingLicenseAttachmentType objects restricted by a column value.
        /// </summary>
        /// <param name="filterSort">The filter and sort criteria.</param>
        /// <param name="columnName">The column to restrict on.</param>
        /// <param name="columnValue">The value of the column.</param>
        /// <param name="pageNo">The page number</param>
        /// <param name="pageSize">The page size.</param>
        /// <returns>The list of DrivingLicenseAttachmentType objects.</returns>
        public static async Task<List<DrivingLicenseAttachmentType>> DrivingLicenseAttachmentType(string filterSort, string columnName, int columnValue, int pageNo, int pageSize)
        {
            SqlDataReader dr = await Utils.V(global::ErpWeb.Services.Models.DrivingLicenseAttachmentType.ALL(filterSort, pageNo, pageSize) + "" + columnName + "" + columnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.DrivingLicenseAttachmentType(dr);
        }

        /// <summary>
        /// Retrieves the list of DrivingLicenseAttachmentType objects with additional query text appended.
        /// </summary>
        /// <param name="filterSort">The filter and sort criteria.</param>
        /// <param name="pageNo">The page number</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="suffix">The text appended to the query.</param>
        /// <returns>The list of DrivingLicenseAttachmentType objects.</returns>
        public static async Task<List<DrivingLicenseAttachmentType>> DrivingLicenseAttachmentType(string filterSort, int pageNo, int pageSize, string suffix)
        {
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(global::ErpWeb.Services.Models.DrivingLicenseAttachmentType.ALL(filterSort, pageNo, pageSize) + suffix);
            return DTO.DrivingLicenseAttachmentType(dr);
        }

        /// <summary>
        /// Creates a new EmailFolder record.
        /// </summary>
        /// <param name="objEmailFolder">The EmailFolder object to be created.</param>
        /// <returns>The created EmailFolder objects.</returns>
        public static async Task<List<EmailFolder>> C(EmailFolder objEmailFolder)
        {
            await BusinessLogic.ValidateBeforePost(objEmailFolder, MyCode.Utils.CrudAction.Create);
            string ColNames = "", ColValues = "", ColValues2 = "", SetValues = "";
            string FolderName = "";
            string ParentFK = "";
            string NoncorporateFK = "";

            FolderName = MyCode.Utils.valNull(objEmailFolder.FolderName);
            ColValues2 = ColValues2 + " AND FolderName=" + FolderName;
            ColValues = ColValues + ", " + FolderName;
            ColNames = ColNames + ", " + "FolderName";
            SetValues = SetValues + ", FolderName=" + FolderName;

            ParentFK = MyCode.Utils.valNull(objEmailFolder.ParentFK.ToString(), true);
            ColValues2 = ColValues2 + " AND ParentFK=" + ParentFK + "";
            ColValues = ColValues + ", " + ParentFK + "";
            ColNames = ColNames + ", " + "ParentFK";
            SetValues = SetValues + ", ParentFK=" + ParentFK;

            NoncorporateFK = MyCode.Utils.valNull(objEmailFolder.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            ColValues2 = ColValues2 + " AND NoncorporateFK=" + NoncorporateFK + "";
            ColValues = ColValues + ", " + NoncorporateFK + "";
            ColNames = ColNames + ", " + "NoncorporateFK";
            SetValues = SetValues + ", NoncorporateFK=" + NoncorporateFK;

            string CreatedBy = MyCode.Utils.valNull(objEmailFolder.CreatedBy.ToString(), true);
            ColValues = ColValues + ", " + CreatedBy;
            ColNames = ColNames + ", " + "CreatedBy";
            SetValues = SetValues + ", CreatedBy=" + CreatedBy;

            string CreatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(objEmailFolder.CreatedOn));
            ColValues = ColValues + ", " + CreatedOn;
            ColNames = ColNames + ", " + "CreatedOn";
            SetValues = SetValues + ", CreatedOn=" + CreatedOn;

            ColValues = ColValues + ", " + "null";
            ColNames = ColNames + ", " + "UpdatedBy";
            SetValues = SetValues + ", UpdatedBy=" + "null";

            ColValues = ColValues + ", " + "null";
            ColNames = ColNames + ", " + "UpdatedOn";
            SetValues = SetValues + ", UpdatedOn=" + "null";

            ColValues = ColValues + ", " + "0";
            ColNames = ColNames + ", " + "IsDeleted";
            SetValues = SetValues + ", IsDeleted=" + "0";

            SqlDataReader dr = await Utils.I("Email_Folder", ColNames.Substring(2), ColValues.Substring(2), SetValues.Substring(2), ColValues2.Substring(5).Replace(", 'EntryID'=", "Entryid="));
            return DTO.EmailFolder(dr);
        }

        /// <summary>
        /// Updates an EmailFolder record.
        /// </summary>
        /// <param name="objEmailFolder">The EmailFolder object to be updated.</param>
        /// <returns>The updated EmailFolder objects, or null when nothing changed.</returns>
        /// <exception cref="Exception">Thrown when the record is modified after it has been fetched or when there is an error updating the record.</exception>
        public static async Task<List<EmailFolder>> U(EmailFolder objEmailFolder)
        {
            await BusinessLogic.ValidateBeforePost(objEmailFolder, MyCode.Utils.CrudAction.Edit);

            string ColValues = "";
            string ColValues2 = "";
            string strTableFKValue;

            EmailFolder ExistMyBaseObj = await Query(objEmailFolder);
            strTableFKValue = MyCode.Utils.valNull(objEmailFolder.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ColValues2 = ColValues2 + ", 'EntryID'='" + strTableFKValue;

            string FolderName = MyCode.Utils.valNull(objEmailFolder.FolderName);
            string tocompare = MyCode.Utils.valNull(ExistMyBaseObj.FolderName);
            if (FolderName != tocompare) ColValues = ColValues + ", FolderName=" + FolderName;

            string ParentFK = MyCode.Utils.valNull(objEmailFolder.ParentFK.ToString(), true);
            tocompare = MyCode.Utils.valNull((ExistMyBaseObj.ParentFK).ToString(), true);
            if (ParentFK != tocompare) ColValues = ColValues + ", ParentFK=" + ParentFK;

            string NoncorporateFK = MyCode.Utils.valNull(objEmailFolder.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            tocompare = MyCode.Utils.valNull((ExistMyBaseObj.NoncorporateFK).ToString(CultureInfo.InvariantCulture), true);
            if (NoncorporateFK != tocompare) ColValues = ColValues + ", NoncorporateFK=" + NoncorporateFK;

            string UpdatedBy = MyCode.Utils.valNull(objEmailFolder.UpdatedBy.ToString(), true);
            tocompare = MyCode.Utils.valNull((ExistMyBaseObj.UpdatedBy).ToString(), true);
            if (UpdatedBy != tocompare) ColValues = ColValues + ", UpdatedBy=" + UpdatedBy;

            string UpdatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(objEmailFolder.UpdatedOn));
            tocompare = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExistMyBaseObj.UpdatedOn));
            if (UpdatedOn != tocompare) ColValues = ColValues + ", UpdatedOn=" + UpdatedOn + "";

            string IsDeleted = MyCode.Utils.valNull(objEmailFolder.IsDeleted.ToString(), true);
            tocompare = MyCode.Utils.valNull((ExistMyBaseObj.IsDeleted).ToString(), true);
            if (IsDeleted != tocompare) ColValues = ColValues + ", IsDeleted=" + IsDeleted;

            if (ColValues == "") return null;

            SqlDataReader dr = await Utils.K("Email_Folder", ColValues.Substring(2),
                ColValues2.Substring(2).Replace(", 'EntryID'=","Entryid="));

            return DTO.EmailFolder(dr);
        }
    }
}
