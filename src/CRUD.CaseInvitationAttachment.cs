/*
 * Reads CaseInvitationAttachment rows and provides Post, the check that the attachment edit and
 * delete paths run before writing. Each read overload builds SQL text, in some cases from G
 * members, awaits Utils.V and maps the result with DTO.CaseInvitationAttachment. Post reloads the
 * row by EntryID and compares SysRowVersion. When the editor is not the creator, it then checks
 * Config, the session user and the result of dbo.COMPSevs before returning the stored row.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;
	using System.Data.SqlClient;
	using Newtonsoft.Json.Linq;
	using System.Threading.Tasks;
    using System.Data;
    using System;
	public partial class CRUD
    {
        //+++Methods Begin+++

        public async static Task<List<CaseInvitationAttachment>> CaseInvitationAttachment()
        {
            // No filter, default page number and default page size.
            return DTO.CaseInvitationAttachment(await Utils.V(ErpWeb.Services.Models.CaseInvitationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<CaseInvitationAttachment>> CaseInvitationAttachment(int EntryID)
        {
            return DTO.CaseInvitationAttachment(await Utils.V(G.GET+EntryID.ToString()));
        }

        public async static Task<List<CaseInvitationAttachment>> CaseInvitationAttachment(string CaseInvitationAttachmentTypeID, string FileName)
        {
            int typeID;
            // The type id must be the Msg.nullValue text or an int. The file name must be the
            // Msg.nullValue text or at most 250 characters, and it goes into the SQL through
            // SingleQuotesExceptNull.
            if (CaseInvitationAttachmentTypeID.ToLower() != Msg.nullValue && !int.TryParse(CaseInvitationAttachmentTypeID, out typeID)) throw new Exception(Msg.InvalidCaseInvitationAttachmentTypeID);
            if (FileName.ToLower() != Msg.nullValue && FileName.Length > 250) throw new Exception(Msg.InvalidFileName);
            return DTO.CaseInvitationAttachment(await Utils.V(G.SelectCaseInvitationAttachmentByTypeID + CaseInvitationAttachmentTypeID + G.AndFileName + Utils.SingleQuotesExceptNull(FileName)));
        }

        public async static Task<List<CaseInvitationAttachment>> CaseInvitationAttachment(string TableAlias="",int PageNumber=0,int RecordsPerPage=0)
        {         
			return DTO.CaseInvitationAttachment(await Utils.V(ErpWeb.Services.Models.CaseInvitationAttachment.ALL(TableAlias,PageNumber,RecordsPerPage)));
        }

        public async static Task<List<CaseInvitationAttachment>> CaseInvitationAttachment(string TableAlias,int pageNumber,int RecordsPerPage,string filter)
        {
			// filter is appended to the ALL text with nothing between them, so it has to pass
			// IsFilterCondition first.
			if (!IsFilterCondition(filter)) throw new System.Exception("Invalid filter");
			return DTO.CaseInvitationAttachment(await Utils.V(ErpWeb.Services.Models.CaseInvitationAttachment.ALL(TableAlias,pageNumber,RecordsPerPage)+filter));
        }

        public async static Task<List<CaseInvitationAttachment>> CaseInvitationAttachment(string TableAlias, string orderBy, int sortOrder, int pageNumber, int RecordsPerPage)
        {
            // orderBy and then the integer sortOrder are each appended after G.space.
            return DTO.CaseInvitationAttachment(await Utils.V(ErpWeb.Services.Models.CaseInvitationAttachment.ALL(TableAlias,pageNumber,RecordsPerPage)+G.space+orderBy+G.space+sortOrder));
        }

        public async static Task<CaseInvitationAttachment> Post(CaseInvitationAttachment C)
        {
         
            List<CaseInvitationAttachment> caseattachmentList = new List<CaseInvitationAttachment>();
            // Exactly one stored row must exist for C.EntryID, and its SysRowVersion must equal
            // C's, or an exception stops the write.
            caseattachmentList = await CaseInvitationAttachment(C.EntryID);
            if (caseattachmentList == null || caseattachmentList.Count != 1) throw new Exception(Msg.InvalidInvitationAttachmentEntryID);
            CaseInvitationAttachment Citem = caseattachmentList[0];
            if (Citem.SysRowVersion != C.SysRowVersion) throw new Exception(Msg.YourChangesMayHaveBeenOverwritten);
            // Rights checks apply only when the editor is set and differs from a set creator. A
            // Config row whose MultiEmployeeID is the editor returns the stored row at once.
            if (C.UpdatedBy.HasValue && Citem.CreatedBy.HasValue && Citem.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("Select TOP 1 * From Config Where MultiEmployeeID=" + C.UpdatedBy.Value.ToString() + "");
                if (Configs != null && Configs.Count > 0)
                {
                    return Citem;
                }
                else
                {
                    // If no active, undeleted user row comes back, the comparison below is skipped
                    // and the stored row is returned.
                    List<UserData> userData = await DTO.UserData(G.SelectUser1 + Utils.GetSessionValue(Sessions.UserEntryID) + G.WhereSessionID + Utils.GetSessionValue(Sessions.SessionID) + G.AndEntryID + Citem.CreatedBy?.ToString() + G.AndIsActive + 1 + G.AndIsDeleted+1);
                    if (!(userData is null || userData.Count <= 0 || !userData[0].IsActive || userData[0].IsDeleted))
                    {
                        // The batch reads the editor's MultiSkillSev from Config and the creator's
                        // UserSev from Users, then selects dbo.COMPSevs of the two. No rows, or a
                        // first cell equal to Msg.singleZero, refuses the change.
                        DataTable dataTable = await Utils.GetDTAsync("Declare @LocalSev varchar(26) select @LocalSev=MultiSkillSev From Config Where MultiEmployeeID=" + C.UpdatedBy?.ToString() + " declare @userLocalSev varchar(26), @res bit ,@sev varchar(26) select @sev= UserSev from Users where MultiEmployeeID=" + Citem.CreatedBy?.ToString() + " select dbo.COMPSevs(@LocalSev, @sev)");
                        if (dataTable is null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == Msg.singleZero)
                        {
                            throw new Exception(Msg.UserIsNotAllowedToUpdateTheChange);
                        }
                        dataTable = null;
                    }
                    Configs = null;
                    userData = null;
                }
            }
            return Citem;
        }

        //+++Methods End+++
    }
}
