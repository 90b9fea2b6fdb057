/*
 * Inserts a SocialPreferenceType after validating it. Four strings grow in parallel: column names,
 * values, "name = value" pairs and a notification text. Each field block adds a leading separator,
 * and a single Substring at the end removes it. Utils.I receives the four strings, and its reader
 * is mapped by DTO.SocialPreferenceType.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<SocialPreferenceType>> CreateAsync(SocialPreferenceType row)
        {
            string strFieldsNames = "", notification = "", strFields = "", strValues = "", strValidFieldsNames = "";

            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Create);

            // Only the name goes into the notification. Its " AND " prefix is five characters,
            // which Substring(5) removes, so the text becomes "SocialPreferenceTypeName = value".
            strFields = Utils.valNull(row.SocialPreferenceTypeName);
            notification = notification + @" AND SocialPreferenceTypeName = " + strFields;
            strValues = strValues + ", " + strFields;
            strFieldsNames += @", SocialPreferenceTypeName";
            strValidFieldsNames = strValidFieldsNames + @", SocialPreferenceTypeName = " + strFields;

            strFields = Utils.valNull(row.CreatedBy.ToString(), true);
            strValues = strValues + ", " + strFields;
            strFieldsNames += @", CreatedBy";
            strValidFieldsNames = strValidFieldsNames + @", CreatedBy = " + strFields;

            strFields = Utils.valNull(Utils.ToDateString(row.CreatedOn));
            strValues = strValues + ", " + strFields;
            strFieldsNames += @", CreatedOn";
            strValidFieldsNames = strValidFieldsNames + @", CreatedOn = " + strFields;

            // The status flags are fixed: every new row starts active, not deleted and not closed,
            // whatever the incoming row holds.
            strFields = "1";
            strValues = strValues + ", " + strFields;
            strFieldsNames += @", IsActive";
            strValidFieldsNames = strValidFieldsNames + @", IsActive = " + strFields;

            strFields = "0";
            strValues = strValues + ", " + strFields;
            strFieldsNames += @", IsDeleted";
            strValidFieldsNames = strValidFieldsNames + @", IsDeleted = " + strFields;

            strFields = "0";
            strValues = strValues + ", " + strFields;
            strFieldsNames += @", IsClosed";
            strValidFieldsNames = strValidFieldsNames + @", IsClosed = " + strFields;


            // Substring(2) removes the leading ", " from each list; for example, ", A, B" becomes
            // "A, B". The fixed blocks always append something, so the strings are never too
            // short.
            SqlDataReader dr = await Utils.I(@"SocialPreferenceType", strFieldsNames.Substring(2), strValues.Substring(2),
                                        strValidFieldsNames.Substring(2), notification.Substring(5).Replace("{{", "{"));

            return DTO.SocialPreferenceType(dr);
        }
    }
}
