/*
 * Reads, updates and deletes VehicleParkingAttachment rows by assembling SQL text from fragments
 * returned by OTWB.B for numeric codes, then running it through Utils helpers and mapping the
 * results with DTO. UPD and DEL2 both call CurrentRowForPost first. It loads the stored row,
 * rejects a stale SysRowVersion, and applies the cross-user permission check, so a failure there
 * stops the write. UPD sends only changed columns to Utils.K; DEL2 sends an EntryID predicate to
 * Utils.M. The read overloads add paging, a parent-key and file-name lookup, a sort column, or an
 * extra clause.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds WS as the EntryID predicate and WC as the set of changed columns, comparing each
        /// field of T with the stored row after the same valNull formatting.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<VehicleParkingAttachment>> UPD(VehicleParkingAttachment T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Edit);

            var WC = "";
            var WS = "";

            string fldStr;
            string fldStr1;

            // Must come before the diff: it supplies the baseline row and throws on a stale
            // version or a denied edit.
            VehicleParkingAttachment currentRow = await CRUD.CurrentRowForPost(T);

            fldStr = Utils.valNull(T.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // WS starts with the fragment for code 1492638; Substring(5) later drops its first
            // five characters before the call.
            WS += OTWB.B(1492638) + fldStr;
            fldStr = Utils.valNull(T.VehicleParkingFK.ToString(CultureInfo.InvariantCulture), true);
            fldStr1 = Utils.valNull(currentRow.VehicleParkingFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added only when its formatted new value differs from the stored one.
            // CreatedBy and CreatedOn are never compared, so they are never rewritten.
            if (fldStr != fldStr1) WC += OTWB.B(2931749) + fldStr;
            fldStr = Utils.valNull(T.Filename);
            fldStr1 = Utils.valNull(currentRow.Filename);
            if (fldStr != fldStr1) WC += OTWB.B(1510240) + fldStr;
            fldStr = Utils.valNull(T.FileSize.ToString(), true);
            fldStr1 = Utils.valNull(currentRow.FileSize.ToString(), true);
            if (fldStr != fldStr1) WC += OTWB.B(1510288) + fldStr;
            fldStr = Utils.valNull(T.MimeType);
            fldStr1 = Utils.valNull(currentRow.MimeType);
            if (fldStr != fldStr1) WC += OTWB.B(1510336) + fldStr;
            fldStr = Utils.valNull(T.Notes);
            fldStr1 = Utils.valNull(currentRow.Notes);
            if (fldStr != fldStr1) WC += OTWB.B(1493964) + fldStr;
            fldStr = Utils.valNull(T.AttachmentType.ToString(), true);
            fldStr1 = Utils.valNull(currentRow.AttachmentType.ToString(), true);
            if (fldStr != fldStr1) WC += OTWB.B(1510396) + fldStr;
            fldStr = Utils.valNull(T.UpdatedBy.ToString(), true);
            fldStr1 = Utils.valNull(currentRow.UpdatedBy.ToString(), true);
            if (fldStr != fldStr1) WC += OTWB.B(1492412) + fldStr;
            fldStr = Utils.valNull(Utils.ToDateString(T.UpdatedOn));
            fldStr1 = Utils.valNull(Utils.ToDateString(currentRow.UpdatedOn));
            if (fldStr != fldStr1) WC += OTWB.B(1492464) + fldStr;
            fldStr = Utils.valNull(T.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fldStr1 = Utils.valNull(currentRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fldStr != fldStr1) WC += OTWB.B(1492516) + fldStr;

            // No changed columns means no database call, and the result is null rather than an
            // empty list.
            if (WC == "")
                return null;

            // Passes the table fragment, the set list without its first two characters, and the
            // trimmed predicate with one fragment replaced by another.
            var r = await Utils.K(
                    OTWB.B(2931792),
                    WC.Substring(2),
                    WS.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.VehicleParkingAttachment(r);

        }

        async private static System.Threading.Tasks.Task<VehicleParkingAttachment> CurrentRowForPost(VehicleParkingAttachment T)
        {
            var currentRow1 = await CRUD.VehicleParkingAttachment(T.EntryID);
            // Exactly one stored row is required; no rows or several rows both throw.
            if (currentRow1 == null || currentRow1.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }
            var currentRow = currentRow1[0];

            // A SysRowVersion that differs from the caller's copy means another save happened
            // first, so the post is refused.
            if (currentRow.SysRowVersion != T.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

            // Cross-user checks apply only when both IDs are present and differ.
            if (T.UpdatedBy.HasValue && currentRow.CreatedBy.HasValue && currentRow.CreatedBy.Value != T.UpdatedBy.Value)
            {
                // Any Config row for the updater matching this query allows the edit without
                // further checks.
                var ug = await DTO.Config(OTWB.B(14533) + T.UpdatedBy.Value.ToString() + OTWB.B(14705));

                if (ug != null && ug.Count > 0)
                {
                    return currentRow;
                }
                else
                {
                    // The creator is looked up with the session's user and session IDs, with
                    // OTWB.B(1525) passed to GetSessionValue as the second argument, asking for
                    // one row on page 1.
                    var ulu = await DTO.UserData(
                    OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + currentRow.CreatedBy.Value.ToString() +
                                     OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());


                    // A missing, inactive or deleted creator skips the scalar check, and the row
                    // is returned.
                    if (ulu != null && ulu.Count > 0 && ulu[0].IsActive && !ulu[0].IsDeleted)
                    {
                        // No rows, or a first cell equal to OTWB.B(1534), denies the edit and
                        // throws.
                        var usr = await Utils.GetDTAsync(OTWB.B(1492892) + T.UpdatedBy.Value.ToString() + OTWB.B(2226) + currentRow.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");

                        if (usr == null || usr.Rows.Count == 0 || usr.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }

                        usr = null;

                    }
                    ulu = null;
                }
                ug = null;

            }

            return currentRow;

        }

        /// <summary>
        /// Deletes by EntryID after validation and the same stored-row checks as UPD; returns
        /// Utils.M's integer result.
        /// </summary>
        async public static System.Threading.Tasks.Task<int> DEL2(VehicleParkingAttachment T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Delete);

            var WS = "";
            string fldStr;


            // The row is loaded only for its checks; a throw there prevents the delete.
            var currentRow = await CRUD.CurrentRowForPost(T);

            fldStr = T.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fldStr)) fldStr = OTWB.B(1525);
            WS += OTWB.B(1492638) + fldStr;

            int r = await Utils.M(
                OTWB.B(2931792),
                WS.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return r;

        }


        /// <summary>
        /// Returns only the default page, using the default page number and page size.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<VehicleParkingAttachment>> VehicleParkingAttachment()
        {
            var r = await Utils.V(ErpWeb.Services.Models.VehicleParkingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleParkingAttachment(r);
        }

        async public static System.Threading.Tasks.Task<List<VehicleParkingAttachment>> VehicleParkingAttachment(int EntryID)
        {
            var r = await Utils.V(OTWB.B(2931853) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleParkingAttachment(r);
        }

        /// <summary>
        /// A null ParentKey or fileName throws a NullReferenceException at ToLower. A value equal
        /// to OTWB.B(1525), ignoring case, skips that argument's check. Otherwise ParentKey must
        /// parse as an int and fileName must be at most 250 characters.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<VehicleParkingAttachment>> VehicleParkingAttachment(string ParentKey, string fileName)
        {
            int parentKeyInt;

            if (ParentKey.ToLower() != OTWB.B(1525) && !int.TryParse(ParentKey, out parentKeyInt))
            {
                throw new Exception(OTWB.B(2931989));
            }
            if (fileName.ToLower() != OTWB.B(1525) && fileName.Length > 250)
            {
                throw new Exception(OTWB.B(1510688));
            }
            // ParentKey is inserted as given once it has passed the check above; fileName goes
            // through SingleQuotesExceptNull.
            var r = await Utils.V(OTWB.B(2932082) + ParentKey + OTWB.B(1510186) + Utils.SingleQuotesExceptNull(fileName));
            return DTO.VehicleParkingAttachment(r);
        }

        async public static System.Threading.Tasks.Task<List<VehicleParkingAttachment>> VehicleParkingAttachment(string WC, int pageIndex, int pageSize)
        {
            var r = await Utils.V(ErpWeb.Services.Models.VehicleParkingAttachment.ALL(WC, pageIndex, pageSize));
            return DTO.VehicleParkingAttachment(r);
        }

        async public static System.Threading.Tasks.Task<List<VehicleParkingAttachment>> VehicleParkingAttachment(string WC, string orderBy, int orderByDir, int pageIndex, int pageSize)
        {
            // orderBy may be empty or may contain only letters, digits, underscore, dot and square
            // brackets, so "Filename" passes and "Filename desc" throws; orderByDir is appended as
            // an invariant-culture integer.
            if (!string.IsNullOrEmpty(orderBy) && !Regex.IsMatch(orderBy, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new Exception("Invalid sort column.");
            }
            var r = await Utils.V(ErpWeb.Services.Models.VehicleParkingAttachment.ALL(WC, pageIndex, pageSize) + OTWB.B(1493668) + orderBy + OTWB.B(1493675) + orderByDir.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleParkingAttachment(r);
        }

        async public static System.Threading.Tasks.Task<List<VehicleParkingAttachment>> VehicleParkingAttachment(string WC, int pageIndex, int pageSize, string buildPagingWhereClause)
        {
            // The extra clause is appended raw after the paged query, so it must pass
            // IsFilterCondition first or the call throws.
            if (!IsFilterCondition(buildPagingWhereClause)) throw new Exception("Invalid filter");
            var r = await Utils.V(ErpWeb.Services.Models.VehicleParkingAttachment.ALL(WC, pageIndex, pageSize) + buildPagingWhereClause);
            return DTO.VehicleParkingAttachment(r);
        }

    }

}
