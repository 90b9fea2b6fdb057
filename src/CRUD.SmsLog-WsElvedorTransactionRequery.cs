/*
 * Reads SmsLog rows through several query overloads, guards edits to a stored SmsLog row, and
 * inserts WsElvedorTransactionRequery rows. Each read overload builds SQL text, awaits Utils.V on
 * it and passes the result to DTO.SmsLog. CreateUpdateDelete reloads the stored row through
 * SmsLog(int) and rejects a stale copy by SysRowVersion. When the editor is not the creator, it
 * runs a chain of Config, viwUsers and access-right lookups before returning the stored row.
 * CreatePost validates through BusinessLogic, then builds column, value, update-set and key-filter
 * lists in step and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        /// <summary>
        /// Returns the stored row, not myDto. Authorization runs only when UpdatedBy on the
        /// incoming copy and CreatedBy on the stored row are both set and differ. A Config row
        /// keyed by the updater's id skips every further check. The access-right query runs only
        /// when the viwUsers lookup returns a first row that is active and not deleted; otherwise
        /// the stored row is returned without it.
        /// </summary>
        public static async Task<SmsLog> CreateUpdateDelete(SmsLog myDto)
        {
            var mySelect = await CRUD.SmsLog(myDto.EntryID);
            // Zero rows and more than one row both count as not found, so EntryID must match
            // exactly one row.
            if (mySelect == null || mySelect.Count != 1)
                throw new Exception("RECORD NOT FOUND!");

            var oldDto = mySelect[0];

            // The caller must send back the SysRowVersion it loaded. Any mismatch with the stored
            // value throws before authorization is looked at.
            if (oldDto.SysRowVersion != myDto.SysRowVersion)
                throw new Exception("RECORD HAS BEEN MODFIED AFTER IT WAS LOADED! PLEASE RELOAD THE RECORD");


            if (myDto.UpdatedBy != null && oldDto.CreatedBy != null && oldDto.CreatedBy.Value != myDto.UpdatedBy.Value)
            {
                List<Config> myConfig = await DTO.Config("Select * from Config where ConfigKey='" + myDto.UpdatedBy.Value.ToString() + "'");
                if (myConfig == null || myConfig.Count == 0)
                {
                    // Matches the session user's EntryID and SessionID, each falling back to the
                    // text null, against the record's creator as UserEntryID2. IsChecked and
                    // Action_Code must both be 1.
                    var query = "Select * from viwUsers " +
                        "Where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " " +
                        "and SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " " +
                        "and UserEntryID2=" + oldDto.CreatedBy.Value.ToString() + " " +
                        "and IsChecked=" + 1.ToString() + " " +
                        "and Action_Code=" + 1.ToString();

                    List<UserData> myUserData = await DTO.UserData(query);

                    if (myUserData != null && myUserData.Count > 0 && myUserData[0].IsActive == true && myUserData[0].IsDeleted == false)
                    {
                        // Reads Access_Read for Face_Id 153170 and Action_Code 2 across the groups
                        // of both the updater and the creator. Only the first returned row is
                        // inspected.
                        var mySQL = "select Access_Read from zzUserAccessRightDetail where Face_Id=153170 and Action_Code=2 and Group_Code in (select Group_Code from Users where EntryID in (" + myDto.UpdatedBy.Value.ToString() + ", " + oldDto.CreatedBy.Value.ToString() + "))";
                        DataTable myDT2 = await Utils.GetDTAsync(mySQL, false, "", "");

                        // No rows, or a first value that prints as 0, throws. Any other first
                        // value lets the method go on and return the stored row.
                        if (myDT2 == null || myDT2.Rows.Count == 0 || myDT2.Rows[0][0].ToString() == "0")
                            throw new Exception("YOU ARE NOT AUTHORISED TO UPDATE/DELETE THIS RECORD !");

                        myDT2 = null;
                    }
                    myConfig = null;
                    myUserData = null;
                }
            }

            return oldDto;
        }

        public static async Task<List<SmsLog>> SmsLog()
        {
            // Returns the first page of all rows, with an empty filter and the default page number
            // and size from Utils.
            var myReader = await Utils.V(ErpWeb.Services.Models.SmsLog.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SmsLog(myReader);
        }

        public static async Task<List<SmsLog>> SmsLog(int EntryID)
        {
            // InvariantCulture keeps culture-specific number formatting out of the SQL text.
            var myReader = await Utils.V("Select * from SmsLog where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SmsLog(myReader);
        }

        public static async Task<List<SmsLog>> SmsLog(string FieldName, string FieldValue)
        {
            int myInt;
            // FieldValue must be the word null in any letter case, or text that int.TryParse
            // accepts. FieldName must pass IsColumnName.
            if (FieldValue.ToLower() != "null" && !int.TryParse(FieldValue, out myInt))
                throw new Exception("INVALID VALUE! ONLY NUMBERS OR NULL ARE ALLOWED");

            if (!IsColumnName(FieldName)) throw new Exception("INVALID FIELD NAME!");
            // Example: ("EntryID", "NULL") produces where EntryID IS NULL order by EntryID.
            // ("EntryID", "7") produces where EntryID=7 order by EntryID.
            var myReader = await Utils.V("Select * from SmsLog where " + FieldName + (FieldValue.ToLower() == "null" ? " IS NULL" : "=" + FieldValue) + " order by EntryID");
            return DTO.SmsLog(myReader);
        }

        public static async Task<List<SmsLog>> SmsLog(string Filter, int PageNo, int PageSize)
        {
            var myReader = await Utils.V(ErpWeb.Services.Models.SmsLog.ALL(Filter, PageNo, PageSize));
            return DTO.SmsLog(myReader);
        }

        public static async Task<List<SmsLog>> SmsLog(string Filter, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new Exception("INVALID FIELD NAME!");
            // The appended " and " clause is valid SQL only if the text from SmsLog.ALL ends
            // inside a WHERE clause. FieldValue is an int, so only FieldName needs the
            // IsColumnName check.
            var myReader = await Utils.V(ErpWeb.Services.Models.SmsLog.ALL(Filter, PageNo, PageSize) + " and " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.SmsLog(myReader);
        }

        public static async Task<List<SmsLog>> SmsLog(string Filter, int PageNo, int PageSize, string ExtraSql)
        {
            if (!IsFilterCondition(ExtraSql)) throw new Exception("Invalid filter");
            // ExtraSql is joined with no separator, so it must carry its own leading space and
            // keyword. It must also pass IsFilterCondition.
            var myReader = await Utils.V(ErpWeb.Services.Models.SmsLog.ALL(Filter, PageNo, PageSize) + ExtraSql);
            return DTO.SmsLog(myReader);
        }

        /// <summary>
        /// Every column step appends to Fields, Values and UpdateSet in the same order, so those
        /// lists stay aligned position by position. KeyFilter receives only
        /// WsElvedorUploadFileToken_Trans_FK and TransRef.
        /// </summary>
        public static async Task<List<WsElvedorTransactionRequery>> CreatePost(WsElvedorTransactionRequery myDto)
        {
            await BusinessLogic.ValidateBeforePost(myDto, Utils.CrudAction.Create);

            var Fields = "";
            var KeyFilter = "";
            var FieldValue = "";
            var Values = "";
            var UpdateSet = "";

            // The true flag is passed to valNull for the numeric foreign key and for CreatedBy. It
            // is not passed for the text and date columns.
            FieldValue = Utils.valNull(myDto.WsElvedorUploadFileTokenTransFK.ToString(CultureInfo.InvariantCulture), true); KeyFilter = KeyFilter + " and WsElvedorUploadFileToken_Trans_FK=" + FieldValue; Values = Values + ", " + FieldValue; Fields = Fields + ", WsElvedorUploadFileToken_Trans_FK"; UpdateSet = UpdateSet + ", WsElvedorUploadFileToken_Trans_FK=" + FieldValue;
            FieldValue = Utils.valNull(myDto.TransRef); KeyFilter = KeyFilter + " and TransRef=" + FieldValue; Values = Values + ", " + FieldValue; Fields = Fields + ", TransRef"; UpdateSet = UpdateSet + ", TransRef=" + FieldValue;
            FieldValue = Utils.valNull(myDto.Customer_id); Values = Values + ", " + FieldValue; Fields = Fields + ", Customer_id"; UpdateSet = UpdateSet + ", Customer_id=" + FieldValue;
            FieldValue = Utils.valNull(myDto.Username); Values = Values + ", " + FieldValue; Fields = Fields + ", Username"; UpdateSet = UpdateSet + ", Username=" + FieldValue;
            FieldValue = Utils.valNull(myDto.Password); Values = Values + ", " + FieldValue; Fields = Fields + ", Password"; UpdateSet = UpdateSet + ", Password=" + FieldValue;
            FieldValue = Utils.valNull(myDto.Hash); Values = Values + ", " + FieldValue; Fields = Fields + ", Hash"; UpdateSet = UpdateSet + ", Hash=" + FieldValue;
            FieldValue = Utils.valNull(myDto.Responsecode); Values = Values + ", " + FieldValue; Fields = Fields + ", ResponseCode"; UpdateSet = UpdateSet + ", ResponseCode=" + FieldValue;
            FieldValue = Utils.valNull(myDto.Responsedesc); Values = Values + ", " + FieldValue; Fields = Fields + ", ResponseDesc"; UpdateSet = UpdateSet + ", ResponseDesc=" + FieldValue;
            FieldValue = Utils.valNull(myDto.CreatedBy.ToString(), true); Values = Values + ", " + FieldValue; Fields = Fields + ", CreatedBy"; UpdateSet = UpdateSet + ", CreatedBy=" + FieldValue;
            FieldValue = Utils.valNull(Utils.ToDateString(myDto.CreatedOn)); Values = Values + ", " + FieldValue; Fields = Fields + ", CreatedOn"; UpdateSet = UpdateSet + ", CreatedOn=" + FieldValue;
            // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0 whatever myDto holds,
            // so a new row starts unedited and not deleted.
            FieldValue = "null"; Values = Values + ", " + FieldValue; Fields = Fields + ", UpdatedBy"; UpdateSet = UpdateSet + ", UpdatedBy=" + FieldValue;
            FieldValue = "null"; Values = Values + ", " + FieldValue; Fields = Fields + ", UpdatedOn"; UpdateSet = UpdateSet + ", UpdatedOn=" + FieldValue;
            FieldValue = "0"; Values = Values + ", " + FieldValue; Fields = Fields + ", IsDeleted"; UpdateSet = UpdateSet + ", IsDeleted=" + FieldValue;
            // Substring(2) drops the leading ", " (two characters) and Substring(5) drops the
            // leading " and " (five characters) left by the first step. KeyFilter also has every
            // single quote doubled before it is passed.
            var myReader = await Utils.I("WsElvedorTransactionRequery", Fields.Substring(2), Values.Substring(2), UpdateSet.Substring(2), KeyFilter.Substring(5).Replace("'", "''"));

            return DTO.WsElvedorTransactionRequery(myReader);

        }

    }
}
