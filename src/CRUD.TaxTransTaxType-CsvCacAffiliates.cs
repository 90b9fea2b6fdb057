/*
 * Reads TaxTransTaxType rows, decides whether a caller may change one, and creates or edits
 * CsvCacAffiliates rows. The read overloads build SQL either from Models.TaxTransTaxType.ALL or
 * directly against TAX_TRANSACTION_TAX_TYPE, call V() on the text and map the reader with
 * DTO.TaxTransTaxType. TaxTransTaxTypeCheck is the gate before TaxTransTaxType edits and deletes.
 * It reloads the row by EntryID and compares SysRowVersion. When the editor is not the creator, it
 * also consults CONFIG, a stored procedure and a DataTable lookup. The CsvCacAffiliates writes
 * build separator-prefixed string lists that are trimmed at the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// คำสั่ง SQL สำหรับดึงข้อมูลมาสดง
        /// </summary>
        /// <param name="SortExpression"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static async Task<List<TaxTransTaxType>> TaxTransTaxType(string SortExpression, int start = 0, int length = 0)
        {
            // start and length go to ALL unchanged; both default to 0 when omitted.
            SqlDataReader oDB = await ErpWeb.Services.Models.TaxTransTaxType.ALL(SortExpression, start, length).V();
            return DTO.TaxTransTaxType(oDB);
        }
        //----                                                                            ----//
        public static async Task<List<TaxTransTaxType>> TaxTransTaxType()
        {
            // Uses the Utils page number and page size defaults with an empty sort expression.
            SqlDataReader oDB = await ErpWeb.Services.Models.TaxTransTaxType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault).V();
            return DTO.TaxTransTaxType(oDB);
        }
        //----                                                                            ----//
        /// <summary>
        /// ข้อมูลหนึ่งเดียว
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns></returns>
        public static async Task<List<TaxTransTaxType>> TaxTransTaxType(int EntryID)
        {
            // EntryID is an int rendered with the invariant culture, so it needs no quoting. WITH
            // (NOLOCK) reads without taking shared locks, so it can return uncommitted data, and
            // TaxTransTaxTypeCheck compares SysRowVersion from this read.
            SqlDataReader oDB = await ("" + $@"SELECT *
  FROM TAX_TRANSACTION_TAX_TYPE WITH (NOLOCK)
  WHERE EntryID = {EntryID.ToString(CultureInfo.InvariantCulture)}").V();
            return DTO.TaxTransTaxType(oDB);
        }
        //----                                                                            ----//
        public static async Task<List<TaxTransTaxType>> TaxTransTaxType(string Employee)
        {
            // Any Employee value longer than 150 characters is rejected before a query is built. A
            // null Employee throws on ToLower.
            if (Employee.ToLower() != "admin" && Employee.Length > 150)
            {
                throw new System.Exception("ท่านใส่ข้อมูลไม่ถูกต้อง ไม่สามารถใช้งานข้อมูลนี้ได้");
            }
            SqlDataReader oDB;
            // Employee passes through SingleQuotesExceptNull before it is placed after WHERE
            // Employee =.
            oDB = await ("" + $@"SELECT *
FROM TAX_TRANSACTION_TAX_TYPE WITH (NOLOCK)
WHERE Employee = {SingleQuotesExceptNull(Employee)}").V();
            return DTO.TaxTransTaxType(oDB);
        }
        //----                                                                            ----//
        public static async Task<List<TaxTransTaxType>> TaxTransTaxType(string SortExpression, string FieldName, int FieldValue, int start, int length)
        {
            SqlDataReader oDB;
            oDB = await (ErpWeb.Services.Models.TaxTransTaxType.ALL(SortExpression, start, length) + "" + FieldName + "" + FieldValue.ToString(CultureInfo.InvariantCulture)).V();
            return DTO.TaxTransTaxType(oDB);
        }
        //----                                                                            ----//
        public static async Task<List<TaxTransTaxType>> TaxTransTaxType(string SortExpression, int start, int length, string Where)
        {
            // Where is appended after the ALL(...) text only once IsFilterCondition accepts it.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            SqlDataReader oDB;
            oDB = await (ErpWeb.Services.Models.TaxTransTaxType.ALL(SortExpression, start, length) + Where).V();
            return DTO.TaxTransTaxType(oDB);
        }
        //----                                                                            ----//
        public static async Task<TaxTransTaxType> TaxTransTaxTypeCheck(TaxTransTaxType TaxTransTaxType)
        {
            //  1
            List<TaxTransTaxType> letaxTranstaxType = await CRUD.TaxTransTaxType(TaxTransTaxType.EntryID);
            // This method returns the stored row that Edit and DeleteFromDB compare against. The
            // row comes from the int overload above, and any result other than exactly one row
            // throws.
            TaxTransTaxType TaxTransTaxType2;
            if (letaxTranstaxType == null || letaxTranstaxType.Count != 1) throw new Exception("ไม่พบข้อมูลที่ต้องการปรับปรุง");
            TaxTransTaxType2 = letaxTranstaxType[0];
            //  2
            if (TaxTransTaxType2.SysRowVersion != TaxTransTaxType.SysRowVersion) throw new Exception("รายการนี้กำลังถูกแก้ไขโดยบุคคลอื่น ท่านจะแก้ไขข้อมูลไม่ได้ เนื่องจากอาจทำให้ระบบผิดพลาดได้  กรุณาติดต่อ Admin");
            // The permission check runs only when the caller's UpdatedBy and the stored CreatedBy
            // are both set and differ. When the editor is the creator, the method goes straight to
            // the return.
            if (TaxTransTaxType.UpdatedBy != null && TaxTransTaxType2.CreatedBy != null && TaxTransTaxType2.CreatedBy.Value != TaxTransTaxType.UpdatedBy.Value)
            {
                // AND binds tighter than OR. A row therefore matches when ConfigName is
                // LoadDataUserStrategy with value SPECIFY or CHECK_POSITION, or when ConfigName is
                // LoadUserDataFirstLoad. It also matches LoadUserDataPositionLevel1Code_ followed
                // by the editor's id, for example LoadUserDataPositionLevel1Code_42 for UpdatedBy
                // 42.
                List<Config> Config = await DTO.Config("SELECT * FROM CONFIG WITH (NOLOCK) WHERE ConfigName ='LoadDataUserStrategy' AND (ConfigValue = 'SPECIFY' OR ConfigValue = 'CHECK_POSITION')  OR ConfigName ='LoadUserDataFirstLoad'" + $@" OR ConfigName ='{"LoadUserDataPositionLevel1Code_" + TaxTransTaxType.UpdatedBy.Value.ToString() + ""}'");
                // If any config row matches, the change goes through without further checks.
                if (Config == null || Config.Count == 0)
                {
                    // The stored procedure receives the session user id and session id, each
                    // falling back to '0', then the creator's id, then 1 and 1.
                    List<UserData> UserData = await DTO.UserData("SP_TAX_TRANSACTION_TAX_TYPE " +
                                                $@"'{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', 
                                                '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}', 
                                                {TaxTransTaxType2.CreatedBy.Value.ToString()}, {1.ToString()}, {1.ToString()}");
                    if (UserData != null && UserData.Count > 0)
                    {
                        // Only an active, not deleted creator leads to the DataTable check;
                        // otherwise the row is returned without it.
                        if (UserData[0].IsActive == true && UserData[0].IsDeleted == false)
                        {
                            DataTable DataTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT TOP 1 FROM TAX_TRANSACTION_TAX_TYPE WITH (NOLOCK) WHERE EntryID = " + TaxTransTaxType.UpdatedBy.Value.ToString() + ", " + TaxTransTaxType2.CreatedBy.Value.ToString() + "'),0))", false, "", "");
                            // A null table, an empty table or a first cell of '0' refuses the
                            // change.
                            if (DataTable == null || DataTable.Rows.Count == 0 || DataTable.Rows[0][0].ToString() == "0") throw new Exception("ท่านไม่สามารถแก้ไขข้อมูลนี้ได้ เนื่องจากไม่มีสิทธิ์ในตำแหน่งนี้ // กรุณาติดต่อ Admin");
                            DataTable = null;
                        }
                    }
                    UserData = null;
                }
                Config = null;
            }
            return TaxTransTaxType2;
        }
        //----                                                                            ----//
        public static async Task<List<CsvCacAffiliates>> Create(CsvCacAffiliates CsvCacAffiliates)
        {
            // Validation runs before any string is built.
            await BusinessLogic.ValidateBeforePost(CsvCacAffiliates, Utils.CrudAction.Create);

            // Fields lists the columns and Parameters the values in the same order. Updates holds
            // 'column = value' pairs and Conditions holds ' AND column = value' pairs; RcNo and
            // DirectorName are the only columns in Conditions.
            string Fields = "", Conditions = "", V = "", Parameters = "", Updates = "";
            V = valNull(CsvCacAffiliates.CsvCacCompanyFK.ToString(), true);
            Parameters = Parameters + ", " + V;
            Fields += ", CsvCacCompanyFK";
            Updates = Updates + ", CsvCacCompanyFK = " + V;
            V = valNull(CsvCacAffiliates.RcNo.ToString(CultureInfo.InvariantCulture), true);
            Conditions = Conditions + " AND RcNo = " + V;
            Parameters = Parameters + ", " + V;
            Fields += ", RcNo";
            Updates = Updates + ", RcNo = " + V;
            V = valNull(CsvCacAffiliates.DirectorName);
            Conditions = Conditions + " AND DirectorName = " + V;
            Parameters = Parameters + ", " + V;
            Fields += ", DirectorName";
            Updates = Updates + ", DirectorName = " + V;
            V = valNull(CsvCacAffiliates.CreatedBy.ToString(), true);
            Parameters = Parameters + ", " + V;
            Fields += ", CreatedBy";
            Updates = Updates + ", CreatedBy = " + V;
            V = valNull(ToDateString(CsvCacAffiliates.CreatedOn));
            Parameters = Parameters + ", " + V;
            Fields += ", CreatedOn";
            Updates = Updates + ", CreatedOn = " + V;
            // On create, UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0.
            V = "NULL";
            Parameters = Parameters + ", " + V;
            Fields += ", UpdatedBy";
            Updates = Updates + ", UpdatedBy = " + V;
            V = "NULL";
            Parameters = Parameters + ", " + V;
            Fields += ", UpdatedOn";
            Updates = Updates + ", UpdatedOn = " + V;
            V = "0";
            Parameters = Parameters + ", " + V;
            Fields += ", IsDeleted";
            Updates = Updates + ", IsDeleted = " + V;
            // Substring(2) drops each leading ', ' and Substring(5) drops the leading ' AND ', so
            // Conditions starts 'RcNo = ... AND DirectorName = ...'.
            SqlDataReader oDB = await I("CsvCacAffiliates INSERT ", Fields.Substring(2), Parameters.Substring(2), Updates.Substring(2), Conditions.Substring(5).Replace("NULL, ", ""));
            return DTO.CsvCacAffiliates(oDB);
        }
        //----                                                                            ----//
        public static async Task<List<CsvCacAffiliates>> Edit(CsvCacAffiliates CsvCacAffiliates)
        {
            // Validation runs before CheckOwnership loads the row to compare against.
            await BusinessLogic.ValidateBeforePost(CsvCacAffiliates, Utils.CrudAction.Edit);

            string Fields = "", Parameters = "", V = "", V1, V2;
            // Here Fields holds the row condition ' AND EntryID = <id>', not a column list.
            V = valNull(CsvCacAffiliates.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Fields += " AND EntryID = " + V;
            // Every column below is compared with the row returned by CheckOwnership, and only
            // differing columns are added to Parameters as ', column = value'. CreatedBy and
            // CreatedOn are not compared, so they keep their stored values.
            CsvCacAffiliates CsvCacAffiliates1 = await CheckOwnership(CsvCacAffiliates);
            V1 = valNull(CsvCacAffiliates.CsvCacCompanyFK.ToString(), true);
            V2 = valNull(CsvCacAffiliates1.CsvCacCompanyFK.ToString(), true);
            if (V1 != V2) Parameters = Parameters + ", " + "CsvCacCompanyFK = " + V1;
            // V and V1 are formatted identically: V supplies the text that is written and V1 the
            // side that is compared.
            V = valNull(CsvCacAffiliates.RcNo.ToString(CultureInfo.InvariantCulture), true);
            V1 = valNull(CsvCacAffiliates.RcNo.ToString(CultureInfo.InvariantCulture), true);
            V2 = valNull(CsvCacAffiliates1.RcNo.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) Parameters = Parameters + ", " + "RcNo = " + V;
            V = valNull(CsvCacAffiliates.DirectorName);
            V1 = valNull(CsvCacAffiliates.DirectorName);
            V2 = valNull(CsvCacAffiliates1.DirectorName);
            if (V1 != V2) Parameters = Parameters + ", " + "DirectorName = " + V;
            V = valNull(CsvCacAffiliates.UpdatedBy.ToString(), true);
            V1 = valNull(CsvCacAffiliates.UpdatedBy.ToString(), true);
            V2 = valNull(CsvCacAffiliates1.UpdatedBy.ToString(), true);
            if (V1 != V2) Parameters = Parameters + ", " + "UpdatedBy = " + V;
            V = valNull(ToDateString(CsvCacAffiliates.UpdatedOn));
            V1 = valNull(ToDateString(CsvCacAffiliates.UpdatedOn));
            V2 = valNull(ToDateString(CsvCacAffiliates1.UpdatedOn));
            if (V1 != V2) Parameters = Parameters + ", " + "UpdatedOn = " + V;
            V = valNull(CsvCacAffiliates.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            V1 = valNull(CsvCacAffiliates.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            V2 = valNull(CsvCacAffiliates1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V1 != V2) Parameters = Parameters + ", " + "IsDeleted = " + V;
            // If nothing differs, K is not called and the result is null.
            if (Parameters == "") return null;
            // Fields.Substring(5) strips the leading ' AND ', leaving 'EntryID = <id>'.
            SqlDataReader oDB = await K("CsvCacAffiliates UPDATE ", Parameters.Substring(2), Fields.Substring(5).Replace(" AND ", ""));
            return DTO.CsvCacAffiliates(oDB);
        }
    }
}
