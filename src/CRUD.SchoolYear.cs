/*
 * Reads, updates and deletes school-year rows, taking query and message text from numbered
 * A.OTWB.B lookups. The built SQL goes to Utils.V, K and M, and readers are mapped through
 * DTO.SchoolYear. Update and Delete run BusinessLogic.ValidateBeforePost and then Verify, which
 * loads the stored row and applies the row-version and cross-user checks. Update then writes only
 * the columns whose formatted text changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Utils
        /// <summary>
        /// Requires exactly one stored row for Param_Entry.EntryID and an equal SysRowVersion, and
        /// throws otherwise. When UpdatedBy and the stored CreatedBy are both present and differ,
        /// any Config row for the editor returns the stored row at once. Otherwise, an active,
        /// non-deleted user row must trigger a second query whose first column is not the
        /// A.OTWB.B(1534) text, or the method throws.
        /// </summary>
        private async static Task<SchoolYear> Verify(SchoolYear Param_Entry)
        {
            List<SchoolYear> I = await SchoolYear(Param_Entry.EntryID);

            if (I == null || I.Count != 1)
                throw new Exception(A.OTWB.B(1492669));

            SchoolYear DE = I[0];

            if (DE.SysRowVersion != Param_Entry.SysRowVersion)
                throw new Exception(A.OTWB.B(1492740));

            if (Param_Entry.UpdatedBy.HasValue && DE.CreatedBy.HasValue && DE.CreatedBy.Value != Param_Entry.UpdatedBy.Value)
            {
                List<Config> C = await DTO.Config(A.OTWB.B(14533) + Param_Entry.UpdatedBy.Value.ToString() + A.OTWB.B(14705));

                if (C != null && C.Count > 0)
                    return DE;

                // The session user ID and session ID are read with A.OTWB.B(1525) as their
                // default, and the literal 1 is inserted twice as text.
                List<UserData> Y = await DTO.UserData(A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + DE.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());

                if (Y != null && Y.Count > 0 && Y[0].IsActive && !Y[0].IsDeleted)
                {
                    DataTable DT = await GetDTAsync(A.OTWB.B(1492892) + Param_Entry.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + DE.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");

                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == A.OTWB.B(1534))
                        throw new Exception(A.OTWB.B(1492988));

                    DT = null;
                }
                C = null;
                Y = null;
            }
            // Reached both when the cross-user check passes and when it was not needed.
            return DE;
        }
        #endregion

        #region Tools
        /// <summary>
        /// Returns the first default page with an empty sort argument.
        /// </summary>
        public static async Task<List<SchoolYear>> SchoolYear()
        {
            return DTO.SchoolYear(await V(Models.SchoolYear.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Looks a row up by primary key. The ID is formatted with the invariant culture so its
        /// text never picks up culture-specific formatting.
        /// </summary>
        public static async Task<List<SchoolYear>> SchoolYear(int Param_EntryID)
        {
            return DTO.SchoolYear(await V(A.OTWB.B(2190314) + Param_EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<SchoolYear>> SchoolYear(string SortField, int Param_StartIndex, int Param_Length)
        {
            return DTO.SchoolYear(await V(Models.SchoolYear.ALL(SortField, Param_StartIndex, Param_Length)));
        }

        /// <summary>
        /// Each argument may be the A.OTWB.B(1525) text, compared after ToLower. Otherwise the two
        /// keys must parse as integers and the name must be at most 50 characters. A null argument
        /// throws at ToLower. The name goes through SingleQuotesExceptNull, while the keys enter
        /// the query as given.
        /// </summary>
        public static async Task<List<SchoolYear>> SchoolYear(string Param_SchoolFK, string Param_SchoolYearName, string Param_ParentFK)
        {
            if (Param_SchoolFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(Param_SchoolFK, out int DE))
                throw new Exception(A.OTWB.B(1721880));
            if (Param_SchoolYearName.ToLower() != A.OTWB.B(1525) && Param_SchoolYearName.Length > 50)
                throw new Exception(A.OTWB.B(2190421));

            if (Param_ParentFK.ToLower() != A.OTWB.B(1525) && !int.TryParse(Param_ParentFK, out DE))
                throw new Exception(A.OTWB.B(1516294));

            return DTO.SchoolYear(await V(A.OTWB.B(2190540) + Param_SchoolFK + A.OTWB.B(2189632) + SingleQuotesExceptNull(Param_SchoolYearName) + A.OTWB.B(1516751) + Param_ParentFK + A.OTWB.B(1508159)));
        }
        #endregion

        #region Post
        public static async Task<List<SchoolYear>> Update(SchoolYear I)
        {
            await BusinessLogic.ValidateBeforePost(I, CrudAction.Edit);

            string Changes = "";
            string Keys = "";
            string New = "";
            string Old = "";

            // Verify throws for a missing or stale row or a failed permission check, so the
            // comparisons below always have a stored row.
            SchoolYear Existing = await Verify(I);

            New = valNull(I.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only forms the key and never enters Changes.
            Keys = Keys + A.OTWB.B(1492638) + New;

            New = valNull(I.SchoolFK.ToString(CultureInfo.InvariantCulture), true);
            Old = valNull(Existing.SchoolFK.ToString(CultureInfo.InvariantCulture), true);
            if (New != Old) Changes = Changes + A.OTWB.B(1721085) + New;

            New = valNull(I.SchoolYearName);
            Old = valNull(Existing.SchoolYearName);
            if (New != Old) Changes = Changes + A.OTWB.B(2189710) + New;

            New = valNull(I.ParentFK.ToString(), true);
            Old = valNull(Existing.ParentFK.ToString(), true);
            if (New != Old) Changes = Changes + A.OTWB.B(1515456) + New;

            New = valNull(I.ExpectedEntryAge.ToString(), true);
            Old = valNull(Existing.ExpectedEntryAge.ToString(), true);
            if (New != Old) Changes = Changes + A.OTWB.B(2189786) + New;

            New = valNull(I.ExpectedDurationMonths.ToString(CultureInfo.InvariantCulture), true);
            Old = valNull(Existing.ExpectedDurationMonths.ToString(CultureInfo.InvariantCulture), true);
            if (New != Old) Changes = Changes + A.OTWB.B(2189878) + New;

            New = valNull(I.StudentCapacity.ToString(CultureInfo.InvariantCulture), true);
            Old = valNull(Existing.StudentCapacity.ToString(CultureInfo.InvariantCulture), true);
            if (New != Old) Changes = Changes + A.OTWB.B(1720038) + New;

            // The nullable fees use ?. and ?? "" so a null amount becomes an empty string before
            // valNull, and nulls on both sides compare equal. A stored 150 against a posted null
            // adds that fee's assignment with the formatted empty value.
            New = valNull(I.SemesterRegistrationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Old = valNull(Existing.SemesterRegistrationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (New != Old) Changes = Changes + A.OTWB.B(2189984) + New;

            New = valNull(I.AnnualRegistrationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Old = valNull(Existing.AnnualRegistrationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (New != Old) Changes = Changes + A.OTWB.B(2190088) + New;

            New = valNull(I.GraduationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Old = valNull(Existing.GraduationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (New != Old) Changes = Changes + A.OTWB.B(2190172) + New;

            New = valNull(I.ApplicationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Old = valNull(Existing.ApplicationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (New != Old) Changes = Changes + A.OTWB.B(2190242) + New;

            // CreatedBy and CreatedOn are not compared, so an update never rewrites them.
            New = valNull(I.UpdatedBy.ToString(), true);
            Old = valNull(Existing.UpdatedBy.ToString(), true);
            if (New != Old) Changes = Changes + A.OTWB.B(1492412) + New;

            New = valNull(ToDateString(I.UpdatedOn));
            Old = valNull(ToDateString(Existing.UpdatedOn));
            if (New != Old) Changes = Changes + A.OTWB.B(1492464) + New;

            New = valNull(I.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Old = valNull(Existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (New != Old) Changes = Changes + A.OTWB.B(1492516) + New;

            // Returns null rather than an empty list when nothing differs, and K is not called.
            if (Changes == "")
                return null;

            // Changes loses its first two characters and Keys its first five. In the key text, one
            // A.OTWB.B string is replaced by another before both go to K with the table text.
            return DTO.SchoolYear(await K(A.OTWB.B(2190281), Changes.Substring(2), Keys.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }

        public static async Task<int> Delete(SchoolYear I)
        {
            await BusinessLogic.ValidateBeforePost(I, CrudAction.Delete);

            string Keys = "";
            string Value = "";

            // Existing is not read afterwards. The call is kept for the exceptions Verify throws
            // before M runs.
            SchoolYear Existing = await Verify(I);

            Value = I.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value))
                Value = A.OTWB.B(1525);
            Keys = Keys + A.OTWB.B(1492638) + Value;

            // Returns the row count that M reports.
            return await M(A.OTWB.B(2190281), Keys.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }
        #endregion
    }
}
