/*
 * Reads FsTrans rows and inserts, updates and deletes FsVehicle rows by building SQL text. Each
 * FsTrans overload builds a query, either an FsTrans_GetAll call or FsTrans.ALL plus an optional
 * condition, then awaits Utils.V and maps the reader with DTO.FsTrans. Each FsVehicle writer
 * starts with BusinessLogic.ValidateBeforePost for its action. Edit and delete then call
 * CheckFsVehicle to load the stored row and enforce the row-version and permission rules, before
 * Utils.K or Utils.M receives the table name and clause strings. Add instead gives Utils.I column,
 * value and assignment lists plus a PlateNumber key clause.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region FsTrans
        /// <summary>
        /// Each argument must be either the text "null", in any letter case, or parse as a DateTime
        /// or an Int32. The parsed values serve only as this check.
        /// </summary>
        public static async Task<List<FsTrans>> FsTrans(string date1, string paymentType, string paymentSubType, string processType)
        {
            DateTime dtstart;
            int intPaymentTypeFK;
            int intPaymentSubTypeFK;
            int intProcessTypeFK;

            // DateTime.TryParse uses the current culture, so which date texts are accepted depends
            // on the server's culture settings. A null argument throws from ToLower before any
            // check.
            if (date1.ToLower() != "null" && DateTime.TryParse(date1, out dtstart) == false) throw new Exception("ฟอร์แมตของ date1 ไม่ถูกต้อง");
            if (paymentType.ToLower() != "null" && Int32.TryParse(paymentType, out intPaymentTypeFK) == false) throw new Exception("ฟอร์แมตของ paymentType  ไม่ถูกต้อง");
            if (paymentSubType.ToLower() != "null" && Int32.TryParse(paymentSubType, out intPaymentSubTypeFK) == false) throw new Exception("ฟอร์แมตของ paymentSubType ไม่ถูกต้อง");
            if (processType.ToLower() != "null" && Int32.TryParse(processType, out intProcessTypeFK) == false) throw new Exception("ฟอร์แมตของ processType ไม่ถูกต้อง");

            SqlDataReader dr;
            // paymentType, paymentSubType and processType are inserted unquoted, which is why they
            // were required to parse as integers or be "null". For example, "12" goes in as 12,
            // "NULL" goes in as written, and "abc" was already rejected above.
            dr = await Utils.V("EXEC FsTrans_GetAll " + Utils.SingleQuotesExceptNull(date1) + "," + paymentType + "," + paymentSubType + "," + processType);
            return DTO.FsTrans(dr);
        }

        public static async Task<List<FsTrans>> FsTrans(string date1, int intPaymentTypeFK, int intPaymentSubTypeFK)
        {
            SqlDataReader dr;
            dr = await Utils.V(ErpWeb.Services.Models.FsTrans.ALL(date1, intPaymentTypeFK, intPaymentSubTypeFK));
            return DTO.FsTrans(dr);
        }

        public static async Task<List<FsTrans>> FsTrans(string date1, string fieldName, int fieldValue, int intPaymentTypeFK, int intPaymentSubTypeFK)
        {
            // The column name must pass IsColumnName, otherwise an ArgumentException naming
            // fieldName is thrown before any query is built.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader dr;
            // Appends " AND column = value" to the ALL text, with the integer formatted in the
            // invariant culture.
            dr = await Utils.V(ErpWeb.Services.Models.FsTrans.ALL(date1, intPaymentTypeFK, intPaymentSubTypeFK) + @" AND " + fieldName + @" = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.FsTrans(dr);
        }

        public static async Task<List<FsTrans>> FsTrans(string date1, int intPaymentTypeFK, int intPaymentSubTypeFK, string mainUsageType)
        {
            // mainUsageType is appended unchanged after the ALL text, so IsFilterCondition must
            // accept it first.
            if (!IsFilterCondition(mainUsageType)) throw new Exception("Invalid filter");
            SqlDataReader dr;
            dr = await Utils.V(ErpWeb.Services.Models.FsTrans.ALL(date1, intPaymentTypeFK, intPaymentSubTypeFK) + mainUsageType);
            return DTO.FsTrans(dr);
        }

        #endregion

        #region FsVehicle
        public static async Task<List<FsVehicle>> FsVehicleAdd(FsVehicle objInsert)
        {
            // Validated as a Create action before the strings are built.
            await BusinessLogic.ValidateBeforePost(objInsert, Utils.CrudAction.Create);

            // strFieldName holds the column names, strFieldValue the "Column = value" pairs,
            // strFieldValue2 the bare values in the same order, and strfield2value the key clause.
            // strfield1value is the per-field scratch value.
            string strFieldName = "";
            string strFieldValue = "";
            string strFieldValue2 = "";
            string strfield2value = "";
            string strfield1value = "";

            strFieldName += ", PlateNumber";
            strfield1value = Utils.valNull(objInsert.PlateNumber);
            strFieldValue += ", PlateNumber = " + strfield1value;
            strFieldValue2 += ", " + strfield1value;
            // PlateNumber is the only field that goes into the key clause passed to Utils.I.
            strfield2value = strfield2value + " AND PlateNumber = " + strfield1value;

            strFieldName += ", FsOwnerFK";
            strfield1value = Utils.valNull(objInsert.FsOwnerFK.ToString(CultureInfo.InvariantCulture), true);
            strFieldValue += ", FsOwnerFK = " + strfield1value;
            strFieldValue2 += ", " + strfield1value;

            strFieldName += ", TankCapacity";
            strfield1value = Utils.valNull(objInsert.TankCapacity.ToString(CultureInfo.InvariantCulture), true);
            strFieldValue += ", TankCapacity = " + strfield1value;
            strFieldValue2 += ", " + strfield1value;

            strFieldName += ", PassengerCapacity";
            strfield1value = Utils.valNull(objInsert.PassengerCapacity.ToString(CultureInfo.InvariantCulture), true);
            strFieldValue += ", PassengerCapacity = " + strfield1value;
            strFieldValue2 += ", " + strfield1value;

            strFieldName += ", VehicleModelFK";
            // VehicleModelFK and CreatedBy use ToString() without a culture, unlike the numeric
            // fields above.
            strfield1value = Utils.valNull(objInsert.VehicleModelFK.ToString(), true);
            strFieldValue += ", VehicleModelFK = " + strfield1value;
            strFieldValue2 += ", " + strfield1value;

            strFieldName += ", CreatedBy";
            strfield1value = Utils.valNull(objInsert.CreatedBy.ToString(), true);
            strFieldValue += ", CreatedBy = " + strfield1value;
            strFieldValue2 += ", " + strfield1value;

            strFieldName += ", CreatedOn";
            strfield1value = Utils.valNull(Utils.ToDateString(objInsert.CreatedOn));
            strFieldValue += ", CreatedOn = " + strfield1value;
            strFieldValue2 += ", " + strfield1value;

            // A new vehicle gets null for UpdatedBy and UpdatedOn and 0 for IsDeleted, regardless
            // of the incoming object.
            strFieldName += ", UpdatedBy";
            strfield1value = "null";
            strFieldValue += ", UpdatedBy = " + strfield1value;
            strFieldValue2 += ", " + strfield1value;

            strFieldName += ", UpdatedOn";
            strfield1value = "null";
            strFieldValue += ", UpdatedOn = " + strfield1value;
            strFieldValue2 += ", " + strfield1value;

            strFieldName += ", IsDeleted";
            strfield1value = "0";
            strFieldValue += ", IsDeleted = " + strfield1value;
            strFieldValue2 += ", " + strfield1value;

            SqlDataReader dr;
            // Substring(2) drops the leading ", " from the three lists. Substring(5) drops " AND "
            // from the key, leaving "PlateNumber = ...". Replace then turns any ",'null'" sequence
            // into ",null".
            dr = await Utils.I("FsVehicle", strFieldName.Substring(2), strFieldValue2.Substring(2), strFieldValue.Substring(2), strfield2value.Substring(5).Replace(@",'null'", @",null"));
            return DTO.FsVehicle(dr);
        }
        #endregion



        public static async Task<List<FsVehicle>> FsVehicleEdit(FsVehicle objUpdate)
        {
            // Validated as an Edit action first; CheckFsVehicle then throws if the row is missing,
            // stale or not editable by this user.
            await BusinessLogic.ValidateBeforePost(objUpdate, Utils.CrudAction.Edit);


            //ดึงเดต ่ากอ่นบนั ทึก
            string strFieldName = "";
            string strFieldValue = "";
            string strfield1value = "";
            string strfield2value = "";
            FsVehicle objBefore;


            objBefore = await CRUD.CheckFsVehicle(objUpdate);
            strfield1value = Utils.valNull(objUpdate.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The EntryID key clause is built from the incoming object; it is not one of the
            // compared fields.
            strFieldValue = strFieldValue + " AND EntryID = " + strfield1value;

            strfield1value = Utils.valNull(objUpdate.PlateNumber);
            strfield2value = Utils.valNull(objBefore.PlateNumber);
            // Each field's formatted new value is compared with the stored one, and only differing
            // fields join the SET list. CreatedBy and CreatedOn are not compared, so an edit
            // leaves them untouched.
            if (strfield1value != strfield2value) strFieldName = strFieldName + ", " + "PlateNumber = " + strfield1value;


            strfield1value = Utils.valNull(objUpdate.FsOwnerFK.ToString(CultureInfo.InvariantCulture), true);
            strfield2value = Utils.valNull(objBefore.FsOwnerFK.ToString(CultureInfo.InvariantCulture), true);
            if (strfield1value != strfield2value) strFieldName = strFieldName + ", " + "FsOwnerFK = " + strfield1value;


            strfield1value = Utils.valNull(objUpdate.TankCapacity.ToString(CultureInfo.InvariantCulture), true);
            strfield2value = Utils.valNull(objBefore.TankCapacity.ToString(CultureInfo.InvariantCulture), true);
            if (strfield1value != strfield2value) strFieldName = strFieldName + ", " + "TankCapacity = " + strfield1value;


            strfield1value = Utils.valNull(objUpdate.PassengerCapacity.ToString(CultureInfo.InvariantCulture), true);
            strfield2value = Utils.valNull(objBefore.PassengerCapacity.ToString(CultureInfo.InvariantCulture), true);
            if (strfield1value != strfield2value) strFieldName = strFieldName + ", " + "PassengerCapacity = " + strfield1value;


            strfield1value = Utils.valNull(objUpdate.VehicleModelFK.ToString(), true);
            strfield2value = Utils.valNull(objBefore.VehicleModelFK.ToString(), true);
            if (strfield1value != strfield2value) strFieldName = strFieldName + ", " + "VehicleModelFK = " + strfield1value;


            // UpdatedBy and UpdatedOn are taken from the incoming object. If they equal the stored
            // values they are left out like any other unchanged field.
            strfield1value = Utils.valNull(objUpdate.UpdatedBy.ToString(), true);
            strfield2value = Utils.valNull(objBefore.UpdatedBy.ToString(), true);
            if (strfield1value != strfield2value) strFieldName = strFieldName + ", " + "UpdatedBy = " + strfield1value;


            strfield1value = Utils.valNull(Utils.ToDateString(objUpdate.UpdatedOn));
            strfield2value = Utils.valNull(Utils.ToDateString(objBefore.UpdatedOn));
            if (strfield1value != strfield2value) strFieldName = strFieldName + ", " + "UpdatedOn = " + strfield1value;


            strfield1value = Utils.valNull(objUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strfield2value = Utils.valNull(objBefore.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strfield1value != strfield2value) strFieldName = strFieldName + ", " + "IsDeleted = " + strfield1value;




            // When nothing differs, null is returned and no update is sent. Callers must handle a
            // null list as "no change".
            if (strFieldName == "")
            {
                return null;
            }
            else
            {


                SqlDataReader dr;
                // If only TankCapacity changed, strFieldName is ", TankCapacity = ..." and
                // Substring(2) leaves "TankCapacity = ...". Substring(5) drops " AND " from the
                // key, leaving "EntryID = ...".
                dr = await Utils.K("FsVehicle", strFieldName.Substring(2), strFieldValue.Substring(5).Replace(@",'null'", @",null"));
                return DTO.FsVehicle(dr);
            }
        }


        //---------------------POST--------------------------
        //---------------------POST--------------------------
        // ลบ
        public static async Task<int> FsVehicleDel(FsVehicle objUpdate)
        {
            // Validated as a Delete action before the stored row is checked.
            await BusinessLogic.ValidateBeforePost(objUpdate, Utils.CrudAction.Delete);

            // ดึงเดิม จะได้อ้างอิงในการลบข้อมูลเก่า
            FsVehicle objBefore;
            string strFieldValue = "";
            string strValue = "";

            // The loaded row is not used further. The call matters for its exceptions: a missing
            // row, a SysRowVersion mismatch or a failed permission check stops the delete.
            objBefore = await CRUD.CheckFsVehicle(objUpdate);

            strValue = objUpdate.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue)) strValue = "null";

            strFieldValue = strFieldValue + " AND EntryID = " + strValue;
            // Removes the leading " AND " so Utils.M gets "EntryID = n" with the table name. Its
            // integer result is returned unchanged.
            return await Utils.M("FsVehicle", strFieldValue.Substring(5).Replace(@",'null'", @",null"));
        }
    }
}
