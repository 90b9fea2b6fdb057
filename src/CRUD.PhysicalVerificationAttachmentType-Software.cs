/*
 * Reads VerificationType rows as PhysicalVerificationAttachmentType objects, inserts Software rows
 * and deletes VerificationType rows. create builds column, value, SET and WHERE text side by side
 * and passes all four to Utils.I, with only the name and manufacturer in the WHERE text. delete
 * runs validation and CheckRecordBeforeChange before Utils.M; the update in the other partial file
 * also depends on CheckRecordBeforeChange, which uses the by-id loader here.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// First page with default page number and size and no where clause.
        /// </summary>
        public static async Task<List<PhysicalVerificationAttachmentType>> PhysicalVerificationAttachmentType()
        { return DTO.PhysicalVerificationAttachmentType(await V(ErpWeb.Services.Models.PhysicalVerificationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));  }
        /// <summary>
        /// Loads by EntryID; CheckRecordBeforeChange expects exactly one row from this for an
        /// existing record.
        /// </summary>
        public static async Task<List<PhysicalVerificationAttachmentType>> PhysicalVerificationAttachmentType(int @ENTITYID)
        {
            return DTO.PhysicalVerificationAttachmentType(await V("SELECT * FROM VerificationType WHERE VerificationType.EntryID=" + @ENTITYID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Names longer than 150 characters are rejected and an empty name passes; a null name
        /// throws NullReferenceException at ToLower. The name is quoted by SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<PhysicalVerificationAttachmentType>> PhysicalVerificationAttachmentTypeByNameName(string @NAME)
        {
            if (NAME.ToLower() != ""  && NAME.Length > 150)
            {
                throw new Exception("Invalid value for @NAME");
            }

            return DTO.PhysicalVerificationAttachmentType(await V("SELECT * FROM VerificationType WHERE VerificationType.Name=" + SingleQuotesExceptNull(NAME)));
        }
        /// <summary>
        /// The where clause and paging values go straight to ALL without checks.
        /// </summary>
        public static async Task<List<PhysicalVerificationAttachmentType>> PhysicalVerificationAttachmentType(string @WHERECLAUSE, int @PAGESIZE, int @PAGEINDEX)
        { return DTO.PhysicalVerificationAttachmentType(await V(ErpWeb.Services.Models.PhysicalVerificationAttachmentType.ALL(@WHERECLAUSE, @PAGESIZE, @PAGEINDEX)));  }
        /// <summary>
        /// Appends " AND &lt;FIELDNAME&gt;=&lt;FIELDVALUE&gt;", so ALL's text must end where AND
        /// can follow; FIELDNAME "EntryID" with 3 adds " AND EntryID=3".
        /// </summary>
        public static async Task<List<PhysicalVerificationAttachmentType>> PhysicalVerificationAttachmentType(string @WHERECLAUSE, string @FIELDNAME, int @FIELDVALUE, int @PAGESIZE, int @PAGEINDEX)
        { return DTO.PhysicalVerificationAttachmentType(await V(ErpWeb.Services.Models.PhysicalVerificationAttachmentType.ALL(@WHERECLAUSE, @PAGESIZE, @PAGEINDEX) + " AND " + @FIELDNAME + "=" + @FIELDVALUE.ToString(CultureInfo.InvariantCulture)));  }
        /// <summary>
        /// The order-by text is appended with no separator, so it must carry its own leading space.
        /// </summary>
        public static async Task<List<PhysicalVerificationAttachmentType>> PhysicalVerificationAttachmentType(string @WHERECLAUSE, int @PAGESIZE, int @PAGEINDEX, string @ORDERBYCLAUSE)
        { return DTO.PhysicalVerificationAttachmentType(await V(ErpWeb.Services.Models.PhysicalVerificationAttachmentType.ALL(@WHERECLAUSE, @PAGESIZE, @PAGEINDEX) + @ORDERBYCLAUSE));  }

        /// <summary>
        /// Each field appends ", "-prefixed entries to COLUMNS, VALUES and SETS, and the name and
        /// manufacturer also append " AND "-prefixed conditions to WHERE. Substring(2) and
        /// Substring(5) remove the first separators, so " AND SoftwareName=x AND ManufacturerFK=y"
        /// becomes "SoftwareName=x AND ManufacturerFK=y". The value list must keep the same order
        /// as the column list.
        /// </summary>
        public static async Task<List<Software>> create(Software @ENTITY)
        {
            await BusinessLogic.ValidateBeforePost(@ENTITY, Utils.CrudAction.Create);
            string @COLUMNS = "", @WHERE = "", @VALUE = "", @VALUES = "", @SETS = "";

            VALUE = Utils.valNull(@ENTITY.SoftwareName);
            WHERE = WHERE + " AND SoftwareName=" + VALUE;
            VALUES = VALUES + ", " + VALUE;
            COLUMNS += ", SoftwareName";
            SETS = SETS + ", SoftwareName=" + VALUE;

            VALUE = Utils.valNull(@ENTITY.ManufacturerFK.ToString(CultureInfo.InvariantCulture), true);
            WHERE = WHERE + " AND ManufacturerFK=" + VALUE;
            VALUES = VALUES + ", " + VALUE;
            COLUMNS += ", ManufacturerFK";
            SETS = SETS + ", ManufacturerFK=" + VALUE;

            VALUE = Utils.valNull(@ENTITY.Notes);
            VALUES = VALUES + ", " + VALUE;
            COLUMNS += ", Notes";
            SETS = SETS + ", Notes=" + VALUE;

            VALUE = Utils.valNull(@ENTITY.CreatedBy.ToString(), true);
            VALUES = VALUES + ", " + VALUE;
            COLUMNS += ", CreatedBy";
            SETS = SETS + ", CreatedBy=" + VALUE;

            VALUE = Utils.valNull(Utils.ToDateString(@ENTITY.CreatedOn));
            VALUES = VALUES + ", " + VALUE;
            COLUMNS += ", CreatedOn";
            SETS = SETS + ", CreatedOn=" + VALUE;

            // UpdatedBy and UpdatedOn are always the literal null and IsActive always True,
            // whatever the entity holds.
            VALUE = "null";
            VALUES = VALUES + ", " + VALUE;
            COLUMNS += ", UpdatedBy";
            SETS = SETS + ", UpdatedBy=" + VALUE;

            VALUE = "null";
            VALUES = VALUES + ", " + VALUE;
            COLUMNS += ", UpdatedOn";
            SETS = SETS + ", UpdatedOn=" + VALUE;

            VALUE = "True";
            VALUES = VALUES + ", " + VALUE;
            COLUMNS += ", IsActive";
            SETS = SETS + ", IsActive=" + VALUE;

            SqlDataReader reader = await Utils.I("Software", COLUMNS.Substring(2), VALUES.Substring(2), SETS.Substring(2), WHERE.Substring(5));
            return DTO.Software(reader);
        }
        /// <summary>
        /// Returns the stored row for the entity's EntryID, throwing unless exactly one row exists
        /// and its SysRowVersion matches. When UpdatedBy is set and differs from the stored
        /// CreatedBy, it checks the updater's config, then the creator's user data, then Delegation
        /// rows linking the two that are current at CURRENT_TIMESTAMP, and throws or returns based
        /// on the first cell of the first Delegation row. If the creator lookup finds no active
        /// row, the record is returned without the Delegation query.
        /// </summary>
        private static async Task<PhysicalVerificationAttachmentType> CheckRecordBeforeChange(PhysicalVerificationAttachmentType @ENTITY)
        {
            List<PhysicalVerificationAttachmentType> RECORDS = await CRUD.PhysicalVerificationAttachmentType(@ENTITY.EntryID);
            if (RECORDS == null || RECORDS.Count != 1) throw new Exception("Record does not exist");
            PhysicalVerificationAttachmentType RECORD = RECORDS[0];
            if (RECORD.SysRowVersion != @ENTITY.SysRowVersion) throw new Exception("SysRowVersion is either null or does not equal existing one, Record was modified by another user. Please refresh the page.");
            // check the delegation
            if (@ENTITY.UpdatedBy.HasValue && RECORD.CreatedBy.HasValue && RECORD.CreatedBy.Value != @ENTITY.UpdatedBy.Value)
            {
                // Any config row found for the updater returns the record immediately and skips
                // the remaining checks.
                List<Config> ConfigList = await DTO.Config("ErpdIsActive_"+ @ENTITY.UpdatedBy.Value.ToString()+"_delegation_Resember");
                if (ConfigList != null && ConfigList.Count > 0) return RECORD;
                List<UserData> userData = await DTO.UserData("UserFieldEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")+
                    " AND SessionID = "+ Utils.GetSessionValue(Sessions.SessionID, "null")+
                    " AND UserEntryID = "+ RECORD.CreatedBy.Value.ToString() +
                    " AND Rownum = "+ 1.ToString() +
                    " AND PageSize = "+ 1.ToString() );
                if (userData != null && userData.Count > 0 && userData[0].IsActive && ! userData[0].IsDeleted) // owner is still active and not deleted already
                {
                    DataTable dt = await Utils.GetDTAsync("select * from [Delegation] where EmployeeId = "+ @ENTITY.UpdatedBy.Value.ToString() + " and ByEmployeeId = "+ RECORD.CreatedBy.Value.ToString() + " and CURRENT_TIMESTAMP between FromDate and ToDate");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "True")
                        throw new Exception("Record is created by another user - You are not authorized to update this record");
                }
            }
            return RECORD;
        }
        /// <summary>
        /// The row returned by CheckRecordBeforeChange is not used; the call is made for its
        /// exceptions. For EntryID 12 the condition is " EntryID=12", and Substring(1) removes the
        /// leading space before Utils.M is called; Replace turns doubled single quotes into one.
        /// </summary>
        public static async Task<int> delete(PhysicalVerificationAttachmentType @ENTITY)
        {
            await BusinessLogic.ValidateBeforePost(@ENTITY, Utils.CrudAction.Delete);
                string @mySession = "", @mySession_TEXT = "";
                PhysicalVerificationAttachmentType dbEntity = await CRUD.CheckRecordBeforeChange(@ENTITY);
                mySession_TEXT = @ENTITY.EntryID.ToString(CultureInfo.InvariantCulture);
                if (String.IsNullOrEmpty(mySession_TEXT)) { mySession_TEXT = @"NULL"; };
                mySession = mySession + " EntryID=" + mySession_TEXT;

                int @RETURN_VALUE = await Utils.M("VerificationType", mySession.Substring(1).Replace("''","'"));
                return @RETURN_VALUE;
        }
    }
}
