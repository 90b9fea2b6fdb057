/*
 * Edits, deletes and reads driving licence application attachments. The edit and delete overloads,
 * told apart by the extra int parameter, both run ValidateBeforePost and then
 * GetVerifiedDrivingLicenseAppnAttachment. That method reloads the row, enforces a single match
 * and an unchanged SysRowVersion, and may throw when the updater is not the creator. The edit
 * writes only fields that differ from the stored row, keyed by EntryID, through Utils.K. The
 * delete passes the EntryID condition to Utils.M and returns its count. The read overloads build
 * SQL text for Utils.V and map the reader through DTO.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Mvc;
    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;
    using System.Drawing.Imaging;
    using System.Globalization;

    public partial class CRUD
    {
        public static async Task<List<DrivingLicenseAppnAttachment>> DrivingLicenseAppnAttachment(DrivingLicenseAppnAttachment p)
        {
			await BusinessLogic.ValidateBeforePost(p,Utils.CrudAction.Edit);

            string Mode = "";
            string SS;
            string SS2;
			            
            string NewValues="";

            SS = "";
            SS2 = "";

            // The verified stored row is the baseline for the comparisons; a stale version or
            // denied access throws here before any SQL is built.
            DrivingLicenseAppnAttachment OriginalObj = await CRUD.GetVerifiedDrivingLicenseAppnAttachment(p);

            // Mode holds the EntryID key condition, and NewValues collects only the changed
            // assignments.
            SS = Convert.ToString(p.EntryID, CultureInfo.InvariantCulture).valNull(true);
            Mode = Mode + " AND EntryID=" + SS;

            // Both objects' values are formatted the same way, so the string comparison is like
            // for like. Only differences are appended, so a changed Notes alone yields ", Notes="
            // plus its value. CreatedBy and CreatedOn are not compared and so are never updated.
            SS = Convert.ToString(p.DrivingLicenseAppnFK, CultureInfo.InvariantCulture).valNull(true); SS2 =  Convert.ToString(OriginalObj.DrivingLicenseAppnFK, CultureInfo.InvariantCulture).valNull(true); if(SS!=SS2) NewValues = NewValues + ", DrivingLicenseAppnFK=" + SS;
            SS = p.Filename.valNull(); SS2 =  OriginalObj.Filename.valNull(); if(SS!=SS2) NewValues = NewValues + ", Filename=" + SS;
            SS = p.FileSize.ToString().valNull(true); SS2 =  OriginalObj.FileSize.ToString().valNull(true); if(SS!=SS2) NewValues = NewValues + ", FileSize=" + SS;
            SS = p.MimeType.valNull(); SS2 =  OriginalObj.MimeType.valNull(); if(SS!=SS2) NewValues = NewValues + ", MimeType=" + SS;
            SS = p.Notes.valNull(); SS2 =  OriginalObj.Notes.valNull(); if(SS!=SS2) NewValues = NewValues + ", Notes=" + SS;
            SS = p.AttachmentType.ToString().valNull(true); SS2 =  OriginalObj.AttachmentType.ToString().valNull(true); if(SS!=SS2) NewValues = NewValues + ", AttachmentType=" + SS;
            SS = p.UpdatedBy.ToString().valNull(true); SS2 =  OriginalObj.UpdatedBy.ToString().valNull(true); if(SS!=SS2) NewValues = NewValues + ", UpdatedBy=" + SS;
            SS = p.UpdatedOn.ToDateString().valNull(); SS2 =  OriginalObj.UpdatedOn.ToDateString().valNull(); if(SS!=SS2) NewValues = NewValues + ", UpdatedOn=" + SS;
            SS = Convert.ToString(p.IsDeleted, CultureInfo.InvariantCulture).valNull(true); SS2 =  Convert.ToString(OriginalObj.IsDeleted, CultureInfo.InvariantCulture).valNull(true); if(SS!=SS2) NewValues = NewValues + ", IsDeleted=" + SS;

			// If nothing changed, no update is sent and the result is null rather than an empty
			// list.
			if (NewValues == "") {return null;}

			// Substring(2) drops the leading ", " and Substring(5) the leading " AND "; double
			// quotes in the condition become single quotes.
			SqlDataReader dr = await Utils.K("DrivingLicenseAppnAttachment", NewValues.Substring(2), Mode.Substring(5).Replace("\"","'"));

            return DTO.DrivingLicenseAppnAttachment(dr);

        }


        public static async Task<int> DrivingLicenseAppnAttachment(DrivingLicenseAppnAttachment p, int sysRecord)
        {
            await BusinessLogic.ValidateBeforePost(p,Utils.CrudAction.Delete);

            string Mode = "";
			string OldValues = "";

            // The verification runs for its checks: a missing row, a stale version or denied
            // access throws before Utils.M runs.
            DrivingLicenseAppnAttachment OriginalObj = await CRUD.GetVerifiedDrivingLicenseAppnAttachment(p);

            OldValues = p.EntryID.ToString(CultureInfo.InvariantCulture);if(string.IsNullOrEmpty(OldValues)) {OldValues = "null";}

            Mode = Mode + " AND EntryID=" + OldValues;

            // Returns the affected-row count from Utils.M.
            return await Utils.M("DrivingLicenseAppnAttachment", Mode.Substring(5).Replace("\"", "'"));

        }

        private static async Task<DrivingLicenseAppnAttachment> GetVerifiedDrivingLicenseAppnAttachment(DrivingLicenseAppnAttachment p)
        {
			// Reloads by EntryID; a null list or any count other than one throws.
			List<DrivingLicenseAppnAttachment> ObjList = await CRUD.DrivingLicenseAppnAttachment(p.EntryID);

			if (ObjList == null || ObjList.Count != 1) throw new Exception("No matching records found.");
			DrivingLicenseAppnAttachment ReturnValue = ObjList[0];

			// A SysRowVersion that differs from the stored one throws with a two-language message.
			if (ReturnValue.SysRowVersion != p.SysRowVersion) throw new Exception("لقد تم تعديل هذا السجل من مستخدم آخر\n/ Current record has been modified by user");
			
			// No further checks are made when either id is missing or when the updater created the
			// row.
			if (p.UpdatedBy == null || ReturnValue.CreatedBy == null || ReturnValue.CreatedBy.Value == p.UpdatedBy.Value) {return ReturnValue;}

			// A config row whose value converts to the updater's id lets the stored row through.
			List<Config> Config =await DTO.Config("SELECT TOP(1)* FROM Config WHERE IsActive=1 AND IsDeleted=0 AND CONVERT(INT,CONFIGVALUE)=" + p.UpdatedBy.Value.ToString() +"");
			if(Config != null && Config.Count > 0) {return ReturnValue;}


			List<UserData> UD = await DTO.UserData("SELECT TOP(1)* FROM UserData WHERE IsActive=1 AND IsDeleted=0 AND UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +" AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))+" AND DocumentFk=" + ReturnValue.CreatedBy.Value.ToString() +" AND CanAccess=" + 1.ToString() + " AND CanUpdate=" + 1.ToString());
			// The role query below runs only when an active, non-deleted user row matches the
			// session and the creator.
			if(UD == null || UD.Count == 0 || !UD[0].IsActive || UD[0].IsDeleted) {return ReturnValue;}

			// ISNULL supplies a fallback literal when the join finds no row. The check below
			// throws when the result equals that same fallback or when no row comes back.
			var dt = await Utils.GetDTAsync("SELECT ISNULL((SELECT TOP(1) #lang 'نعم' FROM Users INNER JOIN Roles ON Roles.RoleEntryID = Users.Roles_FK AND Users.EntryID = " + p.UpdatedBy.Value.ToString() + " AND Roles.EntryID = " + ReturnValue.CreatedBy.Value.ToString() +" ), #lang 'لا') AS CanAccess");
			
			if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "لا") { throw new Exception("لاتملك صلاحية تنفيذ السجل\n/You Cant Update the Record"); }

            return ReturnValue;

		}

        public static async Task<List<DrivingLicenseAppnAttachment>> DrivingLicenseAppnAttachment()
        {
            // Empty filter with the default page number and page size from Utils.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DrivingLicenseAppnAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.DrivingLicenseAppnAttachment(dr);
        }

        public static async Task<List<DrivingLicenseAppnAttachment>> DrivingLicenseAppnAttachment(int EntryID)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM DrivingLicenseAppnAttachment WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.DrivingLicenseAppnAttachment(dr);
        }

        public static async Task<List<DrivingLicenseAppnAttachment>> DrivingLicenseAppnAttachment(string DrivingLicenseAppnFK, string Filename)
        {
            int FK;

            // The word null, in any letter case, selects an IS NULL test; otherwise the key must
            // parse as an int.
            if (DrivingLicenseAppnFK.ToLower() != "null" && !int.TryParse(DrivingLicenseAppnFK, out FK)) { throw new Exception("Invalid value for DrivingLicenseAppnFK."); }

            // Filenames over 250 characters throw; a shorter name is quoted through
            // SingleQuotesExceptNull in the query.
            if (Filename.ToLower() != "null" && Filename.Length > 250) { throw new Exception("Filename is too long."); }

            // For example, ("7", "a.pdf") filters on DrivingLicenseAppnFK=7 AND Filename= followed
            // by the quoted name.
            SqlDataReader dr = await Utils.V("SELECT * FROM DrivingLicenseAppnAttachment WHERE DrivingLicenseAppnFK" + (DrivingLicenseAppnFK.ToLower() == "null" ? " IS NULL" : "=" + DrivingLicenseAppnFK) + " AND Filename" + (Filename.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(Filename)));

            return DTO.DrivingLicenseAppnAttachment(dr);
        }

        public static async Task<List<DrivingLicenseAppnAttachment>> DrivingLicenseAppnAttachment(string Where, int PageNumber, int PageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DrivingLicenseAppnAttachment.ALL(Where, PageNumber, PageSize));

            return DTO.DrivingLicenseAppnAttachment(dr);
        }

        public static async Task<List<DrivingLicenseAppnAttachment>> DrivingLicenseAppnAttachment(string Where, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // FieldName is spliced in as an identifier, so it must pass IsColumnName; the int
            // value is written in invariant form.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DrivingLicenseAppnAttachment.ALL(Where, PageNumber, PageSize) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.DrivingLicenseAppnAttachment(dr);
        }

        public static async Task<List<DrivingLicenseAppnAttachment>> DrivingLicenseAppnAttachment(string Where, int PageNumber, int PageSize, string Extra)
        {
            // Extra is appended verbatim after the ALL query, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(Extra)) throw new System.Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DrivingLicenseAppnAttachment.ALL(Where, PageNumber, PageSize) + Extra);

            return DTO.DrivingLicenseAppnAttachment(dr);
        }

    }
}
