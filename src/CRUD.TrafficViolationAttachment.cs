/*
 * Edits, deletes and reads traffic violation attachment records through Utils helpers, and maps
 * the returned rows with DTO.TrafficViolationAttachment. Edit and Delete both call
 * BusinessLogic.ValidateBeforePost first and then Tbl_TrafficViolationAttachment. That method
 * reloads the stored record by EntryID and throws unless exactly one row matches, its
 * SysRowVersion equals the caller's, and the editor may change a record created by someone else.
 * Edit compares every editable field of the incoming object with the stored one and builds change
 * text only from fields that differ. When none differ it returns null without calling Utils.K. The
 * read overloads differ only in the search, paging, ordering and language text they append to the
 * query.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// Order matters here. Validation runs first, then the stored record is fetched, which
		/// throws on a missing, stale or not-permitted record, and only then is the change text
		/// built. The incoming F supplies the values written; OF, the stored copy, is only the
		/// baseline for deciding which fields changed.
		/// </summary>
		public static async Task<List<TrafficViolationAttachment>> Edit(TrafficViolationAttachment F)
		{
            await BusinessLogic.ValidateBeforePost(F, Utils.CrudAction.Edit);

			string LogText = "", lcSetSql = "", oldValue = "", newValue = "";
				
			//- el select manda un error mágico en caso de que no se pueda convertir el registro a esta entidad. Por ejemplo la tabla de una entidad en particular no tenga un registro en el store procedure.
			TrafficViolationAttachment OF = await CRUD.Tbl_TrafficViolationAttachment(F); 
            // The key text is built from F's EntryID, not OF's. Tbl_TrafficViolationAttachment has
            // already confirmed that a row with that EntryID exists.
            oldValue = Utils.valNull(F.EntryID.ToString(CultureInfo.InvariantCulture), true);
            lcSetSql += global::A.OTWB.B(1492638) + oldValue;

            // Despite the names, oldValue holds the incoming value from F and newValue the stored
            // one from OF. Each field appends F's value to LogText only when the two strings
            // differ, so unchanged fields are left out.
            oldValue = Utils.valNull(F.TrafficViolationFK.ToString(CultureInfo.InvariantCulture), true);
            newValue = Utils.valNull(OF.TrafficViolationFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != newValue) LogText += global::A.OTWB.B(2893497) + oldValue;	//Numeric - Tipo de Infraccion;
            oldValue = Utils.valNull(F.Filename);
            newValue = Utils.valNull(OF.Filename);
            if (oldValue != newValue) LogText += global::A.OTWB.B(1510240) + oldValue;
            oldValue = Utils.valNull(F.FileSize.ToString(), true);
            newValue = Utils.valNull(OF.FileSize.ToString(), true);
            if (oldValue != newValue) LogText += global::A.OTWB.B(1510288) + oldValue;
            oldValue = Utils.valNull(F.MimeType);
            newValue = Utils.valNull(OF.MimeType);
            if (oldValue != newValue) LogText += global::A.OTWB.B(1510336) + oldValue;
            oldValue = Utils.valNull(F.Notes);
            newValue = Utils.valNull(OF.Notes);
            if (oldValue != newValue) LogText += global::A.OTWB.B(1493964) + oldValue;
            oldValue = Utils.valNull(F.AttachmentType.ToString(), true);
            newValue = Utils.valNull(OF.AttachmentType.ToString(), true);
            if (oldValue != newValue) LogText += global::A.OTWB.B(1510396) + oldValue;	//Numeric - Tipo de Documento;
            oldValue = Utils.valNull(F.UpdatedBy.ToString(), true);
            newValue = Utils.valNull(OF.UpdatedBy.ToString(), true);
            if (oldValue != newValue) LogText += global::A.OTWB.B(1492412) + oldValue;	//Numeric;
            // Dates are compared as the strings from Utils.ToDateString, so two values that format
            // the same count as unchanged.
            oldValue = Utils.valNull(Utils.ToDateString(F.UpdatedOn));
            newValue = Utils.valNull(Utils.ToDateString(OF.UpdatedOn));
            if (oldValue != newValue) LogText += global::A.OTWB.B(1492464) + oldValue;	//Date;
            oldValue = Utils.valNull(F.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newValue = Utils.valNull(OF.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != newValue) LogText += global::A.OTWB.B(1492516) + oldValue;	//Boolean;

            List<TrafficViolationAttachment> obj = null;
            // An empty LogText means no field differs, so nothing is sent and the method returns
            // null. Callers must treat null as no change rather than as an empty list.
            if (LogText != "")
            {
                // Substring(2) drops the first two characters of the first appended log piece, and
                // Substring(5) drops the first five characters of the key text, so each starts at
                // its first real entry.
                obj = DTO.TrafficViolationAttachment(await Utils.K(global::A.OTWB.B(2893544), LogText.Substring(2), lcSetSql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
            }
			
			return obj;			
		}

        /// <summary>
        /// Returns the integer that Utils.M yields. The stored-record fetch is made only for its
        /// checks: it throws before anything is deleted if the row is missing, its SysRowVersion
        /// differs, or the caller may not change another user's record.
        /// </summary>
        public static async Task<int> Delete(TrafficViolationAttachment F)
        {
            await BusinessLogic.ValidateBeforePost(F, Utils.CrudAction.Delete);

            string LogText = "", Value = "";

            TrafficViolationAttachment OF = await CRUD.Tbl_TrafficViolationAttachment(F); //- el select manda un error mágico en caso de que no se pueda convertir el registro a esta entidad.  Por ejemplo la tabla de una entidad en particular no tenga un registro en el store procedure

            Value = F.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value)) Value = global::A.OTWB.B(1525);
            LogText += global::A.OTWB.B(1492638) + Value;
            
			int r = await Utils.M(global::A.OTWB.B(2893544), LogText.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return r;
        }

        //CRUD
        public static async Task<List<TrafficViolationAttachment>> TrafficViolationAttachment()
        {
            // Uses ALL with an empty search and the default page number and page size.
            return DTO.TrafficViolationAttachment(await Utils.V(ErpWeb.Services.Models.TrafficViolationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<TrafficViolationAttachment>> TrafficViolationAttachment(int EntryID)
        {
            // Appends EntryID, formatted with the invariant culture, to a fixed prefix.
            // Tbl_TrafficViolationAttachment relies on this returning exactly one row for an
            // existing record.
            return DTO.TrafficViolationAttachment(await Utils.V(global::A.OTWB.B(2893609) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Example: with F.UpdatedBy = 7 and stored CreatedBy = 3, a Config lookup is made for user
        /// 7, and any rows accept the record. Otherwise user 3 is looked up, and if that user is
        /// active and not deleted, a query on users 7 and 3 must not return the B(1534) text or the
        /// method throws. If either id is null, or both are equal, no ownership check runs.
        /// </summary>
        public static async Task<TrafficViolationAttachment> Tbl_TrafficViolationAttachment(TrafficViolationAttachment F)
        {
			TrafficViolationAttachment obj;

			List<TrafficViolationAttachment> l = await CRUD.TrafficViolationAttachment(F.EntryID);
			// Zero matches and several matches both throw, so a duplicated EntryID is treated the
			// same as a missing one.
			if (l == null || l.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
			obj = l[0];

            // This is an optimistic concurrency check. If the row was saved after F was loaded,
            // its SysRowVersion differs and the edit or delete is refused.
            if (obj.SysRowVersion != F.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            if ((F.UpdatedBy.HasValue && obj.CreatedBy.HasValue) && (obj.CreatedBy.Value != F.UpdatedBy.Value))
            {
                List<Config> FindConfigUpdatedBy = await DTO.Config(global::A.OTWB.B(14533) + F.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (FindConfigUpdatedBy == null || FindConfigUpdatedBy.Count == 0)
                {
                    List<UserData> FindUserData = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + obj.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // When the creator is missing, inactive or deleted, the check ends here and
                    // the stored record is returned without the further query.
                    if (FindUserData != null && FindUserData.Count > 0 && FindUserData[0].IsActive && !FindUserData[0].IsDeleted)
                    {
						DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + F.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + obj.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // No row, or a first cell equal to the compared text, throws and stops the
                        // edit or delete.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                        dt = null;
                    }
                }
            }
            return obj;            
        }
        public static async Task<List<TrafficViolationAttachment>> TrafficViolationAttachment(string _SearchExpression, int _PageNumber, int _RowsOfPage)
        {
            return DTO.TrafficViolationAttachment(await Utils.V(ErpWeb.Services.Models.TrafficViolationAttachment.ALL(_SearchExpression, _PageNumber, _RowsOfPage)));
        }
        public static async Task<List<TrafficViolationAttachment>> TrafficViolationAttachmentByDocumentAndType(string documentID, string type)
        {
            int _DocumentID;
            // A null documentID or type throws at ToLower. Unless documentID in lower case matches
            // the B(1525) text, it must parse as an int; the original string, not a parsed number,
            // is what gets appended to the query.
            if (documentID.ToLower() != global::A.OTWB.B(1525))
                if (!int.TryParse(documentID, out _DocumentID)) throw new Exception(global::A.OTWB.B(2893749));
            
            // The same text exempts type from the length limit. Any other type longer than 250
            // characters throws.
            if (type.ToLower() != global::A.OTWB.B(1525))
                if(type.Length > 250) throw new Exception(global::A.OTWB.B(1510688));

            // type passes through Utils.SingleQuotesExceptNull before being appended; documentID
            // is appended as given.
            return DTO.TrafficViolationAttachment(await Utils.V(global::A.OTWB.B(2893846) + documentID + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(type)));
        }
        public static async Task<List<TrafficViolationAttachment>> TrafficViolationAttachment(string _SearchExpression, int _PageNumber, int _RowsOfPage, string _OrderBy)
        {
            // _OrderBy is appended straight after the ALL text, so the method throws "Invalid
            // filter" whenever IsFilterCondition returns false.
            if (!IsFilterCondition(_OrderBy)) throw new Exception("Invalid filter");
            return DTO.TrafficViolationAttachment(await Utils.V(ErpWeb.Services.Models.TrafficViolationAttachment.ALL(_SearchExpression, _PageNumber, _RowsOfPage) + _OrderBy));
        }
        public static async Task<List<TrafficViolationAttachment>> TrafficViolationAttachment(string _SearchExpression, string _OrderBy, int _LanguageFK, int _PageNumber, int _RowsOfPage)
        {
            if (!IsFilterCondition(_OrderBy)) throw new Exception("Invalid filter");
            // _OrderBy and _LanguageFK are placed between fixed pieces after the ALL text, with
            // the language id formatted in the invariant culture.
            return DTO.TrafficViolationAttachment(await Utils.V(ErpWeb.Services.Models.TrafficViolationAttachment.ALL(_SearchExpression, _PageNumber, _RowsOfPage) + global::A.OTWB.B(1493668) + _OrderBy + global::A.OTWB.B(1493675) + _LanguageFK.ToString(CultureInfo.InvariantCulture)));
        }
        //CRUD
    }
}
