using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Updates the ClassAssignment.   
        /// </summary>
        /// <param name="C"> requested values of ClassAssignment which has to be saved/updated.</param>
        /// <returns> This function returns the rows of ClassAssignment returned after saving, or null when nothing has changed.</returns>
        public static async Task<List<ClassAssignment>> Edit(ClassAssignment C)
        {
            //function takes an object of ClassAssignment and save the modified attributes in SystemLog return type is collection of ClassAssignment.

            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            //Creation of Utility Variables required for storing table and New and Old Values.
            string S = "", Z = "", A = "", B = "";

            //Creation of object I of Class ClassAssignment
            ClassAssignment I = await CRUD.GetCurrent(C);

            //adding the old and new values of attributes into their corresponding string variables.
            //assigning new values into A and old values into B respectively on the basis of attributes.
            Z += "§ Id=" + Utils.valNull((C.EntryID).ToString(CultureInfo.InvariantCulture), true);

            A = Utils.valNull((C.SchoolCourseFK).ToString(CultureInfo.InvariantCulture), true);
            B = Utils.valNull((I.SchoolCourseFK).ToString(CultureInfo.InvariantCulture), true);
            if (A != B) S += "£ SchoolCourseFK =	" + A; //adding into string variable.**
            A = Utils.valNull((C.SchoolClassFK).ToString(CultureInfo.InvariantCulture), true);
            B = Utils.valNull((I.SchoolClassFK).ToString(CultureInfo.InvariantCulture), true);
            if (A != B) S += "£ SchoolClassFK =	" + A; //adding into string variable.**
            A = Utils.valNull((C.ClassTeacherFK).ToString(CultureInfo.InvariantCulture), true);
            B = Utils.valNull((I.ClassTeacherFK).ToString(CultureInfo.InvariantCulture), true);
            if (A != B) S += "£ ClassTeacherFK =	" + A; //adding into string variable.**
            A = Utils.valNull(C.AssignmentName);
            B = Utils.valNull(I.AssignmentName);
            if (A != B) S += "£ AssignmentName =	" + A; //adding into string variable.**
            A = Utils.valNull(Utils.ToDateString(C.DueDate));
            B = Utils.valNull(Utils.ToDateString(I.DueDate));
            if (A != B) S += "£ DueDate =	" + A; //adding into string variable.**
            A = Utils.valNull((C.AllowLateSubmission).ToString(CultureInfo.InvariantCulture), true);
            B = Utils.valNull((I.AllowLateSubmission).ToString(CultureInfo.InvariantCulture), true);
            if (A != B) S += "£ AllowLateSubmission =	" + A; //adding into string variable.**
            A = Utils.valNull((C.UpdatedBy).ToString(), true);
            B = Utils.valNull((I.UpdatedBy).ToString(), true);
            if (A != B) S += "£ UpdatedBy =	" + A; //adding into string variable.**
            A = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            B = Utils.valNull(Utils.ToDateString(I.UpdatedOn));
            if (A != B) S += "£ UpdatedOn =	" + A; //adding into string variable.**
            A = Utils.valNull((C.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            B = Utils.valNull((I.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (A != B) S += "£ IsDeleted =	" + A; //adding into string variable.**
            A = Utils.valNull((C.QuestionCount).ToString(), true);
            B = Utils.valNull((I.QuestionCount).ToString(), true);
            if (A != B) S += "£ QuestionCount =	" + A; //adding into string variable.**
            A = Utils.valNull((C.MaxMinutesAllowed).ToString(), true);
            B = Utils.valNull((I.MaxMinutesAllowed).ToString(), true);
            if (A != B) S += "£ MaxMinutesAllowed =	" + A; //adding into string variable.**
            A = Utils.valNull((C.MaxScore).ToString(), true);
            B = Utils.valNull((I.MaxScore).ToString(), true);
            if (A != B) S += "£ MaxScore =	" + A; //adding into string variable.**

            //if there is a change in values only then call K function else return null.
            if (S != "")
            {
                return DTO.ClassAssignment(await Utils.K("SystemLog", S.Substring(2), Z.Substring(5).Replace("§", Environment.NewLine)));
            }
            else
                return null;
        }

        /// <summary>
        /// Deletes the ClassAssignment.
        /// </summary>
        /// <param name="C"> Object of ClassAssignment which has to be deleted.</param>
        /// <returns> Returns the number of rows affected.</returns>
        public static async Task<int> Delete(ClassAssignment C)
        {
            //function takes an object of ClassAssignment and save the modified attributes in SystemLog and return type is int.

            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            //Creation of Utility Variables required for storing table and New and Old Values.
            string S = "", Z = "";
            //Creation of object I of Class ClassAssignment
            ClassAssignment I = await CRUD.GetCurrent(C);
            //setting the Id of ClassAssignment.
            Z = C.EntryID.ToString(CultureInfo.InvariantCulture);
            //adding the id of ClassAssignment in S variable.
            if (Z == "")
                Z = "NULL";
            S += "§ Id=" + Z;
            //calling the function M of MyCode with the parameters table name and column conditions.
            return await Utils.M("SystemLog", S.Substring(5).Replace("§", Environment.NewLine));
        }

        /// <summary>
        /// Gets the stored ClassAssignment and checks that it may be changed.
        /// </summary>
        /// <param name="C"> requested values of ClassAssignment.</param>
        /// <returns> Returns the stored ClassAssignment.</returns>
        private static async Task<ClassAssignment> GetCurrent(ClassAssignment C)
        {
            List<ClassAssignment> D = await CRUD.ClassAssignment(C.EntryID);
            if (D == null || D.Count != 1)
                throw new Exception("Record not found.");
            ClassAssignment E = D[0];
            if (E.SysRowVersion != C.SysRowVersion)
                throw new Exception("Record has been changed by another user.");

            //checking the rights only when the record is changed by another user than its creator.
            if (C.UpdatedBy.HasValue && E.CreatedBy.HasValue && E.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> G = await DTO.Config("Spc_Config where ConfigKey = 'EditOthersRecords' and UserFK=" + C.UpdatedBy.Value.ToString() + " and Active = 1");
                if (G != null && G.Count > 0)
                    return E;

                List<UserData> H = await DTO.UserData("exec Spc_UserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                    + ", @EntryID=" + E.CreatedBy.Value.ToString()
                    + ", @PageNo=" + 1.ToString()
                    + ", @PageSize=" + 1.ToString());
                if (H != null && H.Count > 0 && H[0].IsActive && !H[0].IsDeleted)
                {
                    DataTable K = await Utils.GetDTAsync("select dbo.fn_CanEditRecordOf(" + C.UpdatedBy.Value.ToString() + ", " + E.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (K == null || K.Rows.Count == 0 || K.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return E;
        }

        /// <summary>
        /// Gets all the Active ClassAssignment data from the table.
        /// </summary>
        /// <param name="C"> Id of ClassAssignment.</param>
        /// <returns> This function returns the collection of the rows (all the active details of ClassAssignment) of the table.</returns>
        public static async Task<List<ClassAssignment>> ClassAssignment(int C)
        {
            //function takes an id of ClassAssignment and return type is collection of ClassAssignment.
            return DTO.ClassAssignment(await Utils.V("Spc_ClassAssignment where Active = 1 and EntryID=" + C.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Gets all the ClassAssignment data from the table.
        /// </summary>
        /// <returns> Returns the collection of rows (all the details of ClassAssignment) of the table.</returns>
        #if REPEAT // built in CRUD.BilledMeterItem-ClassAssignment.cs
        public static async Task<List<ClassAssignment>> ClassAssignment()
        {
            //function returns the collection of ClassAssignment(all the details from the table).

            return DTO.ClassAssignment(await Utils.V(ErpWeb.Services.Models.ClassAssignment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        #endif

        /// <summary>
        /// Gets the ClassAssignment data searched by its attributes.
        /// </summary>
        /// <param name="C"> SchoolCourseFK or NULL.</param>
        /// <param name="D"> SchoolClassFK or NULL.</param>
        /// <param name="E"> ClassTeacherFK or NULL.</param>
        /// <param name="F"> AssignmentName or NULL.</param>
        /// <returns> Returns the collection of rows of ClassAssignment.</returns>
        public static async Task<List<ClassAssignment>> ClassAssignment(string C, string D, string E, string F)
        {
            int G;
            if (!string.Equals(C, "NULL", StringComparison.OrdinalIgnoreCase) && !int.TryParse(C, out G))
                throw new Exception("Invalid SchoolCourseFK.");
            if (!string.Equals(D, "NULL", StringComparison.OrdinalIgnoreCase) && !int.TryParse(D, out G))
                throw new Exception("Invalid SchoolClassFK.");
            if (!string.Equals(E, "NULL", StringComparison.OrdinalIgnoreCase) && !int.TryParse(E, out G))
                throw new Exception("Invalid ClassTeacherFK.");
            if (!string.Equals(F, "NULL", StringComparison.OrdinalIgnoreCase) && F.Length > 150)
                throw new Exception("AssignmentName may not be longer than 150 characters.");

            return DTO.ClassAssignment(await Utils.V("exec Spc_ClassAssignmentSearch @SchoolCourseFK=" + C
                + ", @SchoolClassFK=" + D
                + ", @ClassTeacherFK=" + E
                + ", @AssignmentName=" + Utils.SingleQuotesExceptNull(F)));
        }

        /// <summary>
        /// Gets the filtered ClassAssignment data from the table.
        /// </summary>
        /// <param name="C"> object contains attributes which are used to make the query.</param>
        /// <returns> Returns the collection of rows (all the details of ClassAssignment) of the table.</returns>
        #if REPEAT // built in CRUD.BilledMeterItem-ClassAssignment.cs
        public static async Task<List<ClassAssignment>> ClassAssignment(string C, int D, int E)
        {
            //function takes an object of ClassAssignment and return the collection of ClassAssignment(all the details from the table).

            return DTO.ClassAssignment(await Utils.V(ErpWeb.Services.Models.ClassAssignment.ALL(C, D, E)));
        }
        #endif

        /// <summary>
        /// Get the filtered, sorted ClassAssignment.
        /// </summary>
        /// <param name="C"> Object contains attributes to make the query which takes ClassAssignment's data.</param>
        /// <param name="D"> attribute of C which has to be sorted.</param>
        /// <param name="E"> type of the sorting.</param>
        /// <returns> Returns the collection of rows (all the details of ClassAssignment) in sorted form of the table.</returns>
        #if REPEAT // built in CRUD.BilledMeterItem-ClassAssignment.cs
        public static async Task<List<ClassAssignment>> ClassAssignment(string C, string D, int E, int F, int G)
        {
            //function takes an object of ClassAssignment and return the collection of ClassAssignment(all the details from the table) in sorted form.
            if (!Regex.IsMatch(D ?? "", @"^[A-Za-z0-9_\.\[\], ]*$"))
                throw new Exception("Invalid sort column.");
            return DTO.ClassAssignment(await Utils.V(ErpWeb.Services.Models.ClassAssignment.ALL(C, F, G) + " Order By " + D + " " + E.ToString(CultureInfo.InvariantCulture)));
        }
        #endif
    }
}
