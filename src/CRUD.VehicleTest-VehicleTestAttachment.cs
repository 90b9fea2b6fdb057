/*
 * Reads VehicleTest rows, inserts VehicleTestAttachment rows and checks a VehicleTest before it is
 * changed. Most readers wrap the Utils.V call in a catch that rethrows with throw;, so exceptions
 * reach the caller with their stack trace intact. Queries are built as text, from VehicleTest.ALL
 * or from a literal select; only the EntryID lookup binds its value as a SqlParameter. The guard
 * overload VehicleTest(VehicleTest) uses that lookup. It then runs a config, user and sign-based
 * table check to decide whether the updater may change a row created by someone else.
 */
using ErpWeb.Services.MyCode;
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
        /// Reads the first page with an empty filter, using the default page number and size.
        /// </summary>
        public static async Task<List<VehicleTest>> VehicleTest()
        {
            List<VehicleTest> list;
            try
            {
                list = DTO.VehicleTest(await Utils.V(ErpWeb.Services.Models.VehicleTest.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch (Exception ex)
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// Selects every test whose VehicleRefID equals the given integer, written as invariant
        /// text.
        /// </summary>
        public static async Task<List<VehicleTest>> VehicleTestVehicle(int Vehicle)
        {
            List<VehicleTest> list;
            try
            {
                list = DTO.VehicleTest(await Utils.V("select * from VehicleTest where VehicleRefID = " + Vehicle.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception ex)
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// Filter must be an integer or "null", and filterIntervalDT_0 a parsable date or "null";
        /// otherwise a Spanish-language exception is thrown. Filter "8" gives "VehicleRefID = 8"
        /// and "NULL" gives "VehicleRefID IS NULL", followed by a ModifiedOn lower bound from
        /// Utils.SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<VehicleTest>> VehicleTest(string Filter, string filterIntervalDT_0)
        {
            List<VehicleTest> list;
            try
            {
                int id;
                DateTime result;
                if (Filter.ToLower() != "null" && !int.TryParse(Filter, out id))
                    throw new Exception("formato de numero invalido");
                if (filterIntervalDT_0.ToLower() != "null" && !DateTime.TryParse(filterIntervalDT_0, out result))
                    throw new Exception("formato de fecha invalido");
                list = DTO.VehicleTest(await Utils.V("select * from VehicleTest where VehicleRefID" + (Filter.ToLower() == "null" ? " IS NULL" : " = " + Filter) + " and [ModifiedOn] >= " + Utils.SingleQuotesExceptNull(filterIntervalDT_0)));
            }
            catch (Exception ex)
            {
                throw;
            }
            return list;
        }

        public static async Task<List<VehicleTest>> VehicleTest(string OrderBy, int filterPage, int filterAmount)
        {
            List<VehicleTest> list;
            try
            {
                list = DTO.VehicleTest(await Utils.V(ErpWeb.Services.Models.VehicleTest.ALL(OrderBy, filterPage, filterAmount)));
            }
            catch (Exception ex)
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// The filter check sits outside the try, so "Invalid filter" is thrown before any query
        /// runs. The filter is appended right after the ALL query.
        /// </summary>
        public static async Task<List<VehicleTest>> VehicleTest(string OrderBy, int filterPage, int filterAmount, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            List<VehicleTest> list;
            try
            {
                list = DTO.VehicleTest(await Utils.V(ErpWeb.Services.Models.VehicleTest.ALL(OrderBy, filterPage, filterAmount) + Filter));
            }
            catch (Exception ex)
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// Appends a space, the Filter text as given, and " and dealer =" with the dealer number,
        /// so DealerFilter 3 ends the query in "and dealer =3". Filter must leave the query where
        /// that "and" can continue a condition.
        /// </summary>
        public static async Task<List<VehicleTest>> VehicleTest(string OrderBy, string Filter, int DealerFilter, int filterPage, int filterAmount)
        {
            List<VehicleTest> list;
            try
            {
                list = DTO.VehicleTest(await Utils.V(ErpWeb.Services.Models.VehicleTest.ALL(OrderBy, filterPage, filterAmount) + " " + Filter + " and dealer =" + DealerFilter.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception ex)
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// Inserts into [sa].[VehicleTestAttachment] through Utils.I. str1 collects the columns,
        /// str4 the values, str5 the assignments, and str2 the match condition on VehicleTestFK and
        /// Filename. UpdatedBy and UpdatedOn are written as null and IsDeleted as 0, whatever obj
        /// holds.
        /// </summary>
        public static async Task<List<VehicleTestAttachment>> VehicleTestAttachment(VehicleTestAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            string str1 = "";
            string str2 = "";
            string str4 = "";
            string str5 = "";
            int vehicleTestFk = obj.VehicleTestFK;
            string Value1 = Utils.valNull(vehicleTestFk.ToString(CultureInfo.InvariantCulture), true);
            str2 = str2 + " AND VehicleTestFK=" + Value1;
            str4 = str4 + ", " + Value1;
            str1 += ", VehicleTestFK";
            str5 = str5 + ", VehicleTestFK=" + Value1;
            string Value2 = Utils.valNull(obj.Filename);
            str2 = str2 + " AND Filename=" + Value2;
            str4 = str4 + ", " + Value2;
            str1 += ", Filename";
            str5 = str5 + ", Filename=" + Value2;
            string Value3 = Utils.valNull(obj.FileSize.ToString(), true);
            str4 = str4 + ", " + Value3;
            str1 += ", FileSize";
            str5 = str5 + ", FileSize=" + Value3;
            string Value4 = Utils.valNull(obj.MimeType);
            str4 = str4 + ", " + Value4;
            str1 += ", MimeType";
            str5 = str5 + ", MimeType=" + Value4;
            string Value5 = Utils.valNull(obj.Notes);
            str4 = str4 + ", " + Value5;
            str1 += ", Notes";
            str5 = str5 + ", Notes=" + Value5;
            string Value6 = Utils.valNull(obj.AttachmentType.ToString(), true);
            str4 = str4 + ", " + Value6;
            str1 += ", AttachmentType";
            str5 = str5 + ", AttachmentType=" + Value6;
            string Value7 = Utils.valNull(obj.CreatedBy.ToString(), true);
            str4 = str4 + ", " + Value7;
            str1 += ", CreatedBy";
            str5 = str5 + ", CreatedBy=" + Value7;
            string Value8 = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            str4 = str4 + ", " + Value8;
            str1 += ", CreatedOn";
            str5 = str5 + ", CreatedOn=" + Value8;
            string b1 = "null";
            str4 = str4 + ", " + b1;
            str1 += ", UpdatedBy";
            str5 = str5 + ", UpdatedBy=" + b1;
            string b2 = "null";
            str4 = str4 + ", " + b2;
            str1 += ", UpdatedOn";
            str5 = str5 + ", UpdatedOn=" + b2;
            string b3 = "0";
            str4 = str4 + ", " + b3;
            str1 += ", IsDeleted";
            str5 = str5 + ", IsDeleted=" + b3;
            // Substring(2) removes the leading ", " of each list and Substring(5) the leading "
            // AND " of the condition before the call.
            List<VehicleTestAttachment> list = DTO.VehicleTestAttachment(await Utils.I("[sa].[VehicleTestAttachment]", str1.Substring(2), str4.Substring(2), str5.Substring(2), str2.Substring(5).Replace("Null", "NUll")));
            return list;
        }

        /// <summary>
        /// Throws "Record Not Found" unless exactly one row has obj.EntryID, and "Historic Changes"
        /// when SysRowVersion differs. When UpdatedBy is set and differs from CreatedBy, an empty
        /// config result leads to the user lookup. For an active, non-deleted user, the table check
        /// must then return "1", or the call throws.
        /// </summary>
        public static async Task<VehicleTest> VehicleTest(VehicleTest obj)
        {
            List<VehicleTest> entities = await CRUD.VehicleTest(obj.EntryID);
            if (entities != null && entities.Count == 1)
            {
                VehicleTest vehicleTest = entities[0];
                if (vehicleTest.SysRowVersion != obj.SysRowVersion)
                    throw new Exception("Historic Changes");
                if (obj.UpdatedBy.HasValue && vehicleTest.CreatedBy.HasValue && vehicleTest.CreatedBy.Value != obj.UpdatedBy.Value)
                {
                    // The config query text lists obj.UpdatedBy inside an "in (...)" condition.
                    // Any returned row skips the later checks.
                    List<Config> configList1 = await DTO.Config("  and Config.EntryID in (" + obj.UpdatedBy.Value.ToString() + ") ");
                    List<Config> configList2 = configList1;
                    configList1 = null;
                    if (configList2 == null || configList2.Count == 0)
                    {
                        // Missing session values are written as empty text here. The creator id
                        // and the number 1 are embedded in the query text.
                        List<UserData> userDataList1 = await DTO.UserData("with " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.GetSessionValue(Sessions.SessionID, "") + ",cta adc (resource_kind) as (values('auxiliar'),('modelo'),('firmware')),except01 adc1 (id_resource) as (select UpgradeRule_RefID from UpgradeRule where UpgradeRule.UpgradeRuleID = " + vehicleTest.CreatedBy.Value.ToString() + " union all select DowngradeRule_RefID from DowngradeRule where DowngradeRule.DowngradeRuleID = " + 1.ToString() + " union all select InactivateRule_RefID from InactivateRule where InactivateRule.InactivateRuleID = " + 1.ToString());
                        List<UserData> userDataList2 = userDataList1;
                        userDataList1 = null;
                        if (userDataList2 != null && userDataList2.Count > 0 && (userDataList2[0].IsActive && !userDataList2[0].IsDeleted))
                        {
                            // For the first row returned, the value is sign(UpdatedBy - updater)
                            // minus sign(CreatedBy - creator), or 1 when that is NULL. With stored
                            // UpdatedBy 10, updater 5, stored CreatedBy 9 and creator 9 it is 1 -
                            // 0 = 1 and passes. With stored UpdatedBy 5 it is 0 - 0 = 0 and
                            // throws.
                            DataTable dataTable = await Utils.GetDTAsync("select top 1 isnull(sign(UpdatedBy -" + obj.UpdatedBy.Value.ToString() + ")-sign(CreatedBy -" + vehicleTest.CreatedBy.Value.ToString() + "),1) from [sa].[VehicleTest]", false, "", "");
                            DataTable dataTable1 = dataTable;
                            dataTable = null;
                            if (dataTable1 == null || dataTable1.Rows.Count == 0 || dataTable1.Rows[0][0].ToString() != "1")
                                throw new Exception("Usuario sin Permiso La Entidad Fue Creada Por Otro.");
                        }
                    }
                }
                return vehicleTest;
            }
            else
                throw new Exception("Record Not Found");
        }

        public static async Task<List<VehicleTest>> VehicleTest(int EntryID)
        {
            return DTO.VehicleTest(await Utils.V("SELECT * FROM [dbo].[tbVehicleTest] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
