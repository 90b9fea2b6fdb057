/*
 * Create, edit and delete (C, U, D) for attachment types, plus read overloads for billboard
 * booking attachments. Each write first runs BusinessLogic.ValidateBeforePost. U and D then call
 * Update, which reloads the stored type and checks its row version and creator. Only after that
 * does text built from model fields go to Utils.I, K or M, and DTO maps the reader. The reads pass
 * an id, search text or paging values to Utils.V, and free-form column and suffix text must first
 * pass IsColumnName or IsFilterCondition.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Attachment Type
        public static async Task<List<BillBoardBookingAttachmentType>> C(BillBoardBookingAttachmentType model)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

                // f holds column names, v the values, s name = value pairs and x the match
                // condition, which contains only the type name.
                string f = "";
                string v = "";
                string s = "";
                string x = "";

                string val;

                val = Utils.valNull(model.BillBoardBookingAttachmentTypeName);
                v += (", " + val);
                x += (" AND BillBoardBookingAttachmentTypeName = " + val);
                f += ", BillBoardBookingAttachmentTypeName";
                s += (", BillBoardBookingAttachmentTypeName = " + val);

                val = Utils.valNull(model.IsRequired.ToString(), true);
                v += (", " + val);
                f += ", IsRequired";
                s += (", IsRequired = " + val);

                val = Utils.valNull(model.CreatedBy.ToString(), true);
                v += (", " + val);
                f += ", CreatedBy";
                s += (", CreatedBy = " + val);

                val = Utils.valNull(Utils.ToDateString(model.CreatedOn));
                v += (", " + val);
                f += ", CreatedOn";
                s += (", CreatedOn = " + val);

                // A new row starts with UpdatedBy and UpdatedOn NULL and IsDeleted 0, whatever the
                // model holds.
                val = "NULL";
                v += (", " + val);
                f += ", UpdatedBy";
                s += (", UpdatedBy = " + val);

                val = "NULL";
                v += (", " + val);
                f += ", UpdatedOn";
                s += (", UpdatedOn = " + val);

                val = "0";
                v += (", " + val);
                f += ", IsDeleted";
                s += (", IsDeleted = " + val);

                // Substring(2) removes the leading ", " from f, v and s, and Substring(5) removes
                // " AND " from x.
                var dr = await Utils.I("BillBoardBookingAttachmentType", f.Substring(2), v.Substring(2), s.Substring(2), x.Substring(5).Replace("*", ", "));
                return DTO.BillBoardBookingAttachmentType(dr);
            }
            catch (Exception) { throw; }
        }

        public static async Task<List<BillBoardBookingAttachmentType>> U(BillBoardBookingAttachmentType model)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

                string s = "";
                string e = "";
                string v1 = "";
                string v2 = "";

                // Update throws if the record is gone, its SysRowVersion differs or the creator
                // check fails; the row it returns supplies the old values compared below.
                var oldModel = await Update(model);

                v1 = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
                e += (" AND EntryId = " + v1);

                // Only the name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted are compared, and
                // a field goes into s only when its formatted new text differs from the old;
                // changing IsRequired alone yields a single IsRequired assignment.
                v1 = Utils.valNull(model.BillBoardBookingAttachmentTypeName);
                v2 = Utils.valNull(oldModel.BillBoardBookingAttachmentTypeName);
                if (v1 != v2) s += (", BillBoardBookingAttachmentTypeName = " + v1);

                v1 = Utils.valNull(model.IsRequired.ToString(), true);
                v2 = Utils.valNull(oldModel.IsRequired.ToString(), true);
                if (v1 != v2) s += (", IsRequired = " + v1);

                v1 = Utils.valNull(model.UpdatedBy.ToString(), true);
                v2 = Utils.valNull(oldModel.UpdatedBy.ToString(), true);
                if (v1 != v2) s += (", UpdatedBy = " + v1);

                v1 = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
                v2 = Utils.valNull(Utils.ToDateString(oldModel.UpdatedOn));
                if (v1 != v2) s += (", UpdatedOn = " + v1);

                v1 = Utils.valNull(model.IsDeleted.ToString(), true);
                v2 = Utils.valNull(oldModel.IsDeleted.ToString(), true);
                if (v1 != v2) s += (", IsDeleted = " + v1);

                // When nothing changed, returns null without calling Utils.K, so callers must read
                // null as no update.
                if (s == "") return null;

                var dr = await Utils.K("BillBoardBookingAttachmentType", s.Substring(2), e.Substring(5).Replace("*", ", "));
                return DTO.BillBoardBookingAttachmentType(dr);
            }
            catch (Exception) { throw; }
        }

        public static async Task<int> D(BillBoardBookingAttachmentType model)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

                string x = "";
                string s = "";
                // Called for its checks: a stale SysRowVersion or a failed creator check throws
                // here and stops the delete.
                BillBoardBookingAttachmentType OldModel = await Update(model);
                x = model.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(x))
                {
                    x = "NULL";
                }
                // For EntryID 5, s is " AND EntryId = 5" and Substring(5) leaves "EntryId = 5" for
                // Utils.M.
                s += (" AND EntryId = " + x);
                var dr = await Utils.M("BillBoardBookingAttachmentType", s.Substring(5).Replace("*", ", "));
                return dr;
            }
            catch (Exception) { throw; }
        }
        #endregion

        #region Bill Board Booking Attachment

        public static async Task<List<BillBoardBookingAttachment>> BillBoardBookingAttachmentRInternal(int id)
        {
            try
            {
                // Returns the attachments whose BillBoardBookingID equals id; the int parameter
                // keeps anything but a number out of the text.
                return DTO.BillBoardBookingAttachment(await Utils.V("SELECT * FROM BillBoardBookingAttachment WHERE BillBoardBookingID = " + id.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception) { throw; }
        }

        public static async Task<List<BillBoardBookingAttachment>> BillBoardBookingAttachmentR(string id, string txtFind)
        {
            try
            {
                // id must be the text null in any case or parse as an int, else Invalid Key is
                // thrown; it is then placed unquoted into the EXEC text.
                if (id.ToLower() != "null")
                {
                    if (!int.TryParse(id, out int id1)) throw new Exception("Invalid Key");
                }

                // Unless txtFind is the text null in any case, it is capped at 250 characters.
                if (txtFind.ToLower() != "null")
                {
                    if (txtFind.Length > 250) throw new Exception("Length cannt exceeds.");
                }

                // With id 12 and txtFind abc, the text is EXEC BillBoardBookingAttachmentFind 12,
                // followed by SingleQuotesExceptNull of abc.
                var dr = await Utils.V("EXEC BillBoardBookingAttachmentFind " + id + ", " + Utils.SingleQuotesExceptNull(txtFind));
                return DTO.BillBoardBookingAttachment(dr);
            }
            catch (Exception) { throw; }
        }
        public static async Task<List<BillBoardBookingAttachment>> BillBoardBookingAttachmentR(string id, int skip, int take)
        {
            try
            {
                var dr = await Utils.V(Models.BillBoardBookingAttachment.ALL(id, skip, take));
                return DTO.BillBoardBookingAttachment(dr);
            }
            catch (Exception) { throw; }
        }

        public static async Task<List<BillBoardBookingAttachment>> BillBoardBookingAttachmentR(string id, string filterBy, int filterValue, int skip, int take)
        {
            try
            {
                // filterBy must pass IsColumnName; with filterValue 3, " AND " + filterBy + " = 3"
                // is appended after the ALL text.
                if (!IsColumnName(filterBy)) throw new ArgumentException("Invalid column name.", nameof(filterBy));
                var dr = await Utils.V(Models.BillBoardBookingAttachment.ALL(id, skip, take) + " AND " + filterBy + " = " + filterValue.ToString(CultureInfo.InvariantCulture));
                return DTO.BillBoardBookingAttachment(dr);
            }
            catch (Exception) { throw; }
        }
        public static async Task<List<BillBoardBookingAttachment>> BillBoardBookingAttachmentR(string id, int skip, int take, string sortBy)
        {
            // sortBy is appended raw after the ALL text, so it is checked before the try block,
            // and text that is rejected throws Invalid filter.
            if (!IsFilterCondition(sortBy)) throw new Exception("Invalid filter");
            try
            {

                var dr = await Utils.V(Models.BillBoardBookingAttachment.ALL(id, skip, take) + sortBy);
                return DTO.BillBoardBookingAttachment(dr);
            }
            catch (Exception) { throw; }
        }
        #endregion
    }
}
