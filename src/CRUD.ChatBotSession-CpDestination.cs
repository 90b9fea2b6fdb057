/*
 * Holds two groups of data access within the shared CRUD class: ChatBotSession reads together with
 * the ChatBotSessionCheck guard, and create, update and delete for CpDestination rows in the
 * cpDestination table. ChatBotSessionCheck reloads a session by EntryID, requires exactly one row
 * and a matching SysRowVersion, runs a permission check when the updater is not the creator, and
 * returns the stored row. The CpDestination writes validate through
 * BusinessLogic.ValidateBeforePost first. Create builds parallel column, value and assignment
 * lists, Update sends only columns whose formatted value changed, and Delete removes the row by
 * EntryID.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Guard used before session edits and deletes: it either throws or returns the stored row
        /// for P.EntryID, which callers treat as the previous state.
        /// </summary>
        public static async Task<ChatBotSession> ChatBotSessionCheck(ChatBotSession P)
        {
            List<ChatBotSession> LS = await ChatBotSession(P.EntryID);

            if (LS == null || LS.Count != 1)
            {
                throw new Exception("Could Not Fetch List Not Exactly 1"); // غير موجود
            }

            ChatBotSession PreviousObject = LS[0];

            if (PreviousObject.SysRowVersion != P.SysRowVersion)
            {
                throw new Exception("Concurrency Error"); // التعامل المتزامن
            }

            // Permission checks apply only when both ids are set and UpdatedBy differs from
            // CreatedBy; otherwise the stored row is returned directly.
            if (P.UpdatedBy != null && PreviousObject.CreatedBy != null && PreviousObject.CreatedBy.Value != P.UpdatedBy.Value)
            {
                List<Config> LIC = await DTO.Config(" AND ConfigKey='" + P.UpdatedBy.Value.ToString() + "' ");

                // Any Config row keyed by the updating user cuts the remaining checks short and
                // accepts the change.
                if (LIC != null && LIC.Count > 0)
                {
                    return PreviousObject;
                }

                //check if user is active and not deleted
                List<UserData> LU = await DTO.UserData(" AND EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " AND UserID=" + PreviousObject.CreatedBy.Value.ToString() + " AND IsActive=" + 1 + " AND IsDeleted<>" + 1);

                // When the user list is empty, or its first entry is inactive or deleted, the
                // DataTable check is skipped and the row is returned without error.
                if (LU != null && LU.Count > 0 && LU[0].IsActive && !LU[0].IsDeleted)
                {
                    DataTable DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select " + P.UpdatedBy.Value.ToString() + ", " + PreviousObject.CreatedBy.Value.ToString() + " as Result", false, "", "");

                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You do not have the right to modify this record");
                    }
                }
            }

            return PreviousObject;
        }


        /// <summary>
        /// Unfiltered list with default paging, built from Models.ChatBotSession.ALL.
        /// </summary>
        public static async Task<List<ChatBotSession>> ChatBotSession()
        {
            return DTO.ChatBotSession(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ChatBotSession.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Reads by EntryID with no IsDeleted filter, so ChatBotSessionCheck still finds a session
        /// whose IsDeleted is set.
        /// </summary>
        public static async Task<List<ChatBotSession>> ChatBotSession(int EntryID)
        {
            return DTO.ChatBotSession(await ErpWeb.Services.MyCode.Utils.V(@" SELECT * FROM ChatBotSession ChatBotSession WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }




        /// <summary>
        /// Each argument is either the word null in any casing, which becomes an IS NULL test, or
        /// an integer, which becomes an equality; anything else throws before SQL is built. For
        /// example, ("5", "0", "NULL") yields UpdatedBy = 5 and IsDeleted = 0 and IsActive IS NULL.
        /// A null argument fails at ToLower.
        /// </summary>
        public static async Task<List<ChatBotSession>> ChatBotSession(string UpdatedBy, string IsDeleted, string IsActive)
        {
            if (UpdatedBy.ToLower() != "null" && !int.TryParse(UpdatedBy, out int UpdatedByNum))
            {
                throw new Exception("Filter Number not correct");
            }

            if (IsDeleted.ToLower() != "null" && !int.TryParse(IsDeleted, out int IsDeletedNum))
            {
                throw new Exception("Filter Check Box not correct");
            }

            if (IsActive.ToLower() != "null" && !int.TryParse(IsActive, out int IsActiveNum))
            {
                throw new Exception("Filter Check Box not correct");
            }

            return DTO.ChatBotSession(await ErpWeb.Services.MyCode.Utils.V(@" SELECT * FROM ChatBotSession ChatBotSession WHERE ( 1=1 ) and UpdatedBy" + (UpdatedBy.ToLower() == "null" ? " IS NULL" : " = " + UpdatedBy) + " and IsDeleted" + (IsDeleted.ToLower() == "null" ? " IS NULL" : " = " + IsDeleted) + " and IsActive" + (IsActive.ToLower() == "null" ? " IS NULL" : " = " + IsActive)));
        }


        public static async Task<List<ChatBotSession>> ChatBotSession(string Searchby, int Pageindex, int PageSize)
        {
            return DTO.ChatBotSession(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ChatBotSession.ALL(Searchby, Pageindex, PageSize)));
        }


        /// <summary>
        /// When Column is non-empty it must consist only of word characters, dots and square
        /// brackets, so t.Col or [dbo].[Col] pass. Value is then appended in invariant culture
        /// after " AND ".
        /// </summary>
        public static async Task<List<ChatBotSession>> ChatBotSession(string Searchby, string Column, int Value, int Pageindex, int PageSize)
        {
            if (!string.IsNullOrEmpty(Column) && !System.Text.RegularExpressions.Regex.IsMatch(Column, @"^[\w\.\[\]]+$"))
            {
                throw new Exception("Invalid column name");
            }

            return DTO.ChatBotSession(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ChatBotSession.ALL(Searchby, Pageindex, PageSize) + " AND " + Column + " = " + Value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }


        /// <summary>
        /// Filter is appended after the paged query only after IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<ChatBotSession>> ChatBotSession(string Searchby, int Pageindex, int PageSize, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.ChatBotSession(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ChatBotSession.ALL(Searchby, Pageindex, PageSize) + Filter));
        }



        /// <summary>
        /// Builds four strings in step for each column: Columns gets ",[Name]", Values gets ",
        /// value", Params gets ",[Name]=value", and Where gets only the DestinationName test, which
        /// keeps the lists aligned by position. CreatedBy and CreatedOn come from P, while every
        /// insert forces UpdatedBy and UpdatedOn to null and IsDeleted to 0.
        /// </summary>
        public static async Task<List<CpDestination>> Create(CpDestination P)
        {
            await BusinessLogic.ValidateBeforePost(P, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string Columns = "", Where = "", Values = "", Params = "";


            // DestinationName is the only column added to Where, so it is the match text passed to
            // Utils.I alongside the insert lists.
            string _DestinationName = ErpWeb.Services.MyCode.Utils.valNull(P.DestinationName);
            Where += " and  [DestinationName]=" + _DestinationName;
            Values += ", " + _DestinationName;
            Columns += ",[DestinationName]";
            Params += ",[DestinationName]=" + _DestinationName;

            string _DestinationAddress = ErpWeb.Services.MyCode.Utils.valNull(P.DestinationAddress.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Values += ", " + _DestinationAddress;
            Columns += ",[DestinationAddress]";
            Params += ",[DestinationAddress]=" + _DestinationAddress;

            string _CreatedBy = ErpWeb.Services.MyCode.Utils.valNull(P.CreatedBy.ToString(), true);
            Values += ", " + _CreatedBy;
            Columns += ",[CreatedBy]";
            Params += ",[CreatedBy]=" + _CreatedBy;

            string _CreatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(P.CreatedOn));
            Values += ", " + _CreatedOn;
            Columns += ",[CreatedOn]";
            Params += ",[CreatedOn]=" + _CreatedOn;

            string _UpdatedBy = "null";
            Values += ", " + _UpdatedBy;
            Columns += ",[UpdatedBy]";
            Params += ",[UpdatedBy]=" + _UpdatedBy;

            string _UpdatedOn = "null";
            Values += ", " + _UpdatedOn;
            Columns += ",[UpdatedOn]";
            Params += ",[UpdatedOn]=" + _UpdatedOn;

            string _IsDeleted = "0";
            Values += ", " + _IsDeleted;
            Columns += ",[IsDeleted]";
            Params += ",[IsDeleted]=" + _IsDeleted;

            // Each leading separator is cut to match how its string was built: Substring(1)
            // removes the comma from Columns and Params, Substring(2) removes ", " from Values,
            // and Substring(5) removes " and " from Where.
            return DTO.CpDestination(await ErpWeb.Services.MyCode.Utils.I("cpDestination", Columns.Substring(1), Values.Substring(2), Params.Substring(1), Where.Substring(5).Replace(" = ", " to ")));
        }




        /// <summary>
        /// Compares each editable column of P with the object Read returns, using the same valNull
        /// formatting on both sides, and collects only the differing columns in Params. When
        /// nothing changed it returns null without calling Utils.K.
        /// </summary>
        public static async Task<List<CpDestination>> Update(CpDestination P)
        {
            await BusinessLogic.ValidateBeforePost(P, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string Params = "", LOGWhere = "", NewValue = "";

            CpDestination PreviousObject = await Read(P);


            // The EntryID key goes into LOGWhere. After Substring(5) removes " and " and the
            // Replace turns " = " into " to ", a key value v is passed as "EntryID to v".
            string _EntryID = ErpWeb.Services.MyCode.Utils.valNull(P.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            LOGWhere += " and EntryID = " + _EntryID;

            string _DestinationName = ErpWeb.Services.MyCode.Utils.valNull(P.DestinationName);
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(PreviousObject.DestinationName);
            if (_DestinationName != NewValue) Params += ",[DestinationName]=" + _DestinationName;

            string _DestinationAddress = ErpWeb.Services.MyCode.Utils.valNull(P.DestinationAddress.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string _OldDestinationAddress = ErpWeb.Services.MyCode.Utils.valNull(PreviousObject.DestinationAddress.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_DestinationAddress != _OldDestinationAddress) Params += ",[DestinationAddress]=" + _DestinationAddress;

            string _UpdatedBy = ErpWeb.Services.MyCode.Utils.valNull(P.UpdatedBy.ToString(), true);
            NewValue = ErpWeb.Services.MyCode.Utils.valNull(PreviousObject.UpdatedBy.ToString(), true);
            if (_UpdatedBy != NewValue) Params += ",[UpdatedBy]=" + _UpdatedBy;

            string _UpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(P.UpdatedOn));
            string _OldUpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PreviousObject.UpdatedOn));
            if (_UpdatedOn != _OldUpdatedOn) Params += ",[UpdatedOn]=" + _UpdatedOn;

            string _IsDeleted = ErpWeb.Services.MyCode.Utils.valNull(P.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string _OldIsDeleted = ErpWeb.Services.MyCode.Utils.valNull(PreviousObject.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_IsDeleted != _OldIsDeleted) Params += ",[IsDeleted]=" + _IsDeleted;

            if (Params == "") return null;

            return DTO.CpDestination(await ErpWeb.Services.MyCode.Utils.K("cpDestination", Params.Substring(1), LOGWhere.Substring(5).Replace(" = ", " to ")));
        }





        /// <summary>
        /// Unlike Update, this removes the row with a DELETE statement instead of setting
        /// IsDeleted. Read runs first, so any exception it raises stops the delete, and the EntryID
        /// in the statement comes from the object Read returns.
        /// </summary>
        public static async Task<int> Delete(CpDestination P)
        {
            await BusinessLogic.ValidateBeforePost(P, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            CpDestination PreviousObject = await Read(P);
            return await ErpWeb.Services.MyCode.Utils.GetExecAsync("DELETE FROM [cpDestination] WHERE EntryID=" + PreviousObject.EntryID);
        }
    }
}
