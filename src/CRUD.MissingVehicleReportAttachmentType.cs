/*
 * Loads attachment-type rows and guards edits to them. Get is the gate that Update and Destroy
 * call. It reloads by EntryID, requires a single row with a matching SysRowVersion, and when the
 * updater is not the creator runs config, permission and team queries that may throw. The
 * overloads of MissingVehicleReportAttachmentType differ only in the query text they send to
 * Utils.V, and each maps the reader through DTO.MissingVehicleReportAttachmentType.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row for C.EntryID after three tests in order: exactly one row, equal
        /// SysRowVersion, then the cross-user checks. Callers compare against this copy.
        /// </summary>
        public async static Task<MissingVehicleReportAttachmentType> Get(MissingVehicleReportAttachmentType C)
        {
            List<MissingVehicleReportAttachmentType> data = await MissingVehicleReportAttachmentType(C.EntryID);

            // The int overload selects top 1, so this throws only when no row exists for the id.
            if (data == null || data.Count != 1) throw new Exception("المفقود موجود مرتيين");
            var _dbData = data[0];

            // A caller holding a SysRowVersion that differs from the stored one is rejected before
            // any permission query.
            if (_dbData.SysRowVersion != C.SysRowVersion) throw new Exception("هذا الشخص استخدم التطبيق قبل اي تعديل ولايمكن اجراء التعديل");

            // The empty branch covers a null UpdatedBy, a null CreatedBy, or the creator editing
            // their own row; in those cases no further query runs and the stored row is returned
            // at the end.
            if (C.UpdatedBy == null || _dbData.CreatedBy == null || _dbData.CreatedBy.Value == C.UpdatedBy.Value) { }
            else
            {

                // Fetches config rows for the team of the updater's active, non-deleted staff
                // account. Any row found returns the stored row at once, skipping the permission
                // and team tests.
                List<Config> config = await DTO.Config("And Cfg_TeamFK IN (Select Cfg_TeamFK from Rivers_UserAccounts U where u.Cfg_UserAccountIsActive=1 and u.Cfg_UserAccountIsForStaff=1 and u.Cfg_UserAccountIsDeleted=0 and u.Cfg_UserAccountEntryID=" + C.UpdatedBy.Value.ToString() + "        )");


                if (config != null && config.Count > 0)
                {
                    return _dbData;
                }
                else
                {

                    // Reads the permission rows whose data entry id is the creator, joined to the
                    // session user's active, non-deleted account with the current session id. The
                    // table and page entry ids are both fixed at 1.
                    var UPER = await DTO.UserData(@"Select        Rivers_UTP.Sec_UserPermissionIsVisible ,         Rivers_UTP.Sec_UserPermissionIsFullControl,        Rivers_UTP.Sec_UserPermissionIsAdd,        Rivers_UTP.Sec_UserPermissionIsEdit,            Rivers_UTP.Sec_UserPermissionIsDelete,        Rivers_UTP.Sec_UserPermissionAccess ,        Rivers_UTP.Sec_UserPermissionIsAccessGranted,Rivers_UTP.Sec_UserPermissionIsActive,Rivers_UTP.Sec_UserPermissionIsDeleted from Rivers_UserPermissons as Rivers_UTP INNER JOIN Rivers_UserAccounts AS Rivers_U ON Rivers_U.Cfg_UserAccountEntryID = Rivers_UTP.Cfg_UserAccountFK AND Rivers_U.Cfg_UserAccountEntryID ='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "' AND Rivers_U.Cfg_UserAccountIsDeleted = 'false' AND Rivers_U.Cfg_UserAccountIsActive = 'true' AND Rivers_U.Cfg_UserAccountSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'  WHERE Rivers_UTP.Sec_UserPermissionDataEntryID ='" + _dbData.CreatedBy.Value.ToString() + "' and Rivers_UTP.Sec_UserPermissionDataTableEntryID ='" + (1).ToString() + "' and Rivers_UTP.Sec_UserPermissionPageEntryID=" + (1).ToString());
                    // With no active, non-deleted permission row, control falls through and the
                    // edit is allowed without the team test.
                    if (UPER != null && UPER.Count > 0 && UPER[0].IsActive && !UPER[0].IsDeleted)
                    {
                        // The CASE gives 'SalesPerson' when the creator is an active staff account
                        // in one of the updater's teams, and 'SalesManager' otherwise. For
                        // example, updater 7 and creator 5 both in team 3 gives 'SalesPerson', so
                        // the edit is refused; a creator in team 4 passes. An empty or null result
                        // is also refused.
                        var _DT = await Utils.GetDTAsync("SELECT top 1 (CASE WHEN EXISTS ( select top 1'stop' from Rivers_UserAccounts U where u.Cfg_UserAccountIsActive=1 and u.Cfg_UserAccountIsForStaff=1 and u.Cfg_UserAccountIsDeleted=0 and u.Cfg_TeamFK in(        (Select Cfg_TeamFK from Rivers_UserAccounts U where u.Cfg_UserAccountIsActive=1              and u.Cfg_UserAccountIsForStaff=1 and u.Cfg_UserAccountIsDeleted=0 and u.Cfg_UserAccountEntryID=" + C.UpdatedBy.Value.ToString() + @")        ) and u.Cfg_UserAccountEntryID=" + _dbData.CreatedBy.Value.ToString() + @" ) THEN 'SalesPerson' else 'SalesManager'  END) as type");
                        if (_DT == null || _DT.Rows.Count == 0 || _DT.Rows[0][0].ToString() == "SalesPerson")
                        {
                            throw new Exception("لا يمكن تعديل بيانات مفقود بواسطة مستخدم من نفس الفريق او ادنة ");
                        }

                    }
                }
            }

            return _dbData;
        }
        public async static Task<List<MissingVehicleReportAttachmentType>> MissingVehicleReportAttachmentType()
        {
            SqlDataReader _sdr = await MyCode.Utils.V(ErpWeb.Services.Models.MissingVehicleReportAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<MissingVehicleReportAttachmentType> _data = DTO.MissingVehicleReportAttachmentType(_sdr);
            return _data;
        }
        public async static Task<List<MissingVehicleReportAttachmentType>> MissingVehicleReportAttachmentType(int ID)
        {
            // top 1 caps the list at one element, which is why Get's Count check can fail only on
            // zero rows.
            SqlDataReader _sdr = await MyCode.Utils.V(@"SELECT top 1 * from Reports_MissingVehicleAttachmentTypes Where Rep_MissingVehicleAtcTypeEntryID =" + ID.ToString(CultureInfo.InvariantCulture));
            List<MissingVehicleReportAttachmentType> _data = DTO.MissingVehicleReportAttachmentType(_sdr);
            return _data;

        }
        public async static Task<List<MissingVehicleReportAttachmentType>> MissingVehicleReportAttachmentType(string Name)
        {
            // Apart from the literal "null" in any case, names longer than 150 characters are
            // rejected, so 150 passes and 151 throws. A null Name throws at ToLower.
            if (Name.ToLower() != "null" && Name.Length > 150) throw new Exception("Invalid  search string");
            // Returns at most 50 rows and adds an _ENTRYID column equal to ENTRYID times 3. LIKE
            // matches partially only when the caller includes SQL wildcards in Name.
            SqlDataReader _sdr = await MyCode.Utils.V("SELECT top(50) *,(ENTRYID*3)  as _ENTRYID from Reports_MissingVehicleAttachmentTypes WHERE 1=1 AND Rep_MissingVehicleAtcTypeName like " + Utils.SingleQuotesExceptNull(Name));
            List<MissingVehicleReportAttachmentType> _data = DTO.MissingVehicleReportAttachmentType(_sdr);
            return _data;

        }
        public async static Task<List<MissingVehicleReportAttachmentType>> MissingVehicleReportAttachmentType(string text, int offset, int fetch)
        {


            // offset and fetch go to ALL as its page-number and page-size arguments.
            SqlDataReader _sdr = await MyCode.Utils.V(ErpWeb.Services.Models.MissingVehicleReportAttachmentType.ALL(text, offset, fetch));
            List<MissingVehicleReportAttachmentType> _data = DTO.MissingVehicleReportAttachmentType(_sdr);
            return _data;
        }

        public static async Task<List<MissingVehicleReportAttachmentType>> MissingVehicleReportAttachmentType(string text, string field, int userId, int offset, int fetch)
        {


            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            // After IsColumnName accepts the field, " and <field> = <userId>" is appended to ALL's
            // text, with the id in invariant-culture form.
            SqlDataReader _sdr = await MyCode.Utils.V(ErpWeb.Services.Models.MissingVehicleReportAttachmentType.ALL(text, offset, fetch) + " and " + field + " = " + userId.ToString(CultureInfo.InvariantCulture));
            List<MissingVehicleReportAttachmentType> _data = DTO.MissingVehicleReportAttachmentType(_sdr);
            return _data;
        }


        public static async Task<List<MissingVehicleReportAttachmentType>> MissingVehicleReportAttachmentType(string text, int offset, int fetch, string Searchtxt)
        {
            // Searchtxt is appended after ALL's text exactly as given, and only when
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(Searchtxt)) throw new Exception("Invalid filter");
            SqlDataReader _sdr = await MyCode.Utils.V(ErpWeb.Services.Models.MissingVehicleReportAttachmentType.ALL(text, offset, fetch) + Searchtxt);
            List<MissingVehicleReportAttachmentType> _data = DTO.MissingVehicleReportAttachmentType(_sdr);
            return _data;
        }
    }


}
