/*
 * Reads MissingItemReport rows and creates, edits and deletes MissingItemReportAttachment rows.
 * Reads build query text, pass it to Utils.V and turn the reader into a list with
 * DTO.MissingItemReport. Attachment writes validate through BusinessLogic.ValidateBeforePost and
 * build separator-prefixed fragments, then trim the leading separator before calling Utils.I,
 * Utils.K or Utils.M. Update and delete await CRUD.GetForUpdate before building their statement.
 * Each catch block only rethrows, so every exception reaches the caller unchanged.
 */
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "MissingItemReport"

        //READ
        public static async Task<List<MissingItemReport>> ReadMissingItemReport(string UserNo, string Email, int FilterDepartmentFK, int DepartmentFK, int CurrencyCode)
        {
            try
            {
                SqlDataReader dr;
                // The WHERE clause is appended after the ALL query. Email has each single quote
                // doubled, and a null Email yields "[Email] = ''"; FilterDepartmentFK is inserted
                // as an invariant integer.
                dr = await Utils.V(MissingItemReport.ALL(UserNo, DepartmentFK, CurrencyCode) +
                    $@" WHERE [Email] = '{Email?.Replace("'", "''")}' AND [DepartmentFK] = {FilterDepartmentFK.ToString(CultureInfo.InvariantCulture)}");
                return DTO.MissingItemReport(dr);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<MissingItemReport>> ReadAllMissingItemReport(string UserNo, int DepartmentFK, int CurrencyCode)
        {
            try
            {
                SqlDataReader dr;
                // The result is the ALL query for this user, department and currency with no
                // further filter.
                dr = await Utils.V(MissingItemReport.ALL(UserNo, DepartmentFK, CurrencyCode));
                return DTO.MissingItemReport(dr);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<MissingItemReport>> SearchMissingItemReport(string UserNo, int DepartmentFK, int CurrencyCode, string WhereCondition = "")
        {
            // This check sits outside the try block; a rejected WhereCondition throws before any
            // query is built and is then appended verbatim.
            if (!IsFilterCondition(WhereCondition)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader dr;
                dr = await Utils.V(MissingItemReport.ALL(UserNo, DepartmentFK, CurrencyCode) +
                    WhereCondition);
                return DTO.MissingItemReport(dr);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<MissingItemReport>> ReadMissingItemReport(
            string ItemNo,
            string ItemMasterFK,
            string DateFrom,
            string DateTo,
            string UserNo
        )
        {
            try
            {
                // Each argument skips its check when its lowercase form equals Constants.NULL.
                // Otherwise ItemNo may hold at most 150 characters, and ToLower on a null argument
                // throws.
                if (ItemNo.ToLower() != Constants.NULL && ItemNo.Length > 150)
                {
                    throw new Exception(Constants.ItemNumberMaxTooLong);
                }
                // ItemMasterFK and UserNo must parse as int, and both dates must be accepted by
                // DateTime.TryParse. That parse uses the current culture, so the date formats
                // accepted depend on the server's settings.
                if (ItemMasterFK.ToLower() != Constants.NULL && int.TryParse(ItemMasterFK, out int allOK) == false)
                {
                    throw new Exception(DTO.ITEMMASTER_INVALID);
                }
                if (DateFrom.ToLower() != Constants.NULL && DateTime.TryParse(DateFrom, out DateTime dateOK) == false)
                {
                    throw new Exception("Invalid date from.");
                }
                if (DateTo.ToLower() != Constants.NULL && DateTime.TryParse(DateTo, out dateOK) == false)
                {
                    throw new Exception("Invalid date to.");
                }
                if (UserNo.ToLower() != Constants.NULL && int.TryParse(UserNo, out allOK) == false)
                {
                    throw new Exception(DTO.USER_INVALID);
                }

                SqlDataReader dr;
                // Every condition is joined with AND, so a row must match all five values. ItemNo
                // is quoted by SingleQuotesExceptNull, the dates are wrapped in single quotes as
                // given, and ItemMasterFK and UserNo are inserted bare. For example, ItemMasterFK
                // "7" gives "[ItemMasterFK] = 7".
                dr = await Utils.V($@"SELECT * FROM [missingitemreport] WHERE [missingitemreport].[ItemNo] = {Utils.SingleQuotesExceptNull(ItemNo)}" +
                    $@" AND [missingitemreport].[ItemMasterFK] = {ItemMasterFK}" +
                    $@" AND [missingitemreport].[CreatedOn] >= '{DateFrom}'" +
                    $@" AND [missingitemreport].[CreatedOn] <= '{DateTo}'" +
                    $@" AND [missingitemreport].[CreatedBy] = {UserNo}");

                return DTO.MissingItemReport(dr);
            }
            catch
            {
                throw;
            }
        }

        #endregion "MissingItemReport"





        #region "MissingItemReportAttachment"

        //CREATE
        public static async Task<List<MissingItemReportAttachment>> CreateMissingItemReportAttachment(MissingItemReportAttachment aMissingItemReportAttachment)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(aMissingItemReportAttachment, Utils.CrudAction.Create);
                // strAttributes holds the column list, strSQLValues the values and body the column
                // = value pairs for Utils.I. strValues is an AND-joined match condition.
                string strAttributes = "";
                string strValues = "";
                string strSQLValues = "";
                string temp = "";
                string body = "";
                // Only MissingItemReportFK and Filename are added to strValues, so those two
                // columns form the condition handed to Utils.I.
                temp = Utils.valNull(aMissingItemReportAttachment.MissingItemReportFK.ToString(CultureInfo.InvariantCulture), true);
                strSQLValues = strSQLValues + $@", {temp}";
                strValues = strValues + " AND "
                    + $" [missingitemreportattachment].[MissingItemReportFK] = {temp}";
                strAttributes += ", [MissingItemReportFK]";
                body = body + $@", [MissingItemReportFK] = {temp}";
                temp = Utils.valNull(aMissingItemReportAttachment.Filename);
                strSQLValues = strSQLValues + $@", {temp}";
                strValues = strValues + " AND "
                    + $" [missingitemreportattachment].[Filename] = {temp}";
                strAttributes += ", [Filename]";
                body = body + $@", [Filename] = {temp}";
                // From FileSize onward, columns go into the insert and update fragments only, not
                // into strValues.
                temp = Utils.valNull(aMissingItemReportAttachment.FileSize.ToString(), true);
                strSQLValues = strSQLValues + $@", {temp}";
                strAttributes += ", [FileSize]";
                body = body + $@", [FileSize] = {temp}";
                temp = Utils.valNull(aMissingItemReportAttachment.MimeType);
                strSQLValues = strSQLValues + $@", {temp}";
                strAttributes += ", [MimeType]";
                body = body + $@", [MimeType] = {temp}";
                temp = Utils.valNull(aMissingItemReportAttachment.Notes);
                strSQLValues = strSQLValues + $@", {temp}";
                strAttributes += ", [Notes]";
                body = body + $@", [Notes] = {temp}";
                temp = Utils.valNull(aMissingItemReportAttachment.AttachmentType.ToString(), true);
                strSQLValues = strSQLValues + $@", {temp}";
                strAttributes += ", [AttachmentType]";
                body = body + $@", [AttachmentType] = {temp}";
                temp = Utils.valNull(aMissingItemReportAttachment.CreatedBy.ToString(), true);
                strSQLValues = strSQLValues + $@", {temp}";
                strAttributes += ", [CreatedBy]";
                body = body + $@", [CreatedBy] = {temp}";
                temp = Utils.valNull(Utils.ToDateString(aMissingItemReportAttachment.CreatedOn));
                strSQLValues = strSQLValues + $@", {temp}";
                strAttributes += ", [CreatedOn]";
                body = body + $@", [CreatedOn] = {temp}";
                // UpdatedBy and UpdatedOn are always written as Constants.NULL and IsDeleted as
                // Constants.FALSE, whatever the object holds.
                temp = Constants.NULL;
                strSQLValues = strSQLValues + $@", {temp}";
                strAttributes += ", [UpdatedBy]";
                body = body + $@", [UpdatedBy] = {temp}";
                temp = Constants.NULL;
                strSQLValues = strSQLValues + $@", {temp}";
                strAttributes += ", [UpdatedOn]";
                body = body + $@", [UpdatedOn] = {temp}";
                temp = Constants.FALSE;
                strSQLValues = strSQLValues + $@", {temp}";
                strAttributes += ", [IsDeleted]";
                body = body + $@", [IsDeleted] = {temp}";




                SqlDataReader dr;
                // Substring(2) drops the first ", " from three fragments. Substring(5) drops the
                // leading " AND ", so strValues starts at "
                // [missingitemreportattachment].[MissingItemReportFK] = 3" for an FK of 3.
                dr = await Utils.I(
                    "MissingItemReportAttachment",
                    strAttributes.Substring(2),
                    strSQLValues.Substring(2),
                    body.Substring(2),
                    strValues.Substring(5)
                );

                return DTO.MissingItemReportAttachment(dr);
            }
            catch
            {
                throw;
            }
        }



        //UPDATE
        public static async Task<List<MissingItemReportAttachment>> UpdateMissingItemReportAttachment(MissingItemReportAttachment aMissingItemReportAttachment)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(aMissingItemReportAttachment, Utils.CrudAction.Edit);

                string body = "";
                string strValues = "";
                string strDBValues = "";
                string strCompareValues = "";

                // The object returned here supplies the stored value that each column below is
                // compared against.
                var dbaMissingItemReportAttachment = await CRUD.GetForUpdate(
                   aMissingItemReportAttachment
                );

                // Only EntryID goes into strValues, so it becomes the sole condition of the
                // update.
                strValues += $@" AND [missingitemreportattachment].[EntryID] = {Utils.valNull(aMissingItemReportAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true)}";



                //Column: MissingItemReportFK
                strCompareValues = Utils.valNull(aMissingItemReportAttachment.MissingItemReportFK.ToString(CultureInfo.InvariantCulture), true);
                // Only columns whose formatted value differs are added to body. For example, if
                // only FileSize goes from 10 to 12, body becomes ", [FileSize] = " followed by
                // valNull's text for 12. CreatedBy and CreatedOn are never compared, so an update
                // leaves them as stored.
                strDBValues = Utils.valNull(dbaMissingItemReportAttachment.MissingItemReportFK.ToString(CultureInfo.InvariantCulture), true);
                if (strCompareValues != strDBValues)
                    body = body + $@", [MissingItemReportFK] = {strCompareValues}";


                //Column: Filename
                strCompareValues = Utils.valNull(aMissingItemReportAttachment.Filename);
                strDBValues = Utils.valNull(dbaMissingItemReportAttachment.Filename);
                if (strCompareValues != strDBValues)
                    body = body + $@", [Filename] = {strCompareValues}";


                //Column: FileSize
                strCompareValues = Utils.valNull(aMissingItemReportAttachment.FileSize.ToString(), true);
                strDBValues = Utils.valNull(dbaMissingItemReportAttachment.FileSize.ToString(), true);
                if (strCompareValues != strDBValues)
                    body = body + $@", [FileSize] = {strCompareValues}";


                //Column: MimeType
                strCompareValues = Utils.valNull(aMissingItemReportAttachment.MimeType);
                strDBValues = Utils.valNull(dbaMissingItemReportAttachment.MimeType);
                if (strCompareValues != strDBValues)
                    body = body + $@", [MimeType] = {strCompareValues}";


                //Column: Notes
                strCompareValues = Utils.valNull(aMissingItemReportAttachment.Notes);
                strDBValues = Utils.valNull(dbaMissingItemReportAttachment.Notes);
                if (strCompareValues != strDBValues)
                    body = body + $@", [Notes] = {strCompareValues}";


                //Column: AttachmentType
                strCompareValues = Utils.valNull(aMissingItemReportAttachment.AttachmentType.ToString(), true);
                strDBValues = Utils.valNull(dbaMissingItemReportAttachment.AttachmentType.ToString(), true);
                if (strCompareValues != strDBValues)
                    body = body + $@", [AttachmentType] = {strCompareValues}";


                //Column: UpdatedBy
                strCompareValues = Utils.valNull(aMissingItemReportAttachment.UpdatedBy.ToString(), true);
                strDBValues = Utils.valNull(dbaMissingItemReportAttachment.UpdatedBy.ToString(), true);
                if (strCompareValues != strDBValues)
                    body = body + $@", [UpdatedBy] = {strCompareValues}";


                //Column: UpdatedOn
                strCompareValues = Utils.valNull(Utils.ToDateString(aMissingItemReportAttachment.UpdatedOn));
                strDBValues = Utils.valNull(Utils.ToDateString(dbaMissingItemReportAttachment.UpdatedOn));
                if (strCompareValues != strDBValues)
                    body = body + $@", [UpdatedOn] = {strCompareValues}";


                //Column: IsDeleted
                strCompareValues = Utils.valNull(aMissingItemReportAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                strDBValues = Utils.valNull(dbaMissingItemReportAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (strCompareValues != strDBValues)
                    body = body + $@", [IsDeleted] = {strCompareValues}";
                // With no differing column, null is returned and no statement is sent.
                if (body == "") 
                { 
                    return null;
                }


                SqlDataReader dr;
                // With one condition, Substring(5) leaves "[missingitemreportattachment].[EntryID]
                // = 5" for EntryID 5. The Replace turns any later " AND " into " WHERE ".
                dr = await Utils.K(
                    "MissingItemReportAttachment",
                    body.Substring(2),
                    strValues.Substring(5).Replace(" AND ", " WHERE ")
                );
                return DTO.MissingItemReportAttachment(dr);
            }
            catch
            {
                throw;
            }
        }


        //DELETE
        public static async Task<int> DeleteMissingItemReportAttachment(MissingItemReportAttachment aMissingItemReportAttachment)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(aMissingItemReportAttachment, Utils.CrudAction.Delete);
                string strValues = "";

                // GetForUpdate is awaited before the delete is built, so any exception it raises
                // stops the delete.
                var dbaMissingItemReportAttachment = await CRUD.GetForUpdate(
                   aMissingItemReportAttachment
                );

                string strSingleQuote = null;
                // The EntryID digits form the only condition; an int's text is never empty, so it
                // is used as written.
                strSingleQuote = aMissingItemReportAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(strSingleQuote)) strSingleQuote = Constants.NULL;
                strValues += $@" AND [missingitemreportattachment].[EntryID] = {strSingleQuote}";

                // Trimming " AND " leaves the bare EntryID condition. The count from Utils.M is
                // returned unchanged.
                return await Utils.M("MissingItemReportAttachment",
                    strValues.Substring(5).Replace(" AND ", " WHERE "));
            }
            catch
            {
                throw;
            }
        }

        #endregion "MissingItemReportAttachment"
    }
}
