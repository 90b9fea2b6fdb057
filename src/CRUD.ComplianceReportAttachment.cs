/*
 * Reads ComplianceReportAttachment rows by id, page bounds, filter, column value or a pair of
 * keys. It also checks an attachment edit and inserts ComplianceReportAttachmentType rows. Reads
 * build SQL text for Utils.V and map the reader through DTO.ComplianceReportAttachment. Update
 * compares SysRowVersion with the stored row. When the updater is not the creator, it tests super
 * roles, the creator's account and a user function in turn. It writes nothing and returns the
 * stored row.
 */
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public async static Task<ComplianceReportAttachment> Update(ComplianceReportAttachment x)
        {

            var temp = await ComplianceReportAttachment(x.EntryID);
            // Exactly one stored row must match x.EntryID; a null list, zero rows or several rows
            // all throw before the version test.
            if (!(temp != null && temp.Count == 1))
                throw new Exception("در آپدیت امنیتی رکورد وجود ندارد");

            var existing = temp[0];

            if (existing.SysRowVersion != x.SysRowVersion)
                throw new Exception("در آپدیت امنیتی جدول در تصاحب فرد دیگری است");

            // The permission path runs only when both ids are set and differ. A null UpdatedBy, a
            // null CreatedBy or a creator editing their own row goes straight to the return.
            if (x.UpdatedBy != null && existing.CreatedBy != null
                 && existing.CreatedBy.Value != x.UpdatedBy.Value)
            {
                // Looks for config rows named UserSuperRoles with ConfigType 0 whose ConfigValue
                // matches a LIKE pattern built from '%[', the updater id and ']%'. Any match skips
                // every later test.
                var userSuperRoles = await DTO.Config(" AND ConfigName ='UserSuperRoles' AND ConfigType = 0 AND [ConfigValue] LIKE '%[' + dbo.valNull(dbo.ToString("
                        + x.UpdatedBy.Value.ToString() + "),'') + ']%' ");
                if (userSuperRoles == null || userSuperRoles.Count == 0)
                {
                    // With no super-role match, reads the creator's UserData filtered by the
                    // session's UserEntryID and SessionID values, with DomainID and LinkType both
                    // fixed at 1.
                    var userData = await DTO.UserData("select * from UserData where ActionType=0 and UserCode=dbo.fnGetSessionValue(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",'') and LoginToken =dbo.fnGetSessionValue(" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ",'') and EntryID =" + existing.CreatedBy.Value.ToString()
                    + " and DomainID = " + 1.ToString() + " and LinkType = " + 1.ToString());
                    // Only an active, undeleted creator leads to the final test. No row, or an
                    // inactive or deleted account, returns the stored row without throwing.
                    if (userData != null && userData.Count > 0 && (userData[0].IsActive && !userData[0].IsDeleted))
                    {
                        var result = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT ([dbo].[fnGetUserByEntryID](" + x.UpdatedBy.Value.ToString() + ", " + existing.CreatedBy.Value.ToString() + ")) as UserName", false, "", "");
                        // The scalar from fnGetUserByEntryID for the updater and creator decides
                        // the outcome: no row, or a first value whose text is "0", throws.
                        if (result == null || result.Rows.Count == 0 || result.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("در آپدیت امنیتی شخص به جز نویسنده هیچ کسی اجازه تغییر ندارد");
                        }
                    }
                }
            }

            return existing;
        }

        /// <summary>
        /// A call with no arguments binds here rather than to the all-default overload below,
        /// because C# prefers the candidate that needs no default arguments. This one sends an
        /// empty filter with 1 and 25 as bounds.
        /// </summary>
        public async static Task<List<ComplianceReportAttachment>> ComplianceReportAttachment()
        {
            var returnObject = DTO.ComplianceReportAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ComplianceReportAttachment.ALL(
                                                                                            "", 1, 25)));
            return returnObject;
        }

        public async static Task<List<ComplianceReportAttachment>> ComplianceReportAttachment(string strWhere = "", int fromRowNumber = 0, int toRowNumber = int.MaxValue)
        {
            var returnObject = DTO.ComplianceReportAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ComplianceReportAttachment.ALL(
                                                                                          strWhere, fromRowNumber, toRowNumber)));
            return returnObject;
        }

        public async static Task<List<ComplianceReportAttachment>> ComplianceReportAttachment(string strWhere, int fromRowNumber, int toRowNumber, string strSuffix)
        {
            // strSuffix is appended after the ALL text only once IsFilterCondition accepts it.
            if (!IsFilterCondition(strSuffix)) throw new Exception("Invalid filter");
            var returnObject = DTO.ComplianceReportAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ComplianceReportAttachment.ALL(
                                                                                          strWhere, fromRowNumber, toRowNumber) + strSuffix));
            return returnObject;
        }

        public async static Task<List<ComplianceReportAttachment>> ByFieldValue(string strWhere, string fieldName, int fieldValue, int fromRowNumber, int toRowNumber)
        {
            // fieldName goes into the text as a bare identifier, so IsColumnName must accept it
            // first. fieldValue is written in invariant digits; for example,
            // ("ComplianceReportEntryID", 42) appends " AND ComplianceReportEntryID = 42".
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var returnObject = DTO.ComplianceReportAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ComplianceReportAttachment.ALL(
                                                                                          strWhere, fromRowNumber, toRowNumber) +
                                                                                          " AND " + fieldName + " = " + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return returnObject;
        }

        public async static Task<List<ComplianceReportAttachment>> ComplianceReportAttachment(int EntryID)
        {
            var returnObject = DTO.ComplianceReportAttachment(await ErpWeb.Services.MyCode.Utils.V("select * from ComplianceReportAttachment where EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));

            return returnObject;

        }

        public async static Task<List<ComplianceReportAttachment>> ComplianceReportAttachment(string ComplianceReportEntryID, string ComplianceReportAttachmentTypeEntryID)
        {

            // The string "null" in any case selects IS NULL. Otherwise the first argument must
            // parse as an int and the second must be at most 250 characters. For ("12", "NULL")
            // the query ends "ComplianceReportEntryID = 12 and
            // ComplianceReportAttachmentTypeEntryID IS NULL".
            if (ComplianceReportEntryID.ToLower() != "null" && !int.TryParse(ComplianceReportEntryID, out int EntryID))
            {
                throw new Exception("در گزارش ثبت شده امنیتی وجود ندارد");
            }

            if (ComplianceReportAttachmentTypeEntryID.ToLower() != "null" && ComplianceReportAttachmentTypeEntryID.Length > 250)
            {
                throw new Exception("تعداد حروف قابل قبول 250 می باشد");
            }

            // The first value is inserted as the caller's text rather than as the parsed int,
            // while the second goes through SingleQuotesExceptNull.
            var returnObject = DTO.ComplianceReportAttachment(await ErpWeb.Services.MyCode.Utils.V(
                "select * from ComplianceReportAttachment where ComplianceReportEntryID" + (ComplianceReportEntryID.ToLower() == "null" ? " IS NULL" : " = " + ComplianceReportEntryID) +
                 " and ComplianceReportAttachmentTypeEntryID" + (ComplianceReportAttachmentTypeEntryID.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ComplianceReportAttachmentTypeEntryID))));

            return returnObject;

        }

        public async static Task<List<ComplianceReportAttachmentType>> Insert(ComplianceReportAttachmentType x)
        {

            await BusinessLogic.ValidateBeforePost(x, CrudAction.Create);
            // Builds four parallel lists. Only the type name goes into xWhere, so the condition
            // given to Utils.I compares on the name alone.
            string xFields = "", xWhere = "", xV = "", xValues = "", xFieldsValues = "";

            /* custom validations execute right now, in the C# code => Don't use SQL validations so far (changing enum meaning in sql and c# become problematic) */



            xV = valNull(x.ComplianceReportAttachmentTypeName);
            xWhere += " AND ComplianceReportAttachmentTypeName = " + xV;
            xValues += ", " + xV;
            xFields += ", ComplianceReportAttachmentTypeName";
            xFieldsValues += ", ComplianceReportAttachmentTypeName = " + xV;

            xV = valNull(x.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            xValues += ", " + xV;
            xFields += ", IsRequired";
            xFieldsValues += ", IsRequired = " + xV;

            xV = valNull(x.CreatedBy.ToString(), true);
            xValues += ", " + xV;
            xFields += ", CreatedBy";
            xFieldsValues += ", CreatedBy = " + xV;

            xV = valNull(ToDateString(x.CreatedOn));
            xValues += ", " + xV;
            xFields += ", CreatedOn";
            xFieldsValues += ", CreatedOn = " + xV;

            // ActionType and IsActive are sent as null and IsDeleted as 0, whatever x holds.
            xV = "null";
            xValues += ", " + xV;
            xFields += ", ActionType";
            xFieldsValues += ", ActionType = " + xV;

            xV = "null";
            xValues += ", " + xV;
            xFields += ", IsActive";
            xFieldsValues += ", IsActive = " + xV;

            xV = "0";
            xValues += ", " + xV;
            xFields += ", IsDeleted";
            xFieldsValues += ", IsDeleted = " + xV;

            // Substring(2) cuts the leading ", " from each list and Substring(5) cuts the leading
            // " AND " from xWhere. "= NULL" is rewritten as "IS NULL" because an equality test
            // against NULL never matches in SQL.
            var returnObject = DTO.ComplianceReportAttachmentType(await ErpWeb.Services.MyCode.Utils.I(
                                    "ComplianceReportAttachmentType", xFields.Substring(2), xValues.Substring(2), xFieldsValues.Substring(2),
                                    xWhere.Substring(5).Replace("= NULL", "IS NULL")));
            return returnObject;
        }

    }
}
