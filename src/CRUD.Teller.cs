/*
 * Creates a Teller row. Add validates for creation, then builds four strings in one pass: a column
 * list, a value list, a column=value list, and an AND-joined match condition on BankFK, TellerFK
 * and DateStarted. Each string starts with a separator, which Substring trims before all four go
 * to Utils.I with the procedure name; the reader is then mapped by DTO.Teller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Update Entries
        /// <summary>
        /// New rows are always written with IsVoid and IsLocked set to 1 and IsDeleted set to 0,
        /// whatever C holds.
        /// </summary>
        public static async Task<List<Teller>> Add(Teller C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string fieldValues = "", sql = "", f1 = "", f2 = "", f3 = "";

            f1 = Utils.valNull(C.BankFK.ToString(CultureInfo.InvariantCulture), true); sql += " AND BankFK=" + (f1); fieldValues += ", BankFK"; f2 += ", " + (f1); f3 += ", [BankFK] = " + (f1);
            f1 = Utils.valNull(C.TellerFK.ToString(CultureInfo.InvariantCulture), true); sql += " AND TellerFK=" + (f1); fieldValues += ", TellerFK"; f2 += ", " + (f1); f3 += ", [TellerFK] = " + (f1);
            f1 = Utils.valNull(Utils.ToDateString(C.DateStarted)); sql += " AND DateStarted=" + (f1); fieldValues += ", DateStarted"; f2 += ", " + (f1); f3 += ", [DateStarted] = " + (f1);
            f1 = Utils.valNull(Utils.ToDateString(C.DateStopped)); fieldValues += ", DateStopped"; f2 += ", " + (f1); f3 += ", [DateStopped] = " + (f1);
            f1 = Utils.valNull(C.IsAdmin.ToString(CultureInfo.InvariantCulture), true); fieldValues += ", IsAdmin"; f2 += ", " + (f1); f3 += ", [IsAdmin] = " + (f1);
            f1 = Utils.valNull(C.CreatedBy.ToString(), true); fieldValues += ", CreatedBy"; f2 += ", " + (f1); f3 += ", [CreatedBy] = " + (f1);
            f1 = Utils.valNull(Utils.ToDateString(C.CreatedOn)); fieldValues += ", CreatedOn"; f2 += ", " + (f1); f3 += ", [CreatedOn] = " + (f1);
            f1 = "1"; fieldValues += ", IsVoid"; f2 += ", " + (f1); f3 += ", [IsVoid] = " + (f1);
            f1 = "1"; fieldValues += ", IsLocked"; f2 += ", " + (f1); f3 += ", [IsLocked] = " + (f1);
            f1 = "0"; fieldValues += ", IsDeleted"; f2 += ", " + (f1); f3 += ", [IsDeleted] = " + (f1);

            // Substring(2) removes the leading ", " from the three lists, and Substring(5) removes
            // the leading " AND " from the match condition.
            SqlDataReader sdr = await Utils.I("[Finance].[TellerIns]", (fieldValues.Substring(2)), (f2.Substring(2)), (f3.Substring(2)), (sql.Substring(5)).Replace(", WFStageFK", " /* WFStageFK */"));
            return DTO.Teller(sdr);
        }
        #endregion

    }

}
