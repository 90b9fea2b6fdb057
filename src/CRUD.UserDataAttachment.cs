/*
 * Reads user records and writes user attachment records. CheckBeforeUpdate loads a user by
 * EntryID, requires a single match and an unchanged SysRowVersion, and when someone other than the
 * creator edits, consults config, the creator's status and dbo.CanUpdateRecordOf before returning
 * the stored record. The UserData overloads build SELECTs over dbo.Users or UserData.ALL, await
 * Utils.V and map through DTO.UserData. Create and Update for attachments first await
 * BusinessLogic.ValidateBeforePost and then build column, value and SET text field by field.
 * Create hands these lists with a match condition to Utils.I, while Update issues a parameterised
 * UPDATE guarded by EntryID and SysRowVersion and then reselects the row.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public async static Task<UserData> CheckBeforeUpdate(UserData C)
        {
            // Anything other than exactly one row for the EntryID is treated as not found.
            List<UserData> existing = await UserData(C.EntryID);
            if (existing == null || existing.Count != 1) throw new Exception("Record not found.");

            UserData current = existing[0];
            // Rejects the save when the stored SysRowVersion differs from the one the caller last
            // read.
            if (current.SysRowVersion != C.SysRowVersion) throw new Exception("Record has been changed by another user. Please reload and try again.");

            // Further checks apply only when both UpdatedBy and CreatedBy are set and differ;
            // creators editing their own records pass straight through.
            if (C.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // Any returned config row for this editor under the AllowEditAll key ends the
                // checks and allows the update.
                List<Config> config = await DTO.Config("/api/Config/read?UserEntryID=" + C.UpdatedBy.Value.ToString() + "&Key=AllowEditAll");
                if (config != null && config.Count > 0) return current;

                // Looks up the creator by CreatedBy, sending the session user and session id and
                // asking for page 1 with one row.
                List<UserData> creator = await DTO.UserData("/api/Users/read?UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                                            "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") +
                                                            "&EntryID=" + current.CreatedBy.Value.ToString() +
                                                            "&Page=" + 1.ToString() +
                                                            "&PageSize=" + 1.ToString());
                // If the creator is missing, inactive or deleted, no further check runs and the
                // stored record is returned.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    // dbo.CanUpdateRecordOf is given editor then creator; no row, or a result of
                    // "0", rejects the update.
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.CanUpdateRecordOf(" + C.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to update this record.");
                    }
                }
            }

            return current;
        }

        public async static Task<List<UserData>> UserData()
        {
            return DTO.UserData(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserData.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public async static Task<List<UserData>> UserData(int EntryID)
        {
            // EntryID is formatted with the invariant culture, so the generated SQL does not
            // depend on the server's culture.
            return DTO.UserData(await ErpWeb.Services.MyCode.Utils.V("SELECT EntryID, SysRowVersion, Email, Password, FullName, Position" +
                                                         ", BusinessUnit, IsActive, IsDeleted, LastPasswordChangedDate, PicturePath, CreatedBy" +
                                                         ", CreatedOn, UpdatedBy, UpdatedOn, Department, Location, PositionTitle, ModifiedBy" +
                                                         ", ModifiedOn, Gender, CNIC, Mobile, DDL_BusinessUnit, PrimaryEmailAddress" +
                                                         ", TelephoneResidence, Extension, PersonalEmailAddress, TelephoneOffice, DateHired" +
                                                         ", DOB, Address, EmergencyContactPerson, Nationality, ReportsToEntryID FROM dbo.Users Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public async static Task<List<UserData>> UserData(string Where)
        {
            // Where may be at most 250 characters unless it is "null"; an empty or "null" Where
            // becomes "1=1", so every user row is selected.
            if (Where.ToLower() != "null" && Where.Length > 250) throw new Exception("Length of filter should not be greater then 250 characters.");

            return DTO.UserData(await ErpWeb.Services.MyCode.Utils.V("SELECT EntryID, SysRowVersion, Email, Password, FullName, Position" +
                                                         ", BusinessUnit, IsActive, IsDeleted, LastPasswordChangedDate, PicturePath, CreatedBy" +
                                                         ", CreatedOn, UpdatedBy, UpdatedOn, Department, Location, PositionTitle, ModifiedBy" +
                                                         ", ModifiedOn, Gender, CNIC, Mobile, DDL_BusinessUnit, PrimaryEmailAddress" +
                                                         ", TelephoneResidence, Extension, PersonalEmailAddress, TelephoneOffice, DateHired" +
                                                         ", DOB, Address, EmergencyContactPerson, Nationality, ReportsToEntryID FROM dbo.Users  Where  " + (string.IsNullOrEmpty(Where) || Where.ToLower() == "null" ? "1=1" : Where)));
        }


        public async static Task<List<UserData>> UserData(string Where, int Skip, int Take)
        {
            return DTO.UserData(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserData.ALL(Where, Skip, Take)));
        }

        public async static Task<List<UserData>> UserData(string Where, string FieldName, int FieldValue, int Skip, int Take)
        {
            // FieldName is concatenated as a column, so it must pass IsColumnName; for example
            // "ReportsToEntryID" with 12 appends " AND ReportsToEntryID = 12".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.UserData(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserData.ALL(Where, Skip, Take) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<UserData>> UserData(string Where, int Skip, int Take, string OrderBy)
        {
            // OrderBy is appended verbatim after ALL's text, so it must pass IsFilterCondition.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.UserData(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.UserData.ALL(Where, Skip, Take) + OrderBy));
        }

        ///<summary>
        /// Creates a new UserDataAttachment object.
        ///</summary>
        public async static Task<List<UserDataAttachment>> Create(UserDataAttachment C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // cols, vals and updt collect each field's insert column, insert value and SET pair;
            // filter collects the match condition passed to Utils.I.
            string cols = "";
            string filter = "";
            string vals = "";
            string val;
            string updt = "";

            // Each value is produced once and reused in every list, so the insert, the SET text
            // and the condition always agree.
            val = ErpWeb.Services.MyCode.Utils.valNull(C.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            filter = filter + " AND UserDataFK=" + val;
            vals = vals + ", " + val;

            cols = cols + ", UserDataFK";
            updt = updt + ", UserDataFK=" + val;


            // Only UserDataFK and Filename are added to filter, so together they form the match
            // condition.
            val = ErpWeb.Services.MyCode.Utils.valNull(C.Filename);
            filter = filter + " AND Filename=" + val;
            vals = vals + ", " + val;

            cols = cols + ", Filename";
            updt = updt + ", Filename=" + val;


            // From FileSize on, fields go only into the insert and SET lists.
            val = ErpWeb.Services.MyCode.Utils.valNull(C.FileSize.ToString(), true);
            vals = vals + ", " + val;

            cols = cols + ", FileSize";
            updt = updt + ", FileSize=" + val;


            val = ErpWeb.Services.MyCode.Utils.valNull(C.MimeType);
            vals = vals + ", " + val;

            cols = cols + ", MimeType";
            updt = updt + ", MimeType=" + val;


            val = ErpWeb.Services.MyCode.Utils.valNull(C.IsProfileImage.ToString(CultureInfo.InvariantCulture), true);
            vals = vals + ", " + val;

            cols = cols + ", IsProfileImage";
            updt = updt + ", IsProfileImage=" + val;


            val = ErpWeb.Services.MyCode.Utils.valNull(C.AttachmentType.ToString(), true);
            vals = vals + ", " + val;

            cols = cols + ", AttachmentType";
            updt = updt + ", AttachmentType=" + val;


            val = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            vals = vals + ", " + val;

            cols = cols + ", CreatedBy";
            updt = updt + ", CreatedBy=" + val;


            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.CreatedOn));
            vals = vals + ", " + val;

            cols = cols + ", CreatedOn";
            updt = updt + ", CreatedOn=" + val;


            // ModifiedBy, ModifiedOn and UpdatedBy are always written as null on create.
            val = "null";
            vals = vals + ", " + val;

            cols = cols + ", ModifiedBy";
            updt = updt + ", ModifiedBy=" + val;


            val = "null";
            vals = vals + ", " + val;

            cols = cols + ", ModifiedOn";
            updt = updt + ", ModifiedOn=" + val;


            val = "null";
            vals = vals + ", " + val;

            cols = cols + ", UpdatedBy";
            updt = updt + ", UpdatedBy=" + val;


            // Substring(2) strips the leading ", " from each list and Substring(5) strips the
            // leading " AND "; the Replace turns, for example, "Filename=null" into "Filename IS
            // NULL".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("dbo.UserDataAttachment",
                cols.Substring(2),
                vals.Substring(2),
                updt.Substring(2),
                filter.Substring(5).Replace("=null", " IS NULL"));
            return DTO.UserDataAttachment(dr);
        }

        ///<summary>
        /// Updates an existing UserDataAttachment object.
        ///</summary>
        public async static Task<List<UserDataAttachment>> Update(UserDataAttachment C)
        {
            // Validated as an Update before any SET text is built.
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Update);
            string val;
            // Only the six editable fields go into SET; CreatedBy and CreatedOn stay as stored.
            string updt = "";


            val = ErpWeb.Services.MyCode.Utils.valNull(C.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            updt = updt + ", UserDataFK=" + val;


            val = ErpWeb.Services.MyCode.Utils.valNull(C.Filename);
            updt = updt + ", Filename=" + val;


            val = ErpWeb.Services.MyCode.Utils.valNull(C.FileSize.ToString(), true);
            updt = updt + ", FileSize=" + val;


            val = ErpWeb.Services.MyCode.Utils.valNull(C.MimeType);
            updt = updt + ", MimeType=" + val;


            val = ErpWeb.Services.MyCode.Utils.valNull(C.IsProfileImage.ToString(CultureInfo.InvariantCulture), true);
            updt = updt + ", IsProfileImage=" + val;


            val = ErpWeb.Services.MyCode.Utils.valNull(C.AttachmentType.ToString(), true);
            updt = updt + ", AttachmentType=" + val;


            // EntryID and SysRowVersion are sent as parameters, so a changed version makes the
            // UPDATE match no row, while the SELECT that follows still returns the current EntryID
            // and SysRowVersion for DTO.UserDataAttachment.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("UPDATE dbo.UserDataAttachment SET " +
                 updt.Substring(2) + $" Where EntryID=@EntryID AND SysRowVersion=@SysRowVersion ; Select EntryID, SysRowVersion FROM dbo.UserDataAttachment Where (EntryID = '{C.EntryID}')",
                 new SqlParameter("@EntryID", C.EntryID), new SqlParameter("@SysRowVersion", C.SysRowVersion));
            return DTO.UserDataAttachment(dr);
        }
    }
}
