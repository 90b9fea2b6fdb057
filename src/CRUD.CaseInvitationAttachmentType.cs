/*
 * Creates and updates case invitation attachment type rows from SQL pieces held in the G and Msg
 * constants. Post validates for creation, builds field, insert, update and match lists and hands
 * them to Utils.I. PUT validates for editing and loads the stored row through
 * GetCaseInvitationAttachmentType, which rejects a missing row or a SysRowVersion mismatch. It
 * then sends only the changed columns to Utils.K. Both map the returned reader with
 * DTO.CaseInvitationAttachmentType.
 */
namespace ErpWeb.Services.Models
{
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;
	using System.Data.SqlClient;
	using Newtonsoft.Json.Linq;
	using System.IO;
	using System.Threading.Tasks;
	using System;
	public partial class CRUD
	{
        /// <summary>The stored row of the attachment type (by its EntryID); it must exist once and have the same SysRowVersion.</summary>
        private static async System.Threading.Tasks.Task<CaseInvitationAttachmentType> GetCaseInvitationAttachmentType(CaseInvitationAttachmentType row)
        {
            // EntryID goes in as an SqlParameter, while the table name comes from the row's
            // _TableName.
            System.Collections.Generic.List<CaseInvitationAttachmentType> rows = DTO.CaseInvitationAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM " + row._TableName + " WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            if (rows == null || rows.Count != 1) throw new System.Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new System.Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

		//+++Methods Begin+++
        public async static Task<List<CaseInvitationAttachmentType>> Post(CaseInvitationAttachmentType C)
        {
            string Fields;
            string Updates;
            string Inserts;
            string Wheres;
            string newValue;

            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            // All five lists start empty. Each piece is appended with a leading separator
            // constant, which the Substring calls before Utils.I cut off again.
            Fields = new string(' ', 0);
            Wheres = new string(' ', 0);
            newValue = new string(' ', 0);
            Inserts = new string(' ', 0);
            Updates = new string(' ', 0);

            // Only the type name feeds the match list Wheres; every other field goes into the
            // insert and update lists alone.
            newValue = Utils.valNull(C.CaseInvitationAttachmentTypeName); Wheres += G.AndCaseInvitationAttachmentTypeName + newValue;
            Inserts += G.comma + newValue; Fields += G.CommaCaseInvitationAttachmentTypeName;
            Updates += Msg.eqOpenSQParenthesis + newValue;

            newValue = Utils.valNull(C.IsRequired.ToString(), true); Inserts += G.comma + newValue;
            Fields += G.CommaIsRequired; Updates += Msg.eqOpenParenthesis + newValue;

            newValue = Utils.valNull(C.CreatedBy.ToString(), true); Inserts = Inserts + G.comma + newValue;
            Fields = Fields + G.CommaCreatedBy; Updates = Updates + G.SetCreatedBy + newValue;
            newValue = Utils.valNull(Utils.ToDateString(C.CreatedOn)); Inserts = Inserts + G.comma + newValue;
            Fields = Fields + G.CommaCreatedOn; Updates = Updates + G.SetCreatedOn + newValue;

            // New rows always get Msg.nullValue for UpdatedBy and UpdatedOn and Msg.singleZero for
            // IsDeleted, whatever the posted object holds.
            newValue = Msg.nullValue; Inserts = Inserts + G.comma + newValue;
            Fields = Fields + G.CommaUpdatedBy; Updates = Updates + Msg.oldUpOn + newValue;
            newValue = Msg.nullValue; Inserts = Inserts + G.comma + newValue;
            Fields = Fields + G.CommaUpdatedOn; Updates = Updates + G.zeroFields + newValue;

            newValue = Msg.singleZero; Inserts = Inserts + G.comma + newValue;
            Fields = Fields + G.CommaIsDeleted; Updates = Updates + Msg.valUpIsDel + newValue;

            // Substring(2) and Substring(5) expect the first appended constants to carry prefixes
            // of exactly those lengths; changing those constants would cut into names or values.
            // Occurrences of Msg.comma in the match text are replaced with Msg.singleSpace.
            var caseInvitationTypeData = await Utils.I(new Models.CaseInvitationAttachmentType()._TableName, Fields.Substring(2), Inserts.Substring(2), Updates.Substring(2), Wheres.Substring(5).Replace(Msg.comma, Msg.singleSpace));
            return DTO.CaseInvitationAttachmentType(caseInvitationTypeData);
        }

        public async static Task<List<CaseInvitationAttachmentType>> PUT(CaseInvitationAttachmentType C)
        {
            string Updates;
            string Inserts;
            string oldValue;
            string newValue;
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            Inserts = "";
            Updates = "";
            // Throws before any update text is built if the row is gone or was changed since the
            // client read it.
            CaseInvitationAttachmentType oC = await GetCaseInvitationAttachmentType(C);
            newValue = Utils.valNull(C.EntryID.ToString(), true); Inserts = Inserts + G.WhereEntryID + newValue;
            // Here oldValue holds the posted value and newValue the stored one. A column is added
            // only when they differ, and it receives the posted value.
            oldValue = Utils.valNull(C.CaseInvitationAttachmentTypeName);
            newValue = Utils.valNull(oC.CaseInvitationAttachmentTypeName);
            if (oldValue != newValue) Updates = Updates + Msg.eqOpenSQParenthesis + oldValue;
            oldValue = Utils.valNull(C.IsRequired.ToString(), true);
            newValue = Utils.valNull(oC.IsRequired.ToString(), true);
            if (oldValue != newValue) Updates = Updates + Msg.eqOpenParenthesis + oldValue;
            oldValue = Utils.valNull(C.UpdatedBy.ToString(), true);
            newValue = Utils.valNull(oC.UpdatedBy.ToString(), true);
            if (oldValue != newValue) Updates = Updates + Msg.oldUpOn + oldValue;
            oldValue = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            newValue = Utils.valNull(Utils.ToDateString(oC.UpdatedOn));
            // CreatedBy and CreatedOn are never compared, so PUT cannot change them.
            if (oldValue != newValue) Updates = Updates + G.zeroFields + oldValue;
            oldValue = Utils.valNull(C.IsDeleted.ToString(), true);
            newValue = Utils.valNull(oC.IsDeleted.ToString(), true);
            if (oldValue != newValue) Updates = Updates + Msg.valUpIsDel + oldValue;            
            // When nothing differs, null is returned and Utils.K is not called, so callers must
            // handle a null result.
            if (Updates == "") return null;
            // Inserts carries the EntryID condition here; its first five characters are cut and
            // Msg.comma is replaced as in Post.
            SqlDataReader dr = await Utils.K(new Models.CaseInvitationAttachmentType()._TableName, Updates.Substring(2), Inserts.Substring(5).Replace(Msg.comma, Msg.singleSpace));
            return DTO.CaseInvitationAttachmentType(dr);
        }
        //+++Methods End+++
    }
}
