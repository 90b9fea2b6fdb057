/*
 * Reads BenefitInKind rows and creates or edits BenefitType rows, in each case by building SQL
 * text, running it through Utils helpers and converting the results with DTO methods. Reads go
 * through V; Create passes column, value, update and duplicate-check lists to I; Edit sends only
 * the changed fields to K. GetForUpdate loads a stored BenefitInKind and applies version and
 * rights checks before a change. Edit compares against the stored BenefitType values that Update
 * returns.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws unless exactly one row matches EntryID and its SysRowVersion equals the incoming
        /// one.
        /// </summary>
        private static async Task<BenefitInKind> GetForUpdate(BenefitInKind mdl)
        {
            List<BenefitInKind> list = await BenefitInKind(mdl.EntryID);
            if (list == null || list.Count != 1) { throw new Exception("The record could not be found"); }

            BenefitInKind c = list[0];
            if (c.SysRowVersion != mdl.SysRowVersion) { throw new Exception("The record was changed by another user, please reload it and try again"); }

            // The other-user checks run only when UpdatedBy and CreatedBy are both set and differ.
            // A Config hit for EditOthers returns the row at once.
            if (mdl.UpdatedBy.HasValue && c.CreatedBy.HasValue && c.CreatedBy.Value != mdl.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("spConfig @Kind=1,@UserEntryID=" + mdl.UpdatedBy.Value.ToString() + ",@Key='EditOthers'");
                if (config != null && config.Count > 0)
                {
                    return c;
                }

                // The creator lookup uses the session's user id and session id, each "null" when
                // absent, and asks for page 1 with page size 1.
                List<UserData> users = await DTO.UserData("spUsers @Kind=2,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "',@EntryID=" + c.CreatedBy.Value.ToString() + ",@Page=" + 1.ToString() + ",@PageSize=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // fnIsSuperior(editor, creator) must return something other than "0". This
                    // check runs only when the creator is found, active and not deleted.
                    DataTable dt = await Utils.GetDTAsync("select dbo.fnIsSuperior(" + mdl.UpdatedBy.Value.ToString() + "," + c.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user");
                    }
                }
            }

            return c;
        }

        //CRUD
        public static async Task<List<BenefitInKind>> BenefitInKind()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BenefitInKind.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BenefitInKind(dr);
        }

        public static async Task<List<BenefitInKind>> BenefitInKind(int Entry)
        {
            SqlDataReader dr = await Utils.V("spEvents @Kind=8,@EntryID=" + Entry.ToString(CultureInfo.InvariantCulture));
            return DTO.BenefitInKind(dr);
        }

        public static async Task<List<BenefitInKind>> BenefitInKind(string _Year, string _DepartmentId, string _EmployeeType, string _GeneratedDate)
        {
            // Each filter must be the text null, in any case, or parse. The numeric ones are
            // inserted unquoted, so "5" gives @Year=5 and "NULL" stays a SQL null.
            if (_Year.ToLower() != "null" && !int.TryParse(_Year, out _)) { throw new Exception("Please select a valid year"); }
            if (_DepartmentId.ToLower() != "null" && !int.TryParse(_DepartmentId, out _)) { throw new Exception("Please select a valid department"); }
            if (_EmployeeType.ToLower() != "null" && !int.TryParse(_EmployeeType, out _)) { throw new Exception("Please select a valid employee type"); }
            if (_GeneratedDate.ToLower() != "null" && !DateTime.TryParse(_GeneratedDate, out _)) { throw new Exception("_GeneratedDate must be valid date or empty"); }

            // Only GeneratedDate goes through SingleQuotesExceptNull; the numeric values are
            // inserted as they are.
            SqlDataReader dr = await Utils.V("spEvents @Kind=96,@Year=" + _Year + ",@DepartmentId=" + _DepartmentId + ",@EmployeeType=" + _EmployeeType + ",@GeneratedDate=" + Utils.SingleQuotesExceptNull(_GeneratedDate));
            return DTO.BenefitInKind(dr);
        }

        public static async Task<List<BenefitInKind>> BenefitInKind(string keyWords, int Page, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BenefitInKind.ALL(keyWords, Page, pageSize));
            return DTO.BenefitInKind(dr);
        }

        public static async Task<List<BenefitInKind>> BenefitInKind(string keyWords, string paramName, int paramValue, int Page, int pageSize)
        {
            // Appends one named parameter after ALL's text; for example, paramName "DeptID" with
            // value 3 adds ",@DeptID=3".
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BenefitInKind.ALL(keyWords, Page, pageSize) + ",@" + paramName + "=" + paramValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BenefitInKind(dr);
        }

        public static async Task<List<BenefitInKind>> BenefitInKind(string keyWords, int Page, int pageSize, string extraParams)
        {
            // extraParams is appended directly, so it must pass IsFilterCondition, or "Invalid
            // filter" is thrown.
            if (!IsFilterCondition(extraParams)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BenefitInKind.ALL(keyWords, Page, pageSize) + extraParams);
            return DTO.BenefitInKind(dr);
        }

        //CRUD
        public static async Task<List<BenefitType>> Create(BenefitType mdl)
        {
            await BusinessLogic.ValidateBeforePost(mdl, Utils.CrudAction.Create);

            string mySQL = "", My1 = "", My2 = "", My3 = "", temp = "";

            #region SQL


            // BenefitTypeName is the only column in the duplicate-check text, so two types with
            // the same name count as the same record.
            temp = Utils.valNull(mdl.BenefitTypeName);
            mySQL += " and BenefitTypeName=" + temp;
            My2 += "," + temp;
            My1 += "," + "BenefitTypeName";
            My3 += ",BenefitTypeName=" + temp;

            temp = Utils.valNull(mdl.CreatedBy.ToString(), true);
            My2 += "," + temp;
            My1 += ",CreatedBy";
            My3 += ",CreatedBy=" + temp;

            temp = Utils.valNull(Utils.ToDateString(mdl.CreatedOn));
            My2 += "," + temp;
            My1 += ",CreatedOn";
            My3 += ",CreatedOn=" + temp;

            // A new type always starts with UpdatedBy and UpdatedOn null and IsDeleted 0.
            temp = "null";
            My2 += "," + temp;
            My1 += ",UpdatedBy";
            My3 += ",UpdatedBy=" + temp;

            temp = "null";
            My2 += "," + temp;
            My1 += ",UpdatedOn";
            My3 += ",UpdatedOn=" + temp;

            temp = "0";
            My2 += "," + temp;
            My1 += ",IsDeleted";
            My3 += ",IsDeleted=" + temp;
            #endregion

            // Substring(1) drops each leading comma and Substring(5) drops the leading " and ". A
            // quoted 'null' in the where text becomes a bare null, so a missing name is compared
            // as SQL null.
            return DTO.BenefitType(await Utils.I("HR_tmpBenefitType", My1.Substring(1), My2.Substring(1), My3.Substring(1), mySQL.Substring(5).Replace("'null'", "null")));
        }

        //CRUD
        public static async Task<List<BenefitType>> Edit(BenefitType mdl)
        {
            await BusinessLogic.ValidateBeforePost(mdl, Utils.CrudAction.Edit);

            string mySQL = "", My5 = "", temp = "", temp2 = "";
            // Update(mdl) supplies the stored values that each field below is compared with.
            var c = await Update(mdl);

            #region SQL

          
            temp = Utils.valNull(mdl.EntryID.ToString(CultureInfo.InvariantCulture), true);
            mySQL += " and EntryID=" + temp;


            temp = Utils.valNull(mdl.BenefitTypeName);
            temp2 = Utils.valNull(c.BenefitTypeName);
            // Only changed fields enter the SET list; a stored name of "Car" sent back as "Car"
            // adds nothing.
            if (temp != temp2) { My5 += "," + "BenefitTypeName=" + temp; }

            temp = Utils.valNull(mdl.UpdatedBy.ToString(), true);
            temp2 = Utils.valNull(c.UpdatedBy.ToString(), true);
            if (temp != temp2) { My5 += "," + "UpdatedBy=" + temp; }

            temp = Utils.valNull(Utils.ToDateString(mdl.UpdatedOn));
            temp2 = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
            if (temp != temp2) { My5 += "," + "UpdatedOn=" + temp; }

            temp = Utils.valNull(mdl.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            temp2 = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (temp != temp2) { My5 += "," + "IsDeleted=" + temp; }

            #endregion
            // When nothing changed, K is not called and null is returned.
            if (My5 == "")
            {
                return null;    
            }

            return DTO.BenefitType(await Utils.K("HR_tmpBenefitType", My5.Substring(1), mySQL.Substring(5).Replace("'null'", "null")));
        }
    }
}
