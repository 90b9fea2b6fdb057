/*
 * Provides the VerificationMode create, edit and delete paths and its lookups. Each one builds SQL
 * text inline and passes it to a Utils helper, and DTO.VerificationMode turns the returned reader
 * into a list. Edit and Delete first call the VerificationMode(VerificationMode) check. That check
 * reloads the row by EntryID, rejects a stale SysRowVersion and applies the ownership rule, so no
 * write is attempted on changed or foreign data. Create and Edit build separator-prefixed
 * fragments per column and strip the first separator just before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<VerificationMode>> Create(VerificationMode paramVerificationMode)
        {

            await BusinessLogic.ValidateBeforePost(paramVerificationMode, Utils.CrudAction.Create); //Auto Validation

            //Insert
            string DbQry = "";
            // _c collects column names, _v the matching values, DbQry column=value pairs and _e
            // AND-joined criteria. Each piece starts with its separator so that Substring can drop
            // the first one. After all fields, _c.Substring(1) reads
            // VerificationModeName,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted.
            string _c = "";
            string _v = "";
            string _e = "";

            //IsEntry:True //IDIsIdentity:False

            string MyValue;

            //VerificationModeName(String),Unique:False
            MyValue = Utils.valNull(paramVerificationMode.VerificationModeName);
            // Only VerificationModeName is added to _e, so the name alone forms the last argument
            // passed to I.
            _e = _e + " AND VerificationModeName = " + MyValue;
            _c = _c + ",VerificationModeName";
            _v = _v + "," + MyValue;
            DbQry = DbQry + ",VerificationModeName=" + MyValue;

            //CreatedBy(Int32?),Unique:False
            MyValue = Utils.valNull(paramVerificationMode.CreatedBy.ToString(), true);
            _c = _c + ",CreatedBy";
            _v = _v + "," + MyValue;
            DbQry = DbQry + ",CreatedBy=" + MyValue;

            //CreatedOn(DateTime?),Unique:False
            MyValue = Utils.valNull(Utils.ToDateString(paramVerificationMode.CreatedOn));
            _c = _c + ",CreatedOn";
            _v = _v + "," + MyValue;
            DbQry = DbQry + ",CreatedOn=" + MyValue;

            //UpdatedBy(Int32?),Unique:False
            MyValue = "null";
            // UpdatedBy, UpdatedOn and IsDeleted are written as fixed null, null and 0 whatever
            // the caller sent, so a new row never starts out updated or deleted.
            _c = _c + ",UpdatedBy";
            _v = _v + "," + MyValue;
            DbQry = DbQry + ",UpdatedBy=" + MyValue;

            //UpdatedOn(DateTime?),Unique:False
            MyValue = "null";
            _c = _c + ",UpdatedOn";
            _v = _v + "," + MyValue;
            DbQry = DbQry + ",UpdatedOn=" + MyValue;

            //IsDeleted(Boolean),Unique:False
            MyValue = "0";
            _c = _c + ",IsDeleted";
            _v = _v + "," + MyValue;
            DbQry = DbQry + ",IsDeleted=" + MyValue;

            // Substring(1) removes each list's leading comma, and _e.Substring(5) removes the
            // leading " AND " of its first criterion.
            SqlDataReader MyDataReader = await Utils.I("VerificationModeInsert", _c.Substring(1), _v.Substring(1), DbQry.Substring(1), _e.Substring(5).Replace("=null", " is null"));
            List<VerificationMode> MyList = DTO.VerificationMode(MyDataReader);
            return MyList;
        }

        public static async Task<List<VerificationMode>> Edit(VerificationMode paramVerificationMode)
        {

            await BusinessLogic.ValidateBeforePost(paramVerificationMode, Utils.CrudAction.Edit); //Auto Validation

            string DbQryOLD = "";
            string DbQryNEW = "";

            //IsDeleteChg:True
            //IsEntry:True //IDIsIdentity:False
            string MyValueOLD;
            string MyValueNEW;

            // The check returns the stored row. It is kept in MyItemNEW and read below as the old
            // values, while paramVerificationMode supplies the new ones.
            VerificationMode MyItemOLD = await CRUD.VerificationMode(paramVerificationMode);
            VerificationMode MyItemNEW = MyItemOLD;
            MyItemOLD = null;

            //ID(Int32)
            MyValueNEW = Utils.valNull(paramVerificationMode.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID goes only into DbQryOLD, which identifies the row for K; it is never
            // compared or changed.
            DbQryOLD += ",EntryID=" + MyValueNEW;

            //VerificationModeName(String)
            MyValueNEW = Utils.valNull(paramVerificationMode.VerificationModeName);
            MyValueOLD = Utils.valNull(MyItemNEW.VerificationModeName);
            // A field is added only when its valNull form differs from the stored one. CreatedBy
            // and CreatedOn are not examined, so editing never rewrites them. Example: changing
            // only the name gives DbQryNEW = ",VerificationModeName=<value>", which reaches K as
            // "VerificationModeName=<value>".
            if (MyValueOLD != MyValueNEW) DbQryNEW = DbQryNEW + ",VerificationModeName=" + MyValueNEW;

            //UpdatedBy(Int32?)
            MyValueNEW = Utils.valNull(paramVerificationMode.UpdatedBy.ToString(), true);
            MyValueOLD = Utils.valNull(MyItemNEW.UpdatedBy.ToString(), true);
            if (MyValueOLD != MyValueNEW) DbQryNEW = DbQryNEW + ",UpdatedBy=" + MyValueNEW;

            //UpdatedOn(DateTime?)
            MyValueNEW = Utils.valNull(Utils.ToDateString(paramVerificationMode.UpdatedOn));
            MyValueOLD = Utils.valNull(Utils.ToDateString(MyItemNEW.UpdatedOn));
            if (MyValueOLD != MyValueNEW) DbQryNEW = DbQryNEW + ",UpdatedOn=" + MyValueNEW;

            //IsDeleted(Boolean)
            MyValueNEW = Utils.valNull(paramVerificationMode.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            MyValueOLD = Utils.valNull(MyItemNEW.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (MyValueOLD != MyValueNEW) DbQryNEW = DbQryNEW + ",IsDeleted=" + MyValueNEW;

            // With no differences, K is never called and the result is null, not an empty list.
            if (DbQryNEW == "") return null;

            // Replace turns any =null in the key into " is null", because a SQL comparison with =
            // NULL matches no row.
            SqlDataReader MyDataReader = await Utils.K("VerificationModeUpdate", DbQryNEW.Substring(1), DbQryOLD.Substring(1).Replace("=null", " is null"));
            List<VerificationMode> MyList = DTO.VerificationMode(MyDataReader);
            return MyList;
        }

        public static async Task<int> Delete(VerificationMode paramVerificationMode)
        {

            await BusinessLogic.ValidateBeforePost(paramVerificationMode, Utils.CrudAction.Delete); //Auto Validation

            string DbQryOLD = "";
            string DbQryOLDComma = "";

            // Called only for its exceptions; the row it returns is dropped at once, so a stale or
            // foreign record stops the delete.
            VerificationMode MyItemOLD = await CRUD.VerificationMode(paramVerificationMode);
            MyItemOLD = null;

            DbQryOLD = paramVerificationMode.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(DbQryOLD)) DbQryOLD = "null";
            DbQryOLDComma = ",EntryID=" + DbQryOLD;

            // The key loses its leading comma before the call, and the integer M returns is passed
            // back unchanged.
            int SaveResult = await Utils.M("VerificationModeDelete", DbQryOLDComma.Substring(1).Replace("=null", " is null"));

            return SaveResult;
        }

        //CrudCheck                
        public static async Task<VerificationMode> VerificationMode(VerificationMode paramVerificationMode)
        {
            List<VerificationMode> MyVars = null;
            // Anything other than exactly one matching row throws, and so does a SysRowVersion
            // that differs from the caller's; both happen before the ownership check.
            MyVars = await CRUD.VerificationMode(paramVerificationMode.EntryID);
            VerificationMode MyItemOLD = null;

            if (MyVars != null && MyVars.Count == 1)
                MyItemOLD = MyVars[0];
            else
                throw new Exception("Concurreny Exception in data check");

            if (MyItemOLD.SysRowVersion != paramVerificationMode.SysRowVersion)
                throw new Exception("Concurreny Exception. Row modified by another user.");

            //Source Check
            if ((paramVerificationMode.UpdatedBy.HasValue && MyItemOLD.CreatedBy.HasValue) && (MyItemOLD.CreatedBy.Value != paramVerificationMode.UpdatedBy.Value))
            {
                // The ownership check runs only when UpdatedBy and the stored CreatedBy both have
                // values and differ. A Config entry for the editor's id skips the rest of the
                // check and the stored row is returned.
                List<Config> MyConfigs = await DTO.Config("ErpUserExcludeFromSourceCheck=" + paramVerificationMode.UpdatedBy.Value.ToString() + ";");
                if (MyConfigs == null || MyConfigs.Count == 0)
                {
                    // The query matches the session's user and session id, a role link to the
                    // stored CreatedBy value and an org chart link, all active and not deleted.
                    // Missing session values become the text null.
                    List<UserData> MyUsers = await DTO.UserData("Select * from UserData where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and UserDataID in (Select UserDataID from UserDataRole where RoleDataID=" + MyItemOLD.CreatedBy.Value.ToString() + " and IsDeleted=0 and IsActive=1) and EntryID in (Select UserDataID from UserDataOrgChart where OrgChartDataID=1 and IsDeleted=0 and IsActive=1) and IsActive=" + 1.ToString() + " and IsDeleted<>" + 1.ToString());

                    // CanEditData is asked only for a found user that is active and not deleted;
                    // otherwise the stored row is returned without that call.
                    if (MyUsers != null && MyUsers.Count > 0 && MyUsers[0].IsActive == true && MyUsers[0].IsDeleted == false)
                    {
                        DataTable dt = await Utils.GetDTAsync("Select CustomFunctions.CanEditData(" + paramVerificationMode.UpdatedBy.Value.ToString() + ", " + MyItemOLD.CreatedBy.Value.ToString() + ",1)", false, "", "");
                        // No table, no row, or a first cell of 0 blocks the change with an
                        // exception.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Transaction is blocked by the system. This record does not belong to User Group.");
                        }
                        dt = null;
                    }
                }
            }

            MyVars = null;
            return MyItemOLD;
        }

        public static async Task<List<VerificationMode>> VerificationMode()
        {
            // Passes an empty first argument and the default page number and size to ALL.
            SqlDataReader MyDataReader = await Utils.V(ErpWeb.Services.Models.VerificationMode.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<VerificationMode> MyList = DTO.VerificationMode(MyDataReader);
            return MyList;
        }

        public static async Task<List<VerificationMode>> VerificationMode(int paramEntryID)
        {
            // Filters on EntryID only, with no IsDeleted condition, so the check above still finds
            // rows flagged as deleted.
            SqlDataReader MyDataReader = await Utils.V("Select * from VerificationMode where EntryID=" + paramEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            List<VerificationMode> MyList = DTO.VerificationMode(MyDataReader);
            return MyList;
        }

        public static async Task<List<VerificationMode>> VerificationMode(string paramVerificationModeName)
        {
            // The literal null, in any letter case, is exempt from the 150-character limit and
            // searches for a missing name. Example: "NULL" yields where VerificationModeName IS
            // NULL, while a 151-character name throws before any query runs. A null argument
            // throws NullReferenceException at ToLower.
            if (paramVerificationModeName.ToLower() != "null" && paramVerificationModeName.Length > 150)
                throw new Exception("VerificationModeName is too long.");

            // Any other name is compared with = after passing through SingleQuotesExceptNull.
            SqlDataReader MyDataReader = await Utils.V("Select * from VerificationMode where VerificationModeName" + (paramVerificationModeName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(paramVerificationModeName)));
            List<VerificationMode> MyList = DTO.VerificationMode(MyDataReader);
            return MyList;
        }

        public static async Task<List<VerificationMode>> VerificationMode(string paramFilter, int paramPage, int paramPageSize)
        {
            SqlDataReader MyDataReader = await Utils.V(ErpWeb.Services.Models.VerificationMode.ALL(paramFilter, paramPage, paramPageSize));
            List<VerificationMode> MyList = DTO.VerificationMode(MyDataReader);
            return MyList;
        }
    }
}
