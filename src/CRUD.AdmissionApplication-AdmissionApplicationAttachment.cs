#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.Security;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;
	using System.Threading.Tasks;
	using System.Linq;
	
    public partial class CRUD
    {
		public static async Task<List<AdmissionApplication>> SearchAdmissionApplication(string searchCriteria, int MaximumRows, int StartRowIndex)
		{
			return  DTO.AdmissionApplication(await Utils.V(Models.AdmissionApplication.ALL(searchCriteria, MaximumRows, StartRowIndex)));
		}
		
		public static async Task<List<AdmissionApplication>> GetAdmissionApplication(string criteria, string fieldName, int id, int MaximumRows, int StartRowIndex)
		{
			// fieldName is written unquoted into the SQL, so it must pass IsColumnName; for
			// fieldName StatusFK and id 3 the text " AND AdmissionApplication.StatusFK =3" is
			// appended.
			if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
			return DTO.AdmissionApplication(await Utils.V(Models.AdmissionApplication.ALL(criteria, MaximumRows, StartRowIndex) + 
					" AND AdmissionApplication." + fieldName + " =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}
		
        public static async Task<List<AdmissionApplication>> SearchAdmissionApplication(string criteria, int MaximumRows, int StartRowIndex, string orderBy)
        {
			// orderBy is appended as-is after the ALL query and is refused unless
			// IsFilterCondition accepts it.
			if (!IsFilterCondition(orderBy)) throw new System.Exception("Invalid filter");
			return DTO.AdmissionApplication(
						await Utils.V(Models.AdmissionApplication.ALL(criteria, MaximumRows, StartRowIndex) + orderBy));
        }
        
        public static async Task<List<AdmissionApplicationAttachment>> CreateAdmissionApplicationAttachment(AdmissionApplicationAttachment thisRecord)
        {
			await BusinessLogic.ValidateBeforePost(thisRecord, Utils.CrudAction.Create);
			// Five strings are built side by side: columns and values in the same order,
			// colValueList as [column]=@value pairs and paramValueList as an AND-joined condition.
			// Their leading ", " or " AND " is removed by Substring(2) or Substring(5) at the end.
			string columns = "", paramValueList = "", paramName = "", values = "", colValueList = "";
			
				paramName = Utils.valNull(thisRecord.AdmissionApplicationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				paramValueList += " AND AdmissionApplicationFK = " + paramName;
				values += ", " + paramName;
				columns += ", [AdmissionApplicationFK]";
				colValueList += ", [AdmissionApplicationFK]=@" + paramName;
			
				paramName = Utils.valNull(thisRecord.Filename);
				paramValueList += " AND Filename = " + paramName;
				values += ", " + paramName;
				columns += ", [Filename]";
				colValueList += ", [Filename]=@" + paramName;
			
				paramName = Utils.valNull(thisRecord.FileSize.ToString(), true);
				values += ", " + paramName;
				columns += ", [FileSize]";
				colValueList += ", [FileSize]=@" + paramName;
			
				paramName = Utils.valNull(thisRecord.MimeType);
				values += ", " + paramName;
				columns += ", [MimeType]";
				colValueList += ", [MimeType]=@" + paramName;
			
				paramName = Utils.valNull(thisRecord.Notes);
				values += ", " + paramName;
				columns += ", [Notes]";
				colValueList += ", [Notes]=@" + paramName;
			
				paramName = Utils.valNull(thisRecord.AttachmentType.ToString(), true);
				values += ", " + paramName;
				columns += ", [AttachmentType]";
				colValueList += ", [AttachmentType]=@" + paramName;
			
				paramName = Utils.valNull(thisRecord.CreatedBy.ToString(), true);
				values += ", " + paramName;
				columns += ", [CreatedBy]";
				colValueList += ", [CreatedBy]=@" + paramName;
			
				paramName = Utils.valNull(Utils.ToDateString(thisRecord.CreatedOn));
				values += ", " + paramName;
				columns += ", [CreatedOn]";
				colValueList += ", [CreatedOn]=@" + paramName;
			
				// UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0 for a new
				// attachment, regardless of the record's values.
				paramName = "null";
				values += ", " + paramName;
				columns += ", [UpdatedBy]";
				colValueList += ", [UpdatedBy]=@" + paramName;
			
				paramName = "null";
				values += ", " + paramName;
				columns += ", [UpdatedOn]";
				colValueList += ", [UpdatedOn]=@" + paramName;
			
				paramName = "0";
				values += ", " + paramName;
				columns += ", [IsDeleted]";
				colValueList += ", [IsDeleted]=@" + paramName;
			

			return DTO.AdmissionApplicationAttachment(await Utils.I("AdmissionApplicationAttachment", columns.Substring(2), values.Substring(2), colValueList.Substring(2), paramValueList.Substring(5).Replace("@EntryID=", "")));

		}

		public static async Task<List<AdmissionApplicationAttachment>> UpdateAdmissionApplicationAttachment(AdmissionApplicationAttachment thisRecord)
		{
			await BusinessLogic.ValidateBeforePost(thisRecord, Utils.CrudAction.Edit);
			string setClause = "", values = "", paramValue = "", currentValue = "";

			// ValidateExistingData must succeed before any SET text is built; the row it returns
			// is the baseline each field is compared against.
			AdmissionApplicationAttachment currentRecord = await ValidateExistingData(thisRecord);
			paramValue = Utils.valNull(thisRecord.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// EntryID goes only into the key text and never into the SET list; ", EntryID=7"
			// becomes "EntryID=7" after Substring(2).
			values += ", EntryID=" + paramValue;
			paramValue = Utils.valNull(thisRecord.AdmissionApplicationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			currentValue = Utils.valNull(currentRecord.AdmissionApplicationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				// Both sides pass through the same valNull conversion and a column is added only
				// when they differ. CreatedBy and CreatedOn are never compared, so updates leave
				// them as stored.
				if (paramValue != currentValue) setClause += ", [AdmissionApplicationFK]=@" + paramValue;
			paramValue = Utils.valNull(thisRecord.Filename);
			currentValue = Utils.valNull(currentRecord.Filename);
				if (paramValue != currentValue) setClause += ", [Filename]=@" + paramValue;
			paramValue = Utils.valNull(thisRecord.FileSize.ToString(), true);
			currentValue = Utils.valNull(currentRecord.FileSize.ToString(), true);
				if (paramValue != currentValue) setClause += ", [FileSize]=@" + paramValue;
			paramValue = Utils.valNull(thisRecord.MimeType);
			currentValue = Utils.valNull(currentRecord.MimeType);
				if (paramValue != currentValue) setClause += ", [MimeType]=@" + paramValue;
			paramValue = Utils.valNull(thisRecord.Notes);
			currentValue = Utils.valNull(currentRecord.Notes);
				if (paramValue != currentValue) setClause += ", [Notes]=@" + paramValue;
			paramValue = Utils.valNull(thisRecord.AttachmentType.ToString(), true);
			currentValue = Utils.valNull(currentRecord.AttachmentType.ToString(), true);
				if (paramValue != currentValue) setClause += ", [AttachmentType]=@" + paramValue;
			paramValue = Utils.valNull(thisRecord.UpdatedBy.ToString(), true);
			currentValue = Utils.valNull(currentRecord.UpdatedBy.ToString(), true);
				if (paramValue != currentValue) setClause += ", [UpdatedBy]=@" + paramValue;
			paramValue = Utils.valNull(Utils.ToDateString(thisRecord.UpdatedOn));
			currentValue = Utils.valNull(Utils.ToDateString(currentRecord.UpdatedOn));
				if (paramValue != currentValue) setClause += ", [UpdatedOn]=@" + paramValue;
			paramValue = Utils.valNull(thisRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			currentValue = Utils.valNull(currentRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				if (paramValue != currentValue) setClause += ", [IsDeleted]=@" + paramValue;
			// If no column changed the method returns null without calling K, so callers must
			// treat null as nothing updated.
			if (setClause == "") return null;
			
			return DTO.AdmissionApplicationAttachment(await Utils.K("AdmissionApplicationAttachment", setClause.Substring(2), values.Substring(2).Replace("@EntryID=", "")));
		}


		public static async Task<int>  DeleteAdmissionApplicationAttachment(AdmissionApplicationAttachment thisRecord)
		{
			await BusinessLogic.ValidateBeforePost( thisRecord,  Utils.CrudAction.Delete);
			string values = "", paramValue = "";
			// The returned row is unused; the call is there to throw on a missing, stale or
			// disallowed record before M runs.
			AdmissionApplicationAttachment currentRecord = await ValidateExistingData(thisRecord);
			paramValue = thisRecord.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(paramValue)) paramValue = "1";
			values += ", EntryID=" + paramValue;
			return await Utils.M("AdmissionApplicationAttachment", values.Substring(2).Replace("@EntryID=", "")); 
		}
		
        /// <summary>
        /// Throws unless exactly one stored row matches EntryID and its SysRowVersion equals the
        /// caller's. When UpdatedBy and CreatedBy are both set and differ, any Config row returned
        /// for the updater lets the call through at once. Otherwise the creator is looked up with
        /// the current session values, and only if that user is active and not deleted must the
        /// level-2 staff function return a first value other than "0", else it throws. A creator
        /// lookup with no usable row skips that last check.
        /// </summary>
        private static async Task<AdmissionApplicationAttachment> ValidateExistingData(AdmissionApplicationAttachment record)
        {
			List<AdmissionApplicationAttachment> existingRecords = await CRUD.AdmissionApplicationAttachmentSelectById(record.EntryID);
			if (existingRecords == null || existingRecords.Count != 1) throw new Exception("The record could not be found..");
			AdmissionApplicationAttachment currentRecord = existingRecords[0];
			if (currentRecord.SysRowVersion != record.SysRowVersion) throw new Exception("The record has been changed by another user..");
			if (record.UpdatedBy.HasValue && currentRecord.CreatedBy.HasValue && currentRecord.CreatedBy.Value != record.UpdatedBy.Value)
			{
				List<Config> systemAdmin = await DTO.Config("select * from __Config where Value = " + record.UpdatedBy.Value + " AND Key#=");
				if (systemAdmin != null && systemAdmin.Count > 0) return currentRecord;
				
				List<UserData> UD = await DTO.UserData("SELECT User_Data.UserID, User_Data.FullName, SiteAuthorization.AccessLevel, User_Data.IsActive, User_Data.IsDeleted, SiteAuthorization.IsDeleted AS AuthIsDeleted FROM  User_Data LEFT JOIN SiteAuthorization ON User_Data.UserID = SiteAuthorization.UserFK WHERE User_Data.SessionUser = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' AND User_Data.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' AND (User_Data.UserID = " + currentRecord.CreatedBy.Value + ") AND (SiteAuthorization.SiteFK = " + 1 + ") AND SiteAuthorization.AccessLevel = " + 1);
				if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync("SELECT DISTINCT S.DescriptionLevel2 FROM fn_getLevel2StaffOfUser(" + record.UpdatedBy.Value + ", " + currentRecord.CreatedBy.Value + ") AS S", false, "", "");
					if (dt == null || dt.Rows.Count==0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You cannot modify records created by senior staff members..");
					dt = null;
				}
				systemAdmin = null;
				UD = null;
			}
			return currentRecord;
        }
    }
}
