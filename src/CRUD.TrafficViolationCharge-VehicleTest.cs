/*
 * Queries traffic violation charges in several shapes, and creates, edits and deletes vehicle test
 * records. The query methods start from Models.TrafficViolationCharge.ALL or Sql.ViewOne, may
 * append a checked filter or column condition, and map the rows with DTO.TrafficViolationCharge.
 * The vehicle test writes call BusinessLogic.ValidateBeforePost first. They then build column,
 * value and condition text from the Fields names, with leading separators that Substring trims
 * before the text goes to Utils.I, Utils.K or Utils.M along with Sql.Needle.VehicleTest.
 */
using System;
using System.Web.Security;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Web.Configuration;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// id must either equal Msgs.NAV after lower-casing or parse as an int, otherwise
        /// Msgs.XPI002 is thrown; a null id throws at ToLower. The string itself, not the parsed
        /// number, is appended to Sql.ViewOne.
        /// </summary>
        public static async Task<List<TrafficViolationCharge>> TazviwaTrafficViolationCharges(string id)
        {
            if (id.ToLower() != Msgs.NAV && !int.TryParse(id, out int i)) throw new Exception(Msgs.XPI002);

            var dr = await Utils.V(Sql.ViewOne + id);

            return DTO.TrafficViolationCharge(dr);
        }

        /// <summary>
        /// CaseFK and BillFK go in as the second and third arguments of ALL, and no extra condition
        /// is added.
        /// </summary>
        public static async Task<List<TrafficViolationCharge>> ListTrafficViolationCharges(string txtSearch, int CaseFK, int BillFK)
        {
            var dr = await Utils.V(Models.TrafficViolationCharge.ALL(txtSearch, CaseFK, BillFK));

            return DTO.TrafficViolationCharge(dr);
        }

        public static async Task<List<TrafficViolationCharge>> FilterTrafficViolationCharges(string txtSearch, int CaseFK, int BillFK, string filterField)
        {
            // filterField is appended raw to the ALL text, so it must pass IsFilterCondition or
            // the call throws "Invalid filter".
            if (!IsFilterCondition(filterField)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.TrafficViolationCharge.ALL(txtSearch, CaseFK, BillFK) + filterField);

            return DTO.TrafficViolationCharge(dr);
        }

        public static async Task<List<TrafficViolationCharge>> SearchTrafficViolationCharges(string txtSearch, string fieldTip, int fieldValue, int CaseFK, int BillFK)
        {
            // fieldTip becomes a column name in the condition, so it must pass IsColumnName.
            // fieldValue is an int formatted in the invariant culture. Example: fieldTip
            // BillItemFK with fieldValue 12 appends " AND BillItemFK = 12".
            if (!IsColumnName(fieldTip)) throw new ArgumentException("Invalid column name.", nameof(fieldTip));
            var dr = await Utils.V
                (
                Models.TrafficViolationCharge.ALL(txtSearch, CaseFK, BillFK)
                + " AND " + fieldTip + " = " + fieldValue.ToString(CultureInfo.InvariantCulture)
                );

            return DTO.TrafficViolationCharge(dr);
        }

        public static async Task<List<VehicleTest>> CreateVehicleTest(VehicleTest VehicleTest)
        {
            // Validation runs before any text is built, so a rejected record never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(VehicleTest, Utils.CrudAction.Create);

            #region Debugable
            // Four parallel strings are built: insVertice lists the columns, Vertice their values,
            // insVaribo column=value pairs, and valuesVar the conditions. insVertice and Vertice
            // must stay in the same order, because columns and values are matched by position.
            string insVertice = "";
            string Vertice = "";
            string insVaribo = "";
            string varibo = "";
            string valuesVar = "";

            #region Validated Fields
            // Only VehicleFK and StartDate are added to valuesVar, so the condition text passed to
            // Utils.I covers just those two fields.
            varibo = valNull(VehicleTest.VehicleFK.ToString(CultureInfo.InvariantCulture), true); valuesVar += " AND " + Fields.VehicleFK + " = " + varibo; insVertice += ", " + Fields.VehicleFK; Vertice += ", " + varibo; insVaribo += ", " + Fields.VehicleFK + "=" + varibo;
            varibo = valNull(Utils.ToDateString(VehicleTest.StartDate)); valuesVar += " AND " + Fields.StartDate + " = " + varibo; insVertice += ", " + Fields.StartDate; Vertice += ", " + varibo; insVaribo += ", " + Fields.StartDate + "=" + varibo;
            varibo = valNull(Utils.ToDateString(VehicleTest.ExpiryDate)); insVertice += ", " + Fields.ExpiryDate; Vertice += ", " + varibo; insVaribo += ", " + Fields.ExpiryDate + "=" + varibo;
            varibo = valNull(VehicleTest.TestNumber); insVertice += ", " + Fields.TestNumber; Vertice += ", " + varibo; insVaribo += ", " + Fields.TestNumber + "=" + varibo;
            varibo = valNull(VehicleTest.IssuedBy.ToString(), true); insVertice += ", " + Fields.IssuedBy; Vertice += ", " + varibo; insVaribo += ", " + Fields.IssuedBy + "=" + varibo;
            varibo = valNull(VehicleTest.BillDetailsFK.ToString(), true); insVertice += ", " + Fields.BillDetailsFK; Vertice += ", " + varibo; insVaribo += ", " + Fields.BillDetailsFK + "=" + varibo;
            varibo = valNull(VehicleTest.CreatedBy.ToString(), true); insVertice += ", " + Fields.CreatedBy; Vertice += ", " + varibo; insVaribo += ", " + Fields.CreatedBy + "=" + varibo;
            varibo = valNull(Utils.ToDateString(VehicleTest.CreatedOn)); insVertice += ", " + Fields.CreatedOn; Vertice += ", " + varibo; insVaribo += ", " + Fields.CreatedOn + "=" + varibo;
            // UpdatedBy and UpdatedOn take Msgs.NAV and IsDeleted takes Msgs.NIL, instead of the
            // record's own values.
            varibo = Msgs.NAV; insVertice += ", " + Fields.UpdatedBy; Vertice += ", " + varibo; insVaribo += ", " + Fields.UpdatedBy + "=" + varibo;
            varibo = Msgs.NAV; insVertice += ", " + Fields.UpdatedOn; Vertice += ", " + varibo; insVaribo += ", " + Fields.UpdatedOn + "=" + varibo;
            varibo = Msgs.NIL; insVertice += ", " + Fields.IsDeleted; Vertice += ", " + varibo; insVaribo += ", " + Fields.IsDeleted + "=" + varibo;
            #endregion
            #endregion

            // Substring(2) drops the leading ", " from each list, and Substring(5) the leading "
            // AND " from the conditions. Every list is non-empty, so the trims cannot fail.
            var dr = await Utils.I       /* Needle.VehicleTest */
            (
            Sql.Needle.VehicleTest,
            insVertice.Substring(2),
            Vertice.Substring(2),
            insVaribo.Substring(2),
            valuesVar.Substring(5).Replace("company_information_2019_house_colour_table.t_vehicle_test", "")
            );

            return DTO.VehicleTest(dr);
        }

        /// <summary>
        /// The record returned by VehicleTest(VehicleTest) is the baseline. Each field is formatted
        /// the same way for the incoming and stored copies, and only the ones that differ are added
        /// to Values as column=value pairs. CreatedBy and CreatedOn are not compared, so an edit
        /// never changes them.
        /// </summary>
        public static async Task<List<VehicleTest>> EditVehicleTest(VehicleTest VehicleTest)
        {
            await BusinessLogic.ValidateBeforePost(VehicleTest, Utils.CrudAction.Edit);

            #region Debugger
            var Values = "";
            var Conditions = "";
            var varibo1 = "";
            var varibo2 = "";
            VehicleTest VehicleTestO = await VehicleTest(VehicleTest);
            #endregion

            #region Validated Fields
            // The only condition is the EntryID of the incoming record.
            varibo1 = valNull(VehicleTest.EntryID.ToString(CultureInfo.InvariantCulture), true); Conditions += " AND " + Fields.EntryID + " = " + varibo1;

            varibo1 = valNull(VehicleTest.VehicleFK.ToString(CultureInfo.InvariantCulture), true); varibo2 = valNull(VehicleTestO.VehicleFK.ToString(CultureInfo.InvariantCulture), true); if (varibo1 != varibo2) Values += ", " + Fields.VehicleFK + "=" + varibo1;
            varibo1 = valNull(Utils.ToDateString(VehicleTest.StartDate)); varibo2 = valNull(Utils.ToDateString(VehicleTestO.StartDate)); if (varibo1 != varibo2) Values += ", " + Fields.StartDate + "=" + varibo1;
            varibo1 = valNull(Utils.ToDateString(VehicleTest.ExpiryDate)); varibo2 = valNull(Utils.ToDateString(VehicleTestO.ExpiryDate)); if (varibo1 != varibo2) Values += ", " + Fields.ExpiryDate + "=" + varibo1;
            varibo1 = valNull(VehicleTest.TestNumber); varibo2 = valNull(VehicleTestO.TestNumber); if (varibo1 != varibo2) Values += ", " + Fields.TestNumber + "=" + varibo1;
            varibo1 = valNull(VehicleTest.IssuedBy.ToString(), true); varibo2 = valNull(VehicleTestO.IssuedBy.ToString(), true); if (varibo1 != varibo2) Values += ", " + Fields.IssuedBy + "=" + varibo1;
            varibo1 = valNull(VehicleTest.BillDetailsFK.ToString(), true); varibo2 = valNull(VehicleTestO.BillDetailsFK.ToString(), true); if (varibo1 != varibo2) Values += ", " + Fields.BillDetailsFK + "=" + varibo1;
            varibo1 = valNull(VehicleTest.UpdatedBy.ToString(), true); varibo2 = valNull(VehicleTestO.UpdatedBy.ToString(), true); if (varibo1 != varibo2) Values += ", " + Fields.UpdatedBy + "=" + varibo1;
            varibo1 = valNull(Utils.ToDateString(VehicleTest.UpdatedOn)); varibo2 = valNull(Utils.ToDateString(VehicleTestO.UpdatedOn)); if (varibo1 != varibo2) Values += ", " + Fields.UpdatedOn + "=" + varibo1;
            varibo1 = valNull(VehicleTest.IsDeleted.ToString(CultureInfo.InvariantCulture), true); varibo2 = valNull(VehicleTestO.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (varibo1 != varibo2) Values += ", " + Fields.IsDeleted + "=" + varibo1 + "";
            #endregion

            // With nothing changed, the method returns null before the Substring calls, which
            // would fail on an empty Values.
            if (Values == string.Empty) return null;

            var dr = await Utils.K      /* Needle.VehicleTest */
            (
            Sql.Needle.VehicleTest,
            Values.Substring(2),
            Conditions.Substring(5).Replace("company_information_2019_house_colour_table.t_vehicle_test", "")
            );

            return DTO.VehicleTest(dr);
        }

        /// <summary>
        /// The stored copy is fetched before the condition is built. The condition holds only
        /// EntryID, and the method returns the integer from Utils.M.
        /// </summary>
        public static async Task<int> DeleteVehicleTest(VehicleTest VehicleTest)
        {
            await BusinessLogic.ValidateBeforePost(VehicleTest, Utils.CrudAction.Delete);

            #region Debugger
            string Conditions = "";
            string Value = "";
            VehicleTest VehicleTestO = await VehicleTest(VehicleTest);
            Value = VehicleTest.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value)) { Value = Msgs.NAV; };
            Conditions += " AND " + Fields.EntryID + " = " + Value;
            #endregion
            #region Logic Delete
            return await Utils.M    /* Needle.VehicleTest */
            (
            Sql.Needle.VehicleTest,

            Conditions.Substring(5).Replace("company_information_2019_house_colour_table.t_vehicle_test", "")
            );
            #endregion
        }
    }
}
