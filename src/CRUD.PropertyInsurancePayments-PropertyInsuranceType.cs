/*
 * Loads insurance payment records by id, filter, sort and page, and inserts or updates insurance
 * type records by building SQL text piece by piece. Reads pass a query to Utils.V and map the
 * resulting reader through DTO. Writes first call BusinessLogic.ValidateBeforePost, then hand
 * column, value, assignment and condition strings to Utils.I or Utils.K. Edit and Update both
 * reload the stored row and require an unchanged SysRowVersion. When the updater is not the
 * creator they also require a permission check, which Update gets from CheckPropertyInsuranceType
 * in the same partial class.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Writes nothing: it reloads the stored payment and returns it only if obj may be applied
        /// to it. It throws when the id does not match exactly one row, when SysRowVersion differs,
        /// or when a different user edits and the permission query refuses. If the creator's user
        /// record is missing, inactive or deleted, no permission query runs and the stored row is
        /// returned. Unlike CheckPropertyInsuranceType, there is no config lookup that lets the
        /// edit through early.
        /// </summary>
        static public async Task<PropertyInsurancePayments> Edit(PropertyInsurancePayments obj)
        {
            List<PropertyInsurancePayments> LSTRet = null;

            LSTRet = await PropertyInsurancePayments(obj.EntryID);

            // Zero rows and duplicate rows both count as not found.
            if ((LSTRet == null) || (LSTRet.Count != 1))
                throw new Exception(BLL.T(15502));

            PropertyInsurancePayments System = LSTRet[0];

            // The caller must send back the SysRowVersion it read; any write in between makes the
            // versions differ.
            if (System.SysRowVersion != obj.SysRowVersion)
                throw new Exception(BLL.T(15543));

            // no security checks on self
            if ((obj.UpdatedBy != null) && (System.CreatedBy != null) &&
                (System.CreatedBy.Value != obj.UpdatedBy.Value))
            {
                List<UserData> LST = null;
                // The key for the creator's user record is built from the session user id, the
                // session id (each with a fixed fallback when missing) and the creator's id.
                string sKey = BLL.T(11286) + Utils.GetSessionValue(Sessions.UserEntryID, BLL.T(11448)) + BLL.T(14351) +
                    Utils.GetSessionValue(Sessions.SessionID, BLL.T(11448)) + BLL.T(11288)
                    + System.CreatedBy.Value.ToString() + BLL.T(11480) + "1" + BLL.T(11481) + "1";
                LST = await DTO.UserData(sKey);

                if ((LST != null) && (LST.Count > 0) && LST[0].IsActive && (!LST[0].IsDeleted))
                {
                    DataTable DT = null;
                    // The permission query takes the updater id first and the creator id second;
                    // an empty result, or a first cell equal to a fixed constant, throws.
                    DT = await Utils.GetDTAsync(BLL.T(15520) + obj.UpdatedBy.Value.ToString() + BLL.T(15529)
                        + System.CreatedBy.Value.ToString() + BLL.T(15531), false);

                    if ((DT == null) || (DT.Rows.Count == 0) || (DT.Rows[0][0].ToString() == BLL.T(11489)))
                    {
                        throw new Exception(BLL.T(15552));
                    }
                    DT = null;
                }
                LST = null;
            }

            return System;
        }

        // get all PropertyInsurancePayments
        static public async Task<List<PropertyInsurancePayments>> PropertyInsurancePayments()
        {
            // Returns only the first page, using Utils' default page number and page size.
            SqlDataReader DR = await Utils.V(Models.PropertyInsurancePayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PropertyInsurancePayments(DR);
        }

        /// <summary>
        /// Returns a list even for a single id; Edit requires it to hold exactly one element.
        /// </summary>
        static public async Task<List<PropertyInsurancePayments>> PropertyInsurancePayments(int _EntryID)
        {
            SqlDataReader DR = await Utils.V(BLL.T(15575) + _EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PropertyInsurancePayments(DR);
        }

        static public async Task<List<PropertyInsurancePayments>> PropertyInsurancePayments(string _Filter, string _SortExpression)
        {
            // Filter and sort text are spliced between fixed pieces as given; only the overload
            // that takes the expression last runs IsFilterCondition.
            SqlDataReader DR = await Utils.V(BLL.T(15578) + _Filter + BLL.T(15587) + _SortExpression);
            return DTO.PropertyInsurancePayments(DR);
        }

        /// <summary>
        /// The caller's values go straight into ALL's page and page-size positions.
        /// </summary>
        static public async Task<List<PropertyInsurancePayments>> PropertyInsurancePayments(string _Filter, int _SkipCount, int _PageSize)
        {
            SqlDataReader DR = await Utils.V(Models.PropertyInsurancePayments.ALL(_Filter, _SkipCount, _PageSize));
            return DTO.PropertyInsurancePayments(DR);
        }

        static public async Task<List<PropertyInsurancePayments>> PropertyInsurancePayments(string _Filter, string _SortExpression, int _SortOrder, int _SkipCount, int _PageSize)
        {
            // The sort expression and numeric order are appended after the paged query; the order
            // uses the invariant culture, so locale settings cannot change its digits.
            SqlDataReader DR = await Utils.V(Models.PropertyInsurancePayments.ALL(_Filter, _SkipCount, _PageSize) + BLL.T(15589) + _SortExpression
                + BLL.T(15591) + _SortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.PropertyInsurancePayments(DR);
        }

        static public async Task<List<PropertyInsurancePayments>> PropertyInsurancePayments(string _Filter, int _SkipCount, int _PageSize, string _SortExpression)
        {
            // If the expression fails IsFilterCondition, an "Invalid filter" exception is thrown
            // before any database call.
            if (!IsFilterCondition(_SortExpression)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(Models.PropertyInsurancePayments.ALL(_Filter, _SkipCount, _PageSize) + _SortExpression);
            return DTO.PropertyInsurancePayments(DR);
        }

        // save new PropertyInsuranceType
        static public async Task<List<PropertyInsuranceType>> Save(PropertyInsuranceType adminObj)
        {
            SqlDataReader DR;
            string K = "";
            string Q = "";
            string S = "";
            string V = "";
            string U = "";

            // If validation throws, nothing is inserted.
            await BusinessLogic.ValidateBeforePost(adminObj, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            K = "";
            Q = "";
            S = "";
            V = "";
            U = "";

            // Each field adds to four strings that fill Utils.I's column, value, assignment and
            // condition positions, as in the attachment insert; only InsuranceTypeName also goes
            // into the condition string Q.
            S = Utils.valNull(adminObj.InsuranceTypeName);
            Q = Q + BLL.T(11225) + S;
            V = V + BLL.T(15529) + S;
            K = K + BLL.T(14706);
            U = U + BLL.T(14699) + S;

            S = Utils.valNull(adminObj.CreatedBy.ToString(), true);
            V = V + BLL.T(15529) + S;
            K = K + BLL.T(11234);
            U = U + BLL.T(11236) + S;

            S = Utils.valNull(Utils.ToDateString(adminObj.CreatedOn));
            V = V + BLL.T(15529) + S;
            K = K + BLL.T(11243);
            U = U + BLL.T(11245) + S;

            // The last three columns are written as fixed values, not read from adminObj.
            S = BLL.T(11448);
            V = V + BLL.T(15529) + S;
            K = K + BLL.T(11255);
            U = U + BLL.T(11238) + S;

            S = BLL.T(11448);
            V = V + BLL.T(15529) + S;
            K = K + BLL.T(11264);
            U = U + BLL.T(11246) + S;

            S = BLL.T(11489);
            V = V + BLL.T(15529) + S;
            K = K + BLL.T(11462);
            U = U + BLL.T(11456) + S;

            // Each string loses a fixed number of leading characters before the call, and the
            // condition has one fixed substring replaced; the inserted rows come back through DTO.
            DR = await Utils.I(BLL.T(15671), K.Substring(2), V.Substring(2), U.Substring(2), Q.Substring(5).Replace(BLL.T(11104), BLL.T(11119)));
            return DTO.PropertyInsuranceType(DR);
        }

        // update PropertyInsuranceType
        static public async Task<List<PropertyInsuranceType>> Update(PropertyInsuranceType P)
        {
            SqlDataReader DR;
            var Q = "";
            var U = "";
            var W = "";
            var O = "";

            await BusinessLogic.ValidateBeforePost(P, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            Q = "";
            U = "";
            W = "";
            O = "";
            PropertyInsuranceType Existing = null;

            // Throws if the row is missing, its SysRowVersion changed, or the updater may not edit
            // it; the returned stored row is the baseline for the comparisons below.
            Existing = await CheckPropertyInsuranceType(P);
            // EntryID goes only into the condition string U, never into the assignments.
            W = Utils.valNull(P.EntryID.ToString(CultureInfo.InvariantCulture), true);
            U = U + BLL.T(11156) + W;
            W = Utils.valNull(P.InsuranceTypeName);
            O = Utils.valNull(Existing.InsuranceTypeName);
            // Each field is appended only when its valNull text differs from the stored value's,
            // so unchanged columns are not rewritten.
            if (W != O) Q = Q + BLL.T(14699) + W;
            W = Utils.valNull(P.UpdatedBy.ToString(), true);
            O = Utils.valNull(Existing.UpdatedBy.ToString(), true);
            if (W != O) Q = Q + BLL.T(11238) + W;
            W = Utils.valNull(Utils.ToDateString(P.UpdatedOn));
            O = Utils.valNull(Utils.ToDateString(Existing.UpdatedOn));
            if (W != O) Q = Q + BLL.T(11246) + W;
            W = Utils.valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            O = Utils.valNull(Existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (W != O) Q = Q + BLL.T(11456) + W;
            // When nothing changed, it returns null without a database call, so callers must
            // accept a null result.
            if (Q == "")
            {
                return null;
            }

            DR = await Utils.K(BLL.T(15671), Q.Substring(2), U.Substring(5).Replace(BLL.T(11104), BLL.T(11119)));
            return DTO.PropertyInsuranceType(DR);
        }
    }
}
