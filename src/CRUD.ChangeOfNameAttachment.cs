using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region List processes
        #region Get data
        /// <summary>
        /// Retrieves all Change of Name Attachments.
        /// </summary>
        /// <returns>List of Change of Name Attachments.</returns>
        public static async Task<List<ChangeOfNameAttachment>> ChangeOfNameAttachment()
        {
            return DTO.ChangeOfNameAttachment(await Utils.V(ErpWeb.Services.Models.ChangeOfNameAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Retrieves Change of Name Attachments based on the given identifier.
        /// </summary>
        /// <param name="EntryID">The entry identifier of the Change of Name Attachment.</param>
        /// <returns>List of Change of Name Attachments.</returns>
        public static async Task<List<ChangeOfNameAttachment>> ChangeOfNameAttachment(Int32 EntryID)
        {
            return DTO.ChangeOfNameAttachment(await Utils.V("SELECT * FROM ChangeOfNameAttachment WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Loads the stored version of a Change of Name Attachment and checks that it
        /// has not been changed by another user and that the editor may change it.
        /// </summary>
        /// <param name="C">The Change of Name Attachment about to be changed.</param>
        /// <returns>The stored record.</returns>
        private static async Task<ChangeOfNameAttachment> GetCurrentRecord(ChangeOfNameAttachment C)
        {
            var Records = await ChangeOfNameAttachment(C.EntryID);
            if (Records == null || Records.Count != 1) throw new Exception("The record could not be found.");

            var O = Records[0];
            if (O.SysRowVersion != C.SysRowVersion) throw new Exception("The record has been modified by another user.");

            if (C.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != C.UpdatedBy.Value)
            {
                var Settings = await DTO.Config(" and UserFK = " + C.UpdatedBy.Value.ToString() + " ");
                if (Settings != null && Settings.Count > 0) return O;

                var Owners = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + "&EntryID=" + O.CreatedBy.Value.ToString()
                    + "&Page=" + 1.ToString()
                    + "&PageSize=" + 1.ToString());

                if (Owners != null && Owners.Count > 0 && Owners[0].IsActive && !Owners[0].IsDeleted)
                {
                    DataTable Permission = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + C.UpdatedBy.Value.ToString() + "," + O.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change records of this user.");
                    }
                }
            }

            return O;
        }
        #endregion
        #region Save Data
        /// <summary>
        /// Creates a new Change of Name Attachment record.
        /// Performs business logic validation.
        /// </summary>
        /// <param name="C">The Change of Name Attachment to be created.</param>
        /// <returns>The newly created record.</returns>
        public static async Task<List<ChangeOfNameAttachment>> Create(ChangeOfNameAttachment C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            String Fields = "";
            String sWhere = "";
            String V = "";
            String Cols = "";
            String Val = "";

            V = Utils.valNull(C.ChangeOfNameFK.ToString(CultureInfo.InvariantCulture), true);
            Fields += ", ChangeOfNameFK";
            Cols += "," + V;
            sWhere += " and ChangeOfNameFK = " + V;
            Val += ", ChangeOfNameFK = " + V;

            V = Utils.valNull(C.Filename);
            Fields += ", Filename";
            Cols += "," + V;
            sWhere += " and Filename = " + V;
            Val += ", Filename = " + V;

            V = Utils.valNull(C.FileSize.ToString(), true);
            Cols += "," + V;
            Fields += ", FileSize";
            Val += ", FileSize = " + V;

            V = Utils.valNull(C.MimeType);
            Cols += "," + V;
            Fields += ", MimeType";
            Val += ", MimeType = " + V;

            V = Utils.valNull(C.Notes);
            Cols += "," + V;
            Fields += ", Notes";
            Val += ", Notes = " + V;

            V = Utils.valNull(C.AttachmentType.ToString(), true);
            Cols += "," + V;
            Fields += ", AttachmentType";
            Val += ", AttachmentType = " + V;

            V = Utils.valNull(C.CreatedBy.ToString(), true);
            Cols += "," + V;
            Fields += ", CreatedBy";
            Val += ", CreatedBy = " + V;

            V = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            Cols += "," + V;
            Fields += ", CreatedOn";
            Val += ", CreatedOn = " + V;

            V = "NULL";
            Cols += "," + V;
            Fields += ", UpdatedBy";
            Val += ", UpdatedBy = " + V;

            V = "NULL";
            Cols += "," + V;
            Fields += ", UpdatedOn";
            Val += ", UpdatedOn = " + V;

            V = "0";
            Cols += "," + V;
            Fields += ", IsDeleted";
            Val += ", IsDeleted = " + V;

            return DTO.ChangeOfNameAttachment(await Utils.I("ChangeOfNameAttachment",
                  Fields.Substring(2), Cols.Substring(1), Val.Substring(2), sWhere.Substring(5).Replace("('NULL'", "(NULL")));
        }

        /// <summary>
        /// Updates an existing Change of Name Attachment record with concurrency conflict detection.
        /// Only updates columns that have actually changed.
        /// </summary>
        /// <param name="C">The Change of Name Attachment with updated values.</param>
        /// <returns>The updated record, or null when nothing changed.</returns>
        public static async Task<List<ChangeOfNameAttachment>> Edit(ChangeOfNameAttachment C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            // Check if record exists before attempting update
            var O = await GetCurrentRecord(C);

            String sWhere = "";
            String Values = "";
            String valBefore = "";
            String valAfter = "";

            valBefore = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sWhere += " and EntryID = " + valBefore;

            valBefore = Utils.valNull(C.ChangeOfNameFK.ToString(CultureInfo.InvariantCulture), true);
            valAfter = Utils.valNull(O.ChangeOfNameFK.ToString(CultureInfo.InvariantCulture), true);
            if (valBefore != valAfter) Values += ", ChangeOfNameFK = " + valBefore;
            valBefore = Utils.valNull(C.Filename);
            valAfter = Utils.valNull(O.Filename);
            if (valBefore != valAfter) Values += ", Filename = " + valBefore;
            valBefore = Utils.valNull(C.FileSize.ToString(), true);
            valAfter = Utils.valNull(O.FileSize.ToString(), true);
            if (valBefore != valAfter) Values += ", FileSize = " + valBefore;
            valBefore = Utils.valNull(C.MimeType);
            valAfter = Utils.valNull(O.MimeType);
            if (valBefore != valAfter) Values += ", MimeType = " + valBefore;
            valBefore = Utils.valNull(C.Notes);
            valAfter = Utils.valNull(O.Notes);
            if (valBefore != valAfter) Values += ", Notes = " + valBefore;
            valBefore = Utils.valNull(C.AttachmentType.ToString(), true);
            valAfter = Utils.valNull(O.AttachmentType.ToString(), true);
            if (valBefore != valAfter) Values += ", AttachmentType = " + valBefore;
            valBefore = Utils.valNull(C.UpdatedBy.ToString(), true);
            valAfter = Utils.valNull(O.UpdatedBy.ToString(), true);
            if (valBefore != valAfter) Values += ", UpdatedBy = " + valBefore;
            valBefore = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            valAfter = Utils.valNull(Utils.ToDateString(O.UpdatedOn));
            if (valBefore != valAfter) Values += ", UpdatedOn = " + valBefore;
            valBefore = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valAfter = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valBefore != valAfter) Values += ", IsDeleted = " + valBefore;

            if (Values == "") return null;
            return DTO.ChangeOfNameAttachment(await Utils.K("ChangeOfNameAttachment",
                  Values.Substring(2), sWhere.Substring(5).Replace("('NULL'", "(NULL")));
        }

        /// <summary>
        /// Deletes a Change of Name Attachment record with concurrency conflict detection.
        /// </summary>
        /// <param name="C">The Change of Name Attachment to be deleted.</param>
        /// <returns>The number of affected records.</returns>
        /// <exception cref="Exception">Thrown when the record has been modified by another user.</exception>
        public static async Task<int> Delete(ChangeOfNameAttachment C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            String sWhere = "";

            // Check if record exists before attempting delete
            var O = await GetCurrentRecord(C);
            String EntryID = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";
            sWhere += " and EntryID = " + EntryID;

            return await Utils.M("ChangeOfNameAttachment",
                sWhere.Substring(5).Replace("('NULL'", "(NULL")
            );
        }
        #endregion
        #endregion Get all processes
    }
}
