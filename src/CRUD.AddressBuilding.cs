using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.AddressBookUser-AddressBuilding.cs
        public async static Task<System.Collections.Generic.List<AddressBuilding>> AddressBuilding()
        {
            var vRet = await V(ErpWeb.Services.Models.AddressBuilding.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)).ConfigureAwait(true);
            return DTO.AddressBuilding(vRet);
        }
        #endif

        public async static Task<System.Collections.Generic.List<AddressBuilding>> AddressBuildingByCompanyType(int Type)
        {
            var vRet = await V(global::A.OTWB.B(2507538) + Type.ToString(CultureInfo.InvariantCulture)).ConfigureAwait(true);
            return DTO.AddressBuilding(vRet);
        }

        public async static Task<System.Collections.Generic.List<AddressBuilding>> AddressBuilding(string Keyword, string OnlySellers, string StreetEntryIDsOrEmpty, string AllPostalAreasOrEmpty)
        {
            if (Keyword.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Keyword, out _))
                throw new Exception(global::A.OTWB.B(2507609));
            if (OnlySellers.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(OnlySellers, out _))
                throw new Exception(global::A.OTWB.B(2507700));
            if (StreetEntryIDsOrEmpty.ToLower() != global::A.OTWB.B(1525) && StreetEntryIDsOrEmpty.Length > 550)
                throw new Exception(global::A.OTWB.B(2507785));
            if (AllPostalAreasOrEmpty.ToLower() != global::A.OTWB.B(1525) && AllPostalAreasOrEmpty.Length > 150)
                throw new Exception(global::A.OTWB.B(2507915));

            var vRet = await V($"{A.OTWB.B(2508051)}{Keyword}{A.OTWB.B(2507053)}{OnlySellers}{A.OTWB.B(2378520)}{SingleQuotesExceptNull(StreetEntryIDsOrEmpty)}{A.OTWB.B(2508185)}{SingleQuotesExceptNull(AllPostalAreasOrEmpty)}").ConfigureAwait(true);
            return DTO.AddressBuilding(vRet);
        }

        public async static Task<System.Collections.Generic.List<AddressBuilding>> AddressBuilding(string Keyword, int Offset, int FetchLimit)
        {
            var vRet = await V(ErpWeb.Services.Models.AddressBuilding.ALL(Keyword, Offset, FetchLimit)).ConfigureAwait(true);
            return DTO.AddressBuilding(vRet);
        }

        public async static Task<int> AddressBuildingDelete(AddressBuilding AddressBuilding)
        {
            await BusinessLogic.ValidateBeforePost(AddressBuilding, Utils.CrudAction.Delete).ConfigureAwait(true);
            string QSValues = "";
            string valForDB = "";

            await CRUD.AddressBuildingCheckBeforeChange(AddressBuilding).ConfigureAwait(true);
            valForDB = AddressBuilding.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valForDB))
                valForDB = global::A.OTWB.B(1525);
            QSValues = $"{QSValues}{A.OTWB.B(1492638)}{valForDB}";

            return await M(global::A.OTWB.B(2507495), QSValues.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))).ConfigureAwait(true);
        }

        public async static Task<AddressBuilding> AddressBuildingCheckBeforeChange(AddressBuilding AddressBuilding)
        {
            var AR = await CRUD.AddressBuilding(AddressBuilding.EntryID).ConfigureAwait(true);

            if (AR is null || AR.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            var item = AR[0];
            if (!(item.SysRowVersion == AddressBuilding.SysRowVersion))
                throw new Exception(global::A.OTWB.B(1492740));
            if (AddressBuilding.UpdatedBy.HasValue && item.CreatedBy.HasValue && item.CreatedBy.Value != AddressBuilding.UpdatedBy.Value)
            {
                var configs = await DTO.Config($"{A.OTWB.B(14533)}{AddressBuilding.UpdatedBy.Value.ToString()}{A.OTWB.B(14705)}").ConfigureAwait(true);
                if (configs != null && configs.Count > 0)
                    return item;

                var users = await DTO.UserData($"{A.OTWB.B(393123)}{GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))}{A.OTWB.B(16392)}{GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))}{A.OTWB.B(393186)}{item.CreatedBy.Value.ToString()}{A.OTWB.B(16452)}{1.ToString()}{A.OTWB.B(16477)}{1.ToString()}").ConfigureAwait(true);
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await GetDTAsync($"{A.OTWB.B(1492892)}{AddressBuilding.UpdatedBy.Value.ToString()}{A.OTWB.B(2226)}{item.CreatedBy.Value.ToString()}{A.OTWB.B(1492969)}", false, "", "").ConfigureAwait(true);
                    if (dt is null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return item;
        }

        public async static Task<System.Collections.Generic.List<AddressBuilding>> AddressBuildingPost(AddressBuilding AddressBuilding)
        {
            await BusinessLogic.ValidateBeforePost(AddressBuilding, Utils.CrudAction.Edit).ConfigureAwait(true);
            string QSValues = "";
            string sqlValues = "";
            string valForDB = "";
            string valForDBOld = "";

            var OldValues = await CRUD.AddressBuildingCheckBeforeChange(AddressBuilding).ConfigureAwait(true);
            valForDB = valNull(AddressBuilding.EntryID.ToString(CultureInfo.InvariantCulture), true);
            QSValues = $"{QSValues}{A.OTWB.B(1492638)}{valForDB}";
            valForDB = valNull(AddressBuilding.AddressStreetFK.ToString(CultureInfo.InvariantCulture), true);
            valForDBOld = valNull(OldValues.AddressStreetFK.ToString(CultureInfo.InvariantCulture), true);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(1763464)}{valForDB}";
            valForDB = valNull(AddressBuilding.StreetNumber.ToString(CultureInfo.InvariantCulture), true);
            valForDBOld = valNull(OldValues.StreetNumber.ToString(CultureInfo.InvariantCulture), true);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(2507123)}{valForDB}";
            valForDB = valNull(AddressBuilding.LocationName);
            valForDBOld = valNull(OldValues.LocationName);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(2377773)}{valForDB}";
            valForDB = valNull(AddressBuilding.GoogleStreetName);
            valForDBOld = valNull(OldValues.GoogleStreetName);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(1530046)}{valForDB}";
            valForDB = valNull(AddressBuilding.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            valForDBOld = valNull(OldValues.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(1498695)}{valForDB}";
            valForDB = valNull(AddressBuilding.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            valForDBOld = valNull(OldValues.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(1498723)}{valForDB}";
            valForDB = valNull(AddressBuilding.BuildingNameOrNumber);
            valForDBOld = valNull(OldValues.BuildingNameOrNumber);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(2507260)}{valForDB}";
            valForDB = valNull(AddressBuilding.BuildingFootPrintSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            valForDBOld = valNull(OldValues.BuildingFootPrintSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(2507372)}{valForDB}";
            valForDB = valNull(AddressBuilding.FloorCount.ToString(), true);
            valForDBOld = valNull(OldValues.FloorCount.ToString(), true);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(2507464)}{valForDB}";
            valForDB = valNull(AddressBuilding.PlotFK.ToString(), true);
            valForDBOld = valNull(OldValues.PlotFK.ToString(), true);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(2008152)}{valForDB}";
            valForDB = valNull(AddressBuilding.UpdatedBy.ToString(), true);
            valForDBOld = valNull(OldValues.UpdatedBy.ToString(), true);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(1492412)}{valForDB}";
            valForDB = valNull(ToDateString(AddressBuilding.UpdatedOn));
            valForDBOld = valNull(ToDateString(OldValues.UpdatedOn));
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(1492464)}{valForDB}";
            valForDB = valNull(AddressBuilding.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valForDBOld = valNull(OldValues.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valForDB != valForDBOld)
                sqlValues = $"{sqlValues}{A.OTWB.B(1492516)}{valForDB}";

            // No changes
            if (sqlValues == "")
                return null;

            var vRet = await K(global::A.OTWB.B(2507495), sqlValues.Substring(2), QSValues.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))).ConfigureAwait(true);
            return DTO.AddressBuilding(vRet);
        }

        public async static Task<System.Collections.Generic.List<AddressBuilding>> AddressBuilding(string Keyword, int Offset, int FetchLimit, string PostalAreaIDsToFilter)
        {
            var tcs = new TaskCompletionSource<System.Collections.Generic.List<AddressBuilding>>();

            QuerySettings MyQuerySettings = new QuerySettings() { SearchByColumns = ErpWeb.Services.Models.AddressBuilding.GetSearchColumns(), SearchFor = Keyword.ToLower(), SortByColumns = ErpWeb.Services.Models.AddressBuilding.GetSortByColumns(), FetchLimit = FetchLimit, Offset = Offset, WhereClause = BusinessLogic.FormatParameterString(PostalAreaIDsToFilter, 4, Validate.is_String_0orGreater, "PostalArea CSV does not contain 0 or more strings") };
            var vRet = await V(ErpWeb.Services.Models.AddressBuilding.ALL(MyQuerySettings)).ConfigureAwait(true);

            tcs.SetResult(DTO.AddressBuilding(vRet));
            return await tcs.Task.ConfigureAwait(true);
        }

        public async static Task<System.Collections.Generic.List<AddressBuilding>> AddressBuilding(string Keyword, string FilterColumn, int FilterValue, int Offset, int FetchLimit)
        {
            string quotedFilterColumn;
            using (var commandBuilder = new SqlCommandBuilder())
                quotedFilterColumn = commandBuilder.QuoteIdentifier(FilterColumn);
            var vRet = await V(ErpWeb.Services.Models.AddressBuilding.ALL(Keyword, Offset, FetchLimit) + global::A.OTWB.B(1493668) + quotedFilterColumn + global::A.OTWB.B(1493675) + FilterValue.ToString(CultureInfo.InvariantCulture)).ConfigureAwait(true);
            return DTO.AddressBuilding(vRet);
        }

        public static async Task<List<AddressBuilding>> AddressBuilding(int EntryID)
        {
            return DTO.AddressBuilding(await Utils.V("SELECT * FROM [dbo].[tbAddressBuilding] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
