using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Select Table
        /// </summary>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<NoncorporateDrivingLicenseAttachment>> OPEN(string listpage, string filterValue)
        {
            // listpage must parse as Int32 or be the word null in any case. The parsed value
            // serves only this check; the original listpage text is what gets spliced into the
            // command, so "NULL" reaches it as written. Both arguments must be non-null
            // references, because ToLower is called on each.
            int PageNumber;
            if (listpage.ToLower() != "null")
            {
                if (!Int32.TryParse(listpage, out PageNumber))
                {
                    throw new Exception("PageNumber must be Int32.");
                }
            }

            // A filter other than null may be at most 250 characters; at 251 the call throws
            // before any query runs.
            if (filterValue.ToLower() != "null")
            {
                if (filterValue.Length > 250)
                {
                    throw new Exception("Invalid FilterValue");
                }
            }

            // Runs the search procedure through Utils.V with listpage as written and the filter
            // passed through Utils.SingleQuotesExceptNull, then maps the reader with DTO.
            return DTO.NoncorporateDrivingLicenseAttachment(await Utils.V("exec NoncorporateDrivingLicenseAttachment_Search @PageNumber = " + listpage + ", @FilterValue = " + Utils.SingleQuotesExceptNull(filterValue)));
        }
        /// <summary>
        /// Select Paging
        /// </summary>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<NoncorporateDrivingLicenseAttachment>> OPEN(string remote_address, string listID, int limit, int totalPages)
        {
            // The query text comes entirely from the model's ALL builder, fed remote_address,
            // limit and totalPages.
            return DTO.NoncorporateDrivingLicenseAttachment(await Utils.V(Models.NoncorporateDrivingLicenseAttachment.ALL(remote_address, limit, totalPages)));
        }
        /// <summary>
        /// Select Table
        /// </summary>
        /// <param name="remote_address"></param>
        /// <param name="columnName"></param>
        /// <param name="columnValue"></param>
        /// <param name="limit"></param>
        /// <param name="totalPages"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<NoncorporateDrivingLicenseAttachment>> OPEN(string remote_address, string columnName, int columnValue, int limit, int totalPages)
        {
            // columnName must pass IsColumnName because it is spliced into the SQL as an
            // identifier. columnValue is formatted with the invariant culture, so 12345 is written
            // as 12345 with no group separators. The text " and column = value" is appended to
            // ALL's output, so it extends whatever condition ALL ends with.
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            return DTO.NoncorporateDrivingLicenseAttachment(await Utils.V(Models.NoncorporateDrivingLicenseAttachment.ALL(remote_address, limit, totalPages) + " and " + columnName + " = " + columnValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Builds four parallel strings, each field adding a leading separator: columnName (column
        /// list), valFields (values in the same order), valVersionTag (column = value pairs) and
        /// strSQL (" and column = value" conditions). The leading ", " and " and " are cut off at
        /// the end by Substring(2) and Substring(5), so the order of the blocks sets the column
        /// order passed to Utils.I.
        /// </summary>
        public async System.Threading.Tasks.Task<List<NoncorporateDrivingLicenseAttachmentType>> CREATE(NoncorporateDrivingLicenseAttachmentType d)
        {
            // Validation runs first; if it throws, no SQL is built or sent.
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Create);
            string columnName = "";
            string strSQL = "";
            string columnAttributes = "";
            string valFields = "";
            string valVersionTag = "";
            columnAttributes = Utils.valNull(d.NoncorporateDrivingLicenseAttachmentTypeName);
            // The name is the only field added to strSQL, so the condition given to Utils.I
            // matches on name alone. Because it is always added, strSQL.Substring(5) always has
            // more than five characters to work on.
            strSQL = strSQL + " and [NoncorporateDrivingLicenseAttachmentTypeName] = " + columnAttributes;
            valFields = valFields + ", " + columnAttributes;
            columnName += ", [NoncorporateDrivingLicenseAttachmentTypeName]";
            valVersionTag = valVersionTag + ", [NoncorporateDrivingLicenseAttachmentTypeName] = " + columnAttributes;
            //Other/Numeric Fields
            columnAttributes = Utils.valNull(d.IsRequired.ToString(), true);
            // Non-text values go through valNull with true, unlike the name. They join the values,
            // column list and pairs but not the condition.
            valFields = valFields + ", " + columnAttributes;
            columnName += ", [IsRequired]";
            valVersionTag = valVersionTag + ", [IsRequired] = " + columnAttributes;
            //Other/Numeric Fields
            columnAttributes = Utils.valNull(d.CreatedBy.ToString(), true);
            valFields = valFields + ", " + columnAttributes;
            columnName += ", [CreatedBy]";
            valVersionTag = valVersionTag + ", [CreatedBy] = " + columnAttributes;
            //DateTime Fields
            columnAttributes = Utils.valNull(Utils.ToDateString(d.CreatedOn)); //2016-06-06 06:06:06
            // CreatedOn is turned to text by Utils.ToDateString before valNull, so the stored
            // format is whatever that helper produces.
            valFields = valFields + ", " + columnAttributes;
            columnName += ", [CreatedOn]";
            valVersionTag = valVersionTag + ", [CreatedOn] = " + columnAttributes;
            //Other/Numeric Fields
            columnAttributes = "null";
            // UpdatedBy, and UpdatedOn below, are written as the SQL literal null regardless of
            // what d carries, so a new row never starts with update stamps.
            valFields = valFields + ", " + columnAttributes;
            columnName += ", [UpdatedBy]";
            valVersionTag = valVersionTag + ", [UpdatedBy] = " + columnAttributes;
            //DateTime Fields
            columnAttributes = "null";
            valFields = valFields + ", " + columnAttributes;
            columnName += ", [UpdatedOn]";
            valVersionTag = valVersionTag + ", [UpdatedOn] = " + columnAttributes;
            //Other/Numeric Fields
            columnAttributes = "0";                     //(this is default value when inserting)
            // IsDeleted is always inserted as 0, whatever d.IsDeleted holds.
            valFields = valFields + ", " + columnAttributes;
            columnName += ", [IsDeleted]";
            valVersionTag = valVersionTag + ", [IsDeleted] = " + columnAttributes;
            // Example: valFields ", 'A', 1, ..." loses its first two characters to become "'A', 1,
            // ...", and strSQL loses its leading " and ". The condition also has every "', N'"
            // sequence replaced by "','" before Utils.I receives it.
            return DTO.NoncorporateDrivingLicenseAttachmentType(await Utils.I("NoncorporateDrivingLicenseAttachmentType", columnName.Substring(2)/*column*/, valFields.Substring(2)/*val*/, valVersionTag.Substring(2)/*valhistory*/, strSQL.Substring(5).Replace("', N'", "','")));
        }
        /// <summary>
        /// Sends only the fields whose formatted value differs from the stored row. Each new value
        /// and the stored one go through the same valNull call (and ToDateString for dates), so the
        /// two strings compare like for like. CreatedBy and CreatedOn are never in the SET list,
        /// and EntryID only forms the condition.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NoncorporateDrivingLicenseAttachmentType>> UPDATE(NoncorporateDrivingLicenseAttachmentType d)
        {
            // Edit validation runs before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Edit);
            string valFields = "";
            string strSQL = "";
            string columnAttributes = "";
            string name = "";
            // ValidateForUpdate throws unless exactly one stored row exists with the same
            // SysRowVersion, so a stale copy stops here. temp_BFOR keeps that row for the
            // comparisons below.
            NoncorporateDrivingLicenseAttachmentType BFOR = await ValidateForUpdate(d);
            NoncorporateDrivingLicenseAttachmentType temp_BFOR = BFOR;
            BFOR = null;
            columnAttributes = Utils.valNull(d.EntryID.ToString(), true);
            // EntryID is the whole condition; Substring(5) later drops the leading " and ".
            strSQL = strSQL + " and [EntryID] = " + columnAttributes;

            //Only if value is NOT equal to WHAT existed on where statement
            columnAttributes = Utils.valNull(d.NoncorporateDrivingLicenseAttachmentTypeName);
            name = Utils.valNull(temp_BFOR.NoncorporateDrivingLicenseAttachmentTypeName);
            // Example: a stored name 'A' and a new name 'B' give different strings, so the column
            // and the new value are added. Equal values add nothing.
            if (columnAttributes != name) valFields = valFields + ", [NoncorporateDrivingLicenseAttachmentTypeName] = " + columnAttributes;
            columnAttributes = Utils.valNull(d.IsRequired.ToString(), true);
            name = Utils.valNull(temp_BFOR.IsRequired.ToString(), true);
            if (columnAttributes != name) valFields = valFields + ", [IsRequired] = " + columnAttributes;
            //Only if value is NOT equal to WHAT existed on where statement
            columnAttributes = Utils.valNull(d.UpdatedBy.ToString(), true);
            name = Utils.valNull(temp_BFOR.UpdatedBy.ToString(), true);
            if (columnAttributes != name) valFields = valFields + ", [UpdatedBy] = " + columnAttributes;
            //Only if value is NOT equal to WHAT existed on where statement
            columnAttributes = Utils.valNull(Utils.ToDateString(d.UpdatedOn));
            name = Utils.valNull(Utils.ToDateString(temp_BFOR.UpdatedOn));
            if (columnAttributes != name) valFields = valFields + ", [UpdatedOn] = " + columnAttributes;

            columnAttributes = Utils.valNull(d.IsDeleted.ToString(), true);
            name = Utils.valNull(temp_BFOR.IsDeleted.ToString(), true);
            // When no field differs, valFields stays empty and the method returns null without
            // calling Utils.K, so callers must handle a null result.
            if (columnAttributes != name) valFields = valFields + ", [IsDeleted] = " + columnAttributes;

            //Only if there is a field that need to be updated
            if (valFields == "") return null;

            //UPDATE
            return DTO.NoncorporateDrivingLicenseAttachmentType(await Utils.K("NoncorporateDrivingLicenseAttachmentType", valFields.Substring(2), strSQL.Substring(5).Replace("', N'", "','")));
        }
        /// <summary>
        /// Removes by EntryID through Utils.M and returns its integer result. ValidateForUpdate is
        /// awaited first, so a missing row, duplicate rows or a stale SysRowVersion throw before
        /// the delete is sent.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DELETE(NoncorporateDrivingLicenseAttachmentType d)
        {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Delete);
            string strSQL = "";
            string valFields = "";
            NoncorporateDrivingLicenseAttachmentType BFOR = await ValidateForUpdate(d);
            NoncorporateDrivingLicenseAttachmentType temp_BFOR = BFOR;
            BFOR = null;
            valFields = d.EntryID.ToString();
            if (string.IsNullOrEmpty(valFields)) valFields = "null";
            // For id 42 the condition is " and [EntryID] = 42", which Substring(5) trims to
            // "[EntryID] = 42".
            strSQL = strSQL + " and [EntryID] = " + valFields;
            //UPDATE
            return await Utils.M("NoncorporateDrivingLicenseAttachmentType", strSQL.Substring(5).Replace("', N'", "','"));
        }
    }
}
