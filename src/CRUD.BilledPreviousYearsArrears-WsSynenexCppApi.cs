/*
 * Reads BilledPreviousYearsArrears rows through several query overloads, checks a record before it
 * is updated, and inserts a WsSynenexCppApi row. Each read builds a SQL string, hands it to
 * Utils.V and maps the returned SqlDataReader through DTO.BilledPreviousYearsArrears.
 * GetBilledPreviousYearsArrearsForUpdate uses the EntryID overload to load the stored row, then
 * compares SysRowVersion and checks the updater's rights. CreateWsSynenexCppApi builds matching
 * column, value, SET and WHERE strings, each piece prefixed by a separator that is cut off before
 * the strings reach Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row for o.EntryID, or throws. The checks run in this order: exactly
        /// one row, an equal SysRowVersion, then rights. Rights are checked only when UpdatedBy and
        /// the stored CreatedBy both have values and differ. So a creator editing their own row, or
        /// a request with no UpdatedBy, skips every lookup below.
        /// </summary>
        public static async System.Threading.Tasks.Task<BilledPreviousYearsArrears> GetBilledPreviousYearsArrearsForUpdate(BilledPreviousYearsArrears o)
        {
            List<BilledPreviousYearsArrears> Rs = await CRUD.BilledPreviousYearsArrears(o.EntryID);

            //Validate if this data is the same data currently in the database
            if (Rs == null || Rs.Count != 1) { throw new Exception("Database record integrity fails"); } //Unique key must be unique
            BilledPreviousYearsArrears r = Rs[0];
            // A different SysRowVersion means the row changed after o was read, so a stale copy is
            // refused with the same message as a missing row.
            if (r.SysRowVersion != o.SysRowVersion) { throw new Exception("Database record integrity fails"); }

            //Validate if the user has the approriate rights to update this data
            if (o.UpdatedBy.HasValue && r.CreatedBy.HasValue
                && r.CreatedBy.Value != o.UpdatedBy.Value) //Creator can edit his file
            {
                // Any row returned by this Config query ends the rights check, and the stored row
                // is returned without the user lookups below.
                List<Config> Rz = await DTO.Config("ParameterValue='_UpdateAll' And " + o.UpdatedBy.Value.ToString() + "=");
                if (Rz == null || Rz.Count == 0)
                {
                    // The administrator check below runs only when this lookup returns a first row
                    // that is active and not deleted. An empty result, or an inactive or deleted
                    // row, lets the update through.
                    List<UserData> Ra = await DTO.UserData("UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND EntryID=" + r.CreatedBy.Value.ToString() + " AND ROWNUM<=" + 1.ToString() + " AND ROWNUM>=" + 1.ToString());
                    if (Ra != null && Ra.Count > 0 && Ra[0].IsActive && !Ra[0].IsDeleted)
                    {
                        // The session ID and the updater's ID select the Management_User row whose
                        // first column must hold the role.
                        DataTable dta = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select AccessRight FROM Management_User Where SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND UserEntryID='" + o.UpdatedBy.Value.ToString() + "'", false, "", "");
                        // The comparison is an exact, case-sensitive match. No row, a null table
                        // or any other role text rejects the update.
                        if (dta == null || dta.Rows.Count == 0 || dta.Rows[0][0].ToString() != "Administrator")
                        {

                            throw new Exception("You do not have the required rights to update this record");
                        }
                        dta = null;
                    }
                }
            }

            // The database copy r is returned, not the caller's o, so callers work from the stored
            // values.
            return r;
        }



        /// <summary>
        /// An empty filter and the default page number and size are passed to ALL, so only one page
        /// comes back, not the whole table.
        /// </summary>
        async public static System.Threading.Tasks.Task<List<BilledPreviousYearsArrears>> BilledPreviousYearsArrears()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BilledPreviousYearsArrears.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); //get all
            return DTO.BilledPreviousYearsArrears(dr);
        }
        async public static System.Threading.Tasks.Task<List<BilledPreviousYearsArrears>> BilledPreviousYearsArrears(int EntryID)
        {
            // InvariantCulture keeps the number's text independent of the server culture.
            // GetBilledPreviousYearsArrearsForUpdate requires this list to hold exactly one row.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM tbBilledPreviousYearsArrears WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)); //get by primary key
            return DTO.BilledPreviousYearsArrears(dr);
        }
        async public static System.Threading.Tasks.Task<List<BilledPreviousYearsArrears>> BilledPreviousYearsArrears(string ClientServiceEntryID, string BatchNo, string ZaltanoPhaseMappingEntryID, string DateSubmitted)
        {
            // n only receives TryParse output and is never read.
            int n;
            // Each argument must be the word null in any letter case, or text that int.TryParse
            // accepts. DateSubmitted must also be a whole number, not a date string.
            if (ClientServiceEntryID.ToLower() != "null" && !int.TryParse(ClientServiceEntryID, out n)) throw new Exception("Invalid integer value for ClientServiceEntryID parameter, a whole number expected");
            if (BatchNo.ToLower() != "null" && !int.TryParse(BatchNo, out n)) throw new Exception("Invalid integer value for BatchNo parameter, a whole number expected");
            if (ZaltanoPhaseMappingEntryID.ToLower() != "null" && !int.TryParse(ZaltanoPhaseMappingEntryID, out n)) throw new Exception("Invalid integer value for ZaltanoPhaseMappingEntryID parameter, a whole number expected");
            if (DateSubmitted.ToLower() != "null" && !int.TryParse(DateSubmitted, out n)) throw new Exception("Invalid integer value for DateSubmitted parameter, a whole number expected");

            // Values are lowercased so NULL becomes null, and then each "=null" is rewritten as "
            // IS NULL". For example, ("5","NULL","7","null") gives "ClientServiceEntryID=5 AND
            // BatchNo IS NULL AND ZaltanoPhaseMappingEntryID=7 AND DateSubmitted IS NULL".
            // TryParse also accepts surrounding spaces, and such text is inserted as it was given.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(("ClientServiceEntryID=" + ClientServiceEntryID.ToLower() + " AND BatchNo=" + BatchNo.ToLower() + " AND ZaltanoPhaseMappingEntryID=" + ZaltanoPhaseMappingEntryID.ToLower() + " AND DateSubmitted=" + DateSubmitted.ToLower() + "").Replace("=null", " IS NULL"));
            return DTO.BilledPreviousYearsArrears(dr);
        }
        async public static System.Threading.Tasks.Task<List<BilledPreviousYearsArrears>> BilledPreviousYearsArrears(string ClientServiceEntryID, int BatchNo, int ZaltanoPhaseMappingEntryID)
        {
            // The three arguments go to ALL unchanged, with no checks in this method.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BilledPreviousYearsArrears.ALL(ClientServiceEntryID, BatchNo, ZaltanoPhaseMappingEntryID)); //get all
            return DTO.BilledPreviousYearsArrears(dr);
        }
        async public static System.Threading.Tasks.Task<List<BilledPreviousYearsArrears>> BilledPreviousYearsArrears(string ClientServiceEntryID, string AND1, int IsActive, int BatchNo, int ZaltanoPhaseMappingEntryID)
        {
            // AND1 must pass IsFilterCondition before it is joined into the query.
            if (!IsFilterCondition(AND1)) throw new Exception("Invalid filter");
            // The result is ALL(...) + " AND " + AND1 + " And e.IsActive = n". The appended
            // condition refers to the alias e.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BilledPreviousYearsArrears.ALL(ClientServiceEntryID, BatchNo, ZaltanoPhaseMappingEntryID) + " AND " + AND1 + " And e.IsActive = " + IsActive.ToString(CultureInfo.InvariantCulture) + ""); //get all
            return DTO.BilledPreviousYearsArrears(dr);
        }

        async public static System.Threading.Tasks.Task<List<BilledPreviousYearsArrears>> BilledPreviousYearsArrears(string ClientServiceEntryID, int BatchNo, int ZaltanoPhaseMappingEntryID, string OrderByClause)
        {
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            // OrderByClause is appended with no separator, so it must carry its own leading space
            // and keyword.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BilledPreviousYearsArrears.ALL(ClientServiceEntryID, BatchNo, ZaltanoPhaseMappingEntryID) + OrderByClause); //get all
            return DTO.BilledPreviousYearsArrears(dr);
        }

        async public static System.Threading.Tasks.Task<List<WsSynenexCppApi>> CreateWsSynenexCppApi(WsSynenexCppApi o)
        {
            // Validation with CrudAction.Create runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(o, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // Cols, Vals and Sets get ", x" for every field, and Where gets " AND x" only for
            // FunctionName. At the call, Substring(2) drops the first ", " and Substring(5) drops
            // the first " AND ".
            string Cols = "";
            string Where = "";
            string Val = "";
            string Vals = "";
            string Sets = "";

            Val = ErpWeb.Services.MyCode.Utils.valNull(o.FunctionName);
            // FunctionName is the only column added to Where, so it alone forms the key condition
            // passed to Utils.I.
            Where = Where + " AND FunctionName=" + Val;
            Vals = Vals + ", " + Val;
            Cols += ", FunctionName";
            Sets = Sets + ", FunctionName=" + Val;

            Val = ErpWeb.Services.MyCode.Utils.valNull(o.HttpEndPoint);
            Vals = Vals + ", " + Val;
            Cols += ", HttpEndPoint";
            Sets = Sets + ", HttpEndPoint=" + Val;

            Val = ErpWeb.Services.MyCode.Utils.valNull(o.HttpMethod);
            Vals = Vals + ", " + Val;
            Cols += ", HttpMethod";
            Sets = Sets + ", HttpMethod=" + Val;

            Val = ErpWeb.Services.MyCode.Utils.valNull(o.XmlRoot);
            Vals = Vals + ", " + Val;
            Cols += ", XmlRoot";
            Sets = Sets + ", XmlRoot=" + Val;

            Val = ErpWeb.Services.MyCode.Utils.valNull(o.XmlRootUser);
            Vals = Vals + ", " + Val;
            Cols += ", XmlRootUser";
            Sets = Sets + ", XmlRootUser=" + Val;

            Val = ErpWeb.Services.MyCode.Utils.valNull(o.XmlRootTrans);
            Vals = Vals + ", " + Val;
            Cols += ", XmlRootTrans";
            Sets = Sets + ", XmlRootTrans=" + Val;

            Val = ErpWeb.Services.MyCode.Utils.valNull(o.Notes);
            Vals = Vals + ", " + Val;
            Cols += ", Notes";
            Sets = Sets + ", Notes=" + Val;

            Val = ErpWeb.Services.MyCode.Utils.valNull(o.HttpResponseEndPoint);
            Vals = Vals + ", " + Val;
            Cols += ", HttpResponseEndPoint";
            Sets = Sets + ", HttpResponseEndPoint=" + Val;

            Val = ErpWeb.Services.MyCode.Utils.valNull(o.CreatedBy.ToString(), true);
            Vals = Vals + ", " + Val;
            Cols += ", CreatedBy";
            Sets = Sets + ", CreatedBy=" + Val;

            Val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(o.CreatedOn));
            Vals = Vals + ", " + Val;
            Cols += ", CreatedOn";
            Sets = Sets + ", CreatedOn=" + Val;

            // On create, UpdatedBy and UpdatedOn are always written as null and IsActive as 1,
            // whatever o holds.
            Val = "null";
            Vals = Vals + ", " + Val;
            Cols += ", UpdatedBy";
            Sets = Sets + ", UpdatedBy=" + Val;

            Val = "null";
            Vals = Vals + ", " + Val;
            Cols += ", UpdatedOn";
            Sets = Sets + ", UpdatedOn=" + Val;

            Val = "1";
            Vals = Vals + ", " + Val;
            Cols += ", IsActive";
            Sets = Sets + ", IsActive=" + Val;

            // When Val is the text null, the key condition becomes "FunctionName IS NULL". For
            // example, " AND FunctionName=null" turns into that string after Substring(5) and
            // Replace.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("WsSynenexCppApi", Cols.Substring(2), Vals.Substring(2), Sets.Substring(2), Where.Substring(5).Replace("=null", " IS NULL"));
            return DTO.WsSynenexCppApi(dr);
        }
    }
}
