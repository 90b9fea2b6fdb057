/*
 * Reads CacRegistrationAppnProcessingAction rows through several query builders and creates and
 * updates CacRegistrationAppnProcessingException rows. Every read joins fixed string fragments, or
 * CacRegistrationAppnProcessingAction.ALL output, with its arguments; the text goes to Utils.V and
 * the reader is mapped by DTO.CacRegistrationAppnProcessingAction. Create collects column names,
 * value lists and description text field by field and makes a single Utils.I call. Update first
 * loads the stored row through Post, which throws on a missing row, a changed SysRowVersion or a
 * failed ownership check. It then sends only the changed columns to Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Web;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models

{
    public partial class CRUD
    {
        /// <summary>
        /// Default first page: empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingActionGetAll()
        {
            SqlDataReader dataReader = await Utils.V(CacRegistrationAppnProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var dto = DTO.CacRegistrationAppnProcessingAction(dataReader);
            return dto;
        }

        public static async Task<List<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingActionGet(int inp)
        {
            // Invariant culture keeps the id as plain digits with no group separators, whatever
            // the server culture.
            SqlDataReader dataReader = await Utils.V("النوع" + inp.ToString(CultureInfo.InvariantCulture));
            var dto = DTO.CacRegistrationAppnProcessingAction(dataReader);
            return dto;
        }

        public static async Task<List<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingActionFilter(string empNumber, string fromNumber, string toNumber)
        {
            // Each argument must equal the fixed sentinel text, compared after ToLower, or must
            // parse as an int; otherwise the method throws with that argument's message. The raw
            // argument text, not the parsed number, is spliced into the query.
            if (empNumber.ToLower() != "سالب الواحد" && !int.TryParse(empNumber, out var _))
                throw new Exception("رقم الموظف لابد أن يكون رقما أو<سالب الواحد>");
            if (fromNumber.ToLower() != "سالب الواحد" && !int.TryParse(fromNumber, out var _))
                throw new Exception("دورة تشغيل الموظف من رقم لابد أن يكون رقما أو<سالب الواحد>");
            if (toNumber.ToLower() != "سالب الواحد" && !int.TryParse(toNumber, out var _))
                throw new Exception("دورة تشغيل الموظف إلى  رقم لابد أن يكون رقما أو<سالب الواحد>");

            // Fragments are joined in a fixed order: empNumber, fromNumber, then toNumber, each
            // after its own literal.
            SqlDataReader dataReader = await Utils.V("النوع" + empNumber + "من" + fromNumber + "ألي" + toNumber);
            var dto = DTO.CacRegistrationAppnProcessingAction(dataReader);
            return dto;
        }

        public static async Task<List<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingActionSearch(string empName, int empNumber, int empType)
        {
            // empNumber and empType fill the positions in ALL that the get-all method fills with
            // the default page number and page size.
            SqlDataReader dataReader = await Utils.V(CacRegistrationAppnProcessingAction.ALL(empName, empNumber, empType));
            var dto = DTO.CacRegistrationAppnProcessingAction(dataReader);
            return dto;
        }

        public static async Task<List<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingActionSearchByStatus(string empName, string status, int empType, int empId, int departmentFk)
        {
            // Single quotes in status are doubled, so O'Neil becomes O''Neil. A null status adds
            // nothing, because ?. yields null and string concatenation treats null as empty. empId
            // and departmentFk go to ALL, while empType is appended at the end.
            SqlDataReader dataReader = await Utils.V(CacRegistrationAppnProcessingAction.ALL(empName, empId, departmentFk) + "وضع الحالة" + status?.Replace("'", "''") + "معرف الموظف" + empType.ToString(CultureInfo.InvariantCulture));
            var dto = DTO.CacRegistrationAppnProcessingAction(dataReader);
            return dto;
        }

        public static async Task<List<CacRegistrationAppnProcessingAction>> CacRegistrationAppnProcessingActionSearchSorted(string empName, int begEmpFlag, int endEmpFlag, string Sort)
        {
            // Sort must pass IsFilterCondition. It is appended directly after ALL's text with no
            // separator, so it must supply its own leading space or keyword.
            if (!IsFilterCondition(Sort)) throw new Exception("Invalid filter");
            SqlDataReader dataReader = await Utils.V(CacRegistrationAppnProcessingAction.ALL(empName, begEmpFlag, endEmpFlag) + Sort);
            var dto = DTO.CacRegistrationAppnProcessingAction(dataReader);
            return dto;
        }

        public static async Task<List<CacRegistrationAppnProcessingException>> CacRegistrationAppnProcessingExceptionCreate(CacRegistrationAppnProcessingException item)
        {
            // Validation with CrudAction.Create runs before any text is built.
            await BusinessLogic.ValidateBeforePost(item , Utils.CrudAction.Create);
            // DataSet collects column names and Data collects raw values. Val0 collects each value
            // prefixed by ", NULL", and DataDesc collects each value after a description fragment.
            var DataSet = "";
            var Data = "";
            var Val = "";
            var Val0 = "";
            var DataDesc = "";

            Val = Utils.valNull(item.CacRegistrationAppnFK.ToString(CultureInfo.InvariantCulture),true);
            // Only CacRegistrationAppnFK, ExceptionTypeFK and DateRaised are added to Data; the
            // remaining fields appear only in DataSet, Val0 and DataDesc.
            Data = Data + "," +  Val;
            // For value 5 this appends ", NULL5"; after Substring(2) a list like ", NULL5, NULL7"
            // becomes "NULL5, NULL7".
            Val0 = Val0 + ", NULL" + Val;
            DataSet = DataSet + ",CacRegistrationAppnFK";
            DataDesc = DataDesc + "ايصال التسجيل" + Val;

            Val = Utils.valNull(item.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture),true);
            Data = Data + "," +  Val;
            Val0 = Val0 + ", NULL" + Val;
            DataSet = DataSet + ",ExceptionTypeFK";
            DataDesc = DataDesc + "نوع الأستثناء" + Val;

            Val = Utils.valNull(Utils.ToDateString(item.DateRaised));
            Data = Data + "," +  Val;
            Val0 = Val0 + ", NULL" + Val;
            DataSet = DataSet + ",DateRaised";
            DataDesc = DataDesc + "تاريخ الأستثناء" + Val;

            Val = Utils.valNull(Utils.ToDateString(item.DateResolved));
            Val0 = Val0 + ", NULL" + Val;
            DataSet = DataSet + ",DateResolved";
            DataDesc = DataDesc + "تاريخ الحل" + Val;

            Val = Utils.valNull(item.ExceptionNotes);
            Val0 = Val0 + ", NULL" + Val;
            DataSet = DataSet + ",ExceptionNotes";
            DataDesc = DataDesc + "ملاحظات الأستثناء" + Val;

            Val = Utils.valNull(item.ResolutionNotes);
            Val0 = Val0 + ", NULL" + Val;
            DataSet = DataSet + ",ResolutionNotes";
            DataDesc = DataDesc + "ملاحظات الحل" + Val;

            Val = Utils.valNull(item.CreatedBy.ToString(),true);
            Val0 = Val0 + ", NULL" + Val;
            DataSet = DataSet + ",[CreatedBy]";
            DataDesc = DataDesc + "تم ادخلة بواسطة" + Val;

            Val = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            Val0 = Val0 + ", NULL" + Val;
            DataSet = DataSet + ",[CreatedOn]";
            DataDesc = DataDesc + "تم ادخالة تاريخ" + Val;

            // UpdatedBy and UpdatedOn are always sent as "1", and IsDeleted as "0", whatever the
            // item holds.
            Val = "1";
            Val0 = Val0 + ", NULL" + Val;
            DataSet = DataSet + ",[UpdatedBy]";
            DataDesc = DataDesc + "اخر تغير بواسطة" + Val;

            Val = "1";
            Val0 = Val0 + ", NULL" + Val;
            DataSet = DataSet + ",[UpdatedOn]";
            DataDesc = DataDesc + "اخر تغير تاريخ" + Val;

            Val = "0";
            Val0 = Val0 + ", NULL" + Val;
            DataSet = DataSet + ",[IsDeleted]";
            DataDesc = DataDesc + "تم مسحة" + Val;

            // Substring(1) drops the leading comma of DataSet and Data. Each remaining comma in
            // Data becomes "],[", so "5,7" turns into "5],[7".
            SqlDataReader dataReader = await Utils.I("النوع" , DataSet.Substring(1), Val0.Substring(2), DataDesc.Substring(2), Data.Substring(1).Replace("," , "],["));
            var dto = DTO.CacRegistrationAppnProcessingException(dataReader);
            return dto;
        }

        public static async Task<List<CacRegistrationAppnProcessingException>> CacRegistrationAppnProcessingExceptionUpdate(CacRegistrationAppnProcessingException item)
        {
            // Validation with CrudAction.Edit runs before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(item , Utils.CrudAction.Edit);

            var DataSet = "";
            var Data = "";
            var Val = "";
            var Val1 = "";

            // Post returns the stored row, or throws if it is missing, its SysRowVersion differs,
            // or the ownership checks fail. R is that row, used as the old values.
            var R0 = await Post(item, Utils.GetSessionValue(Sessions.UserEntryID), Utils.GetSessionValue(Sessions.SessionID));
            var R = R0;
            R0 = null;
            Val = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture),true);
            // DataSet holds only the EntryID key. After Substring(2) and the comma replacement it
            // stays "[EntryID] = <value>" unless the value itself contains a comma.
            DataSet = DataSet + ", [EntryID] = " +  Val;
            Val = Utils.valNull(item.CacRegistrationAppnFK.ToString(CultureInfo.InvariantCulture),true);
            Val1 = Utils.valNull(R.CacRegistrationAppnFK.ToString(CultureInfo.InvariantCulture),true);
            // A column is added only when its valNull-formatted new value differs from the stored
            // one, as ", [Col] =" followed by the value.
            if (Val != Val1) Data = Data + ", [CacRegistrationAppnFK] =" +  Val;
        
            Val = Utils.valNull(item.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture),true);
            Val1 = Utils.valNull(R.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture),true);
            if (Val != Val1) Data = Data + ", [ExceptionTypeFK] =" +  Val;
        
            Val = Utils.valNull(Utils.ToDateString(item.DateRaised));
            Val1 = Utils.valNull(Utils.ToDateString(R.DateRaised));
            if (Val != Val1) Data = Data + ", [DateRaised] =" +  Val;
        
            Val = Utils.valNull(Utils.ToDateString(item.DateResolved));
            Val1 = Utils.valNull(Utils.ToDateString(R.DateResolved));
            if (Val != Val1) Data = Data + ", [DateResolved] =" +  Val;
        
            Val = Utils.valNull(item.ExceptionNotes);
            Val1 = Utils.valNull(R.ExceptionNotes);
            if (Val != Val1) Data = Data + ", [ExceptionNotes] =" +  Val;
        
            Val = Utils.valNull(item.ResolutionNotes);
            Val1 = Utils.valNull(R.ResolutionNotes);
            if (Val != Val1) Data = Data + ", [ResolutionNotes] =" +  Val;
        
            Val = Utils.valNull(item.UpdatedBy.ToString(),true);
            Val1 = Utils.valNull(R.UpdatedBy.ToString(),true);
            if (Val != Val1) Data = Data + ", [UpdatedBy] =" +  Val;
        
            Val = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            Val1 = Utils.valNull(Utils.ToDateString(R.UpdatedOn));
            if (Val != Val1) Data = Data + ", [UpdatedOn] =" +  Val;
        
            Val = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            Val1 = Utils.valNull(R.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            if (Val != Val1) Data = Data + ", [IsDeleted] =" +  Val;
        
            // Returns null, not an empty list, when no column changed, and Utils.K is not called.
            if (Data == "") return null;
            // Substring(2) strips the leading ", " of the first changed column.
            SqlDataReader dataReader = await Utils.K("النوع" ,Data.Substring(2),DataSet.Substring(2).Replace("," , "], ["));
            var dto = DTO.CacRegistrationAppnProcessingException(dataReader);
            return dto;
        }
    }
}
