/*
 * Validates a SchoolFeesYear record, converts its properties into several text fragments, passes
 * them with a fixed string to Utils.I and maps the returned rows into a list. Each property is
 * formatted, passed through Utils.valNull and appended to up to four accumulators in one fixed
 * order, so the accumulators stay aligned field for field. FieldNames collects only a subset of
 * the fields, while the other three collect every field.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

#pragma warning disable IDE1006 // Naming Styles
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolFeesYear>> InsertSchoolFeesYear(SchoolFeesYear Data)
        {
            // Validation is awaited before any text is built, so it finishes before Utils.I is
            // ever called.
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Create);
            // UField, UFieldValue and UFieldName grow together for every field, while FieldNames
            // grows only for SchoolYearFK, BillItemFK and DateStarted.
            string FieldNames = "", Field = "", UField = "", UFieldName = "", UFieldValue = "";
            Field = Utils.valNull(Data.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true);
            FieldNames = FieldNames + global::A.OTWB.B(1722584) + Field;
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(1722625);
            UFieldName = UFieldName + global::A.OTWB.B(1722654) + Field;
            Field = Utils.valNull(Data.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            FieldNames = FieldNames + global::A.OTWB.B(1520474) + Field;
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(1520511);
            UFieldName = UFieldName + global::A.OTWB.B(1520536) + Field;
            // Numbers are formatted with the invariant culture, so an Amount of 12.5 becomes
            // "12.5" and not "12,5" under a comma-decimal culture. Amount goes into the three full
            // accumulators but not into FieldNames.
            Field = Utils.valNull(Data.Amount.ToString(CultureInfo.InvariantCulture), true);
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(1501457);
            UFieldName = UFieldName + global::A.OTWB.B(1501474) + Field;
            // Dates go through Utils.ToDateString first, and valNull is called without the true
            // argument that the numeric and CreatedBy values pass.
            Field = Utils.valNull(Utils.ToDateString(Data.DateStarted));
            FieldNames = FieldNames + global::A.OTWB.B(1494544) + Field;
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(1494583);
            UFieldName = UFieldName + global::A.OTWB.B(1494610) + Field;
            Field = Utils.valNull(Utils.ToDateString(Data.DateStopped));
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(1494682);
            UFieldName = UFieldName + global::A.OTWB.B(1494709) + Field;
            Field = Utils.valNull(Data.OncePerYear.ToString(CultureInfo.InvariantCulture), true);
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(2208865);
            UFieldName = UFieldName + global::A.OTWB.B(2208892) + Field;
            Field = Utils.valNull(Data.OncePerAcademicPeriod.ToString(CultureInfo.InvariantCulture), true);
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(2208925);
            UFieldName = UFieldName + global::A.OTWB.B(2208972) + Field;
            Field = Utils.valNull(Data.CreatedBy.ToString(), true);
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(1492285);
            UFieldName = UFieldName + global::A.OTWB.B(1492308) + Field;
            Field = Utils.valNull(Utils.ToDateString(Data.CreatedOn));
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(1492337);
            UFieldName = UFieldName + global::A.OTWB.B(1492360) + Field;
            // The last three fields take fixed strings from A.OTWB.B instead of values from Data.
            Field = global::A.OTWB.B(1525);
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(1492389);
            UFieldName = UFieldName + global::A.OTWB.B(1492412) + Field;
            Field = global::A.OTWB.B(1525);
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(1492441);
            UFieldName = UFieldName + global::A.OTWB.B(1492464) + Field;
            Field = global::A.OTWB.B(1534);
            UFieldValue = UFieldValue + global::A.OTWB.B(2226) + Field;
            UField = UField + global::A.OTWB.B(1492493);
            UFieldName = UFieldName + global::A.OTWB.B(1492516) + Field;
            // Substring cuts the first 2 characters from three accumulators and 5 from FieldNames,
            // and throws ArgumentOutOfRangeException if a string is shorter. FieldNames also has
            // one text replaced by another before it is passed.
            SqlDataReader x = await Utils.I(global::A.OTWB.B(2210426), UField.Substring(2), UFieldValue.Substring(2), UFieldName.Substring(2), FieldNames.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            // DTO.SchoolFeesYear turns the reader into the returned list.
            return DTO.SchoolFeesYear(x);
        }

    }
}
