/*
 * Builds the SQL text for one building-attachment record and hands it to Utils.I. Four strings
 * grow side by side: the column list, the value list, a SET list, and a match condition that uses
 * only LucBuildingFK and Filename. The reader Utils.I returns is mapped into a list by
 * DTO.LucBuildingAttachment.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<LucBuildingAttachment>> Post(Models.LucBuildingAttachment R)
        {
            // Validation is awaited before any SQL text is built, so a record that fails it never
            // reaches the query strings.
            await BusinessLogic.ValidateBeforePost(R, CrudAction.Create);

            string SQLFieldNames = string.Empty;
            string SQLFieldsSet = string.Empty;
            string SQLFieldsValues = string.Empty;
            string SQLFieldsValues2 = string.Empty;
            SQLFieldNames = "";
            SQLFieldsValues = "";
            SQLFieldsValues2 = "";
            SQLFieldsSet = "";
            string ValueToAdd = string.Empty;
            // Every piece starts with ", " or " AND ", so the first separator can be cut off once
            // at the end. LucBuildingFK is formatted with InvariantCulture so its digits do not
            // depend on the server's locale.
            ValueToAdd = (MyCode.Utils.valNull(R.LucBuildingFK.ToString(CultureInfo.InvariantCulture), true));
            SQLFieldsValues2 += " AND LucBuildingFK = " + ValueToAdd;
            SQLFieldsValues += ", " + ValueToAdd;
            SQLFieldNames += ", LucBuildingFK";
            SQLFieldsSet += ", LucBuildingFK = " + ValueToAdd;
            ValueToAdd = (MyCode.Utils.valNull(R.Filename));
            // Only LucBuildingFK and Filename go into the match condition; the later columns add
            // only to the column, value and SET lists.
            SQLFieldsValues2 += " AND Filename = " + ValueToAdd;
            SQLFieldsValues += ", " + ValueToAdd;
            SQLFieldNames += ", Filename";
            SQLFieldsSet += ", Filename = " + ValueToAdd;
            ValueToAdd = (MyCode.Utils.valNull(R.FileSize.ToString(), true));
            // The column list and the value list must grow in the same order, because position
            // pairs each column with its value.
            SQLFieldsValues += ", " + ValueToAdd;
            SQLFieldNames += ", FileSize";
            SQLFieldsSet += ", FileSize = " + ValueToAdd;
            ValueToAdd = (MyCode.Utils.valNull(R.MimeType));
            SQLFieldsValues += ", " + ValueToAdd;
            SQLFieldNames += ", MimeType";
            SQLFieldsSet += ", MimeType = " + ValueToAdd;
            ValueToAdd = (MyCode.Utils.valNull(R.Notes));
            SQLFieldsValues += ", " + ValueToAdd;
            SQLFieldNames += ", [Notes]";
            SQLFieldsSet += ", [Notes] = " + ValueToAdd;
            ValueToAdd = (MyCode.Utils.valNull(R.AttachmentType.ToString(), true));
            SQLFieldsValues += ", " + ValueToAdd;
            SQLFieldNames += ", AttachmentType";
            SQLFieldsSet += ", AttachmentType = " + ValueToAdd;
            ValueToAdd = (MyCode.Utils.valNull(R.CreatedBy.ToString(), true));
            SQLFieldsValues += ", " + ValueToAdd;
            SQLFieldNames += ", CreatedBy";
            SQLFieldsSet += ", CreatedBy = " + ValueToAdd;
            ValueToAdd = (MyCode.Utils.valNull(Utils.ToDateString(R.CreatedOn)));
            SQLFieldsValues += ", " + ValueToAdd;
            SQLFieldNames += ", CreatedOn";
            SQLFieldsSet += ", CreatedOn = " + ValueToAdd;
            ValueToAdd = "";
            SQLFieldsValues += ", " + ValueToAdd;
            SQLFieldNames += ", CreatedWorkStation";
            SQLFieldsSet += ", CreatedWorkStation = " + ValueToAdd;
            ValueToAdd = "null";
            SQLFieldsValues += ", " + ValueToAdd;
            SQLFieldNames += ", UpdatedWorkstation";
            SQLFieldsSet += ", UpdatedWorkstation = " + ValueToAdd;
            ValueToAdd = "False";
            SQLFieldsValues += ", " + ValueToAdd;
            SQLFieldNames += ", IsActive";
            SQLFieldsSet += ", IsActive = " + ValueToAdd;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND LucBuildingFK = 7 AND Filename = NULL" becomes "LucBuildingFK = 7 AND
            // Filename IS NULL", since an SQL "= NULL" comparison never matches.
            SqlDataReader _SqlDataReader = await MyCode.Utils.I("tblLucBuildingAttachment", SQLFieldNames.Substring(2), SQLFieldsValues.Substring(2), SQLFieldsSet.Substring(2), SQLFieldsValues2.Substring(5).Replace(" = NULL", " IS NULL"));
            return DTO.LucBuildingAttachment(_SqlDataReader);
        }

    }
}
