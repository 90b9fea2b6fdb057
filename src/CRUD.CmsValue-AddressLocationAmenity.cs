/*
 * Reads CmsValue rows in several filtered and paged forms, checks a sent CmsValue against its
 * stored row before a change, and inserts AddressLocationAmenity rows. SQL text is assembled from
 * fragments that OTWB.B returns for numeric keys, joined with caller values. It is run through
 * Utils.V or Utils.I and mapped to lists by DTO methods. VALIDATE_CmsValueAsync relies on
 * CmsValue(int) to load the stored row, and the string overloads check raw values before splicing
 * them in.
 */
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region Post WihtOut Files

        #region Post
        /// <summary>
        /// Throws unless exactly one row has the sent EntryID and its SysRowVersion still matches;
        /// the stored row, not the sent one, is returned. When the sent UpdatedBy differs from the
        /// stored CreatedBy, an empty Config lookup for the updater leads to a UserData lookup.
        /// Only an active, non-deleted match there triggers the DataTable check.
        /// </summary>
        public static async Task<CmsValue> VALIDATE_CmsValueAsync(CmsValue cmsValue)
        {



            List<CmsValue> entries = await CRUD.CmsValue(cmsValue.EntryID);



            if (entries == null || entries.Count != 1) throw new Exception(OTWB.B(1492669));
            var oldValue = entries[0];
            if (oldValue.SysRowVersion != cmsValue.SysRowVersion) throw new Exception(OTWB.B(1492740));



            //validate that the user has access
            if (cmsValue.UpdatedBy.HasValue && oldValue.CreatedBy.HasValue && oldValue.CreatedBy.Value != cmsValue.UpdatedBy.Value)
            {
                //validate that the user has access
                List<Config> validateAccessFlag = await DTO.Config(OTWB.B(14533) + cmsValue.UpdatedBy.Value + OTWB.B(14705));
                // Any Config row for the updater skips every further check.
                if (validateAccessFlag == null || validateAccessFlag.Count == 0)
                {
                    // Missing session values fall back to OTWB.B(1525), the same text that the
                    // string CmsValue overload compares its arguments against.
                    List<UserData> userData = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + oldValue.CreatedBy.Value.ToString() + OTWB.B(16452) + 1 + OTWB.B(16477) + 1);


                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {

                        // Only the first cell of the first row is read; no rows, or a cell equal
                        // to OTWB.B(1534), refuses the change.
                        DataTable dt = await MyCode.Utils.GetDTAsync(OTWB.B(1492892) + cmsValue.UpdatedBy.Value + OTWB.B(2226) + oldValue.CreatedBy.Value + OTWB.B(1492969), false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }

                    }

                }
            }



            return oldValue;
        }



        #endregion

        #region CmsValue
        /// <summary>
        /// Returns the default page with an empty name filter.
        /// </summary>
        public async static Task<List<CmsValue>> CmsValue()
        {

            var DR = await Utils.V(Models.CmsValue.ALL( "", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.CmsValue(DR);
        }





        public async static Task<List<CmsValue>> CmsValue(int EntryID)
        {

            // The id is formatted with the invariant culture, so the SQL text holds plain digits.
            var DR = await Utils.V(OTWB.B(1998526) + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.CmsValue(DR);
        }





        /// <summary>
        /// Each argument either equals OTWB.B(1525) after lowering, which skips its check, or must
        /// pass that check. Name may hold at most 800 characters, ValueInt must parse as an int,
        /// and ValueDecimal as a decimal with an optional leading sign and point in the invariant
        /// culture, so -12.5 passes while 1,000 and 1e3 fail. ValueString only has to be non-null,
        /// and a null Name, ValueInt or ValueDecimal throws on ToLower.
        /// </summary>
        public async static Task<List<CmsValue>> CmsValue(string Name, string ValueInt, string ValueDecimal, string ValueString)
        {
            if (Name.ToLower() != OTWB.B(1525) && Name.Length > 800)
            {
                throw new Exception(OTWB.B(1998583));
            }
            if (ValueInt.ToLower() != OTWB.B(1525) && !int.TryParse(ValueInt, out _))
            {
                throw new Exception(OTWB.B(1997152));
            }
            if (ValueDecimal.ToLower() != OTWB.B(1525) && !decimal.TryParse(ValueDecimal, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out _))
            {
                throw new Exception(OTWB.B(1997241));
            }
            if (ValueString == null)
            {
                throw new Exception(OTWB.B(1997330));
            }

            // ValueInt and ValueDecimal are spliced in as given, while Name and ValueString pass
            // through Utils.SingleQuotesExceptNull.
            var DR = await Utils.V(OTWB.B(1998696) + Utils.SingleQuotesExceptNull(Name) + OTWB.B(1997526) + ValueInt + OTWB.B(1997597) + ValueDecimal + OTWB.B(1997676) + Utils.SingleQuotesExceptNull(ValueString) + OTWB.B(1508159));

            return DTO.CmsValue(DR);
        }



        /// <summary>
        /// Name goes to Models.CmsValue.ALL together with the page number and size, with no check
        /// here.
        /// </summary>
        public async static Task<List<CmsValue>> CmsValue(string Name, int CurrentPage, int PageSize)
        {
            var DR = await Utils.V( Models.CmsValue.ALL( Name, CurrentPage, PageSize));

            return DTO.CmsValue(DR);
        }



        public async static Task<List<CmsValue>> CmsValue(string Name, int CurrentPage, int PageSize, string Filter)
        {
            // The filter text is appended after the paged query, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var DR = await Utils.V(Models.CmsValue.ALL(Name, CurrentPage, PageSize) + Filter);

            return DTO.CmsValue(DR);
        }









        #endregion


        #region CmsCodeValue
        /// <summary>
        /// FieldName is inserted into the SQL as a column, so IsColumnName must accept it;
        /// otherwise an ArgumentException naming FieldName is thrown. FieldValue is formatted with
        /// the invariant culture.
        /// </summary>
        public async static Task<List<CmsValue>> CmsCodeValue(string Name, string FieldName, int FieldValue, int CurrentPage, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var DR = await Utils.V(Models.CmsValue.ALL( Name, CurrentPage, PageSize) + OTWB.B(1493668) + FieldName + OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.CmsValue(DR);
        }










        #endregion


        #region AddressLocationAmenity

        /// <summary>
        /// Inserts one row and returns what DTO.AddressLocationAmenity maps from the reader that
        /// Utils.I returns. For each column, parameterName gets a name fragment, parameterSqlType
        /// gets the value itself, and parameterList gets a fragment plus the value. Only
        /// AddressLocationFK, AmenityFK, OwnedBy and DateInstalled also add to ValuesList, which
        /// becomes the last argument of Utils.I.
        /// </summary>
        public async static Task<List<AddressLocationAmenity>> AddressLocationAmenity(AddressLocationAmenity addressLocationAmenity)
        {

            // Validation comes first, so a rejection thrown there stops the insert before any SQL
            // text is built.
            await BusinessLogic.ValidateBeforePost(addressLocationAmenity, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string parameterName = "";
            string ValuesList = "";
            string parameterValue = "";
            string parameterSqlType = "";
            string parameterList = "";

            #region AddressLocationFK
            // Numeric columns use valNull with true. AddressLocationFK, AmenityFK and OwnedBy
            // format with the invariant culture, while Capacity, BillDetailsFK and CreatedBy call
            // ToString() with no culture.
            parameterValue = Utils.valNull(addressLocationAmenity.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            ValuesList += (OTWB.B(1562190) + parameterValue);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1562241);
            parameterList += (OTWB.B(1562280) + parameterValue);
            #endregion

            #region AmenityFK
            parameterValue = Utils.valNull(addressLocationAmenity.AmenityFK.ToString(CultureInfo.InvariantCulture), true);
            ValuesList += (OTWB.B(1712760) + parameterValue);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1712795);
            parameterList += (OTWB.B(1712818) + parameterValue);
            #endregion

            #region Capacity
            parameterValue = Utils.valNull(addressLocationAmenity.Capacity.ToString(), true);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1712847);
            parameterList += (OTWB.B(1712868) + parameterValue);
            #endregion

            #region OwnedBy
            parameterValue = Utils.valNull(addressLocationAmenity.OwnedBy.ToString(CultureInfo.InvariantCulture), true);
            ValuesList += (OTWB.B(1998803) + parameterValue);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1998834);
            parameterList += (OTWB.B(1998853) + parameterValue);
            #endregion

            #region DateInstalled
            parameterValue = Utils.valNull(Utils.ToDateString(addressLocationAmenity.DateInstalled));
            ValuesList += (OTWB.B(1998878) + parameterValue);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1998921);
            parameterList += (OTWB.B(1998952) + parameterValue);
            #endregion

            #region DateRemoved
            parameterValue = Utils.valNull(Utils.ToDateString(addressLocationAmenity.DateRemoved));
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1713000);
            parameterList += (OTWB.B(1713027) + parameterValue);
            #endregion

            #region BillDetailsFK
            parameterValue = Utils.valNull(addressLocationAmenity.BillDetailsFK.ToString(), true);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1547161);
            parameterList += (OTWB.B(1547192) + parameterValue);
            #endregion

            #region Notes
            parameterValue = Utils.valNull(addressLocationAmenity.Notes);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1493949);
            parameterList += (OTWB.B(1493964) + parameterValue);
            #endregion

            #region SerialNo
            parameterValue = Utils.valNull(addressLocationAmenity.SerialNo);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1998989);
            parameterList += (OTWB.B(1999010) + parameterValue);
            #endregion

            #region CreatedBy
            parameterValue = Utils.valNull(addressLocationAmenity.CreatedBy.ToString(), true);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1492285);
            parameterList += (OTWB.B(1492308) + parameterValue);
            #endregion

            #region CreatedOn
            parameterValue = Utils.valNull(Utils.ToDateString(addressLocationAmenity.CreatedOn));
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1492337);
            parameterList += (OTWB.B(1492360) + parameterValue);
            #endregion

            #region UpdatedBy
            // UpdatedBy and UpdatedOn are always set to OTWB.B(1525) on insert, whatever the sent
            // record holds.
            parameterValue = OTWB.B(1525);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1492389);
            parameterList += (OTWB.B(1492412) + parameterValue);
            #endregion

            #region UpdatedOn
            parameterValue = OTWB.B(1525);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1492441);
            parameterList += (OTWB.B(1492464) + parameterValue);
            #endregion

            #region SysRowVersion
            // SysRowVersion is likewise fixed to OTWB.B(1534) rather than taken from the record.
            parameterValue = OTWB.B(1534);
            parameterSqlType += (OTWB.B(2226) + parameterValue);
            parameterName += OTWB.B(1492493);
            parameterList += (OTWB.B(1492516) + parameterValue);
            #endregion


            // Substring(2) on three lists and Substring(5) on ValuesList assume the first entry's
            // leading separator is two or five characters long. The Replace is applied to
            // ValuesList alone.
            var DR = await Utils.I(OTWB.B(1999037), parameterName.Substring(2), parameterSqlType.Substring(2), parameterList.Substring(2), ValuesList.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.AddressLocationAmenity(DR);
        }



        #endregion

        #endregion
    }
}
