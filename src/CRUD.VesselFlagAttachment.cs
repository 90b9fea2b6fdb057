/*
 * Creates, edits, deletes and looks up vessel flag attachment records. Each write first awaits
 * BusinessLogic.ValidateBeforePost, then builds text fragments from the DTO and passes them to
 * Utils.I, Utils.K or Utils.M. Reads go through Utils.V, and DTO.VesselFlagAttachment maps the
 * reader back to a list. Edit and Delete first call Create_Edit_Delete, which reloads the stored
 * row by EntryID, requires a matching SysRowVersion and runs an ownership check when the editor is
 * not the creator. Edit sends only the fields whose formatted value differs from the stored copy.
 */
using System;
using System.Net.Http;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four strings side by side, one field at a time: data, listInsert, listVals and
        /// listVars. Each value is formatted once by Utils.valNull and then appended to several of
        /// them. The true flag is passed for the numeric fields. Only VesselFlagFK and Filename are
        /// added to listVars, so only those two feed the last argument of Utils.I. Every other
        /// field goes only into data, listInsert and listVals.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VesselFlagAttachment>> Create(VesselFlagAttachment dto)
        {
            // Validation runs before any string is built, so a rejected DTO never reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Create);

            string data = "";
            string listVars = "";
            string listVals = "";
            string listInsert = "";
            string val = "";

            // InvariantCulture keeps the key's text the same whatever culture the server runs
            // under.
            val = Utils.valNull(dto.VesselFlagFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            listVars = listVars + a.u("254945068f0a4a54bf") + val;
            listInsert = listInsert + a.u("25b4") + val;
            data = data + a.u("25c9");
            listVals = listVals + a.u("25eb") + val;

            val = Utils.valNull(dto.Filename);
            listVars = listVars + a.u("b535127aecb449ded4") + val;
            listInsert = listInsert + a.u("25b4") + val;
            data = data + a.u("258c");
            listVals = listVals + a.u("25cb") + val;

            val = Utils.valNull(dto.FileSize.ToString(), true);
            // From this field on nothing more is added to listVars, so the remaining columns are
            // written but play no part in the fifth argument of Utils.I.
            listInsert = listInsert + a.u("25b4") + val;
            data = data + a.u("258c");
            listVals = listVals + a.u("25ed") + val;

            val = Utils.valNull(dto.MimeType);
            listInsert = listInsert + a.u("25b4") + val;
            data = data + a.u("258c");
            listVals = listVals + a.u("25eb") + val;

            val = Utils.valNull(dto.Notes);
            listInsert = listInsert + a.u("25b4") + val;
            data = data + a.u("25c5");
            listVals = listVals + a.u("25dd") + val;

            val = Utils.valNull(dto.AttachmentType.ToString(), true);
            listInsert = listInsert + a.u("25b4") + val;
            data = data + a.u("258c");
            listVals = listVals + a.u("25ef") + val;

            val = Utils.valNull(dto.CreatedBy.ToString(), true);
            listInsert = listInsert + a.u("25b4") + val;
            data = data + a.u("25b7");
            listVals = listVals + a.u("25d1") + val;

            // The date is turned into text by Utils.ToDateString before valNull, the same way Edit
            // formats UpdatedOn, so both paths produce comparable text.
            val = Utils.valNull(Utils.ToDateString(dto.CreatedOn));
            listInsert = listInsert + a.u("25b4") + val;
            data = data + a.u("25ba");
            listVals = listVals + a.u("25d4") + val;

            // These two fields, and the last one, take fixed values from a.u rather than from the
            // DTO, so callers cannot set them.
            val = a.u("db93deb5026bcacb6260dd18911ab0e44e109083");
            listInsert = listInsert + a.u("25b4") + val;
            data = data + a.u("259e");
            listVals = listVals + a.u("25ba") + val;

            val = a.u("db93deb5026bcacb6260dd18911ab0e44e109083");
            listInsert = listInsert + a.u("25b4") + val;
            data = data + a.u("259e");
            listVals = listVals + a.u("25ba") + val;

            val = a.u("");
            listInsert = listInsert + a.u("25b4") + val;
            data = data + a.u("258c");
            listVals = listVals + a.u("25da") + val;

            // Substring(2) and Substring(5) cut fixed-length prefixes off the front of the
            // accumulated strings. The fragment appended before the first field must be at least
            // that long, or Substring throws ArgumentOutOfRangeException. The Replace runs only on
            // the listVars text.
            var r = await Utils.I(a.u("255a10c3227d4b5f97a09a4a07467c6b"), data.Substring(2), listInsert.Substring(2), listVals.Substring(2), listVars.Substring(5).Replace(a.u("25be"), a.u("25bd")));

            return DTO.VesselFlagAttachment(r);
        }

        /// <summary>
        /// The stored copy loaded by Create_Edit_Delete is the baseline for comparison. Each field
        /// is formatted the same way on both sides, and a fragment plus value is appended to data
        /// only when the two texts differ. EntryID alone goes into listVars, naming the row to
        /// change. CreatedBy and CreatedOn are not compared, so Edit never sends them.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselFlagAttachment>> Edit(VesselFlagAttachment dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Edit);

            string data = "";
            string listVars = "";
            string val = "";
            string valO = "";

            // This must run before the comparisons. It throws when the row is missing or
            // duplicated, or when SysRowVersion has moved on, so a stale DTO never produces an
            // update.
            VesselFlagAttachment dtoO = (await CRUD.Create_Edit_Delete(dto));

            val = Utils.valNull(dto.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            listVars = listVars + a.u("25ce") + val;

            val = Utils.valNull(dto.VesselFlagFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            valO = Utils.valNull(dtoO.VesselFlagFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Example: a stored VesselFlagFK of 7 and a DTO value of 7 give equal text and nothing
            // is appended. A DTO value of 8 appends the fragment followed by 8.
            if (val != valO) data = data + a.u("25eb") + val;

            val = Utils.valNull(dto.Filename);
            valO = Utils.valNull(dtoO.Filename);
            if (val != valO) data = data + a.u("25cb") + val;

            val = Utils.valNull(dto.FileSize.ToString(), true);
            valO = Utils.valNull(dtoO.FileSize.ToString(), true);
            if (val != valO) data = data + a.u("25ed") + val;

            val = Utils.valNull(dto.MimeType);
            valO = Utils.valNull(dtoO.MimeType);
            if (val != valO) data = data + a.u("25eb") + val;

            val = Utils.valNull(dto.Notes);
            valO = Utils.valNull(dtoO.Notes);
            if (val != valO) data = data + a.u("25dd") + val;

            val = Utils.valNull(dto.AttachmentType.ToString(), true);
            valO = Utils.valNull(dtoO.AttachmentType.ToString(), true);
            if (val != valO) data = data + a.u("25ef") + val;

            val = Utils.valNull(dto.UpdatedBy.ToString(), true);
            valO = Utils.valNull(dtoO.UpdatedBy.ToString(), true);
            if (val != valO) data = data + a.u("25ba") + val;

            val = Utils.valNull(Utils.ToDateString(dto.UpdatedOn));
            valO = Utils.valNull(Utils.ToDateString(dtoO.UpdatedOn));
            if (val != valO) data = data + a.u("25ba") + val;

            val = Utils.valNull(dto.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            valO = Utils.valNull(dtoO.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != valO) data = data + a.u("25da") + val;

            // A null result means no update was sent. Callers must check for null and not expect
            // an empty list.
            if (data == "") return null; // Return if no values were changed

            // Utils.K receives the table fragment, only the changed assignments and the EntryID
            // condition. Both fragment strings are trimmed of fixed-length prefixes, as in Create.
            var r = await Utils.K(a.u("255a10c3227d4b5f97a09a4a07467c6b"), data.Substring(2), listVars.Substring(5).Replace(a.u("25be"), a.u("25bd")));

            return DTO.VesselFlagAttachment(r);
        }

        /// <summary>
        /// Create_Edit_Delete is called only for its checks: if the row is missing, the version is
        /// stale or the ownership test fails, it throws before Utils.M is reached. The condition
        /// holds EntryID alone, and the int from Utils.M is returned unchanged.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> Delete(VesselFlagAttachment dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Delete);

            string wvar = "";
            string val = "";

            VesselFlagAttachment dtoO = (await CRUD.Create_Edit_Delete(dto));

            val = dto.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = a.u("db93deb5026bcacb6260dd18911ab0e44e109083");
            wvar = wvar + a.u("25ce") + val;

            return await Utils.M(a.u("255a10c3227d4b5f97a09a4a07467c6b"), wvar.Substring(5).Replace(a.u("25be"), a.u("25bd")));
        }

        /// <summary>
        /// Shared pre-check for Edit and Delete. It loads the row through the parameterised EntryID
        /// overload and requires exactly one result, so zero or duplicate rows throw. A
        /// SysRowVersion mismatch also throws. When UpdatedBy and the stored CreatedBy are both set
        /// and differ, a Config lookup keyed on UpdatedBy runs first. If it returns any row, the
        /// check passes. Otherwise a UserData lookup uses the session user, the session ID and the
        /// creator. Only when that returns an active, undeleted user does a final query test both
        /// IDs, and the method throws if that query yields no row or the compared cell value.
        /// </summary>
        public static async System.Threading.Tasks.Task<VesselFlagAttachment> Create_Edit_Delete(VesselFlagAttachment dto)
        {
            List<VesselFlagAttachment> dtos = await CRUD.VesselFlagAttachment(dto.EntryID);
            if (dtos == null || dtos.Count != 1) throw new System.Exception(a.u(""));
            VesselFlagAttachment dtoO = dtos[0];
            if (dtoO.SysRowVersion != dto.SysRowVersion) throw new System.Exception(a.u("6f18e5f7cf6449348fd1d0433feb4dea0e92c2693f2f4c6090d3b04d220a6033"));
            // A missing UpdatedBy or CreatedBy skips the whole ownership branch, so anonymous
            // edits and rows without a creator pass on version alone.
            if (dto.UpdatedBy.HasValue && dtoO.CreatedBy.HasValue && dtoO.CreatedBy.Value != dto.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(a.u("255f01b01e684d529889800c3c40000b") + dto.UpdatedBy.Value.ToString() + a.u("255f16f9a7cf3b4adf906ed962f1a49e2c"));
                if (config == null || config.Count == 0)
                {
                    List<UserData> userData = await DTO.UserData(a.u("877c4db3f1794bc0bcc97d1c240811252f0bd29bb8234adb854f923d88aeb55f") + Utils.GetSessionValue(Sessions.UserEntryID) + a.u("2b6307de96ce9d46bdfc20b74b046be9542b41cd38fb4403be18953202e308d2") + Utils.GetSessionValue(Sessions.SessionID) + a.u("6fef5596fce25b40c5bc3ed0fcb0ed0f") + dtoO.CreatedBy.Value.ToString() + a.u("5d7561dd8b0a9f40c6848f6f1a6b7c3b") + 1.ToString() + a.u("bbded646376ddd42e3bb7112b92e6f96") + 1.ToString());
                    // If the creator lookup finds no user, or the user is inactive or deleted, no
                    // exception is raised and the stored row is returned.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !(userData[0].IsDeleted))
                    {
                        DataTable aggren = await Utils.GetDTAsync(a.u("0861771bd42f4326be16bda6f75ef72f42dac97cd8374b59b09cfae10741220e") + dto.UpdatedBy.Value.ToString() + a.u("25b4") + dtoO.CreatedBy.Value.ToString() + a.u("2b3b9ebf5f1c8ebabfd7bad91e0b3d8c"));
                        if (aggren == null || aggren.Rows.Count == 0 || aggren.Rows[0][0].ToString() == a.u(""))
                        {
                            throw new System.Exception(a.u("4109bec87eba32bf575f23b0fe7fcb4d49f8aa43140f555aa784f0180e0586dd"));
                        }
                        aggren = null;
                    }
                    userData = null;
                }
                config = null;
            }
            return dtoO;
        }

        /// <summary>
        /// Returns the default page, with an empty filter and Utils' default page number and size.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselFlagAttachment>> VesselFlagAttachment()
        {
            System.Data.SqlClient.SqlDataReader r = await Utils.V(ErpWeb.Services.Models.VesselFlagAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselFlagAttachment(r);
        }

        public static async System.Threading.Tasks.Task<List<VesselFlagAttachment>> Item(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader r = await Utils.V(a.u("a201c6d9fcbb914ba4a0cc5c3efc4f3d") + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VesselFlagAttachment(r);
        }

        /// <summary>
        /// Both arguments arrive as text. Each may equal a fixed sentinel, compared
        /// case-insensitively through ToLower. Anything else must parse as an int or be no longer
        /// than 250 characters. Filename is wrapped by Utils.SingleQuotesExceptNull before being
        /// appended. A null argument throws NullReferenceException from ToLower before any check.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselFlagAttachment>> VesselFlagAttachment(string VesselFlagFK, string Filename)
        {
            int numberValue;
            if (VesselFlagFK.ToLower() != a.u("db93deb5026bcacb6260dd18911ab0e44e109083") && !int.TryParse(VesselFlagFK, out numberValue)) throw new System.Exception(a.u("169bb6030fc6258322ee3fd5e6ea61c44e7bf1b99709b1990db8832021bfe118"));
            if (Filename.ToLower() != a.u("db93deb5026bcacb6260dd18911ab0e44e109083") && Filename.Length > 250) throw new System.Exception(a.u("2e6dcd442dbc37ad51ce10d4eed3e20ac2101f0ed733f59c8fef0a55f394c131"));
            System.Data.SqlClient.SqlDataReader r = await Utils.V(a.u("4991207324b2fa1c50b02b72fb35cc73") + VesselFlagFK + a.u("b535127aecb449ded4") + Utils.SingleQuotesExceptNull(Filename));
            return DTO.VesselFlagAttachment(r);
        }

        /// <summary>
        /// The only lookup here that sends EntryID as a SqlParameter rather than as appended text.
        /// Create_Edit_Delete relies on it.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<VesselFlagAttachment>> VesselFlagAttachment(int EntryID)
        {
            return DTO.VesselFlagAttachment(await Utils.V("SELECT * FROM [dbo].[tbVesselFlagAttachment] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
