/*
 * Reads, edits and deletes rows of the Chat_Bot_Number table for ChatBotNumbers objects. It builds
 * SQL text by string concatenation, hands it to the Utils helpers, and uses DTO.ChatBotNumbers to
 * turn each returned reader into a list. Edit and Delete both run BusinessLogic.ValidateBeforePost
 * first and then GetChatBotNumbers, which reloads the stored row by EntryID, rejects a mismatched
 * SysRowVersion and applies a cross-user permission check. Edit then compares the incoming object
 * with that stored row so that only changed columns are sent. The public ChatBotNumbers overloads
 * are read paths that either query by Entry_ID directly or extend the SQL from
 * Models.ChatBotNumbers.ALL with paging and an extra filter.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Services;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {                                      
        /// <summary>
        /// Compares o with the stored row one field at a time. Each pair is formatted the same way
        /// through Utils.valNull, so the string comparison is like for like, and only columns whose
        /// text differs are appended to AT as ", Column = value". When nothing differs it returns
        /// null without touching the database.
        /// </summary>
        public async static Task<List<ChatBotNumbers>> Edit(ChatBotNumbers o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            string AT = "";
            string fields = "";                       
            string DV = "";
            string CV = "";
            SqlDataReader reader;

            ChatBotNumbers p;
            ChatBotNumbers m;
            // GetChatBotNumbers throws when the row is missing, when SysRowVersion no longer
            // matches or when the permission check fails, so no SQL is built for such an edit.
            m = await GetChatBotNumbers(o);

            p = m;

            m = null;
           
            // Unlike AT, fields always holds the key for the update; Substring(2) later cuts its
            // leading ", ", so ", Entry_ID = v" becomes "Entry_ID = v".
            fields = fields + ", Entry_ID = " + Utils.valNull(o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            DV = Utils.valNull(o.ChatBotClientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            CV = Utils.valNull(p.ChatBotClientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (DV != CV) AT = AT + ", Chat_Bot_ClientFK = " + DV;


            // ReceivingNumber may be null; the ?? "" turns a missing value on either side into the
            // empty string before valNull, so two nulls compare equal and add nothing to AT.
            DV = Utils.valNull(o.ReceivingNumber?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            CV = Utils.valNull(p.ReceivingNumber?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (DV != CV) AT = AT + ", ReceivingNumber = " + DV;
            
            DV = Utils.valNull(o.UpdatedBy.ToString(), true);
            CV = Utils.valNull(p.UpdatedBy.ToString(), true);
            if (DV != CV) AT = AT + ", Updated_By = " + DV;

            // Both dates go through Utils.ToDateString, so the comparison is between the same text
            // form rather than between DateTime values.
            DV = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            CV = Utils.valNull(Utils.ToDateString(p.UpdatedOn));
            if (DV != CV) AT = AT + ", Updated_On = " + DV;


            DV = Utils.valNull(o.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            CV = Utils.valNull(p.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (DV != CV) AT = AT + ", Is_Deleted = " + DV;

            DV = Utils.valNull(o.DeviceID);
            CV = Utils.valNull(p.DeviceID);
            if (DV != CV) AT = AT + ", Device_ID = " + DV;
            
            // An empty AT means no column changed, and returning null lets callers tell "nothing
            // to save" apart from a saved result list.
            if (AT == "")
            {
                return null;
            }
            else
            {
                // AT.Substring(2) drops only the first ", ", so ", Is_Deleted = v, Device_ID = w"
                // becomes "Is_Deleted = v, Device_ID = w". The Replace maps any EntryID spelling
                // in fields to Entry_ID.
                reader = await Utils.K("Functions_ChatBotNumbers_Edit", AT.Substring(2), fields.Substring(2).Replace("EntryID", "Entry_ID"));
            }         

            return DTO.ChatBotNumbers(reader);
        }

        /// <summary>
        /// Calls GetChatBotNumbers for its checks, so a missing row, a version mismatch or a denied
        /// permission aborts the delete before Utils.M runs. It returns the int that Utils.M gives
        /// back.
        /// </summary>
        public async static System.Threading.Tasks.Task<int> Delete(ChatBotNumbers o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            string AT = "";
            string DT = "";
            
            ChatBotNumbers p;

            ChatBotNumbers m;
            m =await GetChatBotNumbers(o);

            p = m;
            m = null;

            DT = o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(DT))
            {
                DT = "NULL";
            }

            AT = AT + ", Entry_ID = " + DT;



            int result;
            // The key text ", Entry_ID = id" loses its leading ", " through Substring(2), so
            // Utils.M receives "Entry_ID = id".
            result = await Utils.M("Functions_ChatBotNumbers_Edit", AT.Substring(2).Replace("EntryID", "Entry_ID"));

            return result;

        }

        /// <summary>
        /// Unfiltered read: an empty filter, Utils.PageNumberDefault and Utils.PageSizeDefault are
        /// passed to Models.ChatBotNumbers.ALL.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<ChatBotNumbers>> GetChatBotNumbersCrud()
        {
            SqlDataReader reader;
            reader = await Utils.V(Models.ChatBotNumbers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.ChatBotNumbers(reader);
        }

        /// <summary>
        /// Loads the stored row for o.EntryID and enforces the preconditions for writing it:
        /// exactly one matching row, an equal SysRowVersion and, when a user other than the creator
        /// is updating, a permission check. The returned row supplies the "before" values that Edit
        /// compares against.
        /// </summary>
        private async static System.Threading.Tasks.Task<ChatBotNumbers> GetChatBotNumbers(ChatBotNumbers o)
        {
            List<ChatBotNumbers> l;
            l = await ChatBotNumbers(o.EntryID);

            // Zero rows (an unknown id, or a row with Is_Deleted set) and more than one row are
            // both treated as an error.
            if (l == null || ((l.Count) != 1))
            {
                throw new Exception("Could not retrieve the record");
            }

            ChatBotNumbers p;
            p = l[0];

            // Optimistic concurrency: o must carry the SysRowVersion it was read with, and any
            // write since then makes the versions differ, so the edit is refused.
            if (p.SysRowVersion != o.SysRowVersion) throw new Exception("There is a newer version of this record. Cannot update. The Version is :");

            // The permission checks run only when UpdatedBy and CreatedBy are both set and differ;
            // a user editing their own record, or a record lacking either value, skips them.
            if ((o.UpdatedBy != null && p.CreatedBy != null && p.CreatedBy != o.UpdatedBy))
            {
                List<Config> ol;
                string f = "select * from MasterData where tMasterType=4 and [key]=" + o.UpdatedBy.Value.ToString() + " and Is_Deleted=0";

                ol = await DTO.Config(f);


                // If MasterData has a row for the updating user, the checks end with no further
                // query. Otherwise the session user and the creator are looked up in
                // Setting_Users.
                if (ol == null || ol.Count == 0)
                {
                    List<UserData> userChk;


                    f = "select Entry_ID,User_Name,isnull(User_Password,'') as User_Password,User_Type,Is_Active,Is_Deleted,Last_Entry_ID,First_Name,Middle_Name,Last_Name, Branch_ID, isnull(api_session,'') as api_session From Setting_Users WHERE Entry_ID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " And api_session='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'  UNION SELECT Entry_ID,User_Name,isnull(User_Password,'') as User_Password,User_Type,Is_Active,Is_Deleted,Last_Entry_ID,First_Name,Middle_Name,Last_Name, Branch_ID,isnull(api_session,'') as api_session From Setting_Users WHERE Entry_ID=" + p.CreatedBy.Value.ToString() + " AND Is_Active=" + (1).ToString() + " and Is_Deleted=" + (0).ToString();

                    userChk = await DTO.UserData(f);

                    // If the user query returns no row, or its first row is inactive or deleted,
                    // this block is skipped and no exception is raised here.
                    if ((userChk != null && userChk.Count > 0 && userChk[0].IsActive == true && userChk[0].IsDeleted == false))
                    {
                        DataTable DTable;
                        DTable = await Utils.GetDTAsync("select u1.First_Name + isnull(' ' + u1.Middle_Name, '') + isnull(' ' + u1.Last_Name, '') as user1, u2.First_Name + isnull(' ' + u2.Middle_Name, '') + isnull(' ' + u2.Last_Name, '') as user2 from Setting_Users u1, Setting_Users u2 where u1.Entry_ID = " + o.UpdatedBy.Value.ToString() + " and u2.Entry_ID = " + p.CreatedBy.Value.ToString() + "");


                        // The name query pairs the updater (u1) with the creator (u2). No row, or
                        // an empty first column (the updater's name), is treated as missing
                        // permission.
                        if (DTable == null || ((DTable.Rows.Count) == 0) || DTable.Rows[0][0].ToString() == "")
                        {
                            throw new Exception("You Have No Permission To Change");
                        }

                        DTable = null;
                    }

                    ol = null;
                    userChk = null;
                }
            }
            return p;



        }

        /// <summary>
        /// Single-row read used by GetChatBotNumbers; rows with Is_Deleted set are excluded, so
        /// such a record reads as missing.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ChatBotNumbers>> ChatBotNumbers(int Entry_ID)
        {
            SqlDataReader reader = await Utils.V("SELECT Entry_ID, Chat_Bot_ClientFK, ReceivingNumber, Updated_On, Updated_By, Is_Deleted, Device_Id from Chat_Bot_Number where Is_Deleted=0 and Entry_ID=" + Entry_ID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.ChatBotNumbers(reader);
        }

        public static async System.Threading.Tasks.Task<List<ChatBotNumbers>> ChatBotNumbers(string Entry_ID, string WhereClause)
        {
            
            // A WhereClause longer than 250 characters is refused unless it is "all" in any
            // casing; a null WhereClause throws NullReferenceException at ToLower.
            if (WhereClause.ToLower() != "all" && WhereClause.Length > 250)
            {
                throw new Exception("Invalid Value for 'Entry_ID'");
            }

            SqlDataReader reader = await Utils.V("SELECT Entry_ID, Chat_Bot_ClientFK, ReceivingNumber, Updated_On, Updated_By, Is_Deleted, Device_Id from Chat_Bot_Number where Is_Deleted=0 and Entry_ID=" + Entry_ID + Utils.SingleQuotesExceptNull(WhereClause) + "" + " And Is_Deleted=0");

            return DTO.ChatBotNumbers(reader);
        }

        public static async System.Threading.Tasks.Task<List<ChatBotNumbers>> ChatBotNumbers(string WhereClause, int Index, int PageSize)
        {
            SqlDataReader reader = await Utils.V(Models.ChatBotNumbers.ALL(WhereClause, Index, PageSize));

            return DTO.ChatBotNumbers(reader);
        }

        /// <summary>
        /// Narrows the paged query by one integer column. IsColumnName must accept FieldName, and
        /// then " AND FieldName=value" is appended, so FieldName Chat_Bot_ClientFK with FieldValue
        /// 12 adds " AND Chat_Bot_ClientFK=12".
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ChatBotNumbers>> ChatBotNumbers(string WhereClause, string FieldName, int FieldValue, int Index, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader reader = await Utils.V(Models.ChatBotNumbers.ALL(WhereClause, Index, PageSize) + " AND " + FieldName + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.ChatBotNumbers(reader);
        }

        /// <summary>
        /// ExtraClause is appended verbatim after the paged query, but only after IsFilterCondition
        /// accepts it.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ChatBotNumbers>> ChatBotNumbers(string WhereClause, int Index, int PageSize, string ExtraClause)
        {
            if (!IsFilterCondition(ExtraClause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.ChatBotNumbers.ALL(WhereClause, Index, PageSize) + ExtraClause);

            return DTO.ChatBotNumbers(reader);
        }


    }
}
