/*
 * Builds SQL text for the ChatBlockedList and ChatLogin tables and maps each result into model
 * lists through the DTO helpers. ChatBlockedList reads go by foreign key, by a PK/FK pair, or by
 * paged keyword search through ChatBlockedList.ALL. That search can add sorting, or a filter that
 * must first pass IsFilterCondition. ChatBlockedList_UpdateValidation reloads the stored row,
 * enforces its row version and an ownership rule that consults Config and UserData, and returns
 * the stored row. ChatLogin_New and ChatLogin_Update validate the model through
 * BusinessLogic.ValidateBeforePost, then assemble parallel column, parameter and value strings and
 * hand them to Utils.I or Utils.U.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ChatBlockedList CRUD 
        #region "ChatBlockedList CRUD"
        //=================
        public static async System.Threading.Tasks.Task<List<ChatBlockedList>> ChatBlockedListLookup(string KeyWords)
        { var dr = await Utils.V(Models.ChatBlockedList.ALL(KeyWords, Utils.PageNumberDefault, Utils.PageSizeDefault)); return DTO.ChatBlockedList(dr); }
        /// <summary>
        /// Looks rows up through the text built by Models.ChatBlockedList.FK.
        /// ChatBlockedList_UpdateValidation reaches this overload when it passes an EntryID.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ChatBlockedList>> ChatBlockedList(int FK)
        { var dr = await Utils.V(Models.ChatBlockedList.FK(FK)); return DTO.ChatBlockedList(dr); }
        /// <summary>
        /// PK and FK must each be the text null (any case) or an integer; otherwise an exception is
        /// thrown before any query is built.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ChatBlockedList>> ChatBlockedList(string PK, string FK)
        {
            int i;
            if (PK.ToLower() != "null" && !int.TryParse(PK, out i))
            { throw new Exception("PK must be an integer"); }
            if (FK.ToLower() != "null" && !int.TryParse(FK, out i))
            { throw new Exception("FK must be an integer"); }
            // A null PK becomes 'PK IS NULL', while FK is always written after '='. PK '5' and FK
            // '7' give '... where 1=1 and PK = 5 and FK= 7', and PK 'null' gives '... and PK IS
            // NULL and FK= 7'.
            var dr = await Utils.V("select * from [chat].[ChatBlockedList] where 1=1 and PK" + (PK.ToLower() == "null" ? " IS NULL" : " = " + PK) + " and FK= " + (FK));
            return DTO.ChatBlockedList(dr);

        }
        public static async System.Threading.Tasks.Task<List<ChatBlockedList>> ChatBlockedList(string KeyWords, int PageNumber, int PageSize)
        {
            var dr = await Utils.V(Models.ChatBlockedList.ALL(KeyWords, PageNumber, PageSize));
            return DTO.ChatBlockedList(dr);
        }
        public static async System.Threading.Tasks.Task<List<ChatBlockedList>> ChatBlockedList(string KeyWords, string SortingColumnName, int SortingField, int PageNumber, int PageSize)
        {
            // Single quotes in SortingColumnName are doubled, so O'Neil becomes 'O''Neil'. A null
            // name yields empty quotes, because the null-conditional result concatenates as an
            // empty string. SortingField is added as an invariant integer.
            var dr = await Utils.V(Models.ChatBlockedList.ALL(KeyWords, PageNumber, PageSize) + ",[SortingColumnName]= '" + SortingColumnName?.Replace("'", "''") + "', [SortingField]= " + SortingField.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ChatBlockedList(dr);
        }
        public static async System.Threading.Tasks.Task<List<ChatBlockedList>> ChatBlockedList(string KeyWords, int PageNumber, int PageSize, string Filter)
        {
            // Filter is appended with no separator after the ALL text, and only once
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.ChatBlockedList.ALL(KeyWords, PageNumber, PageSize) + Filter);
            return DTO.ChatBlockedList(dr);
        }

        /// <summary>
        /// Returns the stored row when the caller may update it and throws otherwise. The lookup
        /// must yield exactly one row, and the stored SysRowVersion must equal the incoming one.
        /// </summary>
        public static async System.Threading.Tasks.Task<ChatBlockedList> ChatBlockedList_UpdateValidation(ChatBlockedList ChatBlockedList)
        {
            var lst = await CRUD.ChatBlockedList(ChatBlockedList.EntryID);

            #region Versioning
            if (lst == null || lst.Count != 1) throw new Exception("Record not found");
            var rec_to_update = lst[0];

            if (rec_to_update.SysRowVersion != ChatBlockedList.SysRowVersion) throw new Exception("Data has been modified by other user.");
            #endregion
            #region Ownership

            // The ownership check runs only when both UpdatedBy and the stored CreatedBy have
            // values and differ. An update by the creator, or with either id missing, goes
            // straight to the return.
            if (ChatBlockedList.UpdatedBy.HasValue && rec_to_update.CreatedBy.HasValue && rec_to_update.CreatedBy.Value != ChatBlockedList.UpdatedBy.Value)
            {
                //db ownership is different
                //first get details of db updater user

                var requesterUser = await DTO.Config("Select * from Config where EntryID = " + ChatBlockedList.UpdatedBy.Value.ToString());
                // Any Config row for the updater's EntryID grants the update without checking the
                // creator.
                if (requesterUser != null && requesterUser.Count > 0) return rec_to_update;

                // The original creator is looked up in UserData using the session's user id and
                // session id, with page number and page size both 1.
                var old_owner = await DTO.UserData("select * from UserData where UserCategoryFK = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "' and SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "' and EntryID = " + rec_to_update.CreatedBy.Value.ToString() + " and PageNumber = " + 1.ToString() + " and PageSize=" + 1.ToString());
                // When the creator is missing, inactive or deleted, the update is allowed without
                // the super admin check.
                if (old_owner != null && old_owner.Count > 0 && old_owner[0].IsActive && old_owner[0].IsDeleted == false)
                {
                    //old owner is still active, and new owner user is super admin
                    var dr = await MyCode.Utils.GetDTAsync("Select IsSuperAdmin from UserData where UserCategoryFK = 1 and EntryID = " + ChatBlockedList.UpdatedBy.Value.ToString());
                    // The update is refused when the updater has no UserData row with
                    // UserCategoryFK 1, or when the first IsSuperAdmin value reads False.
                    if (dr == null || dr.Rows.Count == 0 || dr.Rows[0][0].ToString() == "False")
                    {
                        throw new Exception("Only super admin can delete other user's records.");
                    }
                    dr = null;
                }

                requesterUser = null;
                old_owner = null;
            }

            #endregion
            return rec_to_update;

        }
        #endregion
        #endregion



        #region ChatLogin CRUD 
        #region "ChatLogin CRUD"
        //=================





        public static async System.Threading.Tasks.Task<List<ChatLogin>> ChatLogin_New(ChatLogin ChatLogin)
        {
            // Validation against the Create action runs first, and an exception there stops the
            // insert. Each column then adds the same value to several accumulators. fld gets the
            // bracketed column name, _val the value, and prm the parameter name followed by the
            // value. val is filled only for PhoneCountryCodeFK, PhoneNumber and DeviceCount.
            await BusinessLogic.ValidateBeforePost(ChatLogin, Utils.CrudAction.Create);

            string fld = "";
            string prm = "";

            string val = "";
            string _val = "";

            // Numeric fields are formatted with the invariant culture, so the text is the same
            // whatever the server's regional settings.
            string valToStore = Utils.valNull(ChatLogin.PhoneCountryCodeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            prm += ",@PhoneCountryCodeFK" + valToStore;
            fld += ",[PhoneCountryCodeFK]";
            val += ",'" + valToStore;
            _val +=  "," + valToStore;

            valToStore = Utils.valNull(ChatLogin.PhoneNumber.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            prm += ",@PhoneNumber" + valToStore;
            fld += ",[PhoneNumber]";
            val += ",'" + valToStore;
            _val +=  "," + valToStore;
            valToStore = Utils.valNull(ChatLogin.ChatUserFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            prm += ",@ChatUserFK" + valToStore;
            fld += ",[ChatUserFK]";
            _val +=  "," + valToStore;

            valToStore = Utils.valNull(ChatLogin.UserDeviceFK.ToString(), true);
            prm += ",@UserDeviceFK" + valToStore;
            fld += ",[UserDeviceFK]";
            _val +=  "," + valToStore;

            valToStore = Utils.valNull(ChatLogin.DeviceID);
            prm += ",@DeviceID" + valToStore;
            fld += ",[DeviceID]";
            _val +=  "," + valToStore;


            valToStore = Utils.valNull(ChatLogin.WebToken);
            prm += ",@WebToken" + valToStore;
            fld += ",[WebToken]";
            _val +=  "," + valToStore;

            valToStore = Utils.valNull(ChatLogin.CreatedBy.ToString(), true);
            prm += ",@CreatedBy" + valToStore;
            fld += ",[CreatedBy]";
            _val +=  "," + valToStore;

            valToStore = Utils.valNull(Utils.ToDateString(ChatLogin.CreatedOn));
            prm += ",@CreatedOn" + valToStore;
            fld += ",[CreatedOn]";
            _val +=  "," + valToStore;

            // UpdatedOn and SysRowInsertDate are always stored as null and IsDeleted as False,
            // whatever the model carries.
            valToStore = "null";
            prm += ",@UpdatedOn" + valToStore;
            fld += ",[UpdatedOn]";
            _val +=  "," + valToStore;

            valToStore = "null";
            prm += ",@SysRowInsertDate" + valToStore;
            fld += ",[SysRowInsertDate]";
            _val +=  "," + valToStore;

            valToStore = "False";
            prm += ",@IsDeleted" + valToStore;
            fld += ",[IsDeleted]";
            _val +=  "," + valToStore;

            valToStore = Utils.valNull(ChatLogin.DeviceCount.ToString(), true);
            prm += ",@DeviceCount" + valToStore;
            fld += ",[DeviceCount]";
            val += ",'" + valToStore;
            _val +=  "," + valToStore;

            // The exec text for [chat].[ChatLogin_New] is passed first, followed by the trimmed
            // accumulators. The result is handed to DTO.ChatLogin and that list is returned.
            var dr = await Utils.I("exec [chat].[ChatLogin_New] ", fld.Substring(2), _val.Substring(2), prm.Substring(2), val.Substring(5).Replace(",null",","));
            return DTO.ChatLogin(dr);



        }


        public static async System.Threading.Tasks.Task<List<ChatLogin>> ChatLogin_Update(ChatLogin Obj)
        {
            // Validation for the Update action runs before any string is built. Three accumulators
            // are kept per column: prm pairs the parameter with the new value, upd holds the SET
            // assignment, and qry holds an AND-joined equality against the parameter. qry
            // therefore matches only rows whose current values equal all the new ones.
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Update);


            string valToStore = Utils.valNull(Obj.PhoneCountryCodeFK.ToString());
            string prm = ",@PhoneCountryCodeFK" + valToStore;
            string upd = ",[PhoneCountryCodeFK]" + "=" + valToStore;
            string qry = "[PhoneCountryCodeFK]" + "=@PhoneCountryCodeFK";

            valToStore = Utils.valNull(Obj.PhoneNumber.ToString());
            prm += ",@PhoneNumber" + valToStore;
            upd += ",[PhoneNumber]" + "=" + valToStore;
            qry +=" and [PhoneNumber]="+ "@PhoneNumber";
            valToStore = Utils.valNull(Obj.ChatUserFK.ToString());
            prm += ",@ChatUserFK" + valToStore;
            upd+= ",[ChatUserFK]" + "=" + valToStore;
             qry +=" and [ChatUserFK]="+ "@ChatUserFK";

            valToStore = Utils.valNull(Obj.UserDeviceFK.ToString());
            prm += ",@UserDeviceFK" + valToStore;
            upd += ",[UserDeviceFK]" + "=" + valToStore;
             qry +=" and [UserDeviceFK]="+ "@UserDeviceFK";


            valToStore = Utils.valNull(Obj.DeviceID);
            prm += ",@DeviceID" + valToStore;
            upd += ",[DeviceID]" + "=" + valToStore;
             qry +=" and [DeviceID]="+ "@DeviceID";

            valToStore = Utils.valNull(Obj.WebToken);
            prm += ",@WebToken" + valToStore;
            upd += ",[WebToken]" + "=" + valToStore;
             qry +=" and [WebToken]="+ "@WebToken";

            // IsActive and IsDeleted are assigned from their parameters in upd, instead of from
            // inline values like the other columns.
            prm += ",@IsActive" + Utils.valNull(Obj.IsActive.ToString());
            upd += ",[IsActive]" + "=@IsActive";
             qry +=" and [IsActive]=@IsActive";
            prm += ",@IsDeleted" + Utils.valNull(Obj.IsDeleted.ToString());
            upd += ",[IsDeleted]" + "=@IsDeleted";
             qry +=" and [IsDeleted]=@IsDeleted";

            valToStore = Utils.valNull(Obj.DeviceCount.ToString());
            prm += ",@DeviceCount" + valToStore;
            upd += ",[DeviceCount]" + "=" + valToStore;
            qry +=" and [DeviceCount]="+ "@DeviceCount";


            // ChatLogin_UpdateValidation runs only after the strings are built. Its returned row
            // supplies the stored EntryID and CreatedBy used below.
            var oldObj = await ChatLogin_UpdateValidation(Obj);

            // softUpdate is false only when UpdatedBy equals the stored CreatedBy and qry is
            // empty; in every other case it is true. Reading CreatedBy.Value throws when the
            // stored row has no creator.
            bool softUpdate = (Obj.UpdatedBy == oldObj.CreatedBy.Value && qry.Length == 0) ? false : true;



            if (softUpdate)
            {
                // This branch identifies the row by the stored EntryID plus the incoming
                // SysRowVersion, so a row changed since it was loaded is not matched.
                var dr = await Utils.U("exec [chat].[ChatLogin_Update] ", prm.Substring(2), upd.Substring(2),
                  "[EntryID]=@EntryID", "EntryID = " + oldObj.EntryID + " and [SysRowVersion]=@sysRowVersion",
                  "@EntryID" + Utils.valNull(Obj.EntryID.ToString()), "@sysRowVersion" + Utils.valNull(Obj.SysRowVersion.ToString()));
                return DTO.ChatLogin(dr);
            }
            else
            {
                // This branch adds qry to the EntryID and SysRowVersion match, so the row is
                // matched only when its current values equal every new value.
                var dr = await Utils.U("exec [chat].[ChatLogin_Update] ",
                prm.ToString().Substring(2), upd.Substring(2), "[EntryID]=EntryID",
                   "[EntryID]=@EntryID and [SysRowVersion]=@sysRowVersion and " + qry,
                   "@EntryID" + Utils.valNull(Obj.EntryID.ToString()), "@sysRowVersion" + Utils.valNull(Obj.SysRowVersion.ToString()));
                return DTO.ChatLogin(dr);
            }

        }

        #endregion
        #endregion





    }
}
