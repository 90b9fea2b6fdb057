/*
 * Reads, creates, edits and deletes DeliveryProgressAttachment rows, and reads a filtered page of
 * DeliveryProgress rows. SQL fragments and messages come from A.OTWB.B with numeric arguments and
 * are joined with values rendered by Utils.valNull. Edit and Delete first await
 * BusinessLogic.ValidateBeforePost and then GetForUpdate. GetForUpdate reloads the stored row
 * through the EntryID overload and throws when it is missing, duplicated, stale, or owned by a
 * user the editor may not act for. Create fills four strings for every field, while Edit collects
 * only the fragments whose rendered value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Method to get a list of DeliveryProgressAttachment
        public static async Task<List<DeliveryProgressAttachment>> DeliveryProgressAttachment()
        {
            // Returns the unfiltered first page, using Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            SqlDataReader DA = await V(Models.DeliveryProgressAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<DeliveryProgressAttachment> lst = DTO.DeliveryProgressAttachment(DA);

            return lst;
        }

        //Method to get DeliveryProgressAttachment by PK
        public static async Task<List<DeliveryProgressAttachment>> DeliveryProgressAttachment(Int32 EntryID)
        {
            // The key, formatted with the invariant culture, is appended to the text from
            // A.OTWB.B(1530900).
            SqlDataReader DA = await V(global::A.OTWB.B(1530900) + EntryID.ToString(CultureInfo.InvariantCulture));
            List<DeliveryProgressAttachment> lst = DTO.DeliveryProgressAttachment(DA);

            return lst;
        }

        //Method to Create
        public static async Task<List<DeliveryProgressAttachment>> Create(DeliveryProgressAttachment dto)
        {
            #region "Business Rules"
            // Business rules run before any SQL is assembled, so an exception there stops the
            // insert.
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Create);
            #endregion
            #region "Assemble and execute insert SQL"
            string Sets = "", StrWhere = "", F1 = "", Values = "", StrSets = "";

            // Each field adds a piece to Values, Sets and StrSets, each with a fixed A.OTWB.B
            // prefix. Only DeliveryProgressFK and Filename also add to StrWhere.
            F1 = Utils.valNull(dto.DeliveryProgressFK.ToString(CultureInfo.InvariantCulture), true);
            StrWhere = StrWhere + global::A.OTWB.B(1530694) + F1;
            Values = Values + global::A.OTWB.B(2226) + F1;
            Sets += global::A.OTWB.B(1530747);
            StrSets = StrSets + global::A.OTWB.B(1530788) + F1;
            F1 = Utils.valNull(dto.Filename);
            StrWhere = StrWhere + global::A.OTWB.B(1510186) + F1;
            Values = Values + global::A.OTWB.B(2226) + F1;
            Sets += global::A.OTWB.B(1510219);
            StrSets = StrSets + global::A.OTWB.B(1510240) + F1;
            // FileSize, AttachmentType and CreatedBy go through ToString() and valNull with true;
            // text and date fields omit that argument.
            F1 = Utils.valNull(dto.FileSize.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + F1;
            Sets += global::A.OTWB.B(1510267);
            StrSets = StrSets + global::A.OTWB.B(1510288) + F1;
            F1 = Utils.valNull(dto.MimeType);
            Values = Values + global::A.OTWB.B(2226) + F1;
            Sets += global::A.OTWB.B(1510315);
            StrSets = StrSets + global::A.OTWB.B(1510336) + F1;
            F1 = Utils.valNull(dto.Notes);
            Values = Values + global::A.OTWB.B(2226) + F1;
            Sets += global::A.OTWB.B(1493949);
            StrSets = StrSets + global::A.OTWB.B(1493964) + F1;
            F1 = Utils.valNull(dto.AttachmentType.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + F1;
            Sets += global::A.OTWB.B(1510363);
            StrSets = StrSets + global::A.OTWB.B(1510396) + F1;
            F1 = Utils.valNull(dto.CreatedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + F1;
            Sets += global::A.OTWB.B(1492285);
            StrSets = StrSets + global::A.OTWB.B(1492308) + F1;
            F1 = Utils.valNull(Utils.ToDateString(dto.CreatedOn));
            Values = Values + global::A.OTWB.B(2226) + F1;
            Sets += global::A.OTWB.B(1492337);
            StrSets = StrSets + global::A.OTWB.B(1492360) + F1;
            // The last three fields take fixed A.OTWB.B values rather than dto properties, so the
            // incoming object cannot set them.
            F1 = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + F1;
            Sets += global::A.OTWB.B(1492389);
            StrSets = StrSets + global::A.OTWB.B(1492412) + F1;
            F1 = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + F1;
            Sets += global::A.OTWB.B(1492441);
            StrSets = StrSets + global::A.OTWB.B(1492464) + F1;
            F1 = global::A.OTWB.B(1534);
            Values = Values + global::A.OTWB.B(2226) + F1;
            Sets += global::A.OTWB.B(1492493);
            StrSets = StrSets + global::A.OTWB.B(1492516) + F1;

            // Substring(2) trims the first two characters of each list and Substring(5) the first
            // five of StrWhere. One A.OTWB.B fragment in StrWhere is then replaced by another
            // before the call to Utils.I.
            SqlDataReader DA = await Utils.I(global::A.OTWB.B(1530835), Sets.Substring(2), Values.Substring(2), StrSets.Substring(2), StrWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.DeliveryProgressAttachment(DA);
            #endregion
        }

        //Method to Edit
        public static async Task<List<DeliveryProgressAttachment>> Edit(DeliveryProgressAttachment dto)
        {
            #region "Business Rules"
            // Validation runs before GetForUpdate and before any SQL is built.
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Edit);
            #endregion
            #region "Assemble and execute update SQL"
            string StrSets = "", StrWhere = "", Old = "", New = "";
            // Must run first: it supplies the stored values compared below and throws if the edit
            // is not allowed.
            DeliveryProgressAttachment OldDTO = await GetForUpdate(dto);

            // Only EntryID goes into StrWhere, so the update targets the single row with that key.
            New = Utils.valNull(dto.EntryID.ToString(CultureInfo.InvariantCulture), true);
            StrWhere = StrWhere + global::A.OTWB.B(1492638) + New;

            // A field is added only when its valNull text differs from the stored row's; unchanged
            // fields are left out entirely.
            New = Utils.valNull(dto.DeliveryProgressFK.ToString(CultureInfo.InvariantCulture), true);
            Old = Utils.valNull(OldDTO.DeliveryProgressFK.ToString(CultureInfo.InvariantCulture), true);
            if(New != Old)
                StrSets = StrSets + global::A.OTWB.B(1530788) + New;
            New = Utils.valNull(dto.Filename);
            Old = Utils.valNull(OldDTO.Filename);
            if(New != Old)
                StrSets = StrSets + global::A.OTWB.B(1510240) + New;
            New = Utils.valNull(dto.FileSize.ToString(), true);
            Old = Utils.valNull(OldDTO.FileSize.ToString(), true);
            if(New != Old)
                StrSets = StrSets + global::A.OTWB.B(1510288) + New;
            New = Utils.valNull(dto.MimeType);
            Old = Utils.valNull(OldDTO.MimeType);
            if(New != Old)
                StrSets = StrSets + global::A.OTWB.B(1510336) + New;
            New = Utils.valNull(dto.Notes);
            Old = Utils.valNull(OldDTO.Notes);
            if(New != Old)
                StrSets = StrSets + global::A.OTWB.B(1493964) + New;
            New = Utils.valNull(dto.AttachmentType.ToString(), true);
            Old = Utils.valNull(OldDTO.AttachmentType.ToString(), true);
            if(New != Old)
                StrSets = StrSets + global::A.OTWB.B(1510396) + New;
            // UpdatedBy, UpdatedOn and IsDeleted use the same StrSets prefixes as the three fixed
            // fields in Create.
            New = Utils.valNull(dto.UpdatedBy.ToString(), true);
            Old = Utils.valNull(OldDTO.UpdatedBy.ToString(), true);
            if(New != Old)
                StrSets = StrSets + global::A.OTWB.B(1492412) + New;
            New = Utils.valNull(Utils.ToDateString(dto.UpdatedOn));
            Old = Utils.valNull(Utils.ToDateString(OldDTO.UpdatedOn));
            if(New != Old)
                StrSets = StrSets + global::A.OTWB.B(1492464) + New;
            New = Utils.valNull(dto.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Old = Utils.valNull(OldDTO.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(New != Old)
                StrSets = StrSets + global::A.OTWB.B(1492516) + New;

            //Nothing to update
            if(StrSets == "")
                return null;

            // Only the changed fragments go to Utils.K, with the same prefix trimming and
            // replacement as in Create.
            SqlDataReader DA = await Utils.K(global::A.OTWB.B(1530835), StrSets.Substring(2), StrWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.DeliveryProgressAttachment(DA);
            #endregion
        }

        //Method to Delete
        public static async Task<Int32> Delete(DeliveryProgressAttachment dto)
        {
            int RecordsAffected;
            string StrWhere = "";

            #region "Business Rules"
            // Validation for Delete runs before the stored row is checked.
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Delete);
            #endregion
            #region "Assemble and execute Delete SQL"
            // Called for its checks; OldDTO is not used further in this method.
            DeliveryProgressAttachment OldDTO = await GetForUpdate(dto);

            string strPKValue = dto.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(strPKValue))
                strPKValue = global::A.OTWB.B(1525);
            StrWhere = StrWhere + global::A.OTWB.B(1492638) + strPKValue;
            // The int returned by Utils.M becomes RecordsAffected, which is passed back to the
            // caller.
            RecordsAffected = await Utils.M(global::A.OTWB.B(1530835), StrWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return RecordsAffected;
            #endregion
        }

        //Method to load the stored record and check that it may be changed
        private static async Task<DeliveryProgressAttachment> GetForUpdate(DeliveryProgressAttachment dto)
        {
            // A missing or duplicated row throws, so lst[0] always exists afterwards.
            List<DeliveryProgressAttachment> lst = await CRUD.DeliveryProgressAttachment(dto.EntryID);
            if(lst == null || lst.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            DeliveryProgressAttachment OldDTO = lst[0];
            // A SysRowVersion mismatch means the row changed after the client loaded it, so the
            // change is refused.
            if(OldDTO.SysRowVersion != dto.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // Ownership checks apply only when UpdatedBy and CreatedBy are both set and differ.
            if(dto.UpdatedBy.HasValue && OldDTO.CreatedBy.HasValue && OldDTO.CreatedBy.Value != dto.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config(global::A.OTWB.B(14533) + dto.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row returned for the editor lets the change through at once.
                if(lstConfig != null && lstConfig.Count > 0)
                    return OldDTO;

                // The query text includes the session user and session ID, each with
                // A.OTWB.B(1525) as its fallback, plus the creator's ID.
                List<UserData> lstUser = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + OldDTO.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // Only an active, undeleted user leads to the GetDTAsync check; otherwise OldDTO
                // is returned.
                if(lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + dto.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + OldDTO.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // No row, or a first cell equal to the A.OTWB.B(1534) text, throws.
                    if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return OldDTO;
        }

        //Method to get a paginated list with search and sorting
        public static async Task<List<DeliveryProgress>> DeliveryProgress(string strSortBy, Int32 intPageNumber, Int32 intPageSize, string strFilter)
        {
            // strFilter is appended directly after the ALL text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(strFilter)) throw new Exception("Invalid filter");
            SqlDataReader DA = await V(Models.DeliveryProgress.ALL(strSortBy, intPageNumber, intPageSize) + strFilter);
            List<DeliveryProgress> lst = DTO.DeliveryProgress(DA);

            return lst;
        }
    }
}
