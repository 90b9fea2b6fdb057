/*
 * Validates RecipientType edits, reads RecipientType rows and inserts CustomerTurnover rows.
 * ValidateBeforePost reloads the record by EntryID and compares SysRowVersion. When someone other
 * than the creator edits, it also consults Config, the session user and shared Managers levels
 * before returning the stored copy. Each read overload builds SQL for V and maps the reader
 * through DTO.RecipientType, and Create awaits BusinessLogic.ValidateBeforePost before building
 * field, value, update and match strings for I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using CrudAction = ErpWeb.Services.MyCode.Utils.CrudAction;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD operations
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Validate Data Before Posting
        /// </summary>
        private static async Task<RecipientType> ValidateBeforePost(RecipientType R)
        {
            List<RecipientType> Obj;

            // Zero or several rows for this EntryID raise ServiceErrorCode1. Only a single match
            // continues.
            Obj = await CRUD.RecipientType(R.EntryID);

            if (Obj == null || Obj.Count != 1)
                throw new Exception(DTOBase.ServiceErrorCode1);
            else
            {
                RecipientType X;

                X = Obj[0];

                //Check Data Version Tag
                if (X.SysRowVersion != R.SysRowVersion)
                    throw new Exception(DTOBase.ServiceErrorCode9);

                //Check if Users are Allowed to Edit the Data they dont own
                if (R.UpdatedBy != null && X.CreatedBy != null && X.CreatedBy.Value != R.UpdatedBy.Value)
                {
                    List<Config> configList;
                    List<UserData> uData;

                    // A matching Config row for the updater, with Data 'yes' and the row active
                    // and not deleted, means no further ownership checks run.
                    configList = await DTO.Config("SELECT * FROM Config WHERE Title = 'Allow Users to Edit Data Record they Dont Own' AND Data = 'yes' AND UserFK=" + R.UpdatedBy.Value.ToString() + " AND IsActive=1 AND IsDeleted=0");
                    if (configList == null || configList.Count == 0)
                    {
                        // The session ID is embedded in quotes with each ' doubled. The query
                        // requires the session user to be linked, through UserWorker, ACS and
                        // active Workers, to the record's creator, with a session that has not yet
                        // ended.
                        uData = await DTO.UserData("SELECT * FROM UserData ud WHERE ud.EntryID=" + GetSessionValue(Sessions.UserEntryID) + " AND ud.SessionID='" + GetSessionValue(Sessions.SessionID)?.Replace("'", "''") + "' AND ud.EntryID IN (SELECT ACS.UserFK AS EntryID FROM UserWorker U INNER JOIN ACS ON U.WorkerFK=ACS.LoginFK AND ACS.TXTLocked='No' AND ACS.LockDD='No' INNER JOIN Workers W ON W.EntryID=U.WorkerFK WHERE U.UserFK=" + X.CreatedBy.Value.ToString() + " AND W.IsActive=1 AND W.IsDeleted=0) AND ud.SessionEndsOn > CURRENT_TIMESTAMP AND ud.IsActive=1 AND ud.IsDeleted=0");

                        // If no such session user is found, the method neither throws nor runs the
                        // manager check.
                        if (uData != null && uData.Count > 0 && uData[0].IsActive == true && uData[0].IsDeleted == false)
                        {
                            DataTable DT;

                            //Get Data For manager Check
                            DT = await GetDTAsync("SELECT ACL.EntryID FROM (SELECT EntryID FROM Levels L WHERE EntryID IN (SELECT UL.LevelFK FROM UserLevel UL WHERE UL.UserFK=" + R.UpdatedBy.Value.ToString() + ") AND NAME='Managers' AND IsActive=1 AND IsDeleted=0) ACL WHERE ACL.EntryID IN (SELECT UL.LevelFK FROM UserLevel UL WHERE UL.UserFK=" + X.CreatedBy.Value.ToString() + ")");
                            // Throws ServiceErrorCode8 when the updater and the creator share no
                            // active Managers level, or when the first EntryID returned reads "0".
                            if (DT == null || DT.Rows.Count == 0 || (DT.Rows[0][0].ToString() == "0"))
                            {
                                throw new Exception(DTOBase.ServiceErrorCode8);
                            }
                            else
                                DT = null;
                        }

                    }
                    configList = null;
                    uData = null;
                }

                // Returns the stored record X rather than the incoming R.
                return X;
            }

        }



        public static async Task<List<RecipientType>> RecipientType()
        {
            var reader = await V(Models.RecipientType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.RecipientType(reader);
        }

        public static async Task<List<RecipientType>> RecipientType(int X)
        {
            // X is formatted with the invariant culture, so the SQL gets plain digits whatever the
            // thread culture is.
            var reader = await V($"SELECT * FROM RecipientType WHERE EntryID = {X.ToString(System.Globalization.CultureInfo.InvariantCulture)}");

            return DTO.RecipientType(reader);
        }

        public static async Task<List<RecipientType>> RecipientType(string X)
        {
            // Strings longer than 150 characters throw ServiceErrorCode19 unless, lower-cased,
            // they equal DBNull.Value's string form.
            if (X.ToLower() != DBNull.Value.ToString() && X.Length > 150)
            {
                throw new Exception(DTOBase.ServiceErrorCode19);
            }

            // TOP 1 limits the result to a single row even when several rows share the Title.
            var reader = await V($"SELECT TOP 1 * FROM RecipientType WHERE Title = {SingleQuotesExceptNull(X)}");

            return DTO.RecipientType(reader);
        }

        /// <summary>
        /// Get Paged list of RecipientType
        /// </summary>
        public static async Task<List<RecipientType>> RecipientType(string filter, int startRow, int pageSize)
        {
            var reader = await V(Models.RecipientType.ALL(filter, startRow, pageSize));

            return DTO.RecipientType(reader);
        }

        /// <summary>
        /// Get Paged list of RecipientType filtered by a field value
        /// </summary>
        public static async Task<List<RecipientType>> RecipientType(string filter, string fieldName, int fieldValue, int startRow, int pageSize)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            // fieldName becomes an identifier in the SQL text, so IsColumnName must accept it.
            // fieldValue is an int matched with plain equality.
            var reader = await V(Models.RecipientType.ALL(filter, startRow, pageSize) + " AND " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.RecipientType(reader);
        }

        /// <summary>
        /// Get Paged list of RecipientType
        /// </summary>
        public static async Task<List<RecipientType>> RecipientType(string filter, int startRow, int pageSize, string orderby)
        {
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            // orderby is appended with no separator, so it must carry any ORDER BY keyword itself
            // and pass IsFilterCondition.
            var reader = await V(Models.RecipientType.ALL(filter, startRow, pageSize) + orderby);

            return DTO.RecipientType(reader);
        }

        /// <summary>
        /// Insert CustomerTurnover
        /// </summary>
        public static async Task<List<CustomerTurnover>> Create(CustomerTurnover X)
        {
            string flds;
            string where;
            string val;
            string vals;
            string upd;

            // Business validation runs before any string is built, so a rejected record never
            // reaches I.
            await BusinessLogic.ValidateBeforePost(X, CrudAction.Create);

            flds = "";
            where = "";
            val = "";
            vals = "";
            upd = "";

            // CustomerFK, pYear and ActivityFK form the match condition. AnnualTurnOver, Notes and
            // the audit columns are written but not compared.
            val = valNull(X.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND [CustomerFK]=" + val;
            vals = vals + ", " + val;
            flds += ", [CustomerFK]";
            upd = upd + ", [CustomerFK]=" + val;

            val = valNull(X.pYear.ToString(), true);
            where = where + " AND [pYear]=" + val;
            vals = vals + ", " + val;
            flds += ", [pYear]";
            upd = upd + ", [pYear]=" + val;

            val = valNull(X.AnnualTurnOver.ToString(CultureInfo.InvariantCulture), true);
            vals = vals + ", " + val;
            flds += ", [AnnualTurnOver]";
            upd = upd + ", [AnnualTurnOver]=" + val;

            val = valNull(X.ActivityFK.ToString(), true);
            where = where + " AND [ActivityFK]=" + val;
            vals = vals + ", " + val;
            flds += ", [ActivityFK]";
            upd = upd + ", [ActivityFK]=" + val;

            val = valNull(X.Notes);
            vals = vals + ", " + val;
            flds += ", [Notes]";
            upd = upd + ", [Notes]=" + val;

            val = valNull(X.CreatedBy.ToString(), true);
            vals = vals + ", " + val;
            flds += ", [CreatedBy]";
            upd = upd + ", [CreatedBy]=" + val;

            val = valNull(ToDateString(X.CreatedOn));
            vals = vals + ", " + val;
            flds += ", [CreatedOn]";
            upd = upd + ", [CreatedOn]=" + val;

            // A new row starts with NULL UpdatedBy and UpdatedOn and with IsDeleted set to 0.
            val = "NULL";
            vals = vals + ", " + val;
            flds += ", [UpdatedBy]";
            upd = upd + ", [UpdatedBy]=" + val;

            val = "NULL";
            vals = vals + ", " + val;
            flds += ", [UpdatedOn]";
            upd = upd + ", [UpdatedOn]=" + val;

            val = "0";
            vals = vals + ", " + val;
            flds += ", [IsDeleted]";
            upd = upd + ", [IsDeleted]=" + val;

            // where opens with " AND ", which is five characters, hence Substring(5). "=NULL"
            // becomes " IS NULL" so a null key column can still match, for example
            // "[ActivityFK]=NULL" turns into "[ActivityFK] IS NULL".
            var reader = await I("CustomerTurnover", flds.Substring(2), vals.Substring(2), upd.Substring(2), where.Substring(5).Replace("=NULL", " IS NULL"));

            return DTO.CustomerTurnover(reader);
        }
    }
}
