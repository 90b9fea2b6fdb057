/*
 * Holds search filters for work-history attachment types and turns them into the text of a
 * stored-procedure call. MVC model binding fills the _1 and _2 properties from a request, and the
 * attributes check them: digits only for IDs, 150 characters for names, and an end ID no lower
 * than the start ID. Search then builds the call from the procedure name, the session's user and
 * session ID (each defaulting to "0"), and a named parameter for several of the filters when that
 * filter is non-null.
 */
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region EmployeePreviousWorkHistoryAttachmentType_Search Class

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeePreviousWorkHistoryAttachmentType_Search
    {
        /// <summary>
        /// The _1 value is the start of the entry-ID range; EntryID_2 below is checked against it.
        /// </summary>
        private int? prEntryID_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return prEntryID_1; }
            set { prEntryID_1 = value; }
        }

        private string prEmployeePreviousWorkHistoryAttachmentTypeName_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "EmployeePreviousWorkHistoryAttachmentTypeName")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string EmployeePreviousWorkHistoryAttachmentTypeName_1
        {
            get { return prEmployeePreviousWorkHistoryAttachmentTypeName_1; }
            set { prEmployeePreviousWorkHistoryAttachmentTypeName_1 = value; }
        }

        private bool? prIsRequired_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]
        public bool? IsRequired_1
        {
            get { return prIsRequired_1; }
            set { prIsRequired_1 = value; }
        }

        /// <summary>
        /// The end of the entry-ID range: for example, EntryID_1 = 10 with EntryID_2 = 5 fails the
        /// GenericCompare check and shows the end-value error message.
        /// </summary>
        private int? prEntryID_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return prEntryID_2; }
            set { prEntryID_2 = value; }
        }

        private string prEmployeePreviousWorkHistoryAttachmentTypeName_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "EmployeePreviousWorkHistoryAttachmentTypeName")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string EmployeePreviousWorkHistoryAttachmentTypeName_2
        {
            get { return prEmployeePreviousWorkHistoryAttachmentTypeName_2; }
            set { prEmployeePreviousWorkHistoryAttachmentTypeName_2 = value; }
        }

        private bool? prIsRequired_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]
        public bool? IsRequired_2
        {
            get { return prIsRequired_2; }
            set { prIsRequired_2 = value; }
        }

        /// <summary>
        /// The class-level Bind exclusion stops request data from setting this procedure name, and
        /// the private getter means only Search reads it.
        /// </summary>
        private string prSysDataSP = "Rhythm.EmployeePreviousWorkHistoryAttachmentTypeSearch";
        public string SysDataSP { private get { return prSysDataSP; } set { prSysDataSP = value; } }

        public string Search()
        {
            // The ID and flag values are passed through valNull and then wrapped as N'…'. The name
            // gets the N prefix with no quotes added here, so its quoting depends on valNull. For
            // example, with EntryID_1 = 3 the call text gains ",@EntryID_1 = N'" followed by
            // valNull's result for "3" and a closing quote.
            return SysDataSP
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
                + (EntryID_1 == null ? "" : ",@EntryID_1 = N'" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "'")
                + (EntryID_2 == null ? "" : ",@EntryID_2 = N'" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "'")
                + (EmployeePreviousWorkHistoryAttachmentTypeName_1 != null ? ",@EmployeePreviousWorkHistoryAttachmentTypeName_1 = N" + MyCode.Utils.valNull(EmployeePreviousWorkHistoryAttachmentTypeName_1, false) : "")
                + (IsRequired_1 == null ? "" : ",@IsRequired_1 = N'" + MyCode.Utils.valNull(IsRequired_1.ToString(), true) + "'");
        }

    }

    #endregion
}
