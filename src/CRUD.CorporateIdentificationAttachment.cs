/*
 * Reads CorporateIdentificationAttachment rows and creates, updates and deletes
 * CorporateIdentificationAttachmentType rows by building SQL text. The readers either filter on
 * EntryID and IsDeleted directly or start from the model's paged ALL text and append caller text.
 * The three writers call BusinessLogic.ValidateBeforePost first. Update and delete then load the
 * stored type through the CorporateIdentificationAttachmentType(int) lookup and take its first
 * element. Update writes only the columns whose formatted value changed and returns null when none
 * did.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Both arguments may equal Utils.ErpNull, compared after ToLower. Otherwise EntryID must
        /// parse as int and IsDeleted may be at most 250 characters long. IsDeleted is compared
        /// with the literal "null" to choose IS NULL; any other value is quoted through
        /// SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<CorporateIdentificationAttachment>> GetCorporateIdentificationAttachmentList(string EntryID, string IsDeleted)
        {
            if (EntryID.ToLower() != ErpWeb.Services.MyCode.Utils.ErpNull && !int.TryParse(EntryID, out _)) { throw new Exception("Error 00x: StartRowIndex, only a number is allowed"); }
            if (IsDeleted.ToLower() != ErpWeb.Services.MyCode.Utils.ErpNull && IsDeleted.Length > 250) { throw new Exception("Error 002: MaximumRows, input limit maximum length of 250"); }
            return DTO.CorporateIdentificationAttachment(await Utils.V("SELECT * FROM [CorporateIdentificationAttachment] WHERE [EntryID]=" + EntryID + " AND [IsDeleted]" + (IsDeleted.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(IsDeleted))));
        }

        public static async Task<List<CorporateIdentificationAttachment>> GetCorporateIdentificationAttachmentService(string CorporateID, int StartRowIndex, int MaximumRows)
        {
            return DTO.CorporateIdentificationAttachment(await Utils.V(Models.CorporateIdentificationAttachment.ALL(CorporateID, StartRowIndex, MaximumRows)));
        }

        public static async Task<List<CorporateIdentificationAttachment>> CorporateIdentificationAttachmentPager(string CorporateID, string SearchValue, int PageButtonCount, int StartRowIndex, int MaximumRows)
        {
            // The text is the ALL output, a space, SearchValue verbatim, then a FETCH NEXT clause.
            // For example, a PageButtonCount of 10 ends the statement with "FETCH NEXT 10 ROWS
            // ONLY".
            return DTO.CorporateIdentificationAttachment(await Utils.V($"{Models.CorporateIdentificationAttachment.ALL(CorporateID, StartRowIndex, MaximumRows)} {SearchValue} FETCH NEXT {PageButtonCount.ToString(CultureInfo.InvariantCulture)} ROWS ONLY"));
        }

        public static async Task<List<CorporateIdentificationAttachment>> GetCorporateIdentificationAttachmentListByEntryIDandIsDeleted(string CorporateID, int StartRowIndex, int MaximumRows, string Value)
        {
            if (!IsFilterCondition(Value)) throw new Exception("Invalid filter");
            return DTO.CorporateIdentificationAttachment(await Utils.V(Models.CorporateIdentificationAttachment.ALL(CorporateID, StartRowIndex, MaximumRows) + Value));
        }

        /// <summary>
        /// SQLf holds the columns, SQLa the values and SQLu the column=value assignments. SQLw
        /// matches on the type name only. Each later column assigns its local inside the
        /// concatenation and reuses it for the assignment.
        /// </summary>
        public async static Task<List<CorporateIdentificationAttachmentType>> InsertCorporateIdentificationAttachmentType(CorporateIdentificationAttachmentType A)
        {
            await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Create);
            var SQLa = "";
            var SQLf = "";
            var SQLw = "";
            var SQLu = "";
            var CorporateIdentificationAttachmentTypeName = "";
            var IsRequired = "";
            var CreatedBy = "";
            var CreatedOn = "";
            var UpdatedBy = "";
            var UpdatedOn = "";
            var IsDeleted = "";

            #region Insert

            CorporateIdentificationAttachmentTypeName = Utils.valNull(A.CorporateIdentificationAttachmentTypeName);
            SQLw = SQLw + " AND [CorporateIdentificationAttachmentTypeName]=" + CorporateIdentificationAttachmentTypeName;
            SQLa = SQLa + ", " + CorporateIdentificationAttachmentTypeName;
            SQLf = SQLf + ", [CorporateIdentificationAttachmentTypeName]";
            SQLu = SQLu + ", [CorporateIdentificationAttachmentTypeName]=" + CorporateIdentificationAttachmentTypeName;

            SQLa = SQLa + ", " + (IsRequired = Utils.valNull(A.IsRequired.ToString(CultureInfo.InvariantCulture), true)); SQLf = SQLf + ", [IsRequired]"; SQLu = SQLu + ", [IsRequired]=" + IsRequired;
            SQLa = SQLa + ", " + (CreatedBy = Utils.valNull(A.CreatedBy.ToString(), true)); SQLf = SQLf + ", [CreatedBy]"; SQLu = SQLu + ", [CreatedBy]=" + CreatedBy;
            SQLa = SQLa + ", " + (CreatedOn = Utils.valNull(Utils.ToDateString(A.CreatedOn))); SQLf = SQLf + ", [CreatedOn]"; SQLu = SQLu + ", [CreatedOn]=" + CreatedOn;
            // UpdatedBy and UpdatedOn always start as Utils.ErpNull, and IsDeleted always starts
            // as 0.
            SQLa = SQLa + ", " + (UpdatedBy = ErpWeb.Services.MyCode.Utils.ErpNull); SQLf = SQLf + ", [UpdatedBy]"; SQLu = SQLu + ", [UpdatedBy]=" + UpdatedBy;
            SQLa = SQLa + ", " + (UpdatedOn = ErpWeb.Services.MyCode.Utils.ErpNull); SQLf = SQLf + ", [UpdatedOn]"; SQLu = SQLu + ", [UpdatedOn]=" + UpdatedOn;
            SQLa = SQLa + ", " + (IsDeleted = "0"); SQLf = SQLf + ", [IsDeleted]"; SQLu = SQLu + ", [IsDeleted]=" + IsDeleted;

            #endregion Insert

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND "
            // before the parts go to Utils.I.
            return DTO.CorporateIdentificationAttachmentType(
                await Utils.I("[CorporateIdentificationAttachmentType]", SQLf.Substring(2), SQLa.Substring(2), SQLu.Substring(2), SQLw.Substring(5).Replace("0,0,0,0,0,0,'',", "")));
        }

        /// <summary>
        /// Only changed columns are written, judged by comparing the valNull output of the new and
        /// stored values. If none changed, the method returns null and sends nothing.
        /// </summary>
        public async static Task<List<CorporateIdentificationAttachmentType>> UpdateCorporateIdentificationAttachmentType(CorporateIdentificationAttachmentType A)
        {
            await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Edit);
            var SQLa = "";
            var SQLf = "";
            var CorporateIdentificationAttachmentTypeName = "";
            var IsRequired = "";
            var UpdatedBy = "";
            var UpdatedOn = "";
            var IsDeleted = "";

            // An empty or null lookup result throws here. No SysRowVersion comparison is made on
            // this path.
            var OldA = (await CorporateIdentificationAttachmentType(A.EntryID))[0];

            // Here SQLf is the EntryID key condition, not a column list as in the insert.
            SQLf = SQLf + " AND [EntryID]=" + Utils.valNull(A.EntryID.ToString(CultureInfo.InvariantCulture), true);

            #region Update

            CorporateIdentificationAttachmentTypeName = Utils.valNull(A.CorporateIdentificationAttachmentTypeName);
            if (CorporateIdentificationAttachmentTypeName != Utils.valNull(OldA.CorporateIdentificationAttachmentTypeName)) { SQLa = SQLa + ", [CorporateIdentificationAttachmentTypeName]=" + CorporateIdentificationAttachmentTypeName; }

            IsRequired = Utils.valNull(A.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (IsRequired != Utils.valNull(OldA.IsRequired.ToString(CultureInfo.InvariantCulture), true)) { SQLa = SQLa + ", [IsRequired]=" + IsRequired; }
            UpdatedBy = Utils.valNull(A.UpdatedBy.ToString(), true);
            if (UpdatedBy != Utils.valNull(OldA.UpdatedBy.ToString(), true)) { SQLa = SQLa + ", [UpdatedBy]=" + UpdatedBy; }
            UpdatedOn = Utils.valNull(Utils.ToDateString(A.UpdatedOn));
            if (UpdatedOn != Utils.valNull(Utils.ToDateString(OldA.UpdatedOn))) { SQLa = SQLa + ", [UpdatedOn]=" + UpdatedOn; }
            IsDeleted = Utils.valNull(A.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (IsDeleted != Utils.valNull(OldA.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) { SQLa = SQLa + ", [IsDeleted]=" + IsDeleted; }

            if (SQLa == "") { return null; }

            #endregion Update

            return DTO.CorporateIdentificationAttachmentType(
                await Utils.K("[CorporateIdentificationAttachmentType]", SQLa.Substring(2), SQLf.Substring(5).Replace("0,0,0,0,0,0,'',", "")));
        }

        public async static Task<int> DeleteCorporateIdentificationAttachmentType(CorporateIdentificationAttachmentType A)
        {
            await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Delete);
            var SQLf = "";
            var EntryID = "";

            // A missing type throws here, before the delete text is built.
            var OldA = (await CorporateIdentificationAttachmentType(A.EntryID))[0];

            EntryID = A.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = ErpWeb.Services.MyCode.Utils.ErpNull; }
            SQLf = SQLf + " AND [EntryID]=" + EntryID;

            // Returns the int from Utils.M for the single EntryID condition.
            return await Utils.M("[CorporateIdentificationAttachmentType]",
                                 SQLf.Substring(5).Replace("0,0,0,0,0,0,'',", ""));
        }

    }
}
