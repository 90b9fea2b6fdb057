/*
 * Reads HotelStaysAttachmentType rows, creates and updates IdentificationType rows, and verifies a
 * HotelStaysAttachmentType before it is changed. The read overloads either use the model's ALL
 * query or select from its TableName by key, and DTO maps every reader to a list. The sorted read
 * validates its ORDER BY text with SortExpression, while the clause-appending read checks its text
 * with IsFilterCondition. The IdentificationType create builds column, value, assignment and match
 * lists for Utils.I. The update obtains the stored object from Update and sends only the changed
 * columns to Utils.K. VerifyBeforeChange loads the stored row, compares SysRowVersion, and runs
 * user and role lookups when the updater is not the creator.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.UI.HtmlControls;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;




namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region Attachment Type

        #region READ

        /// <summary>
        /// Reads all Attachment Types
        /// </summary>
        public static async Task<List<HotelStaysAttachmentType>> HotelStaysAttachmentType()
        {
            // ALL with no arguments supplies the whole query.
            var Reader = await Utils.V(Models.HotelStaysAttachmentType.ALL());
            var _ = DTO.HotelStaysAttachmentType(Reader);
            return _;
        }

        /// <summary>
        /// Read using EntryID
        /// </summary>
        public static async Task<List<HotelStaysAttachmentType>> HotelStaysAttachmentType(int EntryID)
        {
            // Formatting EntryID with the invariant culture keeps it as plain digits in the SQL
            // text.
            var Reader = await Utils.V($@"Select * From {Models.HotelStaysAttachmentType.TableName} Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            var _ = DTO.HotelStaysAttachmentType(Reader);
            return _;
        }

        /// <summary>
        /// Read using AttachmentTypeName
        /// </summary>
        public static async Task<List<HotelStaysAttachmentType>> HotelStaysAttachmentType(string AttachmentTypeName)
        {
            // A name of "null" in any letter case skips the 150-character limit; the value passes
            // through SingleQuotesExceptNull before it goes into the WHERE text.
            if(AttachmentTypeName.ToLower() != "null")
            {
                if(AttachmentTypeName.Length > 150) throw new Exception("Attribute supplied exceeds maximum length allowed");
            }

            var Reader = await Utils.V($@"Select * From {Models.HotelStaysAttachmentType.TableName} Where col_AttachmentTypeName = {Utils.SingleQuotesExceptNull(AttachmentTypeName)}");
            var _ = DTO.HotelStaysAttachmentType(Reader);
            return _;
        }

        /// <summary>
        /// Method for paging, sorting AttachmentTypes
        /// </summary>
        /// <param name="Where">string | null</param>
        /// <param name="Current"></param>
        /// <param name="Show"></param>
        public static async Task<List<HotelStaysAttachmentType>> HotelStaysAttachmentType(string Where, int Current, int Show)
        {
            var Reader = await Utils.V(Models.HotelStaysAttachmentType.ALL(Where, Current, Show));
            var _ = DTO.HotelStaysAttachmentType(Reader);
            return _;
        }

        /// <summary>
        /// Method for paging, sorting and searching AttachmentTypes
        /// </summary>
        /// <param name="Where">null | String</param>
        /// <param name="OrderBy">null | String</param>
        /// <param name="SortColumn"></param>
        /// <param name="Current"></param>
        /// <param name="Show"></param>
        public static async Task<List<HotelStaysAttachmentType>> HotelStaysAttachmentType(string Where, string OrderBy, int SortColumn, int Current, int Show)
        {
            // The validated OrderBy comes first and SortColumn is added as a positional key; for
            // OrderBy "Name desc" and SortColumn 2 the tail is " order by Name desc, 2".
            var Reader = await Utils.V(Models.HotelStaysAttachmentType.ALL(Where, Current, Show) + " order by " + SortExpression(OrderBy) + ", " + SortColumn.ToString(CultureInfo.InvariantCulture));
            var _ = DTO.HotelStaysAttachmentType(Reader);
            return _;
        }

        /// <summary>
        /// Returns OrderBy unchanged once every comma-separated part is a name made of letters,
        /// digits, underscores, dots or brackets, optionally followed by asc or desc in any case.
        /// "[Name] DESC, EntryID" passes, while "Name desc x" has three tokens and throws. Null or
        /// whitespace input is returned without checks.
        /// </summary>
        private static string SortExpression(string OrderBy)
        {
            if (string.IsNullOrWhiteSpace(OrderBy)) return OrderBy;
            foreach (var part in OrderBy.Split(','))
            {
                // A null separator array splits on whitespace, and RemoveEmptyEntries drops the
                // empty pieces, so "Name   asc" gives two tokens.
                var tokens = part.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0 || tokens.Length > 2
                    || !Regex.IsMatch(tokens[0], @"^[A-Za-z0-9_\.\[\]]+$")
                    || (tokens.Length == 2 && !Regex.IsMatch(tokens[1], @"^(?i:asc|desc)$")))
                    throw new Exception("Invalid sort expression");
            }
            return OrderBy;
        }

        /// <summary>
        /// Method for paging AttachmentTypes with an appended clause
        /// </summary>
        /// <param name="Where">null | String</param>
        /// <param name="Current"></param>
        /// <param name="Show"></param>
        /// <param name="OrderBy">null | String</param>
        public static async Task<List<HotelStaysAttachmentType>> HotelStaysAttachmentType(string Where, int Current, int Show, string OrderBy)
        {
            // The OrderBy text is appended as-is after the ALL query, so it must pass
            // IsFilterCondition first or an exception is thrown.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var Reader = await Utils.V(Models.HotelStaysAttachmentType.ALL(Where, Current, Show) + OrderBy);
            var _ = DTO.HotelStaysAttachmentType(Reader);
            return _;
        }
        #endregion READ

        #region Create
        public static async Task<List<IdentificationType>> IdentificationType(IdentificationType _IdentificationType)
        {
            await BusinessLogic.ValidateBeforePost(_IdentificationType, Utils.CrudAction.Create);

            // Entries in cols, vals and sets start with ", ", which Substring(2) strips; entries
            // in filter start with " And ", which Substring(5) strips.
            var cols = "";
            var filter = "";
            var _val = "";
            var vals = "";
            var sets = "";

            _val = Utils.valNull(_IdentificationType.IdentificationTypeName);
            filter += $@" And IdentificationTypeName = {_val}";
            vals += $@", {_val}";
            cols += $@", IdentificationTypeName";
            sets += $@", IdentificationTypeName = {_val}";

            _val = Utils.valNull(_IdentificationType.CreatedBy.ToString(), true);
            vals += $@", {_val}";
            cols += @", CreatedBy";
            sets += $@", CreatedBy = {_val}";

            _val = Utils.valNull(Utils.ToDateString(_IdentificationType.CreatedOn));
            vals += $@", {_val}";
            cols += @", CreatedOn";
            sets += $@", CreatedOn = {_val}";

            // A new row always gets Null UpdatedBy and UpdatedOn and IsDeleted 0, whatever the
            // object holds.
            _val = "Null";
            vals += $@", {_val}";
            cols += @", UpdatedBy";
            sets += $@", UpdatedBy = {_val}";

            _val = "Null";
            vals += $@", {_val}";
            cols += @", UpdatedOn";
            sets += $@", UpdatedOn = {_val}";

            _val = "0";
            vals += $@", {_val}";
            cols += @", IsDeleted";
            sets += $@", IsDeleted = {_val}";

            _val = Utils.valNull(_IdentificationType.IssueCountryFK.ToString(), true);
            filter += $@" And IssueCountryFK = {_val}";
            vals += $@", {_val}";
            cols += @", IssueCountryFK";
            sets += $@", IssueCountryFK = {_val}";

            _val = Utils.valNull(_IdentificationType.IssuerFK.ToString(), true);
            filter += $@" And IssuerFK = {_val}";
            vals += $@", {_val}";
            cols += @", IssuerFK";
            sets += $@", IssuerFK = {_val}";

            // With name, country and issuer set, the filter becomes "IdentificationTypeName = v1
            // And IssueCountryFK = v2 And IssuerFK = v3", where each v is the valNull-formatted
            // value.
            var Reader = await Utils.I(Models.IdentificationType.TableName, cols.Substring(2), vals.Substring(2), sets.Substring(2), filter.Substring(5).Replace(@", Null", @", "));
            var _ = DTO.IdentificationType(Reader);

            return _;
        }
        #endregion Create

        #region Update
        public static async Task<List<IdentificationType>> IdentificationType(IdentificationType _IdentificationType, bool c)
        {
            await BusinessLogic.ValidateBeforePost(_IdentificationType, Utils.CrudAction.Edit);

            var cols = "";
            var vals = "";

            var _val = "";
            var colVal = "";

            // Update is awaited before any comparison, and the object it returns supplies the
            // stored values that each field is compared with.
            var _IdentificationType_O = await Update(_IdentificationType);

            _val = Utils.valNull(_IdentificationType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // vals holds the WHERE condition here rather than values; its leading " And " is
            // removed by Substring(5) at the call.
            vals += $@" And EntryID = {_val}";

            _val = Utils.valNull(_IdentificationType.IdentificationTypeName);
            colVal = Utils.valNull(_IdentificationType_O.IdentificationTypeName);
            // Only differing formatted values add a "col = val" entry. The creation fields are not
            // compared, so this path never writes them.
            if (_val != colVal) cols += $@", IdentificationTypeName = {_val}";

            _val = Utils.valNull(_IdentificationType.UpdatedBy.ToString(), true);
            colVal = Utils.valNull(_IdentificationType_O.UpdatedBy.ToString(), true);
            if (_val != colVal) cols += $@", UpdatedBy = {_val}";

            _val = Utils.valNull(Utils.ToDateString(_IdentificationType.UpdatedOn));
            colVal = Utils.valNull(Utils.ToDateString(_IdentificationType_O.UpdatedOn));
            if (_val != colVal) cols += $@", UpdatedOn = {_val}";

            _val = Utils.valNull(_IdentificationType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            colVal = Utils.valNull(_IdentificationType_O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_val != colVal) cols += $@", IsDeleted = {_val}";

            _val = Utils.valNull(_IdentificationType.IssueCountryFK.ToString(), true);
            colVal = Utils.valNull(_IdentificationType_O.IssueCountryFK.ToString(), true);
            if (_val != colVal) cols += $@", IssueCountryFK = {_val}";

            _val = Utils.valNull(_IdentificationType.IssuerFK.ToString(), true);
            colVal = Utils.valNull(_IdentificationType_O.IssuerFK.ToString(), true);
            if (_val != colVal) cols += $@", IssuerFK = {_val}";

            // When nothing differs, no update is sent and the caller receives null.
            if (cols == "") return null;
            var Reader = await Utils.K(Models.IdentificationType.TableName, cols.Substring(2), vals.Substring(5).Replace(@", Null", ", "));
            var _ = DTO.IdentificationType(Reader);

            return _;

        }
        #endregion Update

        #region Delete
        /// <summary>
        /// Returns the stored row that matches the given EntryID, or throws when the row is
        /// missing, its version differs, or the role query below finds nothing for a different
        /// updater.
        /// </summary>
        public static async Task<HotelStaysAttachmentType> VerifyBeforeChange(HotelStaysAttachmentType _HotelStaysAttachmentType_N)
        {
            var _ = await HotelStaysAttachmentType(_HotelStaysAttachmentType_N.EntryID);
            // Zero rows and several rows are both treated as not found.
            if (_ == null || _.Count != 1) throw new Exception("Could not find Identification Type"); 
            var _HotelStaysAttachmentType_O = _[0];

            if (_HotelStaysAttachmentType_O.SysRowVersion != _HotelStaysAttachmentType_N.SysRowVersion)
                throw new Exception("SysRowVersion mismatch");

            // The lookups below run only when both the updater and the creator are known and they
            // differ; in every other case the stored row is returned at once.
            if (_HotelStaysAttachmentType_N.UpdatedBy.HasValue && _HotelStaysAttachmentType_O.CreatedBy.HasValue && _HotelStaysAttachmentType_O.CreatedBy.Value != _HotelStaysAttachmentType_N.UpdatedBy.Value)
            {
                var Config = await DTO.Config($"Select * from applicationuser where userentryid = {_HotelStaysAttachmentType_N.UpdatedBy.Value}");
                // Any Config row for the updater returns the stored row without the user and role
                // checks.
                if (Config != null && Config.Count > 0)
                    return _HotelStaysAttachmentType_O;

                var User = await DTO.UserData($"select u.* ,su.requestorentryid as RequestorEntryID  from applicationuser as u left outer join  " +
                    $"service_user as su on su.userentryid=u.userentryid  where u.userentryid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    $" and (su.sessionid ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + $"' and su.requestorentryid={_HotelStaysAttachmentType_O.CreatedBy.Value}" +
                    $") and u.IsActive={1} and su.IsActive={1}");

                // The role query runs only when the first user row is active and not deleted;
                // otherwise control falls through and the stored row is returned.
                if (User != null && User.Count > 0 && User[0].IsActive && !User[0].IsDeleted)
                {
                    var DT = await MyCode.Utils.GetDTAsync($@"Select col_AttachmentTypeName From {Models.HotelStaysAttachmentType.TableName} Where EntryID = {_HotelStaysAttachmentType_N.UpdatedBy.Value} " +
                        $@"And 1 IN (Select IsAssist From Application_Role Where 1 IN (Select IsAssist From Applicationuser_Role_Mapping Where UserFK = {_HotelStaysAttachmentType_O.CreatedBy.Value}) and IsActive=1 and IsDeleted=0)");

                    // Throws when the query returns no row, or the first value is a database null
                    // or the text "null".
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0].IsNull(0) || DT.Rows[0][0].ToString() == "null")
                    {
                        throw new Exception("Deletion failed: Incorrect User");
                    }
                    else
                    {
                        DT = null;
                    }
                }
                Config = null;
                User = null;
            }
            
            return _HotelStaysAttachmentType_O;
        }
        #endregion Delete

        #endregion Attachment Type




    }
}
