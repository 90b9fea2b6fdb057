using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Loads the first default page with an empty search term, using Utils.PageNumberDefault
        /// and Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<ProbateAttachmentType>> ProbateAttachmentType()
        {
            SqlDataReader rdr1 = await Utils.V(ErpWeb.Services.Models.ProbateAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ProbateAttachmentType(rdr1);
        }
        /// <summary>
        /// The ID is formatted with InvariantCulture, so the number appended to the query text does
        /// not depend on the current culture.
        /// </summary>
        public static async Task<List<ProbateAttachmentType>> ProbateAttachmentType(int entryID) => DTO.ProbateAttachmentType(await Utils.V(A.OTWB.B(2812959) + entryID.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// A term longer than 150 characters throws, unless its lower-case form equals the
        /// A.OTWB.B(1525) fragment. For example, a 151-character term throws and a 10-character
        /// term is queried. Accepted terms are wrapped by SingleQuotesExceptNull before they are
        /// appended.
        /// </summary>
        public static async Task<List<ProbateAttachmentType>> ProbateAttachmentType(string term) => term.ToLower() != A.OTWB.B(1525)
                                                                                                    && term.Length > 150
                ? throw new Exception(A.OTWB.B(2813042))
                : DTO.ProbateAttachmentType(await Utils.V(A.OTWB.B(2813188) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(term)));

        public static async Task<List<ProbateAttachmentType>> ProbateAttachmentType(string term, int number, int pageSize) => DTO.ProbateAttachmentType(await Utils.V(ErpWeb.Services.Models.ProbateAttachmentType.ALL(term, number, pageSize)));

        /// <summary>
        /// The C# operands are evaluated left to right. The conditional therefore throws "Invalid
        /// filter" for a criteria string that IsFilterCondition rejects, before Utils.V is awaited.
        /// An accepted criteria string is placed between two fragments and followed by the
        /// invariant-formatted id.
        /// </summary>
        public static async Task<List<ProbateAttachmentType>> ProbateAttachmentType(string term, string criteria, int id, int number, int pageSize) =>
                                                                                                                                                   DTO.ProbateAttachmentType(await Utils.V(ErpWeb.Services.Models.ProbateAttachmentType.ALL(term, number, pageSize) + A.OTWB.B(1493668) + (IsFilterCondition(criteria) ? criteria : throw new Exception("Invalid filter")) + A.OTWB.B(1493675) + id.ToString(CultureInfo.InvariantCulture)));

        public static async Task<List<ProbateAttachmentType>> ProbateAttachmentType(string term, int number, int pageSize, string filter) => DTO.ProbateAttachmentType(await Utils.V(ErpWeb.Services.Models.ProbateAttachmentType.ALL(term, number, pageSize)
                                                                                                                                                + filter));

        
        /// <summary>
        /// Returns the int produced by Utils.M. The validation and verification calls must come
        /// first, because either one throws to stop the delete.
        /// </summary>
        public static async Task<int> DELETE(ProbateAttachmentType TP)
        {
            await BusinessLogic.ValidateBeforePost(TP, Utils.CrudAction.Delete);

            string Values = "";
            // This call throws if the row is gone, if its SysRowVersion differs, or if the
            // updater's access check fails.
            var Before = await CRUD.VerifyBeforeChange(TP);
            string s1 = "";

            s1 = TP.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(s1))
            {
                s1 = A.OTWB.B(1525);
            }

            Values += A.OTWB.B(1492638) + s1;
            // Substring(5) drops the first five characters of Values, which come from the leading
            // fragment added just above. The Replace then rewrites one fragment as another before
            // the text reaches Utils.M.
            return await Utils.M(A.OTWB.B(2812904), Values.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }

        public static async Task<ProbateAttachmentType> VerifyBeforeChange(ProbateAttachmentType TP)
        {
            List<ProbateAttachmentType> existing = await CRUD.ProbateAttachmentType(TP.EntryID);
            // Exactly one stored row must come back. Zero rows, several rows or a null list all
            // throw.
            if (existing == null || existing.Count != 1)
            {
                throw new Exception(A.OTWB.B(1492669));
            }

            ProbateAttachmentType current = existing[0];
            // A differing SysRowVersion means the stored row has changed since the caller read it,
            // so the change is refused.
            if (current.SysRowVersion != TP.SysRowVersion)
            {
                throw new Exception(A.OTWB.B(1492740));
            }

            // The extra access checks run only when UpdatedBy and CreatedBy are both set and
            // differ. In every other case the stored row is returned at once.
            if (TP.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != TP.UpdatedBy.Value)
            {
                List<Config> UpdaterCheckResult = await DTO.Config(A.OTWB.B(14533) + TP.UpdatedBy.Value.ToString() + A.OTWB.B(14705));

                // Any Config row found for the updater returns early and skips the session and
                // permission lookups.
                if (UpdaterCheckResult != null && UpdaterCheckResult.Count > 0)
                {
                    return current;
                }

                List<UserData> userSessionqry = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1 + A.OTWB.B(16477) + 1);
                // The permission query runs only when the session lookup yields an active,
                // non-deleted first row. Otherwise nothing is thrown and current is returned.
                if (userSessionqry != null && userSessionqry.Count > 0 && userSessionqry[0].IsActive && !userSessionqry[0].IsDeleted)
                {
                    DataTable dataTable1 = await Utils.GetDTAsync(A.OTWB.B(1492892) + TP.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");

                    // Throws when the lookup returns no table, no rows, or a first cell equal to
                    // the A.OTWB.B(1534) fragment.
                    if (dataTable1 == null || dataTable1.Rows.Count == 0 || dataTable1.Rows[0][0].ToString() == A.OTWB.B(1534))
                    {
                        throw new Exception(A.OTWB.B(1492988));
                    }
                    dataTable1 = null;
                }

                UpdaterCheckResult = null;
                userSessionqry = null;
            }

            return current;
        }

        /// <summary>
        /// Builds four strings in step. sqlKeys holds the column list, sqlValues the values, and
        /// sqlSet the assignments, and Values holds the name entry passed as the last argument to
        /// Utils.I. Every piece is prefixed with a separator, which is stripped once at the end.
        /// </summary>
        public static async Task<List<ProceedingType>> POST(ProceedingType TP)
        {
            await BusinessLogic.ValidateBeforePost(TP, Utils.CrudAction.Create);

            string sqlKeys = "";
            string Values = "";
            string s1 = "";
            string sqlValues = "";
            string sqlSet = "";

            s1 = Utils.valNull(TP.ProceedingTypeName);
            Values += A.OTWB.B(2813354) + s1;
            sqlValues += A.OTWB.B(2226) + s1;
            sqlKeys += A.OTWB.B(2813407);
            sqlSet += A.OTWB.B(2813448) + s1;

            s1 = Utils.valNull(TP.CreatedBy.ToString(), true);
            sqlValues += A.OTWB.B(2226) + s1;
            sqlKeys += A.OTWB.B(1492285);
            sqlSet += A.OTWB.B(1492308) + s1;

            s1 = Utils.valNull(Utils.ToDateString(TP.CreatedOn));
            sqlValues += A.OTWB.B(2226) + s1;
            sqlKeys += A.OTWB.B(1492337);
            sqlSet += A.OTWB.B(1492360) + s1;

            // The last three columns get fixed fragment values instead of properties of TP.
            s1 = A.OTWB.B(1525);
            sqlValues += A.OTWB.B(2226) + s1;
            sqlKeys += A.OTWB.B(1492389);
            sqlSet += A.OTWB.B(1492412) + s1;

            s1 = A.OTWB.B(1525);
            sqlValues += A.OTWB.B(2226) + s1;
            sqlKeys += A.OTWB.B(1492441);
            sqlSet += A.OTWB.B(1492464) + s1;

            s1 = A.OTWB.B(1534);
            sqlValues += A.OTWB.B(2226) + s1;
            sqlKeys += A.OTWB.B(1492493);
            sqlSet += A.OTWB.B(1492516) + s1;

            // Substring(2) removes the leading separator from each of the three lists, and
            // Substring(5) removes the name entry's leading fragment from Values.
            SqlDataReader rdr1 = await Utils.I(A.OTWB.B(2813495), sqlKeys.Substring(2), sqlValues.Substring(2), sqlSet.Substring(2), Values.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.ProceedingType(rdr1);
        }
    }
}
