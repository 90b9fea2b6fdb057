/*
 * Searches, lists and creates processing records and holds the state check shared by UPDATE and
 * DELETE. Each method builds a SQL string for Utils.V or Utils.I and maps the returned reader
 * through DTO. The search method takes every criterion as text: "null" in any case becomes an IS
 * NULL test, and any other value must parse as a number or a date before it is spliced in.
 * VALIDATE_STATE_BEFORE_MODIFY reloads the row through the parameterised
 * InvoiceRequestQuotesProcessing(int) lookup and enforces an equal SysRowVersion. When the editor
 * is not the creator, it also consults Config and AccountUsers before allowing the change.
 * INVOICE_REQUEST_QUOTES_PROCESSING_Create writes an InvoiceRequestQuotesProcessingAction row
 * using the same four-string pattern as INSERT.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Worked example: EntryID "5", ParentFK "NULL", ProcessingActionFK "3" and CreatedOn
        /// "null" give "where EntryID=5 and ParentFK IS NULL and ProcessingActionFK=3 and CreatedOn
        /// IS NULL". The four tests are ANDed, so "null" matches only NULL columns, not every row.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesProcessing>> INVOICE_REQUEST_QUOTES_PROCESSING_SEARCH(string EntryID, string ParentFK, string ProcessingActionFK, string CreatedOn)
        {
            int IntValue;
            DateTime DateValue;
            // The parsed values are discarded; only the check matters, and the caller's original
            // text is what goes into the query. A null argument fails at ToLower.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out IntValue))
            {
                throw new Exception("EntryID must be a number");
            }
            if (ParentFK.ToLower() != "null" && !int.TryParse(ParentFK, out IntValue))
            {
                throw new Exception("ParentFK must be a number");
            }
            if (ProcessingActionFK.ToLower() != "null" && !int.TryParse(ProcessingActionFK, out IntValue))
            {
                throw new Exception("ProcessingActionFK must be a number");
            }
            // DateTime.TryParse uses the current culture, so which date strings pass depends on
            // the thread culture. The accepted text then goes through SingleQuotesExceptNull as
            // written.
            if (CreatedOn.ToLower() != "null" && !DateTime.TryParse(CreatedOn, out DateValue))
            {
                throw new Exception("CreatedOn must be a date");
            }
            return DTO.InvoiceRequestQuotesProcessing(await Utils.V("select * from InvoiceRequestQuotesProcessing where EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : "=" + EntryID) + " and ParentFK" + (ParentFK.ToLower() == "null" ? " IS NULL" : "=" + ParentFK) + " and ProcessingActionFK" + (ProcessingActionFK.ToLower() == "null" ? " IS NULL" : "=" + ProcessingActionFK) + " and CreatedOn" + (CreatedOn.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(CreatedOn))));
        }
        /// <summary>
        /// EntryIDList is passed to the model's ALL builder as its first argument, together with
        /// the page and page size.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesProcessing>> INVOICE_REQUEST_QUOTES_PROCESSING_ALL(string EntryIDList, int page, int pagesize)
        {
            return DTO.InvoiceRequestQuotesProcessing(await Utils.V(Models.InvoiceRequestQuotesProcessing.ALL(EntryIDList,page,pagesize)));
        }
        public static async Task<List<InvoiceRequestQuotesProcessing>> INVOICE_REQUEST_QUOTES_PROCESSING_BY_ProcessingActionFK(int ProcessingActionFK)
        {
            return DTO.InvoiceRequestQuotesProcessing(await Utils.V("select * from InvoiceRequestQuotesProcessing where ProcessingActionFK=" + ProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// The id is wrapped in single quotes with embedded quotes doubled, so O'Brien becomes
        /// 'O''Brien', and a null id becomes ''. The fragment is appended directly after the ALL
        /// text, and the pa.ActionBy test limits the rows to that user.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesProcessing>> INVOICE_REQUEST_QUOTES_PROCESSING_BY_id(string FullTextSearch, string id, int AccountUsersXID, int page, int pagesize)
        {
            return DTO.InvoiceRequestQuotesProcessing(await Utils.V(Models.InvoiceRequestQuotesProcessing.ALL(FullTextSearch,page,pagesize) + " INVOICEREQUESTQUOTESPROCESSING_BYID='" + (id ?? "").Replace("'", "''") + "' and pa.ActionBy=" + AccountUsersXID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Filter is appended verbatim after the ALL query text, so IsFilterCondition must accept
        /// it or the method throws.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesProcessing>> INVOICE_REQUEST_QUOTES_PROCESSING_BY_Filter(string FullTextSearch, int page, int pagesize, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.InvoiceRequestQuotesProcessing(await Utils.V(Models.InvoiceRequestQuotesProcessing.ALL(FullTextSearch, page, pagesize) + Filter));
        }
        /// <summary>
        /// Qname collects an AND condition over ProcessingActionFK, ParentFK and ActionBy.
        /// Qname_Desc_Helper collects the column list, Qname_Update_Helper the values and Qval the
        /// name=value pairs. Every piece starts with a separator that is stripped before Utils.I is
        /// called.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesProcessingAction>> INVOICE_REQUEST_QUOTES_PROCESSING_Create (InvoiceRequestQuotesProcessingAction _entry)
        {
            await BusinessLogic.ValidateBeforePost(_entry, MyCode.Utils.CrudAction.Create);
            string Qname = "", Qval = "", funcValue="";
            string Qname_Update_Helper = "",Qname_Desc_Helper="";

            funcValue = MyCode.Utils.valNull(_entry.ProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Qname = Qname + " and ProcessingActionFK=" + funcValue;
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", ProcessingActionFK";
            Qval = Qval + ", ProcessingActionFK=" + funcValue;

            funcValue = MyCode.Utils.valNull(_entry.ParentFK.ToString(), true);
            Qname = Qname + " and ParentFK=" + funcValue;
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", ParentFK";
            Qval = Qval + ", ParentFK=" + funcValue;

            funcValue = MyCode.Utils.valNull(_entry.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Qname = Qname + " and ActionBy=" + funcValue;
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", ActionBy";
            Qval = Qval + ", ActionBy=" + funcValue;

            funcValue = MyCode.Utils.valNull(_entry.ActionRequired);
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", ActionRequired";
            Qval = Qval + ", ActionRequired=" + funcValue;

            funcValue = MyCode.Utils.valNull(_entry.ExpectedDuration.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", ExpectedDuration";
            Qval = Qval + ", ExpectedDuration=" + funcValue;

            funcValue = MyCode.Utils.valNull(_entry.DurationUnit.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", DurationUnit";
            Qval = Qval + ", DurationUnit=" + funcValue;

            funcValue = MyCode.Utils.valNull(_entry.SortOrder);
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", SortOrder";
            Qval = Qval + ", SortOrder=" + funcValue;

            funcValue = MyCode.Utils.valNull(_entry.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", IsRequired";
            Qval = Qval + ", IsRequired=" + funcValue;

            funcValue = MyCode.Utils.valNull(_entry.CreatedBy.ToString(), true);
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", CreatedBy";
            Qval = Qval + ", CreatedBy=" + funcValue;

            funcValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_entry.CreatedOn));
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", CreatedOn";
            Qval = Qval + ", CreatedOn=" + funcValue;

            // IPAddress and UpdatedBy are always written as null, and RowVersion starts at 1 for
            // every new action row.
            funcValue = "null";
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", IPAddress";
            Qval = Qval + ", IPAddress=" + funcValue;

            funcValue = "null";
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", UpdatedBy";
            Qval = Qval + ", UpdatedBy=" + funcValue;

            funcValue = "1";
            Qname_Update_Helper = Qname_Update_Helper + ", " + funcValue;
            Qname_Desc_Helper += ", RowVersion";
            Qval = Qval + ", RowVersion=" + funcValue;

            // Substring(2) removes the leading ", " from each list, and Substring(5) removes the
            // leading " and " from Qname. For example, " and ProcessingActionFK=4 and ParentFK=9
            // and ActionBy=2" becomes "ProcessingActionFK=4 and ParentFK=9 and ActionBy=2". Any
            // NEWID() text in the condition is then wrapped in quotes.
            return DTO.InvoiceRequestQuotesProcessingAction(await Utils.I("InvoiceRequestQuotesProcessingAction", Qname_Desc_Helper.Substring(2), Qname_Update_Helper.Substring(2), Qval.Substring(2), Qname.Substring(5).Replace("NEWID()", "'NEWID()'")));
        }
        /// <summary>
        /// Loads the stored row by EntryID, requires exactly one match and an equal SysRowVersion,
        /// then runs the creator check, and returns the stored row for UPDATE to compare against.
        /// </summary>
        private static async Task<InvoiceRequestQuotesProcessing> VALIDATE_STATE_BEFORE_MODIFY(InvoiceRequestQuotesProcessing _entry)
        {
            List<InvoiceRequestQuotesProcessing> data =await InvoiceRequestQuotesProcessing(_entry.EntryID);
            // No row and several rows both throw the same error.
            if (data == null || data.Count != 1)
                throw new Exception("خطا أثناء استعادة البيانات");
            InvoiceRequestQuotesProcessing StateBeforeModifyData = data[0];
            // A different SysRowVersion means someone saved the row after the caller read it, so
            // the change is refused.
            if (StateBeforeModifyData.SysRowVersion != _entry.SysRowVersion)
                throw new Exception("تم التعديل على البيانات من طرف متستخدم. لا يمكن التعديل حاليا");
            // The creator check applies only when UpdatedBy and CreatedBy both have values and
            // differ. Editing your own row, or a row with no creator, returns straight away.
            if (_entry.UpdatedBy.HasValue == true && StateBeforeModifyData.CreatedBy.HasValue == true && StateBeforeModifyData.CreatedBy.Value != _entry.UpdatedBy.Value)
            {

                // If the editor has any Config row, the remaining checks are skipped; only editors
                // without one go on to the creator lookup.
                var Config = await DTO.Config("select top 1 * from Config where AccountUsersXID=" + _entry.UpdatedBy.Value.ToString() + "");
                if (Config == null || Config.Count == 0)
                {
                    // The creator is read only if Active and SysActive are 1. IsActive here is 1
                    // when the session user has an AccessUserAccessLevel row for the current
                    // session, and IsDeleted comes from SysDeleted. If no row comes back or the
                    // test fails, the edit is allowed.
                    var udata = await DTO.UserData("SELECT Au.AccountUsersXID,Au.AccUserName,Au.Active,Au.Email,Au.FullName,Au.HomePageURL,Au.IsAdmin,Au.LastLoginDate,Au.LocationFK,Au.MAC,Au.Notes,Au.Password,Au.PhoneNo,Au.RolesIDList,Au.Security_FK,Au.SysActive,Au.SysDeleted,Au.Sys_CreationDate,Au.Sys_DraftOrSaved,Au.Sys_ServerDateTimeAdded,Au.Sys_ServerDateTimeEdited,Au.Sys_UserNameAdded,(CASE When (select count(AccountUsersXID) from AccessUserAccessLevel where AccountUsersFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + ")>0 THEN 1 ELSE 0 END) as IsActive,Au.SysDeleted as IsDeleted,'' as AllowExport,'' as AllowModify,'' as CompanyFK,'' as CompanyName,'' as Language,0 as SubCompanyFK,(CASE When (select count(*) from AccessUserFunction where AccountUsersFK=Au.AccountUsersXID and AllowAdd=1)>0 THEN '1' ELSE '1' END) as AllowAdd,(CASE When (select count(*) from AccessUserFunction where AccountUsersFK=Au.AccountUsersXID and AllowAdd=1)>0 THEN '1' ELSE '1' END) as AllowView,(CASE When (select count(*) from AccessUserFunction where AccountUsersFK=Au.AccountUsersXID and AllowAdd=1)>0 THEN '1' ELSE '1' END) as AllowGrant FROM AccountUsers Au WHERE Au.AccountUsersXID=" + StateBeforeModifyData.CreatedBy.Value.ToString() + " and Au.Active=" + 1.ToString() + " and Au.SysActive=" + 1.ToString());
                    if (udata != null && udata.Count > 0 && udata[0].IsActive == true && udata[0].IsDeleted == false)
                    {
                        // Reads the InvoiceRequestQuotesProcessingMustCreateOnlyByHimself setting
                        // for the editor or the creator, with IsNull turning a NULL value into 1.
                        // No rows, or a first value of "1", refuses the edit. The query has no
                        // ORDER BY, so when both users have a row, the one read first decides.
                        DataTable ds = await MyCode.Utils.GetDTAsync("select IsNull(value,1) from Config where AccountUsersXID in (" + _entry.UpdatedBy.Value.ToString() + ", " + StateBeforeModifyData.CreatedBy.Value.ToString() + ") and ShortName like 'InvoiceRequestQuotesProcessingMustCreateOnlyByHimself'", false, "", "");
                        if (ds == null || ds.Rows.Count == 0 || ds.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("غير مسموح لك بالتعديل على بيانات لم تسجل من قبلك");
                        }
                    }
                }
            }
            return StateBeforeModifyData;
        }
        /// <summary>
        /// Returns the first page from the model's ALL query, with empty search text and the
        /// default page number and size from Utils.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesProcessing>> INVOICE_REQUEST_QUOTES_PROCESSING_LOAD_Control(int EntryID, int AccountUsersXID)
        {
            return DTO.InvoiceRequestQuotesProcessing(await Utils.V(Models.InvoiceRequestQuotesProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<InvoiceRequestQuotesProcessing>> InvoiceRequestQuotesProcessing(int EntryID)
        {
            return DTO.InvoiceRequestQuotesProcessing(await Utils.V("SELECT * FROM [dbo].[tbInvoiceRequestQuotesProcessing] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
	}
}
