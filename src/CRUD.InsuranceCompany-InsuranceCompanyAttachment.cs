/*
 * Reads insurance companies and creates, edits and deletes insurance company attachment rows by
 * assembling SQL text from entity properties. Every write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and delete then load the
 * stored row through CheckInsuranceCompanyAttachment, which rejects missing rows, a changed
 * SysRowVersion and, in some cases, changes to another user's record. Each property is formatted
 * once by Utils.valNull and appended to several parallel strings: column names, values and "column
 * = value" pairs. Their leading separators are cut off with Substring before the strings go to
 * Utils.I, Utils.K or Utils.M, and each returned reader is mapped to a list by a DTO method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region CRUD management

    public partial class CRUD
    {
        /// <summary>
        /// The query is InsuranceCompany.ALL with the image, state and city arguments, then
        /// cAttachmentLogo after a space, then a type clause. The type clause is added even for the
        /// default 0, so calling with no arguments still filters on "InsuranceCompanyType = 0". For
        /// example, InsuranceCompanyType 3 ends the text with " AND InsuranceCompanyType = 3".
        /// </summary>
        public async static Task<List<InsuranceCompany>> InsuranceCompany(string cAttachmentImage = "", string cAttachmentLogo = "", int InsuranceCompanyType = 0, int StateFK = 0, int CityFK = 0)
        {
            
            // The invariant culture formats the integer the same way whatever the current thread
            // culture is.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InsuranceCompany.ALL(cAttachmentImage, StateFK, CityFK) + " " + cAttachmentLogo + " AND InsuranceCompanyType = " + InsuranceCompanyType.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.InsuranceCompany(dr);

        }

        /// <summary>
        /// This overload appends a caller-supplied condition directly after the ALL text. It throws
        /// "Invalid filter" before any query runs when IsFilterCondition returns false for cWhere.
        /// </summary>
        public async static Task<List<InsuranceCompany>> InsuranceCompany(string cAttachmentImage, int StateFK, int CityFK, string cWhere)
        {
            
            if (!IsFilterCondition(cWhere)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.InsuranceCompany.ALL(cAttachmentImage, StateFK, CityFK) + cWhere);
            return DTO.InsuranceCompany(dr);

        }

        /// <summary>
        /// Each region formats one property and appends it to cInsert (values), cInsertValue
        /// (column names) and cUpdDelValue ("column = value" pairs). Only the first two properties
        /// also feed cLogValue.
        /// </summary>
        public async static Task<List<InsuranceCompanyAttachment>> CreateInsuranceCompanyAttachment(InsuranceCompanyAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            // The strings start empty, and later pieces are added with a leading ", ", which the
            // final Substring(2) calls remove from the front.
            string cInsert = "", cInsertValue = "", cValue = "", cUpdDelValue = "", cLogValue = "";
            #region InsuranceCompanyFK
            // The second argument true is passed to valNull for the key, size, type, creator and
            // deleted-flag values, but not for Filename, MimeType, Notes or the date.
            cValue = Utils.valNull(entity.InsuranceCompanyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cInsert = cInsert + ", " + cValue;
            cLogValue = cLogValue + Utils.LI + cValue;
            cInsertValue += Utils.LI + "InsuranceCompanyFK";
            cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "InsuranceCompanyFK" + Utils.LI + " = " + cValue;
            #endregion InsuranceCompanyFK
            #region Filename
            cValue = Utils.valNull(entity.Filename);
            cInsert = cInsert + ", " + cValue;
            cLogValue = cLogValue + ", " + cValue;
            cInsertValue += ", " + Utils.LI + "Filename";
            cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "Filename" + Utils.LI + " = " + cValue;
            #endregion Filename
            #region FileSize
            cValue = Utils.valNull(entity.FileSize.ToString(), true);
            cInsert = cInsert + ", " + cValue;
            cInsertValue += ", " + Utils.LI + "FileSize";
            cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "FileSize" + Utils.LI + " = " + cValue;
            #endregion FileSize
            #region MimeType
            cValue = Utils.valNull(entity.MimeType);
            cInsert = cInsert + ", " + cValue;
            cInsertValue += ", " + Utils.LI + "MimeType";
            cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "MimeType" + Utils.LI + " = " + cValue;
            #endregion MimeType
            #region Notes
            cValue = Utils.valNull(entity.Notes);
            cInsert = cInsert + ", " + cValue;
            cInsertValue += ", " + Utils.LI + "Notes";
            cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "Notes" + Utils.LI + " = " + cValue;
            #endregion Notes
            #region AttachmentType
            cValue = Utils.valNull(entity.AttachmentType.ToString(), true);
            cInsert = cInsert + ", " + cValue;
            cInsertValue += ", " + Utils.LI + "AttachmentType";
            cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "AttachmentType" + Utils.LI + " = " + cValue;
            #endregion AttachmentType
            #region CreatedBy
            cValue = Utils.valNull(entity.CreatedBy.ToString(), true);
            cInsert = cInsert + ", " + cValue;
            cInsertValue += ", " + Utils.LI + "CreatedBy";
            cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "CreatedBy" + Utils.LI + " = " + cValue;
            #endregion CreatedBy
            #region CreatedOn
            // The date is turned into text by Utils.ToDateString before valNull formats it.
            cValue = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            cInsert = cInsert + ", " + cValue;
            cInsertValue += ", " + Utils.LI + "CreatedOn";
            cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "CreatedOn" + Utils.LI + " = " + cValue;
            #endregion CreatedOn
            #region UpdatedBy
            // UpdatedBy and UpdatedOn come from valNull(null) whatever the entity holds, so a new
            // row gets no updater values from this method.
            cValue = Utils.valNull(null);
            cInsert = cInsert + ", " + cValue;
            cInsertValue += ", " + Utils.LI + "UpdatedBy";
            cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "UpdatedBy" + Utils.LI + " = " + cValue;
            #endregion UpdatedBy
            #region UpdatedOn
            cValue = Utils.valNull(null);
            cInsert = cInsert + ", " + cValue;
            cInsertValue += ", " + Utils.LI + "UpdatedOn";
            cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "UpdatedOn" + Utils.LI + " = " + cValue;
            #endregion UpdatedOn
            #region IsDeleted
            // IsDeleted is fixed to false on create. entity.IsDeleted is not read.
            cValue = Utils.valNull(false.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cInsert = cInsert + ", " + cValue;
            cInsertValue += ", " + Utils.LI + "IsDeleted";
            cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "IsDeleted" + Utils.LI + " = " + cValue;
            #endregion IsDeleted
            // The table name and the accumulated strings go to Utils.I, and the reader it returns
            // is mapped by DTO.InsuranceCompanyAttachment.
            SqlDataReader dr = await Utils.I("[InsuranceCompanyAttachment]", cInsertValue.Substring(2), cInsert.Substring(2), cUpdDelValue.Substring(2), cLogValue.Substring(5).Replace(" = ", ""));
            return DTO.InsuranceCompanyAttachment(dr);
        }

        /// <summary>
        /// Only the columns whose formatted posted value differs from the stored one go into the
        /// SET list. CreatedBy, CreatedOn and InsuranceCompany details outside this entity are not
        /// compared, so this method never changes the creator fields.
        /// </summary>
        public async static Task<List<InsuranceCompanyAttachment>> EditInsuranceCompanyAttachment(InsuranceCompanyAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            string cUpdDelValue = "", cWhere = "", cValue = "", cCurrValue = "";

            // This throws before any SQL is built when the row is missing, has a different
            // SysRowVersion, or may not be changed by the updater.
            InsuranceCompanyAttachment dbInsuranceCompanyAttachment = await CRUD.CheckInsuranceCompanyAttachment(entity);

            InsuranceCompanyAttachment dbCurrEntity = dbInsuranceCompanyAttachment;

            #region InsuranceCompanyFK
            // EntryID only goes into cWhere as the row key. It is never part of the assignments,
            // so the key itself cannot be changed here.
            cValue = Utils.valNull(entity.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cWhere = cWhere + " AND " + Utils.LI + "EntryID" + Utils.LI + " = " + cValue;
            cValue = Utils.valNull(entity.InsuranceCompanyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cCurrValue = Utils.valNull(dbCurrEntity.InsuranceCompanyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Both sides pass through the same valNull formatting, so equal values give equal
            // strings and the column is left out of the update.
            if (cValue != cCurrValue)
                cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "InsuranceCompanyFK" + Utils.LI + " = " +cValue;
            #endregion InsuranceCompanyFK
            #region Filename
            cValue = Utils.valNull(entity.Filename);
            cCurrValue = Utils.valNull(dbCurrEntity.Filename);
            if(cValue != cCurrValue)
                cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "Filename" + Utils.LI + " = " +cValue;
            #endregion Filename
            #region FileSize
            cValue = Utils.valNull(entity.FileSize.ToString(), true);
            cCurrValue = Utils.valNull(dbCurrEntity.FileSize.ToString(), true);
            if(cValue != cCurrValue)
                cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "FileSize" + Utils.LI + " = " +cValue;
            #endregion FileSize
            #region MimeType
            cValue = Utils.valNull(entity.MimeType);
            cCurrValue = Utils.valNull(dbCurrEntity.MimeType);
            if(cValue != cCurrValue)
                cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "MimeType" + Utils.LI + " = " +cValue;
            #endregion MimeType
            #region Notes
            cValue = Utils.valNull(entity.Notes);
            cCurrValue = Utils.valNull(dbCurrEntity.Notes);
            if(cValue != cCurrValue)
                cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "Notes" + Utils.LI + " = " +cValue;
            #endregion Notes
            #region AttachmentType
            cValue = Utils.valNull(entity.AttachmentType.ToString(), true);
            cCurrValue = Utils.valNull(dbCurrEntity.AttachmentType.ToString(), true);
            if(cValue != cCurrValue)
                cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "AttachmentType" + Utils.LI + " = " +cValue;
            #endregion AttachmentType
            #region UpdatedBy
            cValue = Utils.valNull(entity.UpdatedBy.ToString(), true);
            cCurrValue = Utils.valNull(dbCurrEntity.UpdatedBy.ToString(), true);
            if(cValue != cCurrValue)
                cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "UpdatedBy" + Utils.LI + " = " +cValue;
            #endregion UpdatedBy
            #region UpdatedOn
            // Both dates go through ToDateString first, so the comparison uses the formatted text
            // rather than the DateTime values.
            cValue = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            cCurrValue = Utils.valNull(Utils.ToDateString(dbCurrEntity.UpdatedOn));
            if(cValue != cCurrValue)
                cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "UpdatedOn" + Utils.LI + " = " +cValue;
            #endregion UpdatedOn
            #region IsDeleted
            cValue = Utils.valNull(entity.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cCurrValue = Utils.valNull(dbCurrEntity.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if(cValue != cCurrValue)
                cUpdDelValue = cUpdDelValue + ", " + Utils.LI + "IsDeleted" + Utils.LI + " = " +cValue;
            #endregion IsDeleted

            // When no column changed, this returns null rather than an empty list, and no call is
            // made to Utils.K. Callers must handle null.
            if (cUpdDelValue == "") return null;

            // Substring(2) drops the first ", " from the assignments, and Substring(5) drops the
            // leading " AND " from the key condition.
            SqlDataReader dr = await Utils.K("[InsuranceCompanyAttachment]", cUpdDelValue.Substring(2), cWhere.Substring(5).Replace(" = ", ""));
            return DTO.InsuranceCompanyAttachment(dr);
        }

        /// <summary>
        /// Delete validates, runs the same existence, row-version and ownership check as edit, then
        /// passes an EntryID condition to Utils.M and returns the integer it yields.
        /// </summary>
        public async static Task<int> DeleteInsuranceCompanyAttachment(InsuranceCompanyAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            InsuranceCompanyAttachment dbInsuranceCompanyAttachment = await CRUD.CheckInsuranceCompanyAttachment(entity);

            InsuranceCompanyAttachment dbCurrEntity = dbInsuranceCompanyAttachment;
            string cWhere, cWhereValue, cValue;
            cValue = entity.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);cWhere = "";
            if (string.IsNullOrEmpty(cValue)) cValue = "1=1";
            cWhere = cWhere + " AND " + Utils.LI + "EntryID" + Utils.LI + " = " + cValue;
            cWhereValue = cWhere.Substring(5).Replace(" = ", "");


            int nResult = await Utils.M("[InsuranceCompanyAttachment]", cWhereValue);
            return nResult;
        }

        /// <summary>
        /// This loads the row through the InsuranceCompanyAttachment(int) overload, which uses
        /// GET_BY_ID, then applies the concurrency check and the ownership rule. The ownership rule
        /// applies only when UpdatedBy and the stored CreatedBy both have values and differ. For
        /// example, with UpdatedBy 7, CreatedBy 5, no Config row for user 7, an active creator row
        /// found, and dbo.CanEditUserRecord(7, 5) returning 0, the method throws. If the creator
        /// row is not found, it returns the stored row.
        /// </summary>
        private async static Task<InsuranceCompanyAttachment> CheckInsuranceCompanyAttachment(InsuranceCompanyAttachment entity)
        {
            List<InsuranceCompanyAttachment> lstCurrEntity = await CRUD.InsuranceCompanyAttachment(entity.EntryID);
            // Count != 1 rejects both a missing row and more than one match.
            if (lstCurrEntity == null || lstCurrEntity.Count != 1) throw new Exception("The record was not found.");

            InsuranceCompanyAttachment dbCurrEntity = lstCurrEntity[0];
            // A row saved by someone else since the client read it carries a different
            // SysRowVersion, so the stale change is refused.
            if (dbCurrEntity.SysRowVersion != entity.SysRowVersion) throw new Exception("The record was changed by another user.");

            if (entity.UpdatedBy.HasValue && dbCurrEntity.CreatedBy.HasValue && dbCurrEntity.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config(" WHERE UserFK = " + entity.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                // Any non-deleted Config row for the updater lets the change through without the
                // creator check.
                if (lstConfig != null && lstConfig.Count > 0) return dbCurrEntity;

                List<UserData> lstUserData = await DTO.UserData(" WHERE UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND EntryID = " + dbCurrEntity.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND IsVisible = " + 1.ToString());
                // Both the SQL filter and the IsActive and IsDeleted properties of the first row
                // must pass before the database function is asked.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanEditUserRecord(" + entity.UpdatedBy.Value.ToString() + ", " + dbCurrEntity.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result is treated the same as a "0" result, so the change is
                    // refused when the function gives no answer.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            return dbCurrEntity;
        }
    }

    #endregion CRUD management

}
