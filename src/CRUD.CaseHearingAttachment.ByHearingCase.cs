/*
 * Reads case hearing attachments for one hearing case ID as a page. Each overload runs
 * CaseHearingAttachment.ALL through Utils.V and converts the reader with
 * DTO.CaseHearingAttachment; they differ only in the text appended after the base query.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using System.Globalization;

    public partial class CRUD
    {
        public static async Task<List<CaseHearingAttachment>> CaseHearingAttachment(string HearingCaseEntityID, int PageIndex, int PageSize) 
        {
SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.CaseHearingAttachment.ALL(HearingCaseEntityID, PageIndex, PageSize));
return DTO.CaseHearingAttachment(rdr);
        }

        public static async Task<List<CaseHearingAttachment>> CaseHearingAttachment(string HearingCaseEntityID, string PageID, int UserEntryID, int PageIndex, int PageSize) 
        {
// This keeps only attachment types whose ID is in the RecordEntryID set returned by
// dbo.ufn_AdvanceSearchData for this page and user. PageID is inserted as given, and UserEntryID
// with the invariant culture.
SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.CaseHearingAttachment.ALL(HearingCaseEntityID, PageIndex, PageSize) + " AND AT.CaseHearingAttachmentTypeID IN (SELECT RecordEntryID FROM  dbo.ufn_AdvanceSearchData(" + PageID + ", " + UserEntryID.ToString(CultureInfo.InvariantCulture) + "))");
return DTO.CaseHearingAttachment(rdr);
        }

        public static async Task<List<CaseHearingAttachment>> CaseHearingAttachment(string HearingCaseEntityID, int PageIndex, int PageSize, string AdditionalWhereClause) 
        {
// The extra clause is appended verbatim, so IsFilterCondition must accept it first.
if (!IsFilterCondition(AdditionalWhereClause)) throw new System.Exception("Invalid filter");
SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.CaseHearingAttachment.ALL(HearingCaseEntityID, PageIndex, PageSize) + AdditionalWhereClause);
return DTO.CaseHearingAttachment(rdr);
        }

    }
}
