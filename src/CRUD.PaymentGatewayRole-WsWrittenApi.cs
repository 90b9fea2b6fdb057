/*
 * Reads PaymentGatewayRole rows and inserts WsWrittenApi rows for the CRUD partial class by
 * building SQL text, handing it to Utils helpers and mapping what they return through DTO methods
 * into typed lists. The PaymentGatewayRole overload that takes a record is a gate to run before an
 * edit. It reloads the row by id and rejects a stale SysRowVersion. When the updater is not the
 * creator, it may run a manager-relationship check that throws. The other read overloads differ
 * only in how they shape the query: by id, through a stored procedure, or through the model's ALL
 * text with paging and a checked ordering. WsWrittenApi runs BusinessLogic.ValidateBeforePost
 * first, then builds column, value, assignment and match lists side by side for one Utils.I call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PaymentGatewayRole CRUD

        #region READ
        /// <summary>
        /// Check a PaymentGatewayRole record against the stored one before it is modified
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns> stored PaymentGatewayRole object</returns>
        public static async Task<PaymentGatewayRole> PaymentGatewayRole(PaymentGatewayRole EntryID)
        {
            // Calls the int overload with the id taken from the incoming record, so the stored row
            // is read fresh from vPaymentGatewayRole. The parameter named EntryID holds the whole
            // record.
            List<PaymentGatewayRole> RecordList = await PaymentGatewayRole(EntryID.EntryID);
            // Exactly one stored row is required. Zero rows and duplicate ids both throw, so
            // callers never act on an ambiguous match.
            if (RecordList == null || RecordList.Count != 1) 
                throw new Exception("Could not find or found multiple records!");
            
            // oldRecord is compared with the incoming copy on SysRowVersion. Any difference means
            // the row changed after the caller read it, and the edit is refused until the caller
            // reloads.
            var oldRecord = RecordList[0];
            //check sysrowversion 
            if (oldRecord.SysRowVersion != EntryID.SysRowVersion) 
                throw new Exception("Record is out of date. Please refresh it.");

            // The ownership check runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ. Example: CreatedBy 7 and UpdatedBy 7 skip straight to the return,
            // while CreatedBy 7 and UpdatedBy 9 run the lookups below.
            if(EntryID.UpdatedBy.HasValue && oldRecord.CreatedBy.HasValue
                && oldRecord.CreatedBy.Value != EntryID.UpdatedBy.Value)
            {
                // If vWhoWhatWhere returns any rows for the updater, nothing further is verified
                // and the stored row is returned.
                var users = await DTO.Config("SELECT   *   FROM dbo.[vWhoWhatWhere] where UserEntryID = " + EntryID.UpdatedBy.Value.ToString() + "");
                if (users == null || users.Count == 0)
                {
                    // Only when the updater has no such rows is the session user looked up in
                    // vUserData. The match uses the session user id and session id, the creator's
                    // id as UDGroupEntryID, and role and department ids of 1. Missing session
                    // values fall back to "0".
                    var modifingUser = await DTO.UserData("SELECT * FROM vUserData Where UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " And SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " And UDGroupEntryID = " + oldRecord.CreatedBy.Value.ToString() + " AND UDRoleID=" + 1.ToString() + " AND UDDEPEntryID=" + 1.ToString());
                    // The relationship test applies only to a matching user who is active and not
                    // deleted. With no row, or an inactive or deleted one, the method returns the
                    // stored row without throwing.
                    if (modifingUser != null && modifingUser.Count > 0 && modifingUser[0].IsActive && !modifingUser[0].IsDeleted)
                    {


                        #region check manager in Entryparents
                        // Reads the first column of one row from dbo.fnEmployeeRelationDetails for
                        // the updater and the creator, with isnull turning a null into empty text.
                        var query = await Utils.GetDTAsync("select top(1) isnull([ETYPFXCCODE],'') from dbo.fnEmployeeRelationDetails(" + EntryID.UpdatedBy.Value.ToString() + ", " + oldRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                        // The edit is allowed only when that first value reads exactly "1". A
                        // missing table, no rows, or any other value throws.
                        if (query == null || query.Rows.Count == 0 || query.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("You can't modify this record!");
                        }
                        query = null;
                        #endregion check manager in Entryparents
                    }
                    modifingUser = null;
                }
                users = null;
            }

            // The returned object is the stored row, not the caller's copy, so callers work from
            // server-side values.
            return oldRecord;
        }

        /// <summary>
        /// Get the first page (25 records) of PaymentGatewayRole table
        /// </summary>
        /// <returns> list of PaymentGatewayRole objects</returns>
        public static async Task<List<PaymentGatewayRole>> PaymentGatewayRole()
        {
            // Passes an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault to the
            // model's ALL text to get the default page.
            return  DTO.PaymentGatewayRole(await Utils.V(ErpWeb.Services.Models.PaymentGatewayRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        /// <summary>
        /// Read PaymentGatewayRole records from database Table By EntryID
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns> list of PaymentGatewayRole objects</returns>
        public static async Task<List<PaymentGatewayRole>> PaymentGatewayRole(int EntryID)
        {
            // The id is written with the invariant culture, so its digits and minus sign do not
            // depend on the current culture.
            return DTO.PaymentGatewayRole(await Utils.V(@"SELECT * FROM dbo.[vPaymentGatewayRole] Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PaymentGatewayRole>> PaymentGatewayRole(string EntryID, string Name)
        {
            int id;
            // Both strings must be non-null because ToLower is called on them. EntryID may be the
            // literal null in any letter case; it is then inserted unquoted as @EntryID = null.
            // Otherwise it must parse as an int. Example: "42" is sent as @EntryID = 42, and "4x"
            // throws.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out id))
                throw new Exception("EntryID must be a number!");
            // Names longer than 250 characters are rejected before any query is sent. The null
            // marker is exempt from the length test.
            if (Name.ToLower() != "null" && Name.Length > 250)
                throw new Exception("Name is too long!");
            // Name is formatted by Utils.SingleQuotesExceptNull, while EntryID is inserted as the
            // text already checked above.
            return DTO.PaymentGatewayRole(await Utils.V(@"EXEC [stp_READ_PaymentGatewayRole] @EntryID = " + EntryID + @", @Name = " + Utils.SingleQuotesExceptNull(Name)));
        }

        /// <summary>
        /// filter, the page number and the limit go unchanged to the model's ALL text.
        /// </summary>
        public static async Task<List<PaymentGatewayRole>> PaymentGatewayRole(string filter,int PageNumber, int LimitNumber)
        {
            return DTO.PaymentGatewayRole(await Utils.V(ErpWeb.Services.Models.PaymentGatewayRole.ALL(filter, PageNumber, LimitNumber)));
        }

        public static async Task<List<PaymentGatewayRole>> PaymentGatewayRole(string filter, string Sort, int SortDir, int PageNumber, int LimitNumber)
        {
            // Sort may be empty. Otherwise only letters, digits, underscores, dots and square
            // brackets are accepted. Example: "Role.Name" or "[Name]" passes, while "Name DESC"
            // throws because of the space.
            if (!string.IsNullOrEmpty(Sort) && !Regex.IsMatch(Sort, @"^[\w\.\[\]]+$"))
                throw new Exception("Invalid sort column!");
            // Appends " ORDER BY ", then Sort, a space and SortDir as invariant integer text,
            // after the paged ALL query.
            return DTO.PaymentGatewayRole(await Utils.V(ErpWeb.Services.Models.PaymentGatewayRole.ALL(filter, PageNumber, LimitNumber) + " ORDER BY " + Sort + " " + SortDir.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PaymentGatewayRole>> PaymentGatewayRole(string filter, int PageNumber, int LimitNumber, string OrderBy)
        {
            // OrderBy may be blank. Otherwise, ignoring case, it must be an optional leading ORDER
            // BY followed by comma-separated names made of word characters, dots or brackets, each
            // optionally followed by ASC or DESC. Example: "ORDER BY Name DESC, EntryID" passes,
            // and "Name;x" throws.
            if (!string.IsNullOrWhiteSpace(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*(ORDER\s+BY\s+)?[\w\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[\w\.\[\]]+(\s+(ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase))
                throw new Exception("Invalid sort order!");
            // OrderBy is appended with no separator, so a non-blank value needs its own leading
            // whitespace to stay apart from the ALL text.
            return DTO.PaymentGatewayRole(await Utils.V(ErpWeb.Services.Models.PaymentGatewayRole.ALL(filter, PageNumber, LimitNumber) + OrderBy));
        }

        #endregion READ
        #endregion PaymentGatewayRole

        #region WsWrittenApi

        #region CREATE

        public static async Task<List<WsWrittenApi>> WsWrittenApi(WsWrittenApi Rec)
        {
            // Create validation runs before any text is built, so a rejected record never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(Rec, Utils.CrudAction.Create);
            // Four lists grow in step, and every entry starts with a separator. columnName gets ",
            // [Col] ", Value gets ", value", and r gets ", [Col] = value". Values gets " AND [Col]
            // = value" only for FunctionName. The local named FunctionName is reused as scratch
            // for each column's formatted value.
            var FunctionName = string.Empty;
            var columnName = string.Empty;
            var Value = string.Empty;
            var Values = string.Empty;
            var r = string.Empty;


            #region Convert Object To String
            // FunctionName is the only column also added to Values, so it alone forms the match
            // condition passed to Utils.I.
            FunctionName = Utils.valNull(Rec.FunctionName);
            Values = Values + @" AND [FunctionName] = " + FunctionName;
            columnName = columnName + @", [FunctionName] ";
            Value = Value + @", " + FunctionName;
            r += @", [FunctionName] = " + FunctionName;


            FunctionName = Utils.valNull(Rec.HttpEndPoint);
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [HttpEndPoint] ";
            r += @", [HttpEndPoint] = " + FunctionName;


            FunctionName = Utils.valNull(Rec.HttpMethod);
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [HttpMethod] ";
            r += @", [HttpMethod] = " + FunctionName;


            FunctionName = Utils.valNull(Rec.XmlRoot);
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [XmlRoot] ";
            r += @", [XmlRoot] = " + FunctionName;


            FunctionName = Utils.valNull(Rec.XmlRootUser);
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [XmlRootUser] ";
            r += @", [XmlRootUser] = " + FunctionName;


            FunctionName = Utils.valNull(Rec.XmlRootTrans);
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [XmlRootTrans] ";
            r += @", [XmlRootTrans] = " + FunctionName;


            FunctionName = Utils.valNull(Rec.Notes);
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [Notes] ";
            r += @", [Notes] = " + FunctionName;


            FunctionName = Utils.valNull(Rec.HttpResponseEndPoint);
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [HttpResponseEndPoint] ";
            r += @", [HttpResponseEndPoint] = " + FunctionName;


            // CreatedBy goes through valNull with true as its second argument. This is the form
            // these files use for ids, user numbers and flags; text columns use the one-argument
            // form.
            FunctionName = Utils.valNull(Rec.CreatedBy.ToString(),true);
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [CreatedBy] ";
            r += @", [CreatedBy] = " + FunctionName;


            // CreatedOn is turned into text by Utils.ToDateString before valNull formats it.
            FunctionName = Utils.valNull(Utils.ToDateString(Rec.CreatedOn));
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [CreatedOn] ";
            r += @", [CreatedOn] = " + FunctionName;


            // CreatedAt and CreatedFrom are always written as the unquoted literal null, whatever
            // the record holds.
            FunctionName = "null";
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [CreatedAt] ";
            r += @", [CreatedAt] = " + FunctionName;


            FunctionName = "null";
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [CreatedFrom] ";
            r += @", [CreatedFrom] = " + FunctionName;


            // IsActive is always written as 1 on create.
            FunctionName = "1";
            Value = Value + @", " + FunctionName;
            columnName = columnName + @", [IsActive] ";
            r += @", [IsActive] = " + FunctionName;

            #endregion Convert Object To String
            // Each Substring drops the separator added by the first entry: two characters (", ")
            // for columnName, Value and r, and five (" AND ") for Values. Example: " AND
            // [FunctionName] = x" becomes "[FunctionName] = x".
            var s = await Utils.I("WsWrittenApi", columnName.Substring(2), Value.Substring(2), r.Substring(2), Values.Substring(5).Replace(@" , ", @" AND "));
            // DTO.WsWrittenApi maps what Utils.I returns into the list handed back to the caller.
            return DTO.WsWrittenApi(s);
        }

        #endregion CREATE


        #endregion WsWrittenApi
    }
}
