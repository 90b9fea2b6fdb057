/*
 * Reads and writes prepaid parking attachment types and prepaid parking zones by building command
 * text and handing it to the Utils helpers, whose readers DTO turns into typed lists. Edits follow
 * a fixed order: ValidateBeforePost first, then load the stored record, then compare field by
 * field so that only changed columns are sent. GetOriginalRecord is the load-and-check step for
 * attachment types. It gets the record through the parameterised PrepaidParkingAttachmentType(int)
 * lookup at the end of the file, and it throws to stop a save when the record is missing, stale or
 * not editable by the updater.
 */
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Data;
using System.Globalization;
using ErpWeb.Services.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns the stored copy of X only if exactly one row exists for its EntryID and its
        /// SysRowVersion still matches, so an edit built on an older read is refused. Extra checks
        /// run only when both UpdatedBy and CreatedBy are set and differ. For example, UpdatedBy 5
        /// and CreatedBy 7 trigger them, while 7 and 7 return at once.
        /// </summary>
        public static async Task<PrepaidParkingAttachmentType> GetOriginalRecord(PrepaidParkingAttachmentType X)
        {
            var Zz = await CRUD.PrepaidParkingAttachmentType(X.EntryID);
            if (Zz == null || Zz.Count != 1) throw new Exception("This record could not be found!");
            PrepaidParkingAttachmentType Mz = Zz[0];
            if (Mz.SysRowVersion != X.SysRowVersion)
            {
                throw new Exception("This record has been changed by another user and is not available for editing!");
            }
            if (X.UpdatedBy.HasValue && Mz.CreatedBy.HasValue && Mz.CreatedBy != X.UpdatedBy)
            {
                // A Config row named DowntimeLoginAllowedUser plus the updater id, such as
                // DowntimeLoginAllowedUser5, lets the updater skip the user and group checks
                // below.
                var ConfigList = await DTO.Config("select Value from Config where Name = 'DowntimeLoginAllowedUser" + X.UpdatedBy.Value.ToString() + "'");
                if (ConfigList == null || ConfigList.Count == 0)
                {
                    // The WHERE clause needs UserData.EntryID to equal both the session user id
                    // and the record's creator, so a row comes back only when those two ids are
                    // the same. If no row matches, the group check is skipped and the record is
                    // returned.
                    List<UserData> Users = await DTO.UserData(@"select UserData.* from UserData 
                                                                        left join Entity on Entity.EntryID = UserData.EntityID "
                                                                      + " where UserData.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                                                                      + " and UserSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                                                                      + " and UserData.EntryID = " + Mz.CreatedBy.Value.ToString()
                                                                      + " and UserData.IsActive = " + (1).ToString()
                                                                      + " and UserData.IsDeleted = " + (0).ToString());
                    if (Users != null && Users.Count > 0 && Users[0].IsActive == true && Users[0].IsDeleted == false)
                    {
                        // Reads the groups of both users, for example "in (5, 7)", with the
                        // highest BrisavanRowIdentity first. Only that first row's UserGroupID is
                        // tested.
                        DataTable dtUserGroupForAttachments = await Utils.GetDTAsync(@"select UserGroupID from UserGroupUsers 
                                                                                                            left join UserData on UserData.EntryID = UserGroupUsers.UserID
                                                                                                            where UserGroupUsers.UserID in (" + X.UpdatedBy.Value.ToString() + ", " + Mz.CreatedBy.Value.ToString() + ") order by BrisavanRowIdentity desc");
                        // An empty result or a first UserGroupID of "0" stops the edit. Any other
                        // first value lets the record through.
                        if (dtUserGroupForAttachments == null || dtUserGroupForAttachments.Rows.Count == 0 || dtUserGroupForAttachments.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Sorry, you are not allowed to edit record");
                        }
                        dtUserGroupForAttachments = null;
                    }
                    Users = null;
                }
                ConfigList = null;
            }
            return Mz;
        }

        /// <summary>
        /// Passes the default page number and page size with an empty first argument to ALL, so the
        /// caller gets a single default page rather than every row.
        /// </summary>
        public static async Task<List<PrepaidParkingAttachmentType>> PrepaidParkingAttachmentTypeList()
        {
            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.PrepaidParkingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PrepaidParkingAttachmentType(sqlDataReader);
        }

        public static async Task<List<PrepaidParkingAttachmentType>> PrepaidParkingAttachmentTypeByZone(int ZoneID)
        {
            // The zone id is formatted with the invariant culture, so zone 12 always becomes
            // "@ZoneID = 12" whatever the server locale.
            SqlDataReader sqlDataReader = await MyCode.Utils.V("Dt=PrepaidParkingAttachmentType;Call PrepaidParkingAttachmentType_GetbyZone @ZoneID = " + ZoneID.ToString(CultureInfo.InvariantCulture));
            return DTO.PrepaidParkingAttachmentType(sqlDataReader);
        }

        public static async Task<List<PrepaidParkingAttachmentType>> PrepaidParkingAttachmentTypeByName(string PrepaidParkingAttachmentTypeName)
        {
            // The literal "null", in any letter case, skips the 150-character limit. Any other
            // name longer than 150 characters throws before any text is built.
            if (PrepaidParkingAttachmentTypeName.ToLower() != "null" && PrepaidParkingAttachmentTypeName.Length > 150)
                throw new Exception("Parameter PrepaidParkingAttachmentTypeName exceeding 150 characters");
            SqlDataReader sqlDataReader = await MyCode.Utils.V("Dt=PrepaidParkingAttachmentType;Call PrepaidParkingAttachmentType_GetByName @PrepaidParkingAttachmentTypeName = " + MyCode.Utils.SingleQuotesExceptNull(PrepaidParkingAttachmentTypeName));
            return DTO.PrepaidParkingAttachmentType(sqlDataReader);
        }

        /// <summary>
        /// The three values go to ALL in this order: order text, skip, take.
        /// </summary>
        public static async Task<List<PrepaidParkingAttachmentType>> PrepaidParkingAttachmentTypeList(string _OrderBy, int _Skip, int _Take)
        {
            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.PrepaidParkingAttachmentType.ALL(_OrderBy, _Skip, _Take));
            return DTO.PrepaidParkingAttachmentType(sqlDataReader);
        }

        public static async Task<List<PrepaidParkingAttachmentType>> PrepaidParkingAttachmentTypeByZone(string _OrderBy, string _Criteria, int ZoneID, int _Skip, int _Take)
        {
            // _Criteria must pass IsFilterCondition before it is placed after " WHERE ". The zone
            // id is then ANDed on, giving for example "WHERE <criteria> AND ZoneID = 3".
            if (!IsFilterCondition(_Criteria)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.PrepaidParkingAttachmentType.ALL(_OrderBy, _Skip, _Take) + " WHERE " + _Criteria + " AND ZoneID = " + ZoneID.ToString(CultureInfo.InvariantCulture));
            return DTO.PrepaidParkingAttachmentType(sqlDataReader);
        }

        public static async Task<List<PrepaidParkingAttachmentType>> PrepaidParkingAttachmentTypeList(string _OrderBy, int _Skip, int _Take, string _Criteria)
        {
            // _Criteria is appended directly after ALL's text with no keyword in between, so it
            // must carry its own leading clause. It is still checked by IsFilterCondition first.
            if (!IsFilterCondition(_Criteria)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.PrepaidParkingAttachmentType.ALL(_OrderBy, _Skip, _Take) + _Criteria);
            return DTO.PrepaidParkingAttachmentType(sqlDataReader);
        }

        /// <summary>
        /// Builds four strings side by side, each piece starting with a separator: ColumnString
        /// holds column names, MyStringB holds values, CS holds "column = value" pairs and
        /// MyStringA holds the match criteria. MyStringA uses only ZoneName.
        /// </summary>
        public static async Task<List<PrepaidParkingZone>> InsertPrepaidParkingZone(PrepaidParkingZone X)
        {
            await BusinessLogic.ValidateBeforePost(X, MyCode.Utils.CrudAction.Create);
            string ColumnString = "";
            string CS = "";
            string MyStringA = "", MyStringB = "", MyStringC ="";
            MyStringC = MyCode.Utils.valNull(X.ZoneName);
            MyStringA = MyStringA + " AND ZoneName = " + MyStringC;
            MyStringB = MyStringB + "," + MyStringC;
            ColumnString = ColumnString + ", ZoneName";
            CS = CS + ", ZoneName = " + MyStringC;
            MyStringC = MyCode.Utils.valNull(X.ColourCode);
            MyStringB = MyStringB + "," + MyStringC;
            ColumnString = ColumnString + ", ColourCode";
            CS = CS + ", ColourCode = " + MyStringC;
            MyStringC = MyCode.Utils.valNull(X.Notes);
            MyStringB = MyStringB + "," + MyStringC;
            ColumnString = ColumnString + ", Notes";
            CS = CS + ", Notes = " + MyStringC;
            MyStringC = MyCode.Utils.valNull(X.CreatedBy.ToString(), true);
            MyStringB = MyStringB + "," + MyStringC;
            ColumnString = ColumnString + ", CreatedBy";
            CS = CS + ", CreatedBy = " + MyStringC;
            MyStringC = MyCode.Utils.valNull(MyCode.Utils.ToDateString(X.CreatedOn));
            MyStringB = MyStringB + "," + MyStringC;
            ColumnString = ColumnString + ", CreatedOn";
            CS = CS + ", CreatedOn = " + MyStringC;
            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever X
            // carries.
            MyStringC = "null";
            MyStringB = MyStringB + "," + MyStringC;
            ColumnString = ColumnString + ", UpdatedBy";
            CS = CS + ", UpdatedBy = " + MyStringC;
            MyStringC = "null";
            MyStringB = MyStringB + "," + MyStringC;
            ColumnString = ColumnString + ", UpdatedOn";
            CS = CS + ", UpdatedOn = " + MyStringC;
            MyStringC = "0";
            MyStringB = MyStringB + "," + MyStringC;
            ColumnString = ColumnString + ", IsDeleted";
            CS = CS + ", IsDeleted = " + MyStringC;
            // The Substring calls strip each string's leading separator. ", ZoneName, ..." loses
            // ", ". ",v1,..." loses ",". " AND ZoneName = v" loses " AND " and becomes "ZoneName =
            // v".
            SqlDataReader sqlDataReader = await MyCode.Utils.I("PrepaidParkingZone", ColumnString.Substring(2), MyStringB.Substring(1), CS.Substring(2), MyStringA.Substring(5).Replace("@EntryID", "EntryID"));
            return DTO.PrepaidParkingZone(sqlDataReader);
        }

        /// <summary>
        /// Compares each editable field of X with the record returned by CRUD.PUT, after passing
        /// both through the same valNull or ToDateString conversion. A column is added to
        /// UpdateString only when its two texts differ. EntryID goes only into the criteria.
        /// </summary>
        public static async Task<List<PrepaidParkingZone>> UpdatePrepaidParkingZone(PrepaidParkingZone X)
        {
            await BusinessLogic.ValidateBeforePost(X, MyCode.Utils.CrudAction.Edit);
            String CriteriaString = "", UpdateString = "";
            string MyStringA, MyStringB;
            PrepaidParkingZone originalrecord = await CRUD.PUT(X);
            MyStringA = MyCode.Utils.valNull(X.EntryID.ToString(CultureInfo.InvariantCulture), true);
            CriteriaString = CriteriaString + ", EntryID = " + MyStringA;
            MyStringA = MyCode.Utils.valNull(X.ZoneName);
            MyStringB = MyCode.Utils.valNull(originalrecord.ZoneName);
            if(MyStringA != MyStringB)
            {
                UpdateString = UpdateString + ", ZoneName = " + MyStringA;
            }
            MyStringA = MyCode.Utils.valNull(X.ColourCode);
            MyStringB = MyCode.Utils.valNull(originalrecord.ColourCode);
            if(MyStringA != MyStringB) UpdateString = UpdateString + ", ColourCode = " + MyStringA;
            MyStringA = MyCode.Utils.valNull(X.Notes);
            MyStringB = MyCode.Utils.valNull(originalrecord.Notes);
            if(MyStringA != MyStringB) UpdateString = UpdateString + ", Notes = " + MyStringA;
            MyStringA = MyCode.Utils.valNull(X.UpdatedBy.ToString(), true);
            MyStringB = MyCode.Utils.valNull(originalrecord.UpdatedBy.ToString(), true);
            if(MyStringA != MyStringB) UpdateString = UpdateString + ", UpdatedBy = " + MyStringA;
            MyStringA = MyCode.Utils.valNull(MyCode.Utils.ToDateString(X.UpdatedOn));
            MyStringB = MyCode.Utils.valNull(MyCode.Utils.ToDateString(originalrecord.UpdatedOn));
            if(MyStringA != MyStringB) UpdateString = UpdateString + ", UpdatedOn = " + MyStringA;
            MyStringA = MyCode.Utils.valNull(X.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            MyStringB = MyCode.Utils.valNull(originalrecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(MyStringA != MyStringB) UpdateString = UpdateString + ", IsDeleted = " + MyStringA;
            // When every compared field is equal, nothing is sent and the method returns null, so
            // callers must treat null as "no change". If only Notes changed, ", Notes = v" is
            // trimmed to "Notes = v".
            if(UpdateString != "")
            {
                SqlDataReader sqlDataReader = await MyCode.Utils.K("PrepaidParkingZone", UpdateString.Substring(2), CriteriaString.Substring(2).Replace("@EntryID", "EntryID"));
                return DTO.PrepaidParkingZone(sqlDataReader);
            }
            return null;
        }

        public static async Task<List<PrepaidParkingAttachmentType>> PrepaidParkingAttachmentType(int EntryID)
        {
            // EntryID is bound as the @EntryID parameter rather than joined into the text. This is
            // the lookup GetOriginalRecord relies on.
            return DTO.PrepaidParkingAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbPrepaidParkingAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
