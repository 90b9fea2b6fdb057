/*
 * Partial CRUD members that read attachment rows and write attachment-type rows by building query
 * text, passing it to Utils helpers and turning the returned readers into typed lists through DTO.
 * Each read overload sends a string to Utils.V and maps the reader with
 * DTO.VesselOwnershipAppnAttachment; the filtered overloads add their extra text after the paged
 * ALL query. read loads one row by EntryID and guards a change with a row-version match and a
 * creator/updater permission chain. Create and Update for the type entity first run
 * BusinessLogic.ValidateBeforePost. Update also calls UpdateVesselOwnershipAppnAttachmentType to
 * fetch and check the stored row before comparing against it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row only when exactly one row matches the EntryID and its
        /// SysRowVersion equals the caller's, so an edit based on stale data throws instead. When
        /// UpdatedBy and CreatedBy are both set and differ, a Config lookup for the updater returns
        /// success at once if it finds any row. Otherwise the creator's user record is fetched, and
        /// if that user is active and not deleted, a scalar permission query for the
        /// updater/creator pair must return a row whose first cell differs from a fixed value.
        /// </summary>
        public static async Task<VesselOwnershipAppnAttachment> read(VesselOwnershipAppnAttachment VesselOwnershipAppnAttachment)
        {
            List<VesselOwnershipAppnAttachment> Existing = await CRUD.VesselOwnershipAppnAttachment(VesselOwnershipAppnAttachment.EntryID);
            // Zero rows and duplicate rows are both treated as not found.
            if (Existing == null || Existing.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            VesselOwnershipAppnAttachment Current = Existing[0];
            if (Current.SysRowVersion != VesselOwnershipAppnAttachment.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // If either id is missing, or the updater is the creator, the whole permission chain
            // is skipped.
            if (VesselOwnershipAppnAttachment.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != VesselOwnershipAppnAttachment.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(global::A.OTWB.B(14533) + VesselOwnershipAppnAttachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (Configs != null && Configs.Count > 0) return Current;

                // The session's user id and session id, each with a sentinel default when absent,
                // go into the user lookup together with the creator id and two literal 1s.
                List<UserData> Users = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // If the creator is not found, is inactive or is deleted, no permission query runs
                // and Current is returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Permission = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + VesselOwnershipAppnAttachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, an empty table or a first cell equal to the fixed value all
                    // deny the change.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return Current;
        }

        public static async Task<List<VesselOwnershipAppnAttachment>> VesselOwnershipAppnAttachment()
        {
            // Fetches the default page using Utils.PageNumberDefault and Utils.PageSizeDefault
            // with an empty filter.
            var Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); return DTO.VesselOwnershipAppnAttachment(Reader);
        }

        public static async Task<List<VesselOwnershipAppnAttachment>> VesselOwnershipAppnAttachment(int EntryID)
        {
            // The id is formatted with the invariant culture so the query text has no
            // culture-specific digits.
            var Reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1907272) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)); return DTO.VesselOwnershipAppnAttachment(Reader);
        }

        public static async Task<List<VesselOwnershipAppnAttachment>> VesselOwnershipAppnAttachment(string ID, string Name)
        {
            int ParsedID;
            // ID must be either the sentinel string, compared case-insensitively, or an integer; a
            // null ID or Name throws NullReferenceException from ToLower before any check runs.
            if (ID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ID, out ParsedID)) throw new Exception(global::A.OTWB.B(1907418));
            // A Name longer than 250 characters is rejected unless it equals the sentinel.
            if (Name.ToLower() != global::A.OTWB.B(1525) && Name.Length > 250) throw new Exception(global::A.OTWB.B(1510688));
            var Reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1907521) + ID + global::A.OTWB.B(1510186) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Name)); return DTO.VesselOwnershipAppnAttachment(Reader);
        }

        public static async Task<List<VesselOwnershipAppnAttachment>> VesselOwnershipAppnAttachment(string Where, int PageNumber, int PageSize)
        {
            var Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnAttachment.ALL(Where, PageNumber, PageSize)); return DTO.VesselOwnershipAppnAttachment(Reader);
        }

        public static async Task<List<VesselOwnershipAppnAttachment>> VesselOwnershipAppnAttachment(string Where, string Field, int Value, int PageNumber, int PageSize)
        {
            // Field is placed directly in the query text, so it must pass IsColumnName; Value is
            // numeric and formatted invariantly.
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            var Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnAttachment.ALL(Where, PageNumber, PageSize) + global::A.OTWB.B(1493668) + Field + global::A.OTWB.B(1493675) + Value.ToString(System.Globalization.CultureInfo.InvariantCulture)); return DTO.VesselOwnershipAppnAttachment(Reader);
        }

        public static async Task<List<VesselOwnershipAppnAttachment>> VesselOwnershipAppnAttachment(string Where, int PageNumber, int PageSize, string Suffix)
        {
            // Suffix is appended unchanged after the paged ALL query, so IsFilterCondition decides
            // whether it may be used.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            var Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnAttachment.ALL(Where, PageNumber, PageSize) + Suffix); return DTO.VesselOwnershipAppnAttachment(Reader);
        }

        /// <summary>
        /// Builds four strings in step: Columns lists target columns, Values the matching values,
        /// Set column/value pairs, and Where the match condition, which only the type name feeds.
        /// </summary>
        public static async Task<List<VesselOwnershipAppnAttachmentType>> Create(VesselOwnershipAppnAttachmentType VesselOwnershipAppnAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VesselOwnershipAppnAttachmentType, Utils.CrudAction.Create);
            string Columns = "";
            string Where = "";
            string Value = "";
            string Values = "";
            string Set = "";

            Value = ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipAppnAttachmentType.VesselOwnershipAppnAttachmentTypeName);
            Where = Where + global::A.OTWB.B(1907695) + Value;
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1907786);
            Set = Set + global::A.OTWB.B(1907865) + Value;

            // Numeric and flag fields pass true to valNull, while text and dates use the
            // one-argument form.
            Value = ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipAppnAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1511118);
            Set = Set + global::A.OTWB.B(1511143) + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipAppnAttachmentType.CreatedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492285);
            Set = Set + global::A.OTWB.B(1492308) + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VesselOwnershipAppnAttachmentType.CreatedOn));
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492337);
            Set = Set + global::A.OTWB.B(1492360) + Value;

            // The last three columns take fixed values instead of input fields, so a new row never
            // gets the caller's values for them.
            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492389);
            Set = Set + global::A.OTWB.B(1492412) + Value;

            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492441);
            Set = Set + global::A.OTWB.B(1492464) + Value;

            Value = global::A.OTWB.B(1534);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Columns += global::A.OTWB.B(1492493);
            Set = Set + global::A.OTWB.B(1492516) + Value;

            // Substring(2) drops the first two characters of Columns, Values and Set, and
            // Substring(5) the first five of Where, before one fixed fragment in Where is replaced
            // by another.
            var Reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1907950), Columns.Substring(2), Values.Substring(2), Set.Substring(2), Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))); return DTO.VesselOwnershipAppnAttachmentType(Reader);
        }

        /// <summary>
        /// Loads and checks the stored row through UpdateVesselOwnershipAppnAttachmentType, which
        /// throws on a missing row, a row-version mismatch or a denied permission. A Set pair is
        /// then added only for each field whose normalized value differs. CreatedBy and CreatedOn
        /// are not compared, so this method never changes them.
        /// </summary>
        public static async Task<List<VesselOwnershipAppnAttachmentType>> Update(VesselOwnershipAppnAttachmentType VesselOwnershipAppnAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VesselOwnershipAppnAttachmentType, Utils.CrudAction.Edit);
            string Set = "";
            string Where = "";
            VesselOwnershipAppnAttachmentType Current = await CRUD.UpdateVesselOwnershipAppnAttachmentType(VesselOwnershipAppnAttachmentType);
            // EntryID forms the only Where condition.
            string T1 = ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipAppnAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where = Where + global::A.OTWB.B(1492638) + T1;
            string T2 = ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipAppnAttachmentType.VesselOwnershipAppnAttachmentTypeName);
            string T3 = ErpWeb.Services.MyCode.Utils.valNull(Current.VesselOwnershipAppnAttachmentTypeName);
            if (T2 != T3) Set = Set + global::A.OTWB.B(1907865) + T2;

            string T4 = ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipAppnAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string T5 = ErpWeb.Services.MyCode.Utils.valNull(Current.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (T4 != T5) Set = Set + global::A.OTWB.B(1511143) + T4;

            string T6 = ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipAppnAttachmentType.UpdatedBy.ToString(), true);
            string T7 = ErpWeb.Services.MyCode.Utils.valNull(Current.UpdatedBy.ToString(), true);
            if (T6 != T7) Set = Set + global::A.OTWB.B(1492412) + T6;

            string T8 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VesselOwnershipAppnAttachmentType.UpdatedOn));
            string T9 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Current.UpdatedOn));
            if (T8 != T9) Set = Set + global::A.OTWB.B(1492464) + T8;

            string T10 = ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipAppnAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string T11 = ErpWeb.Services.MyCode.Utils.valNull(Current.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (T10 != T11) Set = Set + global::A.OTWB.B(1492516) + T10;
            // When no field differs, Set is empty and the method returns null rather than an empty
            // list, which also keeps Substring(2) from running on an empty string.
            if (Set == "") return null; var Reader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(1907950), Set.Substring(2), Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))); return DTO.VesselOwnershipAppnAttachmentType(Reader);
        }
    }
}
