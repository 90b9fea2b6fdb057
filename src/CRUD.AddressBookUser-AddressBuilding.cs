/*
 * Contains the reads for AddressBookUser, HistoryComment, Role and Module, an editability check
 * for AddressBookUser, and create, read and update for AddressBuilding. Query text comes from the
 * ALL builders or the global.Crud read, insert and update constants with values appended, and each
 * SqlDataReader goes to the matching DTO converter. AddressBookUserEditable and
 * AddressBuildingUpdate follow the same sequence: reload the stored row by EntryID and require a
 * matching SysRowVersion. When updater and creator differ, they then check Config, the creator's
 * user record and the editableAccount setting before allowing the change. Create and update build
 * their SQL pieces by concatenation, using Utils.valNull for values and
 * Utils.SingleQuotesExceptNull for text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //***********************************************************************************************************************************
        #region "AddressBook"
        public static async Task<List<AddressBookUser>> AddressBookUser()
        {
            // Reads the first default page of address book users.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AddressBookUser.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AddressBookUser(dr);
        }

        public static async Task<List<AddressBookUser>> AddressBookUser(int entryId)
        {
            // Appends the id, formatted with the invariant culture, to the AddressBookUser read
            // text.
            SqlDataReader dr = await Utils.V(global.Crud.Read.AddressBookUser + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressBookUser(dr);
        }

        public static async Task<List<AddressBookUser>> AddressBookUser(string type, int offset, int limit)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AddressBookUser.ALL(type, offset, limit));
            return DTO.AddressBookUser(dr);
        }

        /// <summary>
        /// filter is appended after the ALL text only once IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<AddressBookUser>> AddressBookUser(string type, int offset, int limit, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AddressBookUser.ALL(type, offset, limit) + filter);
            return DTO.AddressBookUser(dr);
        }


        /// <summary>
        /// Each argument either equals global.Common.NoValue after lowercasing or passes its own
        /// check: GetListType and page must parse as int, and SearchText may be at most 50
        /// characters. Each failure throws a message from translate.get. A null argument throws at
        /// ToLower.
        /// </summary>
        public static async Task<List<AddressBookUser>> AddressBookUser(string GetListType, string page, string SearchText)
        {
            if(GetListType.ToLower() != global.Common.NoValue)
            {
                if(!int.TryParse(GetListType,out int temp))
                    throw new Exception(translate.get(88016));
            }
            if(page.ToLower() != global.Common.NoValue)
            {
                if (!int.TryParse(page, out int temp))
                    throw new Exception(translate.get(77720));
            }
            if(SearchText.ToLower() != global.Common.NoValue)
            {
                if(SearchText.Length>50)
                    throw new Exception(translate.get(174238));
            }
            // Joins the search read text, list type, page and search text with
            // global.Common.Comma. Only the search text is quoted, because the other two are
            // integers or the NoValue text.
            SqlDataReader dr = await Utils.V(global.Crud.Read.AddressBookUserBySearch + GetListType + global.Common.Comma + page
                                                                   + global.Common.Comma + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(SearchText));
            return DTO.AddressBookUser(dr);
        }

        public static async Task<List<AddressBookUser>> AddressBookUser(string type, string searchType, int listType, int offset, int limit)
        {
            // Appends GroupBy, then searchType and listType joined by Comma, after the ALL text.
            // searchType goes in exactly as given.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AddressBookUser.ALL(type,offset,limit)
                                             + global.SQLItem.GroupBy + searchType + global.Common.Comma + listType.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressBookUser(dr);
        }

        /// <summary>
        /// Returns the stored copy of b's row, or throws when the row is missing or duplicated, the
        /// row version differs, or the updater may not edit a record created by someone else. The
        /// caller should write using b only after this returns.
        /// </summary>
        public static async Task<AddressBookUser> AddressBookUserEditable(AddressBookUser b)
        {
            //check editable
            AddressBookUser temp;
            List<AddressBookUser> entity = await CRUD.AddressBookUser(b.EntryID);
            if (entity == null || entity.Count != 1) throw new Exception(translate.get(88021));
            temp = entity[0];
            if (temp.SysRowVersion != b.SysRowVersion) throw new Exception(translate.get(88092));
            // The permission chain runs only when both ids are known and differ. An update by the
            // creator, or with no updater set, skips it.
            if (b.UpdatedBy.HasValue && temp.CreatedBy.HasValue && temp.CreatedBy.Value != b.UpdatedBy.Value)
            {
                // Here only an empty Config result leads to further checks; any row for the
                // "editable" key of this updater allows the edit at once.
                List<Config> cfglist = await DTO.Config("editable" + b.UpdatedBy.Value.ToString() + "200");
                if (cfglist == null || cfglist.Count == 0)
                {
                    // The lookup key combines the session user id and session id, with NoValue as
                    // the default when either is missing, and the creator id. The other numeric
                    // parts of the key are fixed.
                    List<UserData> evalUserList = await DTO.UserData("getbyentryid" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global.Common.NoValue) + "-1-"
                                                                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global.Common.NoValue) + "-"
                                                                    + temp.CreatedBy.Value.ToString() + "-" + 1.ToString() + "-2-" + 1.ToString());
                    // When the creator's record is missing, inactive or deleted, no setting is
                    // read and the edit is allowed.
                    if (evalUserList != null && evalUserList.Count > 0 && evalUserList[0].IsActive && !evalUserList[0].IsDeleted)
                    {
                        // Reads PropertyValue from a non-deleted editableAccount row in
                        // config.CUSTOMER_Data owned by the updater or the creator. A null or
                        // negative EntryByUserFK counts as 0, so both -3 and null compare as 0,
                        // while 12 stays 12. If several rows match, the variable keeps one of
                        // their values, in no defined order. The final select returns
                        // global.Common.yes when the variable is null or -1, and the stored value
                        // otherwise.
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("declare @accessEditable as sql_variant; select @accessEditable = PropertyValue from config.CUSTOMER_Data "
                                                                                    + "where IsDeleted=0 and PropertyName like 'editableAccount' and iif(isnull(EntryByUserFK,-1)<0,0,isnull(EntryByUserFK,0)) "
                                                                                    + "in (" + b.UpdatedBy.Value.ToString() + global.Common.Comma + temp.CreatedBy.Value.ToString() + "); "
                                                                                    + "select iif(isnull(@accessEditable,-1)=-1,convert(sql_variant," + global.Common.yes + "),@accessEditable);",
                                                                                    false, "", "");
                        // Only an explicit global.Common.no, or no result at all, refuses the
                        // edit.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global.Common.no)
                        {
                            throw new Exception(translate.get(90896));
                        }
                    }
                }
            }
            return temp;
        }

        #endregion





        //***********************************************************************************************************************************
        #region "Address: Building"
        public static async Task<List<AddressBuilding>> AddressBuilding(AddressBuilding b)
        {
            // Create-time business validation runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(b, Utils.CrudAction.Create);
            // Four strings are built in step: insertItems holds name, separator and value for a
            // subset of columns; insertValues holds @Name placeholders; musts holds the values;
            // bvalsPost holds column-equals-value pieces for Utils.I.
            string insertItems = "",insertValues="",bvalsPost="",musts = "";
            string temp = Utils.valNull(b.AddressStreetFK.ToString(CultureInfo.InvariantCulture),true);
            // Only AddressStreetFK, StreetNumber, LocationName and BuildingNameOrNumber go into
            // insertItems, and its entries are joined without a separator between them.
            insertItems = insertItems + DBCol.AddressBuilding.AddressStreetFK.ToString() + global.Common.Comma + temp;
            musts = musts + global.Common.Comma + temp;
            // insertValues and musts must list the same fields in the same order, so a column
            // added to one must be added to the other at the same position.
            insertValues += "@" + DBCol.AddressBuilding.AddressStreetFK.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.AddressStreetFK + global.Common.EqualTo + global.Common.AlNull + temp;
            temp = Utils.valNull(b.StreetNumber.ToString(CultureInfo.InvariantCulture), true);
            insertItems = insertItems + DBCol.AddressBuilding.StreetNumber.ToString() + global.Common.Comma + temp;
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.StreetNumber.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.StreetNumber + global.Common.EqualTo + global.Common.AlNull + temp;
            temp = Utils.valNull(b.LocationName);
            insertItems = insertItems + DBCol.AddressBuilding.LocationName.ToString() + global.Common.Comma + temp;
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.LocationName.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.LocationName + global.Common.EqualTo + global.Common.AlNull + temp;
            // GoogleStreetName and the fields after it are not added to insertItems, only to the
            // other three strings.
            temp = Utils.valNull(b.GoogleStreetName);
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.GoogleStreetName.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.GoogleStreetName + global.Common.EqualTo + global.Common.AlNull + temp;
            // A null Lat becomes an empty string before valNull, and Lng and
            // BuildingFootPrintSquareMeter are treated the same way. Non-null values use the
            // invariant culture, so a value such as 51.5 keeps its dot.
            temp = Utils.valNull(b.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.Lat.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.Lat + global.Common.EqualTo + global.Common.AlNull + temp;
            temp = Utils.valNull(b.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.Lng.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.Lng + global.Common.EqualTo + global.Common.AlNull + temp;
            temp = Utils.valNull(b.BuildingNameOrNumber);
            insertItems = insertItems + DBCol.AddressBuilding.BuildingNameOrNumber.ToString() + global.Common.Comma + temp;
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.BuildingNameOrNumber.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.BuildingNameOrNumber + global.Common.EqualTo + global.Common.AlNull + temp;
            temp = Utils.valNull(b.BuildingFootPrintSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.BuildingFootPrintSquareMeter.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.BuildingFootPrintSquareMeter + global.Common.EqualTo + global.Common.AlNull + temp;
            temp = Utils.valNull(b.FloorCount.ToString(), true);
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.FloorCount.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.FloorCount + global.Common.EqualTo + global.Common.AlNull + temp;
            temp = Utils.valNull(b.PlotFK.ToString(), true);
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.PlotFK.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.PlotFK + global.Common.EqualTo + global.Common.AlNull + temp;
            temp = Utils.valNull(b.CreatedBy.ToString(), true);
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.CreatedBy.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.CreatedBy + global.Common.EqualTo + global.Common.AlNull + temp;
            temp = Utils.valNull(Utils.ToDateString(b.CreatedOn));
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.CreatedOn.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.CreatedOn + global.Common.EqualTo + global.Common.AlNull + temp;
            // UpdatedBy and UpdatedOn are always set to global.Common.NoValue on create, whatever
            // b holds.
            temp = global.Common.NoValue;
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.UpdatedBy.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.UpdatedBy + global.Common.EqualTo + global.Common.AlNull + temp;
            temp = global.Common.NoValue;
            musts = musts + global.Common.Comma + temp;
            insertValues += "@" + DBCol.AddressBuilding.UpdatedOn.ToString() + global.Common.Comma;
            bvalsPost = bvalsPost + global.SQLItem.Alias + DBCol.AddressBuilding.UpdatedOn + global.Common.EqualTo + global.Common.AlNull + temp;
            temp = global.Common.Ft;
            musts = musts + global.Common.Comma + temp;
            // IsDeleted has no DBCol entry, so its placeholder and column name are written as
            // literals. Its value comes from global.Common.Ft.
            insertValues += "@IsDeleted,";
            bvalsPost = bvalsPost + global.SQLItem.Alias + "IsDeleted" + global.Common.EqualTo + global.Common.AlNull + temp;
            // TrimEnd drops the trailing comma of the last placeholder. The two Substring(2) calls
            // drop the leading characters of the first musts and bvalsPost piece. Substring(5)
            // trims the start of insertItems, and Replace puts a line break before each separator.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I(global.Crud.Insert.AddressBuilding,
                                                                   insertValues.TrimEnd(','),
                                                                   musts.Substring(2),
                                                                   bvalsPost.Substring(2),
                                                                   insertItems.Substring(5).Replace(global.Common.Comma, global.Common.Crlf + global.Common.Comma));
            return DTO.AddressBuilding(dr);

        }
        public static async Task<List<AddressBuilding>> AddressBuilding()
        {
            // Passing -1 as both ints to ALL is how this overload asks for all buildings.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AddressBuilding.ALL("",-1,-1));
            return DTO.AddressBuilding(dr);
        }

        /// <summary>
        /// Checks that the caller may edit the building, then updates a fixed set of columns and
        /// returns the rows read back through DTO.AddressBuilding.
        /// </summary>
        public async static Task<List<AddressBuilding>> AddressBuildingUpdate(AddressBuilding b)
        {
            //check editable
            AddressBuilding temp;
            // The stored row is loaded with ListType.All as its number text, so the list type does
            // not hide the row.
            List<AddressBuilding> entity = await CRUD.AddressBuilding(b.EntryID, Convert.ToInt32(global.ListType.All).ToString());
            // Any count other than one refuses the update with the same message used elsewhere for
            // a record that is not editable.
            if (entity.Count != 1) throw new Exception(translate.get(88021));
            temp = entity[0];
            if (temp.SysRowVersion != b.SysRowVersion) throw new Exception(translate.get(88092));
            if (b.UpdatedBy.HasValue && temp.CreatedBy.HasValue && temp.CreatedBy.Value != b.UpdatedBy.Value)
            {          
                // An empty Config result for this updater leads to the user and setting checks;
                // any row allows the edit at once.
                List<Config> cfglist = await DTO.Config("editable" + b.UpdatedBy.Value.ToString() + "200");
                if(cfglist==null || cfglist.Count == 0)
                {
                    // GetSessionValue is called without a default here, and the remaining numeric
                    // parts of the key are fixed.
                    List<UserData> evalUserList = await DTO.UserData("getbyentryid" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "-1-"
                                                                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "-"
                                                                    + temp.CreatedBy.Value.ToString() + "-1-2-1");
                    if (evalUserList != null && evalUserList.Count > 0 && evalUserList[0].IsActive && !evalUserList[0].IsDeleted)
                    {
                        // Same editableAccount query as in AddressBookUserEditable. UpdatedBy and
                        // CreatedBy are both known to have values here, so they appear as plain
                        // numbers in the IN list.
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("declare @accessEditable as sql_variant; select @accessEditable = PropertyValue from config.CUSTOMER_Data "
                                                                                    + "where IsDeleted=0 and PropertyName like 'editableAccount' and iif(isnull(EntryByUserFK,-1)<0,0,isnull(EntryByUserFK,0)) "
                                                                                    + "in (" + b.UpdatedBy + global.Common.Comma + temp.CreatedBy + "); "
                                                                                    + "select iif(isnull(@accessEditable,-1)=-1,convert(sql_variant," + global.Common.yes + "),@accessEditable);");
                        // An empty result, or an explicit global.Common.no, refuses the update.
                        if(dt==null || dt.Rows.Count==0 || dt.Rows[0][0].ToString() == global.Common.no)
                        {
                            throw new Exception(translate.get(90896));
                        }

                    }
                }
            }
            // UpdatedOn comes from the server's local clock, not from b.
            DateTime curDate = DateTime.Now;
            // Writes nine columns: AddressBuildingTypeFK, FloorCount, BuildingNameOrNumber,
            // BuildingFootPrintSquareMeter, UseType1FK, UseType2FK, UpdatedBy, UpdatedOn and
            // Comments. Each pair is joined to the next with global.Common.Altogether. Text
            // columns use Equal and SingleQuotesExceptNull, and numbers use Dash and valNull with
            // true. Columns set at create such as AddressStreetFK are not changed.
            string setString = DBCol.AddressBuilding.AddressBuildingTypeFK + global.Common.Dash + Utils.valNull(b.AddressBuildingTypeFK.ToString(), true) + global.Common.Altogether
                                + DBCol.AddressBuilding.FloorCount + global.Common.Dash + Utils.valNull(b.FloorCount.ToString(), true) + global.Common.Altogether
                                + DBCol.AddressBuilding.BuildingNameOrNumber + global.Common.Equal + Utils.SingleQuotesExceptNull(b.BuildingNameOrNumber) + global.Common.Altogether
                                + DBCol.AddressBuilding.BuildingFootPrintSquareMeter + global.Common.Dash + Utils.valNull(b.BuildingFootPrintSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true) + global.Common.Altogether
                                + DBCol.AddressBuilding.UseType1FK + global.Common.Dash + Utils.valNull(b.UseType1FK.ToString(), true) + global.Common.Altogether
                                + DBCol.AddressBuilding.UseType2FK + global.Common.Dash + Utils.valNull(b.UseType2FK.ToString(), true) + global.Common.Altogether
                                + DBCol.AddressBuilding.UpdatedBy + global.Common.Dash + Utils.valNull(b.UpdatedBy.ToString(), true) + global.Common.Altogether
                                + DBCol.AddressBuilding.UpdatedOn + global.Common.Dash + Utils.valNull(Utils.ToDateString(curDate)) + global.Common.Altogether
                                + DBCol.AddressBuilding.Comments + global.Common.Equal + Utils.SingleQuotesExceptNull(b.Comments);
            // valUpdate receives the update target, the set text, a SysRowVersion condition
            // holding b's row version as quoted Base64 text, and an EntryID condition. UV runs the
            // result and returns a reader.
            SqlDataReader dr = await Utils.UV(Utils.valUpdate(global.Crud.Update.AddressBuilding + global.Common.EmptyOrSpace,setString,global.SQLItem.SysRowVersion + global.Common.Equal + Utils.SingleQuotesExceptNull(Utils.SByteToBase64String(b.SysRowVersion)),
                                                             global.SQLItem.EntryID + global.Common.Equal + b.EntryID));
            return DTO.AddressBuilding(dr);

        }


        /// <summary>
        /// Appends an equality condition after the ALL text. For entryId -1 the left side is the
        /// quoted NoValue text instead of the quoted column name, so the condition does not filter
        /// by the column, and the right side is always the quoted id.
        /// </summary>
        public async static Task<List<AddressBuilding>> AddressBuilding(int entryId, string GetListType)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AddressBuilding.ALL(GetListType, -1, -1)
                                                                    +  global.Common.And + Utils.SingleQuotesExceptNull((entryId==-1)?global.Common.NoValue:DBCol.AddressBuilding.P_EntryID.ToString())
                                                                    +global.Common.Crlf+global.Common.Equal+global.Common.Crlf+Utils.SingleQuotesExceptNull(entryId.ToString()));
            return DTO.AddressBuilding(dr);
        }
        #endregion




















        //***********************************************************************************************************************************
        #region "Common"
        public static async Task<List<HistoryComment>> HistoryComment(global.ListType type, int offset, int limit)
        {
            // Only the list type's integer value is appended to the HistoryComment read text.
            SqlDataReader dr = await Utils.V(global.Crud.Read.HistoryComment + Convert.ToInt32(type).ToString(CultureInfo.InvariantCulture));
            return DTO.HistoryComment(dr);
        }
        #endregion





        //***********************************************************************************************************************************
        #region "Identity CRUD"
        //***********************************************************************************************************************************
        #region "Role"
        public static async Task<List<Role>> Role(global.ListType type, int offset, int limit)
        {
            // Appends the list type's integer value to the Role read text.
            SqlDataReader dr = await Utils.V(global.Crud.Read.Role + Convert.ToInt32(type).ToString(CultureInfo.InvariantCulture));
            return DTO.Role(dr);
        }
        #endregion
        //***********************************************************************************************************************************
        #region "Module"
        public static async Task<List<Module>> Module(global.ListType type, int offset, int limit)
        {
            // Module rows are read with the RoleModule read text plus the list type's integer
            // value.
            SqlDataReader dr = await Utils.V(global.Crud.Read.RoleModule + Convert.ToInt32(type).ToString(CultureInfo.InvariantCulture));
            return DTO.Module(dr);
        }
        #endregion
        #endregion

    }
}
