/*
 * Handles XSysMenuCategory reads, the re-read and checks made before changing a row, its delete,
 * and the insert of a FacilityType. Delete calls BusinessLogic.ValidateBeforePost and then Put,
 * which writes nothing. Put reloads the row by EntryID and throws messages for a missing row, a
 * changed SysRowVersion or a refused permission; otherwise it returns the stored row. The read
 * overloads build a query string from Utils.TableName.XSysMenuCategory or XSysMenuCategory.ALL and
 * map the result with DTO.XSysMenuCategory. Post renders each FacilityType value once and reuses
 * it in its column, value, parameter and match lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation comes first and then Put for its checks; only after both pass does the key
        /// reach Utils.M together with the table name.
        /// </summary>
        public static async Task<int> Delete(XSysMenuCategory que)
        {
            await BusinessLogic.ValidateBeforePost(que, Utils.CrudAction.Delete);

            string strCol = "";
            string strVal = "";
            // Put throws on a missing row, a stale version or a refused permission, so the delete
            // stops there.
            XSysMenuCategory oOrig = await Put(que);
            //pre delete
            CultureInfo cul = CultureInfo.InvariantCulture;

            strVal = que.EntryID.ToString(cul);
            if (String.IsNullOrEmpty(strVal)) strVal = "-1";
            // For key 42 this builds "where EntryID = 42". Substring(5) later strips "where" to
            // leave " EntryID = 42", and the Replace of " and " finds nothing to change with a
            // single key column.
            strCol = strCol + "where " + "EntryID = " + strVal; //must have pk to get there

            //actual delete
            return await Utils.M(Utils.TableName.XSysMenuCategory, strCol.Substring(5).Replace(" and ","=N'" ));

        }

        /// <summary>
        /// Re-reads the stored row and applies the same kinds of checks as GetOriginal, with its
        /// own messages and queries. It returns the stored row, not que.
        /// </summary>
        public static async Task<XSysMenuCategory> Put(XSysMenuCategory que)
        {
            List<XSysMenuCategory> oOrig = await XSysMenuCategory(que.EntryID);
            // A null list or any count other than one means the record is missing; each message is
            // wrapped in Utils.ArrabicDirection and Utils.EnglishDirection.
            if (oOrig == null || oOrig.Count != 1) throw new Exception(Utils.ArrabicDirection + "عفوأ، السجل المطلوب تعديله غير موجود في قاعدة البيانات." + Utils.EnglishDirection);

            XSysMenuCategory orig = oOrig[0];
            // A version mismatch means the row was saved after the caller read it; this message
            // contains HTML markup.
            if (orig.SysRowVersion != que.SysRowVersion) throw new Exception(Utils.ArrabicDirection + @"عفوأ، لقد تم تعديل معلومات هذا السجل من قبل مستخدم آخر. يرجى الرجوع إلى جلسات التعديل <b><a href=""index.aspx?rnd=6093"">Audit Trail</a></b> لمراجعة التغيرات." + Utils.EnglishDirection);

            // The permission checks run only when UpdatedBy and CreatedBy are both set and differ.
            if ((que.UpdatedBy != null && orig.CreatedBy != null && orig.CreatedBy.Value != que.UpdatedBy.Value))
            {
                List<Config>
                lstCfg = await DTO.Config("where " + Models.Config.FieldName.KeyName + " = 'AllowUpdatingOthersRecords' and UserEntryID = " + que.UpdatedBy.Value.ToString());
                // An AllowUpdatingOthersRecords Config row for the editor skips the remaining
                // checks.
                if (lstCfg == null || lstCfg.Count == 0)
                {
                    List<UserData>
                    lstRel = await DTO.UserData("where " + Models.UserData.FieldName.UserEntryID + " = " +
                        Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionID= " +
                        Utils.GetSessionValue(Sessions.SessionID, "") + " and RecordID = " + orig.CreatedBy.Value.ToString() +
                         " and " + Models.UserData.FieldName.IsActive + " = " + 1.ToString() + " and " + Models.UserData.FieldName.IsDeleted + " = " + 1.ToString());

                    // If no session UserData row matches, nothing is thrown and the stored row is
                    // returned.
                    if (lstRel != null && lstRel.Count > 0)
                    {
                        if (lstRel[0].IsActive && (!lstRel[0].IsDeleted))//found also to be checked for permissions
                        {
                            // Permissions are read for the editor and the creator with page entry
                            // 6093; no row, or a first Permit value of "0", refuses the edit.
                            DataTable dtPerm = await Utils.GetDTAsync("select DISTINCT Permit from " + Utils.TableName.DGetRelatedPermissions +
                                " where PageEntryID = 6093 and RelatedTo = " + que.UpdatedBy.Value.ToString() +
                                " and RoleGroup = " + orig.CreatedBy.Value.ToString() );
                            if (dtPerm == null || dtPerm.Rows.Count == 0 ||
                               (dtPerm.Rows[0][0].ToString() == "0"))
                                throw new Exception(Utils.ArrabicDirection + @"عفوأ، ليس لديك الصلاحية الكافية لتعديل معلومات هذا السجل. يمكنك مراسلة واحد من المسؤلين ومنحك الصلاحيات الملائمة من خلال نوافذ ادارة صلاحيات المستخدمين." + Utils.EnglishDirection);
                        }
                        lstCfg = null; lstRel = null;
                    }
                }
            }

            return orig;

        }

        public static async Task<List<XSysMenuCategory>> XSysMenuCategory()
        {
            // Default page: an empty filter with the default page number and size.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.XSysMenuCategory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.XSysMenuCategory(dr);
        }

        public static async Task<List<XSysMenuCategory>> XSysMenuCategory(int EntryID)
        {
            // The query text is the table-name value followed by the key condition.
            SqlDataReader dr = await Utils.V(Utils.TableName.XSysMenuCategory + " where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.XSysMenuCategory(dr);
        }

        public static async Task<List<XSysMenuCategory>> XSysMenuCategory(string strFrom, string strTo)
        {
            int iTemp;
            // Each bound must be "null" in any case or a value that parses as an int, or an
            // exception is thrown before any query is built; for example, ("1","10") gives
            // "between 1 and 10".
            if (strFrom.ToLower() != "null" && !int.TryParse(strFrom, out iTemp)) throw new Exception("The first value must be a number.");
            if (strTo.ToLower() != "null" && !int.TryParse(strTo, out iTemp)) throw new Exception("The second value must be a number.");
            SqlDataReader dr = await Utils.V(Utils.TableName.XSysMenuCategory + " where EntryID between " + strFrom + " and " + strTo);
            return DTO.XSysMenuCategory(dr);
        }

        public static async Task<List<XSysMenuCategory>> XSysMenuCategory(string strFilter, int iPage, int iPageSize)
        {
            // Passes the filter, page number and page size straight to XSysMenuCategory.ALL.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.XSysMenuCategory.ALL(strFilter, iPage, iPageSize));
            return DTO.XSysMenuCategory(dr);
        }

        public static async Task<List<XSysMenuCategory>> XSysMenuCategory(string strFilter, string strField, int iValue, int iPage, int iPageSize)
        {
            // A null or empty field name passes this check. Otherwise the name must be a single
            // identifier, optionally in brackets, such as "[CategoryFK]" or "IsDeleted".
            if (!String.IsNullOrEmpty(strField) && !Regex.IsMatch(strField, @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?$")) throw new Exception("Invalid field name.");
            // Appends " and Field = value" after the ALL text, with the value formatted in the
            // invariant culture.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.XSysMenuCategory.ALL(strFilter, iPage, iPageSize) + " and " + strField + " = " + iValue.ToString(CultureInfo.InvariantCulture));
            return DTO.XSysMenuCategory(dr);
        }

        public static async Task<List<XSysMenuCategory>> XSysMenuCategory(string strFilter, int iPage, int iPageSize, string strExtra)
        {
            // strExtra is appended as is, so it is used only when IsFilterCondition accepts it.
            if (!IsFilterCondition(strExtra)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.XSysMenuCategory.ALL(strFilter, iPage, iPageSize) + strExtra);
            return DTO.XSysMenuCategory(dr);
        }

        /// <summary>
        /// Renders each column once into strVal and appends it to four lists: strCol holds names,
        /// strCopy holds values, strParams holds Name=value pairs, and strWhere holds match
        /// conditions.
        /// </summary>
        public static async Task<List<FacilityType>> Post(FacilityType que)
        {
           await BusinessLogic.ValidateBeforePost(que, Utils.CrudAction.Create);

            string strCol = "";
            string strWhere = "";
            string strVal = "";
            string strCopy = "";
            string strParams = "";
            //pre insert 
            strVal = Utils.valNull(que.FacilityTypeName);
            // FacilityTypeName is the only column added to strWhere.
            strWhere = strWhere + " and FacilityTypeName = " + strVal;
            strCopy = strCopy + ", " + strVal;
            strCol += ", FacilityTypeName"; 
            strParams = strParams + ", FacilityTypeName=" + strVal;
            // CreatedBy is numeric and passes true to valNull; the text and date columns do not.
            strVal = Utils.valNull(que.CreatedBy.ToString(), true);
            strCopy = strCopy + ", " + strVal;
            strCol += ", CreatedBy"; 
            strParams = strParams + ", CreatedBy=" + strVal;
            strVal = Utils.valNull( Utils.ToDateString(que.CreatedOn) );
            strCopy = strCopy + ", " + strVal;
            strCol += ", CreatedOn"; 
            strParams = strParams + ", CreatedOn=" + strVal;
            // MDDPermissions, SysRowVersion and IsDeleted are set to 0 for a new row and are not
            // taken from que.
            strVal = "0"; 
            strCopy = strCopy + ", " + strVal;
            strCol += ", MDDPermissions"; 
            strParams = strParams + ", MDDPermissions=" + strVal;
            strVal = "0"; 
            strCopy = strCopy + ", " + strVal;
            strCol += ", SysRowVersion"; 
            strParams = strParams + ", SysRowVersion=" + strVal;
            strVal = "0"; 
            strCopy = strCopy + ", " + strVal;
            strCol += ", IsDeleted"; 
            strParams = strParams + ", IsDeleted=" + strVal;
            
            // Each Substring drops the leading ", " (two characters) or " and " (five characters).
            // For example, strWhere " and FacilityTypeName = X" becomes "FacilityTypeName = X",
            // and with one condition the Replace has no " and " left to change.
            return DTO.FacilityType(await Utils.I(Utils.TableName.FacilityType, strCol.Substring(2), strCopy.Substring(2), strParams.Substring(2), strWhere.Substring(5).Replace(" and ","=N'" ))); 
        }
    }
}
