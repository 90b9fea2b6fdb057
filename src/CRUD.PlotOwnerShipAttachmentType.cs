/*
 * Reads attachment types through Utils.GetDataReaderAsync in several filtered and paged forms, and
 * updates or deletes one type by EntryID. Every read hands its SqlDataReader to
 * DTO.PlotOwnerShipAttachmentType to become a list. Update and delete first run
 * BusinessLogic.ValidateBeforePost, then GetPlotOwnerShipAttachmentType. That method confirms the
 * row exists, matches the caller's SysRowVersion and may be changed by the requesting user. Only
 * after these checks is SQL sent through Utils.K or Utils.M.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PlotOwnerShipAttachmentType>> PlotOwnerShipAttachmentType()
        {
            // Empty search text with the default page number and size from Utils.
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.PlotOwnerShipAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PlotOwnerShipAttachmentType(dr);
        }

        public static async Task<List<PlotOwnerShipAttachmentType>> PlotOwnerShipAttachmentType(int EntryID)
        {
            // EntryID is appended as an invariant-culture number; the single-row lookup in
            // GetPlotOwnerShipAttachmentType goes through this overload.
            SqlDataReader dr = await Utils.GetDataReaderAsync(global::A.OTWB.B(2804087) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotOwnerShipAttachmentType(dr);
        }

        public static async Task<List<PlotOwnerShipAttachmentType>> PlotOwnerShipAttachmentType(string Name)
        {
            // Names over 150 characters throw unless the lowercased name equals the text of
            // B(1525); a null Name throws from ToLower.
            if (Name.ToLower() != global::A.OTWB.B(1525) && Name.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2804229));
            }
            // SingleQuotesExceptNull prepares the name before it is appended to the fixed query
            // text.
            SqlDataReader dr = await Utils.GetDataReaderAsync(global::A.OTWB.B(2804387) + Utils.SingleQuotesExceptNull(Name));
            return DTO.PlotOwnerShipAttachmentType(dr);
        }

        public static async Task<List<PlotOwnerShipAttachmentType>> PlotOwnerShipAttachmentType(string SearchText, int PageNo, int PageSize)
        {
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.PlotOwnerShipAttachmentType.ALL(SearchText, PageNo, PageSize));
            return DTO.PlotOwnerShipAttachmentType(dr);
        }

        public static async Task<List<PlotOwnerShipAttachmentType>> PlotOwnerShipAttachmentType(string SearchText, string ColumnName, int ColumnValue, int PageNo, int PageSize)
        {
            // ColumnName is written into the SQL as given, so it may contain only word characters,
            // dots and square brackets. dbo.[IsRequired] passes, while "Name Desc" fails on the
            // space. A null or empty name also fails, because the pattern needs at least one
            // character.
            if (!Regex.IsMatch(ColumnName ?? "", @"^[\w\.\[\]]+$"))
            {
                throw new ArgumentException("Invalid column name.");
            }
            // ColumnValue is appended as an invariant-culture integer after the column name.
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.PlotOwnerShipAttachmentType.ALL(SearchText, PageNo, PageSize) + global::A.OTWB.B(1493668) + ColumnName + global::A.OTWB.B(1493675) + ColumnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotOwnerShipAttachmentType(dr);
        }

        public static async Task<List<PlotOwnerShipAttachmentType>> PlotOwnerShipAttachmentType(string SearchText, int PageNo, int PageSize, string Criteria)
        {
            // Criteria is appended only when IsFilterCondition accepts it; otherwise this throws
            // and no query runs.
            if (!IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.PlotOwnerShipAttachmentType.ALL(SearchText, PageNo, PageSize) + Criteria);
            return DTO.PlotOwnerShipAttachmentType(dr);
        }

        public static async Task<List<PlotOwnerShipAttachmentType>> UpdatePlotOwnerShipAttachmentType(PlotOwnerShipAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string sql = "";
            string sCriteria = "";
            string sNewValue = "";
            string sOldValue = "";

            // Loads the stored row and throws if it is missing, stale or not editable by the
            // updating user.
            var objUnchanged = await GetPlotOwnerShipAttachmentType(obj);

            sNewValue = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The criteria start as a fixed piece plus EntryID; Substring(5) later removes the
            // first five characters of that piece.
            sCriteria = sCriteria + global::A.OTWB.B(1492638) + sNewValue;

            sNewValue = Utils.valNull(obj.PlotOwnerShipAttachmentTypeName);
            sOldValue = Utils.valNull(objUnchanged.PlotOwnerShipAttachmentTypeName);
            // Each column is formatted identically for new and stored values and appended only
            // when the two texts differ, so an unchanged UpdatedOn is not rewritten.
            if (sNewValue != sOldValue) sql = sql + global::A.OTWB.B(2803947) + sNewValue;

            sNewValue = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(objUnchanged.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sql = sql + global::A.OTWB.B(1511143) + sNewValue;

            sNewValue = Utils.valNull(obj.UpdatedBy.ToString(), true);
            sOldValue = Utils.valNull(objUnchanged.UpdatedBy.ToString(), true);
            if (sNewValue != sOldValue) sql = sql + global::A.OTWB.B(1492412) + sNewValue;

            sNewValue = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            sOldValue = Utils.valNull(Utils.ToDateString(objUnchanged.UpdatedOn));
            if (sNewValue != sOldValue) sql = sql + global::A.OTWB.B(1492464) + sNewValue;

            sNewValue = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(objUnchanged.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sql = sql + global::A.OTWB.B(1492516) + sNewValue;

            // No changed column means no SQL is sent and the result is null.
            if (sql == "") return null;

            // K gets the set list minus its first two characters, together with the trimmed
            // criteria.
            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2804020), sql.Substring(2), sCriteria.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PlotOwnerShipAttachmentType(dr);
        }


        static async Task<PlotOwnerShipAttachmentType> GetPlotOwnerShipAttachmentType(PlotOwnerShipAttachmentType obj)
        {
            ////  WANT TO PREVENT UPDATING IF NOT BY SAME USER WHO HAS CREATED IT ==========//////
            var objs = await CRUD.PlotOwnerShipAttachmentType(obj.EntryID);
            if (objs == null || objs.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var objUnchanged = objs[0];

            if (objUnchanged.SysRowVersion != obj.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // Both ids must be present and differ; an edit by the creator, or one with no
            // UpdatedBy, skips the remaining checks.
            if (obj.UpdatedBy.HasValue && objUnchanged.CreatedBy.HasValue && objUnchanged.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // ====================== first check whether updating user is admin or power user, in which case ignore rule======//
                var lstUserWho = await DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (lstUserWho != null && lstUserWho.Count > 0)
                {
                    return objUnchanged;
                }

                var lstUsers = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                                        + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                                        + global::A.OTWB.B(393186) + objUnchanged.CreatedBy.Value.ToString()
                                        + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // A missing, inactive or deleted creator record lets the edit through without the
                // GetDTAsync check.
                if (lstUsers != null && lstUsers.Count > 0 && lstUsers[0].IsActive && !lstUsers[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + objUnchanged.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // The edit is refused when the query returns no rows or its first cell equals
                    // the text of B(1534).
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return objUnchanged;
        }


        public static async Task<int> DeletePlotOwnerShipAttachmentType(PlotOwnerShipAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string sql = "";
            string sCriteria = "";

            // Called for its checks: a missing, stale or not editable row throws before the delete
            // runs.
            var objUnchanged = await GetPlotOwnerShipAttachmentType(obj);

            sCriteria = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sCriteria))
            {
                sCriteria = global::A.OTWB.B(1525);
            }
            sql = sql + global::A.OTWB.B(1492638) + sCriteria;
            // Returns the integer from Utils.M for the delete whose criteria is EntryID=key.
            return await Utils.M(global::A.OTWB.B(2804020), sql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }


}
