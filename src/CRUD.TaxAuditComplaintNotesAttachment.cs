/*
 * Reads TaxAuditComplaintNotesAttachment rows by ID, by paged query or by ID-or-name, and maps
 * each reader through DTO.TaxAuditComplaintNotesAttachment. CheckBeforeUpdate loads the stored row
 * through the by-ID reader and compares row versions. When the updater differs from the creator,
 * it also consults Configs, the creator's user data and dbo.fEvaluateRights. The same file builds
 * the column, value, assignment and match lists for a TaxAuditComplaintNotesAttachmentType after
 * business validation and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

		/* Checks that a TaxAuditComplaintNotesAttachment can be updated: it must exist once, have the same row version and the user must have the rights over the creator's records */
		public async static Task<TaxAuditComplaintNotesAttachment> CheckBeforeUpdate(TaxAuditComplaintNotesAttachment E)
		{
            //get the data before updating
            var list = await TaxAuditComplaintNotesAttachment(E.EntryID);
            // Zero rows and several rows both count as not found, so the ID lookup has to return
            // exactly one row.
            if (list == null || list.Count != 1)
            {
                throw new Exception("Records.Post.RecordNotFound");
            }
            var data = list[0];
            // A differing SysRowVersion means the caller holds an older copy of the row than the
            // one stored, so the update is refused.
            if (data.SysRowVersion != E.SysRowVersion)
            {
                throw new Exception("Records.Post.VersionMismatch");
            }

            // check if the modified record is created by the current user
            if (E.UpdatedBy.HasValue && data.CreatedBy.HasValue && data.CreatedBy.Value != E.UpdatedBy.Value)
            {
                // get the configuration of the updating user
                var configs = await DTO.Config("select * from Configs where UserID=" + E.UpdatedBy.Value.ToString() + " and IsActive=1");
                // Any active Configs row for the updating user ends the check here and returns the
                // stored row without the creator or rights lookups.
                if (configs != null && configs.Count > 0)
                {
                    return data;
                }

                // get the user data
                var users = await DTO.UserData("exec PSelectUsersData @CurrentUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "', @ID=" + data.CreatedBy.Value.ToString()
                    + ", @Page=" + 1.ToString()
                    + ", @RecordsPerPage=" + 1.ToString());

                // The rights check runs only when the creator's user data comes back active and
                // not deleted; otherwise the method falls through and returns the stored row.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // check the permissions
                    var dtau = await Utils.GetDTAsync("select dbo.fEvaluateRights('" + E.UpdatedBy.Value.ToString() + "','" + data.CreatedBy.Value.ToString() + "')", false, "", "");
                    // A null result, an empty table or a first cell of "1" all reject the update
                    // with Records.Post.Permissions; any other first value lets it through.
                    if (dtau == null || dtau.Rows.Count == 0 || dtau.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("Records.Post.Permissions");
                    }
                    dtau = null;
                }
                configs = null;
                users = null;
            }

            return data;
		}

		/* Selects one TaxAuditComplaintNotesAttachment by EID */
		public async static Task<List<TaxAuditComplaintNotesAttachment>> TaxAuditComplaintNotesAttachment(int EID)
		{
            // EID is formatted with the invariant culture so the number text does not depend on
            // the server culture; the result is a list, and CheckBeforeUpdate treats any count
            // other than one as not found.
            return DTO.TaxAuditComplaintNotesAttachment(await Utils.V("select * from TaxAuditComplaintNotesAttachments where ID = " + EID.ToString(CultureInfo.InvariantCulture)));
		}

        /* Selects the first page of the TaxAuditComplaintNotesAttachments list */
		public async static Task<List<TaxAuditComplaintNotesAttachment>> TaxAuditComplaintNotesAttachment()
		{
            // Uses an empty where clause with the default page number and page size from Utils.
            return DTO.TaxAuditComplaintNotesAttachment(await Utils.V(ErpWeb.Services.Models.TaxAuditComplaintNotesAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		/* Selects the TaxAuditComplaintNotesAttachments by typed where clause and page parameters */
		public async static Task<List<TaxAuditComplaintNotesAttachment>> TaxAuditComplaintNotesAttachmentPage(string WhereClause, int Page, int RecordsPerPage)
		{
            return DTO.TaxAuditComplaintNotesAttachment(await Utils.V(ErpWeb.Services.Models.TaxAuditComplaintNotesAttachment.ALL(WhereClause, Page, RecordsPerPage)));			
		}

		/* Selects the TaxAuditComplaintNotesAttachments by typed where clause and page parameters, followed by an extra clause */
		public async static Task<List<TaxAuditComplaintNotesAttachment>> TaxAuditComplaintNotesAttachmentPage(string WhereClause, string Extra, int ExtraID, int Page, int RecordsPerPage)
		{
            // Extra and ExtraID are appended after the generated text with single spaces, e.g.
            // Extra "X =" and ExtraID 7 append " X = 7".
            return DTO.TaxAuditComplaintNotesAttachment(await Utils.V(ErpWeb.Services.Models.TaxAuditComplaintNotesAttachment.ALL(WhereClause, Page, RecordsPerPage) + " " + Extra + " " + ExtraID.ToString(CultureInfo.InvariantCulture)));
		}

		/* Selects the TaxAuditComplaintNotesAttachments by typed where clause and page parameters, followed by the given text */
		public async static Task<List<TaxAuditComplaintNotesAttachment>> TaxAuditComplaintNotesAttachmentPage(string WhereClause, int Page, int RecordsPerPage, string Suffix)
		{
            // Suffix is appended with no separator, so it must pass IsFilterCondition; a rejected
            // suffix throws before any query runs.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            return DTO.TaxAuditComplaintNotesAttachment(await Utils.V(ErpWeb.Services.Models.TaxAuditComplaintNotesAttachment.ALL(WhereClause, Page, RecordsPerPage) + Suffix));
		}

		/* Selects one TaxAuditComplaintNotesAttachment by key */
		public async static Task<List<TaxAuditComplaintNotesAttachment>> TaxAuditComplaintNotesAttachmentByName(string EID, string name)
		{
            int id;
            // The literal text "null" in any case is accepted for both arguments; any other EID
            // must parse as an int and any other name must be at most 250 characters.
            if (EID.ToLower() != "null" && !int.TryParse(EID, out id)) { throw new Exception("Records.Get.InvalidID"); } //not a number
            if (name.ToLower() != "null" && name.Length > 250) { throw new Exception("Records.Get.InvalidName"); } //name length > 250
            // ID and name are joined with OR, so a row matching either one is returned and the
            // list can hold more than one row; for EID "null" the ID part becomes "ID IS NULL".
            return DTO.TaxAuditComplaintNotesAttachment(await Utils.V("select * from TaxAuditComplaintNotesAttachments where ID" + (EID.ToLower() == "null" ? " IS NULL" : "=" + EID) + " or Name=" + Utils.SingleQuotesExceptNull(name)));
		}

		/* Inserts a TaxAuditComplaintNotesAttachmentType */
		public async static Task<List<TaxAuditComplaintNotesAttachmentType>> C(TaxAuditComplaintNotesAttachmentType E)
		{
            // Validation runs before any SQL text is built, so if BusinessLogic.ValidateBeforePost
            // throws, nothing reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Create);

			// flist, vs, qs and wlist are built in step for each field, and fv holds the current
			// field's value text; each piece starts with a separator that is cut off at the end.
			string flist = "";
			string wlist = "";
            string fv = "";
			string vs = "";
			string qs = "";

            fv = Utils.valNull(E.TaxAuditComplaintNotesAttachmentTypeName);
            // The type name is the only field added to wlist, so it alone forms the match
            // condition handed to Utils.I.
            wlist = wlist + " and TaxAuditComplaintNotesAttachmentTypeName = " + fv;
			vs = vs + ", " + fv;
			flist += ", TaxAuditComplaintNotesAttachmentTypeName";
			qs = qs + ", TaxAuditComplaintNotesAttachmentTypeName = " + fv;

            fv = Utils.valNull(E.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			vs = vs + ", " + fv;
			flist += ", IsRequired";
			qs = qs + ", IsRequired = " + fv;

            fv = Utils.valNull(E.CreatedBy.ToString(), true);
			vs = vs + ", " + fv;
			flist += ", CreatedBy";
			qs = qs + ", CreatedBy = " + fv;

            fv = Utils.valNull(Utils.ToDateString(E.CreatedOn));
			vs = vs + ", " + fv;
			flist += ", CreatedOn";
			qs = qs + ", CreatedOn = " + fv;

            // UpdatedBy and UpdatedOn are always written as null here, whatever E holds.
            fv = "null";
			vs = vs + ", " + fv;
			flist += ", UpdatedBy";
			qs = qs + ", UpdatedBy = " + fv;

            fv = "null";
			vs = vs + ", " + fv;
			flist += ", UpdatedOn";
			qs = qs + ", UpdatedOn = " + fv;

            // SysRowVersion is always 1 for the record built here.
            fv = "1";
			vs = vs + ", " + fv;
			flist += ", SysRowVersion";
			qs = qs + ", SysRowVersion = " + fv;

            // Substring(2) drops the leading ", " and Substring(5) the leading " and "; " = null"
            // then becomes " is null", so a name whose value text is null gives
            // "TaxAuditComplaintNotesAttachmentTypeName is null".
            return DTO.TaxAuditComplaintNotesAttachmentType(
            await Utils.I("TaxAuditComplaintNotesAttachmentType"
            , flist.Substring(2), vs.Substring(2), qs.Substring(2)
            , wlist.Substring(5).Replace(" = null", " is null")));
		}

    }
}
