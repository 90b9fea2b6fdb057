/*
 * Reads CaseFilingFee rows through several instance overloads and creates, edits and deletes
 * ClassRegistration rows. Reads build SQL text, either from CaseFilingFee.ALL or inline, send it
 * to MyCode.Utils.V and map the reader with DTO.CaseFilingFee. Each ClassRegistration write first
 * awaits BusinessLogic.ValidateBeforePost. Edit then loads the stored row through
 * GetClassRegistration, a parameterised lookup by EntryID, and sends only the columns whose
 * formatted value changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<CaseFilingFee>> GetCaseFilingFeeList()
        {
            SqlDataReader reader = await MyCode.Utils.V(CaseFilingFee.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            List<CaseFilingFee> list = DTO.CaseFilingFee(reader);
            return list;
        }

        /// <summary>
        /// Page is the OFFSET row count, not a page index, and no FETCH follows: Page 20 skips the
        /// first 20 rows by ID and returns all the rest.
        /// </summary>
        public async Task<List<CaseFilingFee>> GetCaseFilingFeeList(int Page)
        {
            var reader = await MyCode.Utils.V("SELECT * FROM CaseFilingFee ORDER BY ID OFFSET " + Page.ToString(CultureInfo.InvariantCulture) + " ROWS");
            List<CaseFilingFee> list = DTO.CaseFilingFee(reader);
            return list;
        }

        /// <summary>
        /// Each foreign key is either the literal "null" in any case, which becomes IS NULL, or
        /// must parse as an int because it is inserted unquoted. Example: ("12", "NULL", "3")
        /// builds "StudentFK=12 AND AcademicPeriodFK IS NULL AND SchoolClassFK = 3"; a StudentFK of
        /// "x" throws "Student FK Invalid".
        /// </summary>
        public async Task<List<CaseFilingFee>> GetCaseFilingFeeList(string StudentFK, string AcademicPeriodFK, string SchoolClassFK)
        {
            if (StudentFK.ToLower() != "null" && !int.TryParse(StudentFK, out int val)) throw new Exception("Student FK Invalid");
            if (AcademicPeriodFK.ToLower() != "null" && !int.TryParse(AcademicPeriodFK, out int val1)) throw new Exception("Academic Period FK Invalid");
            if (SchoolClassFK.ToLower() != "null" && !int.TryParse(SchoolClassFK, out int val2)) throw new Exception("School Class FK Invalid");

            SqlDataReader reader = await MyCode.Utils.V("select * FROM CaseFilingFee WHERE StudentFK" + (StudentFK.ToLower() == "null" ? " IS NULL" : "=" + StudentFK) + "  AND AcademicPeriodFK" + (AcademicPeriodFK.ToLower() == "null" ? " IS NULL" : " =  " + AcademicPeriodFK) + " AND SchoolClassFK" + (SchoolClassFK.ToLower() == "null" ? " IS NULL" : " = " + SchoolClassFK) + "");
            List<CaseFilingFee> list = DTO.CaseFilingFee(reader);
            return list;
        }

        public async Task<List<CaseFilingFee>> GetCaseFilingFeeList(string Where, int Rows, int Page)
        {
            // The parameters arrive as (Where, Rows, Page) but CaseFilingFee.ALL takes them as
            // (Where, Page, Rows).
            SqlDataReader reader = await MyCode.Utils.V(CaseFilingFee.ALL(Where, Page, Rows));
            List<CaseFilingFee> list = DTO.CaseFilingFee(reader);
            return list;
        }

        public async Task<List<CaseFilingFee>> GetCaseFilingFeeList(string Where, int Rows, int Page, string AppendWhere)
        {
            // AppendWhere is appended verbatim after ALL's text, so IsFilterCondition must accept
            // it first.
            if (!IsFilterCondition(AppendWhere)) throw new Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(CaseFilingFee.ALL(Where, Page, Rows) + AppendWhere);
            List<CaseFilingFee> list = DTO.CaseFilingFee(reader);
            return list;
        }

        public async Task<List<CaseFilingFee>> GetCaseFilingFeeList(string Where, string OrderBy, int OrderDirection, int Rows, int Page)
        {
            // OrderBy becomes an identifier in ORDER BY, so IsColumnName must accept it.
            // OrderDirection 1 sorts descending and any other value ascending. Rows with IsDeleted
            // equal to 1 are left out.
            if (!IsColumnName(OrderBy)) throw new ArgumentException("Order column invalid", nameof(OrderBy));
            SqlDataReader reader = await MyCode.Utils.V(CaseFilingFee.ALL(Where, Page, Rows) + " and IsDeleted<>1 ORDER BY " + OrderBy + (OrderDirection == 1 ? " DESC" : " ASC"));
            List<CaseFilingFee> list = DTO.CaseFilingFee(reader);
            return list;
        }

        /// <summary>
        /// Validates, then builds parallel strings for each column. V lists @-prefixed parameter
        /// names, A2 dot-joins the formatted values and K holds "name=value" pairs. A holds name
        /// and value for the three foreign keys StudentFK, SchoolClassFK and AcademicPeriodFK only.
        /// UpdatedBy and UpdatedOn are fixed to NULL and IsDeleted to 0 whatever the object holds.
        /// The strings go to MyCode.Utils.I with "ClassRegistration" and the reader is mapped
        /// through DTO.ClassRegistration.
        /// </summary>
        public async Task<List<ClassRegistration>> PostClassRegistration(ClassRegistration classReg)
        {
            
            await BusinessLogic.ValidateBeforePost(classReg, MyCode.Utils.CrudAction.Create);

            string V = "", A = "", K = "", A2 = "";

            string v2 = MyCode.Utils.valNull(classReg.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            A = (A + ".StudentFK") + ("." + v2);
            A2 = (A2 + ".") + v2;
            V += ",@StudentFK";
            K = (K + ",StudentFK=") + v2;
            v2 = MyCode.Utils.valNull(classReg.SchoolClassFK.ToString(CultureInfo.InvariantCulture), true);
            A = (A + ".SchoolClassFK") + ("." + v2);
            A2 = (A2 + ".") + v2;
            V += ",@SchoolClassFK";
            K = (K + ",SchoolClassFK=") + v2;
            v2 = MyCode.Utils.valNull(classReg.AcademicPeriodFK.ToString(CultureInfo.InvariantCulture), true);
            A = (A + ".AcademicPeriodFK") + ("." + v2);
            A2 = (A2 + ".") + v2;
            V += ",@AcademicPeriodFK";
            K = (K + ",AcademicPeriodFK=") + v2;
            v2 = MyCode.Utils.valNull(classReg.BillingServiceItemFK.ToString(), true);
            A2 = (A2 + ".") + v2;
            V += ",@BillingServiceItemFK";
            K = (K + ",BillingServiceItemFK=") + v2;
            v2 = MyCode.Utils.valNull(classReg.CreatedBy.ToString(), true);
            A2 = (A2 + ".") + v2;
            V += ",@CreatedBy";
            K = (K + ",CreatedBy=") + v2;
            v2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(classReg.CreatedOn));
            A2 = (A2 + ".") + v2;
            V += ",@CreatedOn";
            K = (K + ",CreatedOn=") + v2;
            v2 = "NULL";
            A2 = (A2 + ".") + v2;
            V += ",@UpdatedBy";
            K = (K + ",UpdatedBy=") + v2;
            v2 = "NULL";
            A2 = (A2 + ".") + v2;
            V += ",@UpdatedOn";
            K = (K + ",UpdatedOn=") + v2;
            v2 = "0";
            A2 = (A2 + ".") + v2;
            V += ",@IsDeleted";
            K = (K + ",IsDeleted=") + v2;
            SqlDataReader reader = await MyCode.Utils.I("ClassRegistration", V.Substring(1), A2.Substring(2), K.Substring(2), A.Substring(5).Replace("'", ""));
            List<ClassRegistration> list = DTO.ClassRegistration(reader);
            return list;
        }

        // The record as stored now
        private static async System.Threading.Tasks.Task<ClassRegistration> GetClassRegistration(ClassRegistration item)
        {
            // EntryID goes in as a SqlParameter rather than text, and only the first row is kept;
            // no row gives null.
            System.Collections.Generic.List<ClassRegistration> rows = DTO.ClassRegistration(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM ClassRegistration WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", item.EntryID)));
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Loads the stored row and formats each editable column of both objects through valNull,
        /// adding "name=value" to Q only where they differ. StudentFK, SchoolClassFK,
        /// AcademicPeriodFK, BillingServiceItemFK, UpdatedBy, UpdatedOn and IsDeleted are compared;
        /// CreatedBy and CreatedOn are not. Example: only SchoolClassFK moving to 4 gives
        /// ",SchoolClassFK=4", sent as "SchoolClassFK=4" after Substring(1).
        /// </summary>
        public async Task<List<ClassRegistration>> PutClassRegistration(ClassRegistration classReg)
        {
            await BusinessLogic.ValidateBeforePost(classReg, MyCode.Utils.CrudAction.Edit);
            string Q = "", A = "";


            string v1 = MyCode.Utils.valNull(classReg.EntryID.ToString(CultureInfo.InvariantCulture), true);
            A = (A + ".EntryID") + ("=" + v1);
            string v2 = MyCode.Utils.valNull(classReg.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            ClassRegistration getModelReturn = await GetClassRegistration(classReg);
            ClassRegistration ART = getModelReturn;
            getModelReturn = null;
            string v3 = MyCode.Utils.valNull(ART.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            if (v2 != v3) Q += ",StudentFK=" + v2;
            v2 = MyCode.Utils.valNull(classReg.SchoolClassFK.ToString(CultureInfo.InvariantCulture), true);
            v3 = MyCode.Utils.valNull(ART.SchoolClassFK.ToString(CultureInfo.InvariantCulture), true);
            if (v2 != v3) Q = Q + ",SchoolClassFK=" + v2;
            v2 = MyCode.Utils.valNull(classReg.AcademicPeriodFK.ToString(CultureInfo.InvariantCulture), true);
            v3 = MyCode.Utils.valNull(ART.AcademicPeriodFK.ToString(CultureInfo.InvariantCulture), true);
            if (v2 != v3) Q +=  ",AcademicPeriodFK=" + v2;
            v2 = MyCode.Utils.valNull(classReg.BillingServiceItemFK.ToString(), true);
            v3 = MyCode.Utils.valNull(ART.BillingServiceItemFK.ToString(), true);
            if (v2 != v3) Q +=  ",BillingServiceItemFK=" + v2;
            v2 = MyCode.Utils.valNull(classReg.UpdatedBy.ToString(), true);
            v3 = MyCode.Utils.valNull(ART.UpdatedBy.ToString(), true);
            if (v2 != v3) Q +=  ",UpdatedBy=" + v2;
            v2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(classReg.UpdatedOn));
            v3 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ART.UpdatedOn));
            if (v2 != v3) Q +=  ",UpdatedOn=" + v2;
            v2 = MyCode.Utils.valNull(classReg.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v3 = MyCode.Utils.valNull(ART.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v2 != v3) Q +=  ",IsDeleted=" + v2;
            // Null, not an empty list, means nothing differed, and no update is sent.
            if (Q == "")
                return null;
            else
            {
                SqlDataReader reader = await MyCode.Utils.K("ClassRegistration", Q.Substring(1), A.Substring(5).Replace("'", ""));
                List<ClassRegistration> list = DTO.ClassRegistration(reader);
                return list;
            }
        }

        /// <summary>
        /// Builds a key on EntryID and returns the int from MyCode.Utils.M as is.
        /// </summary>
        public async Task<int> DeleteClassRegistration(ClassRegistration classReg)
        {
            await BusinessLogic.ValidateBeforePost(classReg, MyCode.Utils.CrudAction.Delete);
            string V = "", A = "";
            ClassRegistration getModelReturn = await GetClassRegistration(classReg);
            ClassRegistration ART = getModelReturn;
            getModelReturn = null;
            A = classReg.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(A)) A = "NULL";
            V = (V + ".EntryID") + ("=" + A);
            int reader = await MyCode.Utils.M("ClassRegistration", V.Substring(5).Replace("'", ""));
            return reader;
        }
    }
}
