/*
 * Reads PrepaidParking pages with a caller-supplied ordering suffix, and creates, edits, deletes
 * and reads PrepaidParkingAttachment rows, taking query pieces and messages from
 * My.Resources.Services. Create and edit build comma-joined column, value and diary strings field
 * by field and pass them to Utils.I or Utils.K. Delete passes only the key to Utils.M. Edit and
 * delete first call PrepaidParkingAttachmentCurrent, which needs exactly one stored row with a
 * matching SysRowVersion and applies the cross-user check. Reads go through
 * Utils.GetDataReaderAsync and are mapped by DTO.PrepaidParkingAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PrepaidParking

        public async static Task<List<PrepaidParking>> PrepaidParking(String EntryID, int PageNumber, int PageSize, String OrderBy)
        {
            // OrderBy is appended verbatim after the paged query, so IsFilterCondition is its only
            // check.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader objDR = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.PrepaidParking.ALL(EntryID, PageNumber, PageSize) + OrderBy);
            return DTO.PrepaidParking(objDR);
            
        }

        #endregion

        #region PrepaidParkingAttachment

        #region Create

        public async static Task<List<PrepaidParkingAttachment>> PrepaidParkingAttachmentCreate(PrepaidParkingAttachment PrepaidParkingAttachment)
        {

            // Create validation runs before any string is built, so a rejected attachment never
            // reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(PrepaidParkingAttachment, Utils.CrudAction.Create);

            // FieldNames and FieldValues grow in the same order, so each value lines up with its
            // column. DiaryData pairs each column label with its value, and DiaryValues collects
            // only PrepaidParkingFK and Filename.
            string FieldNames = "";
            string FieldValues = "";
            string DiaryData = "";
            string FieldValue = "";
            string DiaryValues = "";

			
			// valNull gets true for the numeric and other non-text values, and no flag for
			// Filename, MimeType, Notes and the CreatedOn date text.
			FieldValue = Utils.valNull(PrepaidParkingAttachment.PrepaidParkingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			DiaryValues = DiaryValues + My.Resources.Services.PrepaidParkingFK_and + FieldValue;
			// Every value is prefixed with ", ", so FieldValues starts with a separator that
			// Substring(2) removes in the call below.
			FieldValues = FieldValues + ", " + FieldValue;
			FieldNames += My.Resources.Services.PrepaidParkingFK_name;
			DiaryData = DiaryData + ", " + My.Resources.Services.PrepaidParkingFK_valuecolon + FieldValue;
			
			FieldValue = Utils.valNull(PrepaidParkingAttachment.Filename);
			DiaryValues = DiaryValues + My.Resources.Services.Filename_and + FieldValue;
			FieldValues = FieldValues + ", " + FieldValue;
			FieldNames += My.Resources.Services.Filename_name;
			DiaryData = DiaryData + ", " + My.Resources.Services.Filename_valuecolon + FieldValue;
			
			FieldValue = Utils.valNull(PrepaidParkingAttachment.FileSize.ToString(), true);
			FieldValues = FieldValues + ", " + FieldValue;
			FieldNames += My.Resources.Services.FileSize_name;
			DiaryData = DiaryData + ", " + My.Resources.Services.FileSize_valuecolon + FieldValue;
			
			FieldValue = Utils.valNull(PrepaidParkingAttachment.MimeType);
			FieldValues = FieldValues + ", " + FieldValue;
			FieldNames += My.Resources.Services.MimeType_name;
			DiaryData = DiaryData + ", " + My.Resources.Services.MimeType_valuecolon + FieldValue;
			
			FieldValue = Utils.valNull(PrepaidParkingAttachment.Notes);
			FieldValues = FieldValues + ", " + FieldValue;
			FieldNames += My.Resources.Services.Notes_name;
			DiaryData = DiaryData + ", " + My.Resources.Services.Notes_valuecolon + FieldValue;
			
			FieldValue = Utils.valNull(PrepaidParkingAttachment.AttachmentType.ToString(), true);
			FieldValues = FieldValues + ", " + FieldValue;
			FieldNames += My.Resources.Services.AttachmentType_name;
			DiaryData = DiaryData + ", " + My.Resources.Services.AttachmentType_valuecolon + FieldValue;
			
			FieldValue = Utils.valNull(PrepaidParkingAttachment.CreatedBy.ToString(), true);
			FieldValues = FieldValues + ", " + FieldValue;
			FieldNames += My.Resources.Services.CreatedBy_name;
			DiaryData = DiaryData + ", " + My.Resources.Services.CreatedBy_valuecolon + FieldValue;
			
			FieldValue = Utils.valNull(Utils.ToDateString(PrepaidParkingAttachment.CreatedOn));
			FieldValues = FieldValues + ", " + FieldValue;
			FieldNames += My.Resources.Services.CreatedOn_name;
			DiaryData = DiaryData + ", " + My.Resources.Services.CreatedOn_valuecolon + FieldValue;
			
			// UpdatedBy, UpdatedOn and IsDeleted take the fixed NULL, NULL and FALSE resources,
			// whatever the caller set on the record.
			FieldValue = My.Resources.Services.NULL;
			FieldValues = FieldValues + ", " + FieldValue;
			FieldNames += My.Resources.Services.UpdatedBy_name;
			DiaryData = DiaryData + ", " + My.Resources.Services.UpdatedBy_valuecolon + FieldValue;
			
			FieldValue = My.Resources.Services.NULL;
			FieldValues = FieldValues + ", " + FieldValue;
			FieldNames += My.Resources.Services.UpdatedOn_name;
			DiaryData = DiaryData + ", " + My.Resources.Services.UpdatedOn_valuecolon + FieldValue;
			
			FieldValue = My.Resources.Services.FALSE;
			FieldValues = FieldValues + ", " + FieldValue;
			FieldNames += My.Resources.Services.IsDeleted_name;
			DiaryData = DiaryData + ", " + My.Resources.Services.IsDeleted_valuecolon + FieldValue;
			

            // Substring(2) drops the leading ", " of FieldValues and DiaryData and the first two
            // characters of FieldNames. Substring(5) trims the lead-in of the first DiaryValues
            // piece before "!" is replaced with ":". Every field step always appends, so none of
            // these strings is too short to trim.
            var objDr = await Utils.I(My.Resources.Services.PrepaidParkingAttachment_sp, FieldNames.Substring(2), FieldValues.Substring(2), DiaryData.Substring(2), DiaryValues.Substring(5).Replace("!", ":"));
            return DTO.PrepaidParkingAttachment(objDr);
        }

        #endregion

        #region Edit

        public async static Task<List<PrepaidParkingAttachment>> PrepaidParkingAttachmentEdit(PrepaidParkingAttachment NewPrepaidParkingAttachment)
        {

            await BusinessLogic.ValidateBeforePost(NewPrepaidParkingAttachment, Utils.CrudAction.Edit);

            string DiaryData = "";
            string FieldValue = "";
            string OldFieldValue = "";
            string NewFieldValue = "";
            // Loading the stored row first applies the row-count, version and cross-user checks,
            // and gives the baseline for the comparisons below.
            PrepaidParkingAttachment OldPrepaidParkingAttachment = await PrepaidParkingAttachmentCurrent(NewPrepaidParkingAttachment);

            // FieldValue holds only the EntryID key and is sent to Utils.K whenever any other
            // field changed.
            OldFieldValue = Utils.valNull(NewPrepaidParkingAttachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            FieldValue = FieldValue + My.Resources.Services.EntryID_and + OldFieldValue;
           
            // OldFieldValue holds the incoming value and NewFieldValue the stored one. When they
            // differ, the incoming value is added to DiaryData, so DiaryData lists only changed
            // columns with their new values. For example, renaming Filename from a.pdf to b.pdf
            // appends the Filename label followed by the valNull text of b.pdf.
            OldFieldValue = Utils.valNull(NewPrepaidParkingAttachment.PrepaidParkingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NewFieldValue = Utils.valNull(OldPrepaidParkingAttachment.PrepaidParkingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (OldFieldValue != NewFieldValue) DiaryData = DiaryData + ", " + My.Resources.Services.PrepaidParkingFK_valuecolon + OldFieldValue;

            OldFieldValue = Utils.valNull(NewPrepaidParkingAttachment.Filename);
            NewFieldValue = Utils.valNull(OldPrepaidParkingAttachment.Filename);
            if (OldFieldValue != NewFieldValue) DiaryData = DiaryData + ", " + My.Resources.Services.Filename_valuecolon + OldFieldValue;

            OldFieldValue = Utils.valNull(NewPrepaidParkingAttachment.FileSize.ToString(), true);
            NewFieldValue = Utils.valNull(OldPrepaidParkingAttachment.FileSize.ToString(), true);
            if (OldFieldValue != NewFieldValue) DiaryData = DiaryData + ", " + My.Resources.Services.FileSize_valuecolon + OldFieldValue;

            OldFieldValue = Utils.valNull(NewPrepaidParkingAttachment.MimeType);
            NewFieldValue = Utils.valNull(OldPrepaidParkingAttachment.MimeType);
            if (OldFieldValue != NewFieldValue) DiaryData = DiaryData + ", " + My.Resources.Services.MimeType_valuecolon + OldFieldValue;

            OldFieldValue = Utils.valNull(NewPrepaidParkingAttachment.Notes);
            NewFieldValue = Utils.valNull(OldPrepaidParkingAttachment.Notes);
            if (OldFieldValue != NewFieldValue) DiaryData = DiaryData + ", " + My.Resources.Services.Notes_valuecolon + OldFieldValue;

            OldFieldValue = Utils.valNull(NewPrepaidParkingAttachment.AttachmentType.ToString(), true);
            NewFieldValue = Utils.valNull(OldPrepaidParkingAttachment.AttachmentType.ToString(), true);
            if (OldFieldValue != NewFieldValue) DiaryData = DiaryData + ", " + My.Resources.Services.AttachmentType_valuecolon + OldFieldValue;

            // CreatedBy and CreatedOn are never compared, so this method cannot change them.
            OldFieldValue = Utils.valNull(NewPrepaidParkingAttachment.UpdatedBy.ToString(), true);
            NewFieldValue = Utils.valNull(OldPrepaidParkingAttachment.UpdatedBy.ToString(), true);
            if (OldFieldValue != NewFieldValue) DiaryData = DiaryData + ", " + My.Resources.Services.UpdatedBy_valuecolon + OldFieldValue;

            OldFieldValue = Utils.valNull(Utils.ToDateString(NewPrepaidParkingAttachment.UpdatedOn));
            NewFieldValue = Utils.valNull(Utils.ToDateString(OldPrepaidParkingAttachment.UpdatedOn));
            if (OldFieldValue != NewFieldValue) DiaryData = DiaryData + ", " + My.Resources.Services.UpdatedOn_valuecolon + OldFieldValue;

            OldFieldValue = Utils.valNull(NewPrepaidParkingAttachment.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NewFieldValue = Utils.valNull(OldPrepaidParkingAttachment.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (OldFieldValue != NewFieldValue) DiaryData = DiaryData + ", " + My.Resources.Services.IsDeleted_valuecolon + OldFieldValue;

            // When no field differs, Utils.K is not called and the method returns null rather than
            // an empty list.
            if (DiaryData == "")
            {
                return null;
            }
            else
            {
                // DiaryData.Substring(2) drops its leading ", ", and FieldValue.Substring(5) trims
                // the lead-in of the EntryID piece.
                var objDr = await Utils.K(My.Resources.Services.PrepaidParkingAttachment_sp, DiaryData.Substring(2), FieldValue.Substring(5).Replace("!", ":"));
                return DTO.PrepaidParkingAttachment(objDr);
            }
        }
		
        #endregion

        #region Delete

        public async static Task<int> PrepaidParkingAttachmentDelete(PrepaidParkingAttachment PrepaidParkingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(PrepaidParkingAttachment, Utils.CrudAction.Delete);

            string FieldValue = "";
            string DiaryData = "";
            // OldPrepaidParkingAttachment is not read afterward. The call is made for its checks,
            // which throw before Utils.M runs when the row is missing, stale or not permitted.
            var OldPrepaidParkingAttachment = await PrepaidParkingAttachmentCurrent(PrepaidParkingAttachment);


            FieldValue = PrepaidParkingAttachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(FieldValue)) FieldValue = My.Resources.Services.NULL;
            DiaryData = DiaryData + My.Resources.Services.EntryID_and + FieldValue;
            
            // The int from Utils.M is returned unchanged; this method adds no check on it.
            int result = await Utils.M(My.Resources.Services.PrepaidParkingAttachment_sp, DiaryData.Substring(5).Replace("!", ":"));
            return result;
        }

        #endregion

        #region Current

        private async static Task<PrepaidParkingAttachment> PrepaidParkingAttachmentCurrent(PrepaidParkingAttachment Entry)
        {
            List<PrepaidParkingAttachment> Existing = await PrepaidParkingAttachment(Entry.EntryID);
            // Zero rows and several rows with this EntryID both throw the NotFound message.
            if (Existing == null || Existing.Count != 1) throw new Exception(My.Resources.Services.PrepaidParkingAttachment_NotFound);

            PrepaidParkingAttachment Current = Existing[0];
            // A different SysRowVersion means the row changed after the caller read it, so the
            // Changed message is thrown.
            if (!(Current.SysRowVersion == Entry.SysRowVersion)) throw new Exception(My.Resources.Services.PrepaidParkingAttachment_Changed);

            // The check applies only when the editor and the creator are both known and differ; a
            // user changing their own row passes straight through.
            if (Entry.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Entry.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(My.Resources.Services.Config_UserFilter + Entry.UpdatedBy.Value.ToString() + My.Resources.Services.Config_UserFilterEnd);
                // Any Config row for the editor returns the stored row at once, skipping the user
                // and permission lookups.
                if (Configs != null && Configs.Count > 0)
                {
                    return Current;
                }

                List<UserData> Users = await DTO.UserData(My.Resources.Services.UserData_UserEntryID + Utils.GetSessionValue(Sessions.UserEntryID, My.Resources.Services.NULL)
                    + My.Resources.Services.UserData_SessionID + Utils.GetSessionValue(Sessions.SessionID, My.Resources.Services.NULL)
                    + My.Resources.Services.UserData_EntryID + Current.CreatedBy.Value.ToString()
                    + My.Resources.Services.UserData_PageNumber + 1.ToString()
                    + My.Resources.Services.UserData_PageSize + 1.ToString());

                // Only an active, undeleted creator triggers the permission query. An unknown,
                // inactive or deleted creator lets the change through.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // The editor id comes first and the creator id second, joined with ", "
                    // between the Permission_Check pieces.
                    DataTable Rights = await Utils.GetDTAsync(My.Resources.Services.Permission_Check + Entry.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + My.Resources.Services.Permission_CheckEnd, false, "", "");
                    // A missing table, no rows, or a first cell equal to the FALSE resource all
                    // throw Permission_Denied.
                    if (Rights == null || Rights.Rows.Count == 0 || Rights.Rows[0][0].ToString() == My.Resources.Services.FALSE)
                    {
                        throw new Exception(My.Resources.Services.Permission_Denied);
                    }
                }
            }

            return Current;
        }

        #endregion

        #endregion

        #region GetDataFunctions

        public async static Task<List<PrepaidParkingAttachment>> PrepaidParkingAttachments()
        {
            // The list is whatever ALL returns for an empty filter with Utils.PageNumberDefault
            // and Utils.PageSizeDefault.
            SqlDataReader objDR = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.PrepaidParkingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PrepaidParkingAttachment(objDR);
        }

        public async static Task<List<PrepaidParkingAttachment>> PrepaidParkingAttachment(int EntryID)
        {
            // EntryID is formatted with InvariantCulture so the id text does not vary with the
            // server's culture settings.
            SqlDataReader objDR = await Utils.GetDataReaderAsync(My.Resources.Services.PrepaidParkingAttachment_spSelect + My.Resources.Services.EntryID_fk + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PrepaidParkingAttachment(objDR);
        }

        #endregion 
    }
}
