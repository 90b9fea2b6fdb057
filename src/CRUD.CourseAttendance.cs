/*
 * Creates, edits and deletes CourseAttendance rows by building SQL fragments as strings and
 * passing them to I, K and M, after BusinessLogic.ValidateBeforePost approves the entity for that
 * action. Edit and Delete first reload the stored row through courseAttendanceByPk. Edit sends
 * only the columns whose formatted value differs from the stored one. Results come back as lists
 * mapped by DTO.CourseAttendance, or as the int returned by M for Delete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<CourseAttendance>> Create(CourseAttendance I)
        {
            try
            {
                // Validation runs before any string is built, so an entity it rejects never
                // reaches I.
                await BusinessLogic.ValidateBeforePost(I, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

                // Each field adds one piece to each accumulator: cols holds the column names, pks
                // the values in the same order, and oldValues and newValues hold "Name": value
                // pairs.
                string cols = "", oldValues = "", newValues = "", pks = "", val = "";



                val = valNull(I.CourseProceedingsFK.ToString(CultureInfo.InvariantCulture), true);
                oldValues = oldValues + @"""CourseProceedingsFK"": " + val ;
                newValues = newValues + @"""CourseProceedingsFK"": " + val;
                cols += @" ,""CourseProceedingsFK""";
                pks += @" ," + val;
                val = valNull(I.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
                oldValues = oldValues + @",""NoncorporateFK"": " + val;
                newValues = newValues + @",""NoncorporateFK"": " + val;
                cols += @" ,""NoncorporateFK""";
                pks += @" ," + val;
                val = valNull(I.CreatedBy.ToString(), true);
                oldValues = oldValues + @",""CreatedBy"": " + val;
                cols += @" ,""CreatedBy""";
                pks += @" ," + val;
                val = valNull(ToDateString(I.CreatedOn));
                oldValues = oldValues + @",""CreatedOn"": " + val;
                cols += @" ,""CreatedOn""";
                pks += @" ," + val;
                // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever
                // the incoming entity holds. Only the creation fields come from the entity.
                val = "null";
                oldValues = oldValues + @",""UpdatedBy"": " + val;
                cols += @" ,""UpdatedBy""";
                pks += @" ," + val;
                val = "null";
                oldValues = oldValues + @",""UpdatedOn"": " + val;
                cols += @" ,""UpdatedOn""";
                pks += @" ," + val;
                val = "0";
                oldValues = oldValues + @",""IsDeleted"": " + val;
                cols += @" ,""IsDeleted""";
                pks += @" ," + val;
                val = valNull(I.IsLecturer.ToString(CultureInfo.InvariantCulture), true);
                oldValues = oldValues + @",""IsLecturer"": " + val;
                cols += @" ,""IsLecturer""";
                pks += @" ," + val;

                // Any "null" wrapped in double quotes in newValues is replaced with a bare null.
                SqlDataReader r = await ErpWeb.Services.MyCode.Utils.I("[dbo].[CourseAttendance]", cols.Substring(2), pks.Substring(2), oldValues.Substring(2), newValues.Substring(5).Replace(@"""null""", @"null"));

                return DTO.CourseAttendance(r);
            }
            catch (Exception ex) {  throw; }
        }
        public async Task<List<CourseAttendance>> Edit(CourseAttendance I)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(I, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);


                string cols = "", oldValues = "", dbval = "", gval = "";

                // If no stored row has this EntryID, O is null and the first O property access
                // below throws a NullReferenceException.
                CourseAttendance dbVal = await CRUD.courseAttendanceByPk(I);
            
                CourseAttendance O = dbVal;
                dbVal = null;


                    // EntryID goes only into oldValues, which K receives as its third argument. It
                    // never goes into cols, so the key itself is never among the changed columns.
                    dbval = valNull(I.EntryID.ToString(CultureInfo.InvariantCulture), true);
                    oldValues = oldValues + @",""EntryID"": " + dbval;

                    dbval = valNull(I.CourseProceedingsFK.ToString(CultureInfo.InvariantCulture), true);
                    gval = valNull(O.CourseProceedingsFK.ToString(CultureInfo.InvariantCulture), true);
                        // A column is appended only when the formatted new value differs from the
                        // formatted stored value. The name is followed directly by the value with
                        // no separator, for example ,"IsLecturer" then 1. CreatedBy and CreatedOn
                        // are never compared, so they cannot change through Edit.
                        if (dbval != gval) cols = cols + @" ,""CourseProceedingsFK""" + dbval;

                    dbval = valNull(I.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
                    gval = valNull(O.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
                        if (dbval != gval) cols = cols + @" ,""NoncorporateFK""" + dbval;

                    dbval = valNull(I.UpdatedBy.ToString(), true);
                    gval = valNull(O.UpdatedBy.ToString(), true);
                        if (dbval != gval) cols = cols + @" ,""UpdatedBy""" + dbval;

                    dbval = valNull(ToDateString(I.UpdatedOn));
                    gval = valNull(ToDateString(O.UpdatedOn));
                        if (dbval != gval) cols = cols + @" ,""UpdatedOn""" + dbval;

                    dbval = valNull(I.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                    gval = valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                        if (dbval != gval) cols = cols + @" ,""IsDeleted""" + dbval;

                    dbval = valNull(I.IsLecturer.ToString(CultureInfo.InvariantCulture), true);
                    gval = valNull(O.IsLecturer.ToString(CultureInfo.InvariantCulture), true);
                        if (dbval != gval) cols = cols + @" ,""IsLecturer""" + dbval;




                // When nothing differs, K is not called and the method returns null instead of an
                // empty list, so callers must check for null.
                if (cols == "") return null;

                SqlDataReader r = await K("[dbo].[CourseAttendance]", cols.Substring(2), oldValues.Substring(5).Replace(@"""null""", @"null"));

                return DTO.CourseAttendance(r);
            }
            catch (Exception ex) { throw; }
        }
        public async Task<int> Delete(CourseAttendance I)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(I, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);


                string crudData = "";


                // The stored row is read here but only I.EntryID is used to build the delete data
                // below.
                CourseAttendance dbVal = await CRUD.courseAttendanceByPk(I);
              

                CourseAttendance O = dbVal;
                dbVal = null;
                string entryID_dbVal = I.EntryID.ToString(CultureInfo.InvariantCulture);
               
                if (string.IsNullOrEmpty(entryID_dbVal)) entryID_dbVal =  "null";   crudData += @" ,""EntryID"": " + entryID_dbVal;

                    
                

                // Substring(5) is applied to crudData before it goes to M, and M's int result is
                // returned unchanged.
                int r = await M("[dbo].[CourseAttendance]", crudData.Substring(5).Replace(@"""null""", @"null"));

                return r;
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// The EntryID is concatenated into the WHERE clause. FirstOrDefault returns null when no
        /// row matches, and Edit relies on this lookup.
        /// </summary>
        public static async Task<CourseAttendance> courseAttendanceByPk(CourseAttendance I)
        { SqlDataReader r = await V(Models.CourseAttendance.ALL() + " where x.EntryID = " + I.EntryID + " "); return (DTO.CourseAttendance(r).FirstOrDefault()); }

    }
}
