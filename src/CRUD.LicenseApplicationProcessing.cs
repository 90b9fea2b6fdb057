/*
 * Reads license application processing records and inserts processing actions. Each read builds
 * query text from LicenseApplicationProcessing.ALL or a fixed prefix, passes it to Utils.V and
 * maps the result with DTO.LicenseApplicationProcessing. The single-entity overload reloads the
 * stored row by EntryID and checks its SysRowVersion against the caller's copy. When a user other
 * than the creator is updating, it may run a further chain of lookups that can refuse the update.
 * The action insert validates first, then builds four strings field by field and hands them to
 * Utils.I.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static A.OTWB;



namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the row as stored, not the entity passed in, and any failed check throws instead
        /// of returning. Exactly one row must come back for EntryID, so zero or duplicate matches
        /// throw before the version check.
        /// </summary>
        public static async Task<LicenseApplicationProcessing> LicenseApplicationProcessing(LicenseApplicationProcessing entity)
        {
            List<LicenseApplicationProcessing> Rslts = await LicenseApplicationProcessing(entity.EntryID);
            if (Rslts == null || Rslts.Count != 1) throw new Exception(B(1492669));
            LicenseApplicationProcessing Rslt = Rslts[0];

            // If another save changed the row after the caller loaded it, the version values
            // differ and the update is refused.
            if (Rslt.SysRowVersion != entity.SysRowVersion)
                throw new Exception(B(1492740));

            // The extra checks run only when both user ids are present and differ. A null
            // UpdatedBy or CreatedBy, or a creator updating their own row, goes straight to the
            // return.
            if (entity.UpdatedBy.HasValue && Rslt.CreatedBy.HasValue && Rslt.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                List<Config> configList = await DTO.Config(B(14533) + entity.UpdatedBy.Value.ToString() + B(14705));
                // Any Config row for the updating user ends the checks and the row is returned.
                // Only a null or empty result goes on to the creator lookup.
                if (configList == null || configList.Count == 0)
                {
                    List<UserData> userDataList = await DTO.UserData(B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + Rslt.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString());
                    // If the creator record is missing, inactive or deleted, no further query runs
                    // and the update is allowed.
                    if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(B(1492892) + entity.UpdatedBy.Value.ToString() + B(2226) + Rslt.CreatedBy.Value.ToString() + B(1492969), false);
                        // An empty or null table throws just as a first cell equal to B(1534)
                        // does, so a missing answer also refuses the update. Example: UpdatedBy 7,
                        // CreatedBy 3, no Config row, creator active, first cell equal to B(1534),
                        // so the method throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == B(1534)) throw new Exception(B(1492988));
                    }
                }
            }

            return Rslt;
        }

        /// <summary>
        /// Unfiltered read, limited to the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<LicenseApplicationProcessing>> LicenseApplicationProcessing()
        {
            List<LicenseApplicationProcessing> Rslt = DTO.LicenseApplicationProcessing(
                     await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))
                     );

            return Rslt;
        }

        /// <summary>
        /// Lookup by key that returns a list. The entity overload treats anything other than one
        /// item as not found.
        /// </summary>
        public static async Task<List<LicenseApplicationProcessing>> LicenseApplicationProcessing(int entryID)
        {
            List<LicenseApplicationProcessing> Rslt = DTO.LicenseApplicationProcessing(
                    await Utils.V(B(2732713) + entryID.ToString())
                    );

            return Rslt;
        }

        /// <summary>
        /// Each string input must either equal B(1525) after lowercasing or parse as its type. The
        /// parsed numbers and date are discarded and the original strings go into the text. A null
        /// argument throws NullReferenceException from ToLower before any query runs.
        /// </summary>
        public static async Task<List<LicenseApplicationProcessing>> LicenseApplicationProcessing(string likeValue, string pageSize, string pageNumber, string createdOn)
        {
            if (likeValue.ToLower() != B(1525) && !int.TryParse(likeValue, out int i))
            {
                throw new Exception(B(1598904));
            }

            if (pageSize.ToLower() != B(1525) && !int.TryParse(pageSize, out i))
            {
                throw new Exception(B(2732857));
            }

            if (pageNumber.ToLower() != B(1525) && !int.TryParse(pageNumber, out i))
            {
                throw new Exception(B(1588935));
            }

            if (createdOn.ToLower() != B(1525) && !DateTime.TryParse(createdOn, out DateTime dt))
            {
                throw new Exception(B(1495405));
            }

            // The inputs follow in the order like value, page size, page number and created date,
            // each after its own separator.
            List<LicenseApplicationProcessing> Rslt = DTO.LicenseApplicationProcessing(
                     await Utils.V(B(2732991) + likeValue + B(2732395) + pageSize + B(1588574) + pageNumber + B(1494544) + createdOn)
                     );

            return Rslt;
        }

        /// <summary>
        /// ALL takes page number before page size, so the two arguments are passed in the reverse
        /// of this method's parameter order.
        /// </summary>
        public static async Task<List<LicenseApplicationProcessing>> LicenseApplicationProcessing(string likeValue, int pageSize, int pageNumber)
        {
            List<LicenseApplicationProcessing> Rslt = DTO.LicenseApplicationProcessing(
                    await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessing.ALL(likeValue, pageNumber, pageSize))
                    );

            return Rslt;
        }

        public static async Task<List<LicenseApplicationProcessing>> LicenseApplicationProcessing(string likeValue, string columnName, int sortDirection, int pageSize, int pageNumber)
        {
            // A null or empty column name skips the check and is appended as is. Otherwise only
            // letters, digits, underscores, square brackets and dots are allowed, so "[Name]" and
            // "t.Name" pass and "Name desc" fails on the space.
            if (!string.IsNullOrEmpty(columnName) && !Regex.IsMatch(columnName, @"^[A-Za-z0-9_\[\]\.]+$"))
            {
                throw new Exception("Invalid column name.");
            }

            // The column name and the integer sortDirection follow the paged text, each after its
            // own separator.
            List<LicenseApplicationProcessing> Rslt = DTO.LicenseApplicationProcessing(
                     await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessing.ALL(likeValue, pageNumber, pageSize) + B(1493668) + columnName + B(1493675) + sortDirection.ToString())
                     );

            return Rslt;
        }

        public static async Task<List<LicenseApplicationProcessing>> LicenseApplicationProcessing(string likeValue, int pageSize, int pageNumber, string filterValue)
        {
            // filterValue is appended directly after the paged text once IsFilterCondition accepts
            // it. A rejected value throws before any read.
            if (!IsFilterCondition(filterValue)) throw new Exception("Invalid filter");
            List<LicenseApplicationProcessing> Rslt = DTO.LicenseApplicationProcessing(
                     await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessing.ALL(likeValue, pageNumber, pageSize) + filterValue)
                     );

            return Rslt;
        }

        public static async Task<List<LicenseApplicationProcessingAction>> LicenseApplicationProcessingAction(LicenseApplicationProcessingAction entity)
        {
            // Validation runs before any string is built, so a rejected entity reaches no insert.
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            // Four strings grow in step for each field. sqlC gets each value after B(2226), flds
            // and sqlS get a fixed piece per field, and sqlP gets predicate parts from
            // ProcessingActionFK, ParentFK and ActionBy only.
            string flds = "";
            string sqlC = "";
            string sqlP = "";
            string sqlS = "";
            string F = "";


            F = Utils.valNull(entity.ProcessingActionFK.ToString(), true);
            sqlP = sqlP + B(1589170) + F;
            sqlC = sqlC + B(2226) + F;
            flds += B(1589223);
            sqlS = sqlS + B(1589264) + F;

            F = Utils.valNull(entity.ParentFK.ToString(), true);
            sqlP = sqlP + B(1515402) + F;
            sqlC = sqlC + B(2226) + F;
            flds += B(1515435);
            sqlS = sqlS + B(1515456) + F;

            F = Utils.valNull(entity.ActionBy.ToString(), true);
            sqlP = sqlP + B(1588574) + F;
            sqlC = sqlC + B(2226) + F;
            flds += B(1529909);
            sqlS = sqlS + B(1529930) + F;

            F = Utils.valNull(entity.ActionRequired);
            sqlC = sqlC + B(2226) + F;
            flds += B(1589311);
            sqlS = sqlS + B(1589344) + F;

            F = Utils.valNull(entity.ExpectedDuration.ToString(), true);
            sqlC = sqlC + B(2226) + F;
            flds += B(1589383);
            sqlS = sqlS + B(1589420) + F;

            F = Utils.valNull(entity.DurationUnit.ToString(), true);
            sqlC = sqlC + B(2226) + F;
            flds += B(1589463);
            sqlS = sqlS + B(1589492) + F;

            F = Utils.valNull(entity.SortOrder);
            sqlC = sqlC + B(2226) + F;
            flds += B(1589527);
            sqlS = sqlS + B(1589550) + F;

            F = Utils.valNull(entity.IsRequired.ToString(), true);
            sqlC = sqlC + B(2226) + F;
            flds += B(1511118);
            sqlS = sqlS + B(1511143) + F;

            F = Utils.valNull(entity.CreatedBy.ToString(), true);
            sqlC = sqlC + B(2226) + F;
            flds += B(1492285);
            sqlS = sqlS + B(1492308) + F;

            F = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            sqlC = sqlC + B(2226) + F;
            flds += B(1492337);
            sqlS = sqlS + B(1492360) + F;

            // The last three fields take fixed values instead of entity data: B(1525) twice, then
            // B(1534).
            F = B(1525);
            sqlC = sqlC + B(2226) + F;
            flds += B(1492389);
            sqlS = sqlS + B(1492412) + F;

            F = B(1525);
            sqlC = sqlC + B(2226) + F;
            flds += B(1492441);
            sqlS = sqlS + B(1492464) + F;

            F = B(1534);
            sqlC = sqlC + B(2226) + F;
            flds += B(1492493);
            sqlS = sqlS + B(1492516) + F;

            // Substring(2) cuts the first two characters from flds, sqlC and sqlS, and
            // Substring(5) cuts the first five from sqlP. These characters belong to the first
            // field's prefix, so changing that prefix changes what is trimmed. sqlP then has
            // B(1492606) replaced by B(1492621).
            return DTO.LicenseApplicationProcessingAction(await Utils.I(B(2733161), flds.Substring(2), sqlC.Substring(2), sqlS.Substring(2), sqlP.Substring(5).Replace(B(1492606), B(1492621))));
        }
    }
}
