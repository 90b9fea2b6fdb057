/*
 * Reads, creates, edits and deletes AddressState rows for the shared CRUD class. The read
 * overloads run filtered or paged SQL through V and map the result with DTO.AddressState.
 * CreateAddressState assembles column, value, set and filter lists from the BusinessLogic fields
 * i0 through iD and passes them to I. EditAddressState and DeleteAddressState first call
 * ValidateAddressState, which reloads the row, checks SysRowVersion and, for an editor who is not
 * the creator, checks company settings and user roles. Edits send only changed columns to K, and
 * deletes send the key filter to M.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the default first page only.
        /// </summary>
        public static async Task<List<AddressState>> AddressState()
        {
            var dr = await Utils.V(ErpWeb.Services.Models.AddressState.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AddressState(dr);
        }
        public static async Task<List<AddressState>> AddressState(int EntryID)
        {
            var dr = await Utils.V(AddressStateByIdQuery + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressState(dr);
        }
        /// <summary>
        /// CountryCode must be NullValue or an integer, and StateName must be NullValue or at most
        /// 150 characters. Both are lower-cased before the comparison, so a null argument throws
        /// before either check.
        /// </summary>
        public static async Task<List<AddressState>> AddressState(string CountryCode, string StateName)
        {
            if (CountryCode.ToLower() != NullValue && !int.TryParse(CountryCode, out int CountryCodeFK))
                throw new Exception("Country or Country parameter is either null or not having proper value!");
            if (StateName.ToLower() != NullValue && StateName.Length > 150)
                throw new Exception("AddressState is too long (150)!");

            // CountryCode is joined as the checked text, while StateName goes through
            // SingleQuotesExceptNull.
            var dr = await Utils.V(AddressStateQuery + " AND D.EntryID=" + CountryCode + StateNameFilter + Utils.SingleQuotesExceptNull(StateName));
            return DTO.AddressState(dr);
        }
        /// <summary>
        /// Country is passed as the ALL filter text, with page before pagesize as ALL expects.
        /// </summary>
        public static async Task<List<AddressState>> AddressState(string Country, int page = 1, int pagesize = 25)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.AddressState.ALL(Country, page, pagesize));
            return DTO.AddressState(dr);
        }

        /// <summary>
        /// Builds four parallel strings: columns and values, sets, and where. AddressCountryFK and
        /// StateName feed all four, while CreatedBy, CreatedOn and the last three entries feed all
        /// but where. The last three always carry NullValue, NullValue and DefaultFlag, whatever p
        /// holds.
        /// </summary>
        public async static Task<List<AddressState>> CreateAddressState(AddressState p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Create);

            var columns = "";
            var where = "";
            var value = "";
            var values = "";
            var sets = "";
            value = Utils.valNull(p.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true);
            where += CountryFilter + value;
            // Every value is prefixed with " , "; later, Substring(2) removes the first two
            // characters of each list.
            values += " , " + value;
            columns += BusinessLogic.i0;
            sets += BusinessLogic.i1 + value;

            value = Utils.valNull(p.StateName);
            where += StateNameFilter + value;
            values += " , " + value;
            columns += BusinessLogic.i2;
            sets += BusinessLogic.i3 + value;

            value = Utils.valNull(p.CreatedBy.ToString(), true);
            values += " , " + value;
            columns += BusinessLogic.i5;
            sets += BusinessLogic.i6 + value;

            value = Utils.valNull(Utils.ToDateString(p.CreatedOn));
            values += " , " + value;
            columns += BusinessLogic.i7;
            sets += BusinessLogic.i8 + value;

            value = NullValue;
            values += " , " + value;
            columns += BusinessLogic.i9;
            sets += BusinessLogic.iA + value;

            value = NullValue;
            values += " , " + value;
            columns += BusinessLogic.iB;
            sets += BusinessLogic.iC + value;

            value = DefaultFlag;
            values += " , " + value;
            columns += BusinessLogic.i4;
            sets += BusinessLogic.iD + value;

            var dr = await Utils.I(AddressStateTable, columns.Substring(2), values.Substring(2), sets.Substring(2),
                where.Substring(5).Replace(BusinessLogic.iE, BusinessLogic.iF));

            return DTO.AddressState(dr);
        }
        /// <summary>
        /// Returns M's integer after validation and ValidateAddressState pass. The reloaded row is
        /// not used.
        /// </summary>
        public async static Task<int> DeleteAddressState(AddressState p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);

            var where = "";

            var addressStateOld = await ValidateAddressState(p);

            var entryId = p.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(entryId))
                entryId = NullValue;

            where += EntryIdFilter + entryId;

            return await Utils.M(AddressStateTable,
                where.Substring(5).Replace(BusinessLogic.iE, BusinessLogic.iF));
        }

        /// <summary>
        /// Returns null when nothing changed, otherwise the list mapped from K's reader. Only
        /// AddressCountryFK, StateName, UpdatedBy, UpdatedOn and IsDeleted are compared, each
        /// against the row ValidateAddressState returns.
        /// </summary>
        public async static Task<List<AddressState>> EditAddressState(AddressState p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Edit);

            var sets = "";
            var value = "";
            var where = "";

            var AddressStateOld = await ValidateAddressState(p);

            value = Utils.valNull(p.EntryID.ToString((CultureInfo.InvariantCulture)), true);
            where += EntryIdFilter + value;

            value = Utils.valNull(p.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true);
            var OldCountryID = Utils.valNull(AddressStateOld.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true);
            // A set entry is appended only when the rendered new and old texts differ.
            if (value != OldCountryID) sets += BusinessLogic.i1 + value;

            value = Utils.valNull(p.StateName);
            var OldUOMCode = Utils.valNull(AddressStateOld.StateName);
            if (value != OldUOMCode) sets += BusinessLogic.i3 + value;

            value = Utils.valNull(p.UpdatedBy.ToString(), true);
            var OldUpdatedBy = Utils.valNull(AddressStateOld.UpdatedBy.ToString(), true);
            if (value != OldUpdatedBy) sets += BusinessLogic.iA + value;

            value = Utils.valNull(Utils.ToDateString(p.UpdatedOn));
            var OldUpdatedOn = Utils.valNull(Utils.ToDateString(AddressStateOld.UpdatedOn));
            if (value != OldUpdatedOn) sets += BusinessLogic.iC + value;

            value = Utils.valNull(p.IsDeleted.ToString((CultureInfo.InvariantCulture)), true);
            var OldIsDeleted = Utils.valNull(AddressStateOld.IsDeleted.ToString((CultureInfo.InvariantCulture)), true);
            if (value != OldIsDeleted) sets += BusinessLogic.iD + value;

            // No differing field means no call and a null result.
            if (sets == "")
                return null;
            else
            {
                var dr = await Utils.K(AddressStateTable, sets.Substring(2), where.Substring(5).Replace(BusinessLogic.iE, BusinessLogic.iF));
                return DTO.AddressState(dr);
            }

        }
        /// <summary>
        /// Shared guard for edit and delete: exactly one stored row must exist and its
        /// SysRowVersion must match, or an exception is thrown. When UpdatedBy and CreatedBy both
        /// have values and differ, a CompanySettings row whose EntryID equals the editor allows the
        /// change. Otherwise, if the session and creator query returns an active, non-deleted row,
        /// the role lookup for the editor in the creator's company must return a first value other
        /// than DefaultFlag.
        /// </summary>
        private async static Task<AddressState> ValidateAddressState(AddressState p)
        {
            var a = await AddressState(p.EntryID);
            if (a == null || a.Count != 1)
                throw new Exception("Technical Exception: Please contact technical support.");

            var c = a[0];
            if (c.SysRowVersion != p.SysRowVersion)
                throw new Exception("Date has been changed by other user. Please refresh and try again.");

            // Returns at once when the editor is the creator or either id is missing.
            if (!(p.UpdatedBy.HasValue && c.CreatedBy.HasValue && c.CreatedBy.Value != p.UpdatedBy.Value))
                return c;

            var DBConfig = await DTO.Config("select * from CompanySettings where EntryID='" + p.UpdatedBy.Value.ToString() + "'");

            if (DBConfig != null && DBConfig.Count > 0)
                return c;

            var DBUserData = await DTO.UserData(
                "select A.UserEntryID, E.UserName" +
                ", isnull(E.IsCompanyAdmin, 0) as IsCompanyAdmin" +
                ", isnull(A.IsSuperAdmin, 0) as IsSuperAdmin" +
                ", C.ProductCode, isnull(F.IsActive, 0) as IsActive" +
                ", isnull(F.IsDeleted, 1) as IsDeleted" +
                " from " + ASPNETUsers +
                " as E inner join " + Session +
                " as A on E.EntryID = A.UserEntryID" +
                " and A.UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, NullValue) +
                " and A.SessionID=" + Utils.GetSessionValue(Sessions.SessionID, NullValue) +
                " inner join dv_settings_product as C on A.ProductCode = C.ProductCode" +
                " inner join CompanySettings as F on F.EntryID = " + c.CreatedBy.Value.ToString()
                + " and F.IsActive=" + 1.ToString() + " and F.IsDeleted=" + 0.ToString()
                );
            // When this query finds nothing, or its first row is inactive or deleted, the role
            // check is skipped and the row is returned.
            if (DBUserData != null && DBUserData.Count > 0 && DBUserData[0].IsActive
                && !DBUserData[0].IsDeleted)
            {
                //roleid only valid if user within that company

                var DTDBUserRole = await Utils.GetDTAsync(
                    "select roleentryid from dv_settings_userrole " +
                    "where userentryid = " + p.UpdatedBy.Value.ToString() +
                    " and companyentryid=" + c.CreatedBy.Value.ToString() +
                    "", false, "", "");
                // Only the first column of the first role row is examined; no row also counts as a
                // refusal.
                if (DTDBUserRole == null || DTDBUserRole.Rows.Count == 0
                    || DTDBUserRole.Rows[0][0].ToString() == DefaultFlag)
                    throw new Exception("There is problem in company settings. Please contact support team.");
                DTDBUserRole = null;
            }

            DBConfig = null;
            DBUserData = null;

            return c;
        }
    }
}
