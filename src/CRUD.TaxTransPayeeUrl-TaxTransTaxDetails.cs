using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region default_Retreive

        /// <summary>
        /// Returns the default page of TaxTransPayeeUrl rows with an empty filter.
        /// </summary>
        public async static Task<List<TaxTransPayeeUrl>> TaxTransPayeeUrl()
        {
            SqlDataReader sdr = await V(ErpWeb.Services.Models.TaxTransPayeeUrl.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxTransPayeeUrl(sdr);
        }

        #endregion

        #region default_Retreive

        /// <summary>
        /// Appends EntryID in invariant culture to fixed text; UpdateBE reloads the stored row
        /// through this overload.
        /// </summary>
        public async static Task<List<TaxTransPayeeUrl>> TaxTransPayeeUrl(int EntryID)
        {
            SqlDataReader sdr = await V(B(1872364) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransPayeeUrl(sdr);
        }

        #endregion

        #region default_CreateBE

        /// <summary>
        /// top must equal the B(1525) text when lower-cased or parse as an int; where and orderby
        /// must each equal that text or be at most 250 characters. A null argument throws at
        /// ToLower.
        /// </summary>
        private async static Task<List<TaxTransPayeeUrl>> CreateBE(string top, string where, string orderby)
        {
            if (!(top.ToLower() == B(1525) || int.TryParse(top, out int y)))
            {
                throw new Exception(B(1871848));
            }
            if (!(where.ToLower() == B(1525) || where.Length <= 250))
            {
                throw new Exception(B(1872483));
            }
            if (!(orderby.ToLower() == B(1525) || orderby.Length <= 250))
            {
                throw new Exception(B(1872619));
            }
            // where and orderby pass through SingleQuotesExceptNull before being joined between B
            // texts.
            SqlDataReader sdr = await V(B(1872753) + (top) + B(1872889) + SingleQuotesExceptNull(where) + B(1872974) + SingleQuotesExceptNull(orderby) + B(1504343));
            return DTO.TaxTransPayeeUrl(sdr);
        }

        #endregion

        #region default_Retreive

        public async static Task<List<TaxTransPayeeUrl>> TaxTransPayeeUrl(string where, int pageNumber, int pageSize)
        {
            SqlDataReader sdr = await V(ErpWeb.Services.Models.TaxTransPayeeUrl.ALL(where, pageNumber, pageSize));
            return DTO.TaxTransPayeeUrl(sdr);
        }

        #endregion

        #region default_Retreive

        public async static Task<List<TaxTransPayeeUrl>> TaxTransPayeeUrl(string where, string fieldName, int fieldValue, int pageNumber, int pageSize)
        {
            // fieldValue is written as an invariant-culture integer after fieldName.
            SqlDataReader sdr = await V(ErpWeb.Services.Models.TaxTransPayeeUrl.ALL(where, pageNumber, pageSize) + B(1493668) + fieldName + B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransPayeeUrl(sdr);
        }

        #endregion

        #region default_Retreive

        public async static Task<List<TaxTransPayeeUrl>> TaxTransPayeeUrl(string where, int pageNumber, int pageSize, string orderBy)
        {
            // orderBy is appended only after IsFilterCondition accepts it, otherwise "Invalid
            // filter" is thrown.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await V(ErpWeb.Services.Models.TaxTransPayeeUrl.ALL(where, pageNumber, pageSize) + orderBy);
            return DTO.TaxTransPayeeUrl(sdr);
        }

        #endregion

        #region default_UpdateBE

        /// <summary>
        /// Reloads the stored row by EntryID, then applies the same three checks in the same order
        /// as TaxTransPayeeNubanCheckChange.
        /// </summary>
        private async static Task<TaxTransPayeeUrl> UpdateBE(TaxTransPayeeUrl obj)
        {

            var TaxTransPayeeUrlLocal = await TaxTransPayeeUrl(obj.EntryID);

            // Exactly one stored row is required; null, zero or several rows throw.
            if (TaxTransPayeeUrlLocal == null || TaxTransPayeeUrlLocal.Count != 1)
            {
                throw new Exception(B(1492669));
            }

            TaxTransPayeeUrl _TaxTransPayeeUrl = TaxTransPayeeUrlLocal[0];

            // A differing SysRowVersion means the caller's copy is older than the stored row, so
            // the write is refused.
            if (_TaxTransPayeeUrl.SysRowVersion != obj.SysRowVersion)
            {
                throw new Exception(B(1492740));
            }

            // The ownership rule runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ.
            if (obj.UpdatedBy.HasValue && _TaxTransPayeeUrl.CreatedBy.HasValue && _TaxTransPayeeUrl.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                var ConfigLocal = await DTO.Config(B(14533) + obj.UpdatedBy.Value.ToString() + B(14705));


                // Any Config row found for the updating user skips the creator check entirely.
                if (ConfigLocal == null || ConfigLocal.Count == 0)
                {
                    var UserDataLocal = await DTO.UserData(B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + _TaxTransPayeeUrl.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString());

                    // Only an active, non-deleted creator leads to the permission query.
                    if (UserDataLocal != null && UserDataLocal.Count > 0 && UserDataLocal[0].IsActive && !UserDataLocal[0].IsDeleted)
                    {
                        DataTable var_DataTable = await Utils.GetDTAsync(B(1492892) + obj.UpdatedBy.Value.ToString() + B(2226) + _TaxTransPayeeUrl.CreatedBy.Value.ToString() + B(1492969), false, "", "");
                        // A null table, no rows, or a first cell equal to the B(1534) text throws.
                        if (var_DataTable == null || var_DataTable.Rows.Count == 0 || var_DataTable.Rows[0][0].ToString() == B(1534))
                        {
                            throw new Exception(B(1492988));
                        }
                    }

                }

            }
            return _TaxTransPayeeUrl;
        }

        #endregion 

        #region default_Create

        /// <summary>
        /// Inserts TaxTransTaxDetails; TaxTransPayeeFK and TaxTransTaxTypeFK build uniqueCheck,
        /// while the other fields go only into columns, values and updateSet.
        /// </summary>
        public async static Task<List<TaxTransTaxDetails>> Create(TaxTransTaxDetails obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            string columns = "";
            string uniqueCheck = "";
            string value = "";
            string values = "";
            string updateSet = "";

            value = valNull(obj.TaxTransPayeeFK.ToString(CultureInfo.InvariantCulture), true);
            uniqueCheck = uniqueCheck + B(1871490) + value;
            values = values + B(2226) + value;
            columns += B(1871537);
            updateSet = updateSet + B(1871572) + value;

            value = valNull(obj.TaxTransTaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            uniqueCheck = uniqueCheck + B(1873067) + value;
            values = values + B(2226) + value;
            columns += B(1873118);
            updateSet = updateSet + B(1873157) + value;

            // IsPayerLiable is kept out of uniqueCheck, so two rows differing only in it match the
            // same condition.
            value = valNull(obj.IsPayerLiable.ToString(CultureInfo.InvariantCulture), true);
            values = values + B(2226) + value;
            columns += B(1869971);
            updateSet = updateSet + B(1870002) + value;

            value = valNull(obj.CreatedBy.ToString(), true);
            values = values + B(2226) + value;
            columns += B(1492285);
            updateSet = updateSet + B(1492308) + value;

            value = valNull(ToDateString(obj.CreatedOn));
            values = values + B(2226) + value;
            columns += B(1492337);
            updateSet = updateSet + B(1492360) + value;

            // UpdatedBy and UpdatedOn take the B(1525) text and IsDeleted the B(1534) text, not
            // values from obj.
            value = B(1525);
            values = values + B(2226) + value;
            columns += B(1492389);
            updateSet = updateSet + B(1492412) + value;

            value = B(1525);
            values = values + B(2226) + value;
            columns += B(1492441);
            updateSet = updateSet + B(1492464) + value;

            value = B(1534);
            values = values + B(2226) + value;
            columns += B(1492493);
            updateSet = updateSet + B(1492516) + value;

            // Substring(2) and Substring(5) strip leading separators, so the B texts that begin
            // each piece must open with separators of exactly those lengths.
            SqlDataReader sdr = await I(B(1873202), columns.Substring(2), values.Substring(2), updateSet.Substring(2), uniqueCheck.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.TaxTransTaxDetails(sdr);
        }

        #endregion
    }
}
