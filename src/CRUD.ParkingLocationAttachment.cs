using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region RUD

        /// <summary>
        /// Calls the ParkingLocationAttachment_Retrieve procedure with the EntryID formatted in the
        /// invariant culture, so it is plain digits. RetrieveForChange relies on this returning
        /// exactly one row.
        /// </summary>
        public static async Task<List<ParkingLocationAttachment>> ParkingLocationAttachment(int EntryID)
        {
			SqlDataReader dR = null;

			dR = await Utils.V("[dbo].[ParkingLocationAttachment_Retrieve] " + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.ParkingLocationAttachment(dR);
		}

        /// <summary>
        /// Returns the first listing page: an empty search string with the default page number and
        /// page size, built by the model's ALL query.
        /// </summary>
        public static async Task<List<ParkingLocationAttachment>> ParkingLocationAttachment()
        {
			SqlDataReader dR = null;
			dR = await Utils.V(ErpWeb.Services.Models.ParkingLocationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.ParkingLocationAttachment(dR);
		}

        /// <summary>
        /// Returns the stored copy that Update compares against. It throws MsgUpdateCheckError when
        /// zero or several rows match the EntryID. It throws MsgDBVersionConflict when
        /// SysRowVersion differs, meaning the row was saved again after the caller read it.
        /// </summary>
        private static async Task<ParkingLocationAttachment> RetrieveForChange(ParkingLocationAttachment rParkingLocationAttachment)
        {
			List<ParkingLocationAttachment> l = null;
			ParkingLocationAttachment nParkingLocationAttachment = null;
			l = await ParkingLocationAttachment(rParkingLocationAttachment.EntryID);
			if (l == null || l.Count != 1)
				throw new Exception(Utils.MsgUpdateCheckError);

			nParkingLocationAttachment = l[0];
			if (nParkingLocationAttachment.SysRowVersion != rParkingLocationAttachment.SysRowVersion)
				throw new Exception(Utils.MsgDBVersionConflict);
			// The rights check runs only when both ids are set and differ. For example, CreatedBy
			// 7 with UpdatedBy 7 skips it, and so does a null CreatedBy.
			if (rParkingLocationAttachment.UpdatedBy.HasValue && nParkingLocationAttachment.CreatedBy.HasValue && nParkingLocationAttachment.CreatedBy.Value != rParkingLocationAttachment.UpdatedBy.Value)
			{
				// An active, not deleted user row with the SuperAdministrator access level ends
				// the check here. The stored row is then returned with no further queries.
				List<Config> sc = await DTO.Config("SELECT * FROM ws__User WHERE EntryID = " + rParkingLocationAttachment.UpdatedBy.Value.ToString() + " AND IsDeleted = 0 AND IsActive = 1 AND AccessLevelFK = (SELECT TOP 1 EntryID FROM ws__AccessLevel WHERE AccessLevel = 'SuperAdministrator')");
				if(sc == null || sc.Count == 0)
				{
					// Passes the session user id and the session id to WS_VerifyPageTaskAccess,
					// then the creator id and two fixed 1 arguments. Missing session values become
					// NULL, and single quotes in the session id are doubled so it stays one string
					// literal.
					List<UserData> u = await DTO.UserData("[dbo].[WS_VerifyPageTaskAccess] " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "NULL").Replace("'", "''") + "'," + nParkingLocationAttachment.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
					// If no user row comes back, or it is inactive or deleted, the config check is
					// skipped and the stored row is returned without an exception.
					if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
					{
						System.Data.DataTable dtv = await Utils.GetDTAsync("SELECT dbo__Config.Value AS Value FROM dbo__UserAccessLevel LEFT OUTER JOIN dbo__Config ON dbo__UserAccessLevel.ConfigFK = dbo__Config.EntryID WHERE     dbo__UserAccessLevel.IsDeleted = 0 AND dbo__UserAccessLevel.IsActive = 1 AND (dbo__UserAccessLevel.AccessLevelFK = " + rParkingLocationAttachment.UpdatedBy.Value.ToString() + " OR dbo__UserAccessLevel.AccessLevelFK = " + nParkingLocationAttachment.CreatedBy.Value.ToString() + ")");
						// Only the first cell of the first row decides the result, although both
						// access levels can match. No table, no rows or the text "0" throws
						// DataAccessError.
						if (dtv == null || dtv.Rows.Count == 0 || dtv.Rows[0][0].ToString() == "0")
						{
							throw new Exception(Utils.DataAccessError);
						}
						else
						{
							dtv = null;
						}
					}
					u = null;
				}
				sc = null;
			}
			return nParkingLocationAttachment;
		}

        /// <summary>
        /// Returns null when no column changed, so callers must treat null as "nothing written".
        /// Otherwise it returns the rows produced by Utils.K.
        /// </summary>
        public static async Task<List<ParkingLocationAttachment>> Update(ParkingLocationAttachment rParkingLocationAttachment)
        {
			ParkingLocationAttachment nParkingLocationAttachment = null;
			await BusinessLogic.ValidateBeforePost(rParkingLocationAttachment, Utils.CrudAction.Edit);

			string Values = "";
			string Where = "";
			string sv = "";
			string nv = "";
			nParkingLocationAttachment = await RetrieveForChange(rParkingLocationAttachment);
			// EntryID goes only into the condition and never into the SET list, so the key itself
			// is never changed.
			sv = Utils.valNull(rParkingLocationAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
			Where = Where + " AND EntryID = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
			nv = Utils.valNull(nParkingLocationAttachment.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
			// The check compares valNull's SQL text, not the raw values. ParkingLocationFK 12 in
			// both copies gives equal text and adds no clause.
			if (sv != nv)
				Values = Values + ", ParkingLocationFK = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.Filename);
			nv = Utils.valNull(nParkingLocationAttachment.Filename);
			if (sv != nv)
				Values = Values + ", Filename = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.FileSize.ToString(), true);
			nv = Utils.valNull(nParkingLocationAttachment.FileSize.ToString(), true);
			if (sv != nv)
				Values = Values + ", FileSize = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.MimeType);
			nv = Utils.valNull(nParkingLocationAttachment.MimeType);
			if (sv != nv)
				Values = Values + ", MimeType = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.AttachmentType.ToString(), true);
			nv = Utils.valNull(nParkingLocationAttachment.AttachmentType.ToString(), true);
			if (sv != nv)
				Values = Values + ", AttachmentType = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.Notes);
			nv = Utils.valNull(nParkingLocationAttachment.Notes);
			if (sv != nv)
				Values = Values + ", Notes = " + sv;
			// CreatedBy and CreatedOn are not compared here, so an update leaves them as stored.
			sv = Utils.valNull(rParkingLocationAttachment.UpdatedBy.ToString(), true);
			nv = Utils.valNull(nParkingLocationAttachment.UpdatedBy.ToString(), true);
			if (sv != nv)
				Values = Values + ", UpdatedBy = " + sv;
			sv = Utils.valNull(Utils.ToDateString(rParkingLocationAttachment.UpdatedOn));
			nv = Utils.valNull(Utils.ToDateString(nParkingLocationAttachment.UpdatedOn));
			if (sv != nv)
				Values = Values + ", UpdatedOn = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			nv = Utils.valNull(nParkingLocationAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (sv != nv)
				Values = Values + ", IsDeleted =  " + sv;
			// Every clause starts with ", ", so an empty string means no field changed.
			if (Values == "")
				return null;
			// Substring(2) drops the leading ", " from Values, and Substring(5) drops the leading
			// " AND " from Where. For example, " AND EntryID = 5" becomes "EntryID = 5". Any
			// "[###]" markers become single quotes before Utils.K runs.
			return DTO.ParkingLocationAttachment(await Utils.K("ws__ParkingLocationAttachment", Values.Substring(2), Where.Substring(5).Replace("[###]", "'")));
		}

        /// <summary>
        /// Builds four strings that grow in step: the column list, the value list, the assignment
        /// list and a condition on ParkingLocationFK and Filename. Utils.I receives all four.
        /// </summary>
        public static async Task<List<ParkingLocationAttachment>> Create(ParkingLocationAttachment rParkingLocationAttachment)
        {
			await BusinessLogic.ValidateBeforePost(rParkingLocationAttachment, Utils.CrudAction.Create);

			string Fields;
			string Values;
			Fields = "";
			Values = "";
			string Where = "";
			string Updates = "";
			string sv = "";
			sv = Utils.valNull(rParkingLocationAttachment.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
			Where = Where + " AND ParkingLocationFK = " + sv;
			Values = Values + ", " + sv;
			Fields = Fields + ", ParkingLocationFK";
			Updates = Updates + ", ParkingLocationFK = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.Filename);
			Where = Where + " AND Filename = " + sv;
			Values = Values + ", " + sv;
			Fields = Fields + ", Filename";
			Updates = Updates + ", Filename = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.FileSize.ToString(), true);
			Values = Values + ", " + sv;
			Fields = Fields + ", FileSize";
			Updates = Updates + ", FileSize = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.MimeType);
			Values = Values + ", " + sv;
			Fields = Fields + ", MimeType";
			Updates = Updates + ", MimeType = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.AttachmentType.ToString(), true);
			Values = Values + ", " + sv;
			Fields = Fields + ", AttachmentType";
			Updates = Updates + ", AttachmentType = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.Notes);
			Values = Values + ", " + sv;
			Fields = Fields + ", Notes";
			Updates = Updates + ", Notes = " + sv;
			sv = Utils.valNull(rParkingLocationAttachment.CreatedBy.ToString(), true);
			Values = Values + ", " + sv;
			Fields = Fields + ", CreatedBy";
			Updates = Updates + ", CreatedBy = " + sv;
			sv = Utils.valNull(Utils.ToDateString(rParkingLocationAttachment.CreatedOn));
			Values = Values + ", " + sv;
			Fields = Fields + ", CreatedOn";
			Updates = Updates + ", CreatedOn = " + sv;
			// UpdatedBy, UpdatedOn and IsDeleted take fixed values (NULL, NULL and 0) whatever the
			// passed object holds.
			sv = "NULL";
			Values = Values + ", " + sv;
			Fields = Fields + ", UpdatedBy";
			Updates = Updates + ", UpdatedBy = " + sv;
			sv = "NULL";
			Values = Values + ", " + sv;
			Fields = Fields + ", UpdatedOn";
			Updates = Updates + ", UpdatedOn = " + sv;
			sv = "0";
			Values = Values + ", " + sv;
			Fields = Fields + ", IsDeleted";
			Updates = Updates + ", IsDeleted =  " + sv;
			// Fields and Values gain one entry per step, so column N always lines up with value N.
			// Each list then loses its leading separator.
			return DTO.ParkingLocationAttachment(await Utils.I("ws__ParkingLocationAttachment", Fields.Substring(2), Values.Substring(2), Updates.Substring(2), Where.Substring(5).Replace("[###]", "'")));
		}

		public static async Task<int> Delete(ParkingLocationAttachment rParkingLocationAttachment)
		{
			await BusinessLogic.ValidateBeforePost(rParkingLocationAttachment, Utils.CrudAction.Delete);

			ParkingLocationAttachment nParkingLocationAttachment = null;
			string Where = "";
			string sv = "";
			// Called only for its checks. Any exception it throws stops the delete before Utils.M
			// is reached.
			nParkingLocationAttachment = await RetrieveForChange(rParkingLocationAttachment);
			sv = rParkingLocationAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(sv)) sv = "NULL";
			Where = Where + " AND EntryID = " + sv;

			// Returns the int from Utils.M for the single EntryID condition.
			return await Utils.M("ws__ParkingLocationAttachment", Where.Substring(5).Replace("[###]", "'"));
		}

        #endregion RUD

    }
}
