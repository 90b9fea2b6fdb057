/*
 * Reads ContainerTypeAttachmentType rows and edits or deletes them, joining values with A.OTWB.B
 * results to form the query text. Edits and deletes first await BusinessLogic.ValidateBeforePost,
 * then GetForUpdate. GetForUpdate loads the row by EntryID and rejects a SysRowVersion mismatch.
 * When someone other than the creator edits, it also checks rights through Config, UserData and a
 * DataTable query. POST sends only the columns whose valNull text differs from the stored row and
 * returns null when none do. DELETE returns the integer from M.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using static ErpWeb.Services.MyCode.Utils;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Default page with an empty filter, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<ContainerTypeAttachmentType>> ContainerTypeAttachmentType()
        {
            return DTO.ContainerTypeAttachmentType(await V(global::ErpWeb.Services.Models.ContainerTypeAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<ContainerTypeAttachmentType>> ContainerTypeAttachmentType(int EntryID)
        {
            return DTO.ContainerTypeAttachmentType(await V(global::A.OTWB.B(2592083) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ContainerTypeAttachmentType>> ContainerTypeAttachmentType(string Filters)
        {
            // A null Filters skips the length check. Otherwise, text longer than 150 characters
            // throws unless it is "all" in any letter case. The value reaches the query through
            // SingleQuotesExceptNull.
            if (Filters != null)
            {
                string FiltersLower = Filters.ToLower();
                if (FiltersLower != "all" && Filters.Length > 150)
                    throw new Exception("Input contains invalid characters.");
            }
            return DTO.ContainerTypeAttachmentType(await V(global::A.OTWB.B(2592336) + SingleQuotesExceptNull(Filters)));
        }

        public static async Task<List<ContainerTypeAttachmentType>> ContainerTypeAttachmentType(string Filters, int PageNo, int PageSize)
        {
            return DTO.ContainerTypeAttachmentType(await V(global::ErpWeb.Services.Models.ContainerTypeAttachmentType.ALL(Filters, PageNo, PageSize)));
        }

        public static async Task<List<ContainerTypeAttachmentType>> ContainerTypeAttachmentType(string Filters, string SortBy, int SortOrder, int PageNo, int PageSize)
        {
            // Every character of SortBy must be a letter, digit, underscore, dot or bracket, so
            // t.[Col] is accepted, and null passes. SortOrder is an int formatted with
            // InvariantCulture.
            if (SortBy != null && !SortBy.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '[' || c == ']'))
                throw new Exception("Input contains invalid characters.");
            return DTO.ContainerTypeAttachmentType(await V(global::ErpWeb.Services.Models.ContainerTypeAttachmentType.ALL(Filters, PageNo, PageSize) + global::A.OTWB.B(1493668) + SortBy + global::A.OTWB.B(1493675) + SortOrder.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ContainerTypeAttachmentType>> ContainerTypeAttachmentType(string Filters, int PageNo, int PageSize, string SortBy)
        {
            // SortBy is appended verbatim once IsFilterCondition accepts it.
            if (!IsFilterCondition(SortBy)) throw new Exception("Invalid filter");
            return DTO.ContainerTypeAttachmentType(await V(global::ErpWeb.Services.Models.ContainerTypeAttachmentType.ALL(Filters, PageNo, PageSize) + SortBy));
        }

        /// <summary>
        /// Validates as an Edit, then loads the stored row through GetForUpdate, which throws on a
        /// missing row, a version conflict or denied rights. SetQ carries the EntryID condition.
        /// SetUp receives only those of name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted whose
        /// text changed. Before the call to K, the first two characters of SetUp and the first five
        /// of SetQ are dropped.
        /// </summary>
        public static async Task<List<ContainerTypeAttachmentType>> POST(ContainerTypeAttachmentType tobj)
        {
            await BusinessLogic.ValidateBeforePost(tobj, CrudAction.Edit);
            string SetUp = "", SetQ = "", Val = "", OEN = "";

            //get saved object from DB
            ContainerTypeAttachmentType Obj = await GetForUpdate(tobj);

            Val = valNull(tobj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SetQ += global::A.OTWB.B(1492638) + Val;

            // Both sides go through the same valNull call, so an unchanged name yields equal text
            // and no SET entry.
            Val = valNull(tobj.ContainerTypeAttachmentTypeName);
            OEN = valNull(Obj.ContainerTypeAttachmentTypeName);
            if (Val != OEN)
                SetUp += global::A.OTWB.B(2591943) + Val;

            Val = valNull(tobj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            OEN = valNull(Obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (Val != OEN)
                SetUp += global::A.OTWB.B(1511143) + Val;

            Val = valNull(tobj.UpdatedBy.ToString(), true);
            OEN = valNull(Obj.UpdatedBy.ToString(), true);
            if (Val != OEN)
                SetUp += global::A.OTWB.B(1492412) + Val;

            Val = valNull(ToDateString(tobj.UpdatedOn));
            OEN = valNull(ToDateString(Obj.UpdatedOn));
            if (Val != OEN)
                SetUp += global::A.OTWB.B(1492464) + Val;

            Val = valNull(tobj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OEN = valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Val != OEN)
                SetUp += global::A.OTWB.B(1492516) + Val;

            // Returning here also keeps Substring(2) from running on an empty SetUp.
            if (SetUp == "")//no change found
                return null;

            return DTO.ContainerTypeAttachmentType(
                (
                    await K(
                        global::A.OTWB.B(2592016),
                        SetUp.Substring(2),
                        SetQ.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
                    )
                )
            );
        }

        /// <summary>
        /// Runs delete validation and GetForUpdate for the version and rights checks. It then
        /// passes only the EntryID condition to M and returns its integer result.
        /// </summary>
        public static async Task<int> DELETE(ContainerTypeAttachmentType tobj)
        {
            await BusinessLogic.ValidateBeforePost(tobj, CrudAction.Delete);

            string SetQ = "", Val = "";

            ContainerTypeAttachmentType Obj = await GetForUpdate(tobj);

            Val = tobj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Val))
                Val = global::A.OTWB.B(1525);
            SetQ += global::A.OTWB.B(1492638) + Val;

            return await M(
                            global::A.OTWB.B(2592016),
                            SetQ.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
                        );
        }

        /// <summary>
        /// Throws "Record not found" unless exactly one row comes back for EntryID, and throws the
        /// edit-conflict message when SysRowVersion differs. When UpdatedBy and CreatedBy are both
        /// set and differ, an empty Config result for UpdatedBy leads to a UserData lookup for the
        /// creator. Only an active, undeleted creator triggers the DataTable query. There, an empty
        /// table or a first cell equal to the A.OTWB.B(1534) result throws "Access denied." A
        /// non-empty Config result skips the user checks.
        /// </summary>
        private static async Task<ContainerTypeAttachmentType> GetForUpdate(ContainerTypeAttachmentType tobj)
        {
            List<ContainerTypeAttachmentType> oDT = await CRUD.ContainerTypeAttachmentType(tobj.EntryID);
            if (oDT == null || oDT.Count != 1)
                throw new Exception("Record not found");

            //check API edit right
            ContainerTypeAttachmentType Obj = oDT[0];
            if (Obj.SysRowVersion != tobj.SysRowVersion) //checks for edit conflict
                throw new Exception("Edit conflict. Please get this record again and make sure it is not updated by another user.");

            if (tobj.UpdatedBy.HasValue && Obj.CreatedBy.HasValue && Obj.CreatedBy.Value != tobj.UpdatedBy.Value)
            {
                // A non-empty result here means the updater passes without the creator lookup.
                List<Config> oUp = await DTO.Config(global::A.OTWB.B(14533) + tobj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (oUp == null || oUp.Count == 0)
                {
                    List<UserData> oUD = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Obj.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (oUD != null && oUD.Count > 0 && oUD[0].IsActive && !oUD[0].IsDeleted)
                    {
                        DataTable dt = await GetDTAsync(global::A.OTWB.B(1492892) + tobj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Obj.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        if (dt == null || dt.Rows.Count <= 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception("Access denied.");
                        else dt = null;
                    }
                    oUD = null;
                }
                oUp = null;
            }
            return Obj;
        }
    }
}
