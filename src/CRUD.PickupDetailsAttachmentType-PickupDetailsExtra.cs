/*
 * Guards edits to attachment-type records, reads them in several list forms, and builds the insert
 * for pickup-detail extras. The guard loads the row by EntryID and checks its row version. When
 * the editor is not the creator, it runs config, user and membership lookups that can return early
 * or throw. The readers pass either a parameterized SELECT or query text to Utils.V and map the
 * reader through DTO.PickupDetailsAttachmentType. CreatePickupDetailsExtra validates the model,
 * builds matching column, value, update and id lists, and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not C, once C passes the checks, so callers compare their edit
        /// against database values.
        /// </summary>
        public async static Task<PickupDetailsAttachmentType> PickupDetailsAttachmentType(PickupDetailsAttachmentType C)
        {

            List<PickupDetailsAttachmentType> ExistModel;
            PickupDetailsAttachmentType model;
            ExistModel = await PickupDetailsAttachmentType(C.EntryID);
            // Exactly one row must come back; zero rows and duplicate rows both throw.
            if (ExistModel == null || ExistModel.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            model = ExistModel[0];
            // SysRowVersion must equal the version C was read with; a row changed since then is
            // rejected.
            if (model.SysRowVersion != C.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The ownership checks run only when both UpdatedBy and the stored CreatedBy have
            // values and differ. An edit by the creator, or one missing either value, goes
            // straight to return.
            if (C.UpdatedBy != null && model.CreatedBy != null && model.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> AdminConfig;
                List<UserData> AdminUser;
                AdminConfig = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row found for the editor returns the stored row at once and skips the
                // remaining checks.
                if (AdminConfig != null && AdminConfig.Count > 0) return model;
                AdminUser = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + model.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + (1).ToString() + global::A.OTWB.B(16477) + (1).ToString());
                // The membership query runs only when the first user row is active and not
                // deleted; otherwise the stored row is returned.
                if (AdminUser != null && AdminUser.Count > 0 && AdminUser[0].IsActive && !AdminUser[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + model.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, an empty table, or a first cell equal to the fixed value all
                    // reject the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return model;
        }
        public async static Task<List<PickupDetailsAttachmentType>> PickupDetailsAttachmentType(int EntryID)
        {
            // EntryID travels as a SqlParameter, so the SELECT text never changes with the value.
            SqlDataReader dr = await Utils.V("SELECT * FROM [dbo].[tbPickupDetailsAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID));
            List<PickupDetailsAttachmentType> list = DTO.PickupDetailsAttachmentType(dr);
            return list;
        }
        public async static Task<List<PickupDetailsAttachmentType>> _PickupDetailsAttachmentType()
        {
            // The page number and page size come from Utils' defaults, with an empty query.
            SqlDataReader dr = await Utils.V(Models.PickupDetailsAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<PickupDetailsAttachmentType> list = DTO.PickupDetailsAttachmentType(dr);
            return list;
        }
        public async static Task<List<PickupDetailsAttachmentType>> _PickupDetailsAttachmentType(int CompanyParentPK)
        {
            // CompanyParentPK is formatted with the invariant culture before being appended.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(1534012) + CompanyParentPK.ToString(CultureInfo.InvariantCulture));
            List<PickupDetailsAttachmentType> list = DTO.PickupDetailsAttachmentType(dr);
            return list;
        }
        public async static Task<List<PickupDetailsAttachmentType>> _PickupDetailsAttachmentType(string CompanyCodeName)
        {
            // The 150-character limit is skipped when the lowercased name equals the same fixed
            // text used as the session fallback value. For example, a 151-character name otherwise
            // throws.
            if (CompanyCodeName.ToLower() != global::A.OTWB.B(1525) && CompanyCodeName.Length > 150) throw new Exception(global::A.OTWB.B(1534107));
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(1534265) + Utils.SingleQuotesExceptNull(CompanyCodeName));

            List<PickupDetailsAttachmentType> list = DTO.PickupDetailsAttachmentType(dr);
            return list;
        }
        public async static Task<List<PickupDetailsAttachmentType>> _PickupDetailsAttachmentType(string query, int page, int pageSize)
        {
            SqlDataReader dr = await Utils.V(Models.PickupDetailsAttachmentType.ALL(query, page, pageSize));
            List<PickupDetailsAttachmentType> list = DTO.PickupDetailsAttachmentType(dr);
            return list;
        }
        public async static Task<List<PickupDetailsAttachmentType>> _PickupDetailsAttachmentType(string query, string OrderBy, int sortColumnIndex, int page, int pageSize)
        {
            // OrderBy must be empty or a comma list of names made of word characters, dots and
            // brackets. Each name may carry asc or desc, and the list may start with "order by".
            // For example "order by Name desc, [EntryID]" passes and "Name; x" throws
            // ArgumentException.
            if (!string.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new ArgumentException("Invalid sort expression.", nameof(OrderBy));
            // OrderBy and sortColumnIndex are joined between fixed fragments after ALL's text.
            SqlDataReader dr = await Utils.V(Models.PickupDetailsAttachmentType.ALL(query, page, pageSize) + global::A.OTWB.B(1493668) + OrderBy + global::A.OTWB.B(1493675) + sortColumnIndex.ToString(CultureInfo.InvariantCulture));
            List<PickupDetailsAttachmentType> list = DTO.PickupDetailsAttachmentType(dr);
            return list;
        }
        public async static Task<List<PickupDetailsAttachmentType>> _PickupDetailsAttachmentType(string query, int page, int pageSize, string OrderBy)
        {
            if (!string.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new ArgumentException("Invalid sort expression.", nameof(OrderBy));
            // The sort text passes the same pattern check and is appended with no separator.
            SqlDataReader dr = await Utils.V(Models.PickupDetailsAttachmentType.ALL(query, page, pageSize) + OrderBy);
            List<PickupDetailsAttachmentType> list = DTO.PickupDetailsAttachmentType(dr);
            return list;
        }
        public async static Task<List<PickupDetailsExtra>> CreatePickupDetailsExtra(PickupDetailsExtra CModel)
        {
            // Validation runs first, so an invalid model throws before any list is built.
            await BusinessLogic.ValidateBeforePost(CModel, Utils.CrudAction.Create);

            string _ColumnName = "";
            string _Values = "";
            string _UpdateString = "", _MyID = "";
            string _TypeID = "";
            // PickupDetailsFK supplies the id placed in _TypeID. Its prefix must be at least five
            // characters, because Substring(5) later cuts that many.
            _MyID = Utils.valNull(CModel.PickupDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            _TypeID = _TypeID + global::A.OTWB.B(1525363) + _MyID;
            _UpdateString = _UpdateString + global::A.OTWB.B(2226) + _MyID;
            _ColumnName = _ColumnName + global::A.OTWB.B(1525410);
            _Values = _Values + global::A.OTWB.B(1525445) + _MyID;
            // From here on _PickupDayFK is reused as scratch for each column value, and _IsFragile
            // is reused for IsPerishable. Every value is appended to _UpdateString and _Values in
            // the same order as its column name.
            string _PickupDayFK = Utils.valNull(CModel.WeightRangeFK.ToString(), true);
            _UpdateString = _UpdateString + global::A.OTWB.B(2226) + _PickupDayFK;
            _ColumnName += global::A.OTWB.B(1534455);
            _Values = _Values + global::A.OTWB.B(1534486) + _PickupDayFK;
            bool _IsFragile = CModel.IsFragile;
            _PickupDayFK = Utils.valNull(_IsFragile.ToString(CultureInfo.InvariantCulture), true);
            _UpdateString = _UpdateString + global::A.OTWB.B(2226) + _PickupDayFK;
            _ColumnName += global::A.OTWB.B(1534523);
            _Values = _Values + global::A.OTWB.B(1534546) + _PickupDayFK;
            _IsFragile = CModel.IsPerishable;
            _PickupDayFK = Utils.valNull(_IsFragile.ToString(CultureInfo.InvariantCulture), true);
            _UpdateString = _UpdateString + global::A.OTWB.B(2226) + _PickupDayFK;
            _ColumnName += global::A.OTWB.B(1534575);
            _Values = _Values + global::A.OTWB.B(1534604) + _PickupDayFK;
            _PickupDayFK = Utils.valNull(CModel.UrgencyFK.ToString(), true);
            _UpdateString = _UpdateString + global::A.OTWB.B(2226) + _PickupDayFK;
            _ColumnName += global::A.OTWB.B(1534639);
            _Values = _Values + global::A.OTWB.B(1534662) + _PickupDayFK;
            _PickupDayFK = Utils.valNull(CModel.CreatedBy.ToString(), true);
            _UpdateString = _UpdateString + global::A.OTWB.B(2226) + _PickupDayFK;
            _ColumnName = _ColumnName + global::A.OTWB.B(1492285);
            _Values = _Values + global::A.OTWB.B(1492308) + _PickupDayFK;
            _PickupDayFK = Utils.valNull(Utils.ToDateString(CModel.CreatedOn));
            _UpdateString = _UpdateString + global::A.OTWB.B(2226) + _PickupDayFK;
            _ColumnName = _ColumnName + global::A.OTWB.B(1492337);
            _Values = _Values + global::A.OTWB.B(1492360) + _PickupDayFK;
            // These three audit values are fixed, whatever the model holds.
            _PickupDayFK = global::A.OTWB.B(1525);
            _UpdateString = _UpdateString + global::A.OTWB.B(2226) + _PickupDayFK;
            _ColumnName = _ColumnName + global::A.OTWB.B(1492389);
            _Values = _Values + global::A.OTWB.B(1492412) + _PickupDayFK;
            _PickupDayFK = global::A.OTWB.B(1525);
            _UpdateString = _UpdateString + global::A.OTWB.B(2226) + _PickupDayFK;
            _ColumnName = _ColumnName + global::A.OTWB.B(1492441);
            _Values = _Values + global::A.OTWB.B(1492464) + _PickupDayFK;
            _PickupDayFK = global::A.OTWB.B(1534);
            _UpdateString = _UpdateString + global::A.OTWB.B(2226) + _PickupDayFK;
            _ColumnName = _ColumnName + global::A.OTWB.B(1492493);
            _Values = _Values + global::A.OTWB.B(1492516) + _PickupDayFK;
            _PickupDayFK = Utils.valNull(CModel.PackageVolumeCm3.ToString(), true);
            _UpdateString = _UpdateString + global::A.OTWB.B(2226) + _PickupDayFK;
            _ColumnName += global::A.OTWB.B(1534691);
            _Values = _Values + global::A.OTWB.B(1534728) + _PickupDayFK;
            // The column, update and value lists drop their first two characters. The id list
            // drops five and has a fixed substitution applied.
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(1534771), _ColumnName.Substring(2), _UpdateString.Substring(2), _Values.Substring(2), _TypeID.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<PickupDetailsExtra> list = DTO.PickupDetailsExtra(dr);
            return list;
        }


    }
}
