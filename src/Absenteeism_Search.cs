/*
 * A search model for absenteeism records whose nullable properties come in pairs, a start value
 * (_1) and an end value (_2), each backed by a private field. Data annotations check the user's
 * input: numbers must be digits only, the date has a fixed display format, notes have a length
 * limit, and each end value must be at least its start value. Search() then turns the set values
 * into one string. That string is built from fixed fragments, the SysDataSP value, two session
 * values and one piece per filter. A filter with no value adds nothing.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding stops request values from overwriting it, so
    /// Search uses the field's initial value unless code sets the property.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Absenteeism_Search
    {
        /// <summary>
        /// RegularExpression checks the value's string form, so a negative number such as -5 fails
        /// "^\d+$". A null value passes and later means "no lower bound" in Search.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get => entryIDFrom; set => entryIDFrom = value; }


        [global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "ClassRegistrationFK")]
        public int? ClassRegistrationFK_1 { get => classRegistrationFKFrom; set => classRegistrationFKFrom = value; }


        /// <summary>
        /// With ApplyFormatInEditMode, edit inputs also show the date as two-digit day, abbreviated
        /// month and four-digit year, not just read-only views.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Date)]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Date")]
        [global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public global::System.DateTime? Date_1 { get => dateFrom; set => dateFrom = value; }


        /// <summary>
        /// The type is nullable so that an empty choice (null) can mean "don't filter" rather than
        /// false. Search adds this filter only when HasValue is true.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.Display(Name = "IsPermitted")]
        public bool? IsPermitted_1 { get => isPermittedFrom; set => isPermittedFrom = value; }


        /// <summary>
        /// MaxLength(250) limits the length of the text the user types; Search passes Notes_1
        /// through unchanged apart from valNull.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.MaxLength(250)]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_1 { get => notesFrom; set => notesFrom = value; }


        /// <summary>
        /// This declares that EntryID_2 must be greater than or equal to EntryID_1; for example,
        /// start 10 with end 5 produces the shown error message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2 { get => entryIDTo; set => entryIDTo = value; }


        [GenericCompare(CompareToPropertyName = "ClassRegistrationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "ClassRegistrationFK")]
        [global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ClassRegistrationFK_2 { get => classRegistrationFKTo; set => classRegistrationFKTo = value; }


        [global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Date)]
        [global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Date_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Date")]
        public global::System.DateTime? Date_2 { get => dateTo; set => dateTo = value; }


        [global::System.ComponentModel.DataAnnotations.Display(Name = "IsPermitted")]
        public bool? IsPermitted_2 { get => isPermittedTo; set => isPermittedTo = value; }


        [global::System.ComponentModel.DataAnnotations.MaxLength(250)]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_2 { get => notesTo; set => notesTo = value; }


        /// <summary>
        /// The setter is public but the getter is private, so outside code can assign this value
        /// but only Search can read it back.
        /// </summary>
        public string SysDataSP
        {
            private get => sysDataSP;
            set => sysDataSP = value;
        }


        /// <summary>
        /// Hiding the backing fields from the debugger's variable windows means only the matching
        /// properties show up there.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        int? entryIDFrom;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        int? classRegistrationFKFrom;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.DateTime? dateFrom;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        bool? isPermittedFrom;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string notesFrom;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        int? entryIDTo;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        int? classRegistrationFKTo;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.DateTime? dateTo;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        bool? isPermittedTo;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string notesTo;


        /// <summary>
        /// The initial value is set when the object is constructed; because of the Bind exclusion,
        /// it stays unless code assigns SysDataSP.
        /// </summary>
        string sysDataSP = global::A.OTWB.B(823432);
        /// <summary>
        /// Builds the search string from fixed parts and the current filters; it has no side
        /// effects, so it can be called more than once.
        /// </summary>
        public string Search()
        {
            // There are fourteen slots. Slots 0–5 are always filled: a leading fragment,
            // SysDataSP, and then the user entry ID and the session ID, each preceded by a
            // fragment. Slots 6–13 hold one optional filter each, in a fixed order.
            string[] array = new string[14];
            array[0] = global::A.OTWB.B(5722);
            array[1] = SysDataSP;
            array[2] = global::A.OTWB.B(16373);
            // Reads the current user's entry ID from the session using the Sessions.UserEntryID
            // key.
            array[3] = global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525));
            array[4] = global::A.OTWB.B(16392);
            array[5] = global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525));
            string value = "";
            // Example: if EntryID_1 is 42, slot 6 becomes the fragment followed by valNull("42",
            // true). If it is null, the slot stays "" and Concat adds nothing for it.
            if (EntryID_1.HasValue)
            {
                value = global::A.OTWB.B(16669) + global::ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true);
            }
            array[6] = value;
            string value2 = "";
            if (EntryID_2.HasValue)
            {
                value2 = global::A.OTWB.B(16700) + global::ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true);
            }
            array[7] = value2;
            string value3 = "";
            if (ClassRegistrationFK_1.HasValue)
            {
                value3 = global::A.OTWB.B(823467) + global::ErpWeb.Services.MyCode.Utils.valNull(ClassRegistrationFK_1.ToString(), true);
            }
            array[8] = value3;
            string value4 = "";
            if (ClassRegistrationFK_2.HasValue)
            {
                value4 = global::A.OTWB.B(823522) + global::ErpWeb.Services.MyCode.Utils.valNull(ClassRegistrationFK_2.ToString(), true);
            }
            array[9] = value4;
            string value5 = "";
            if (Date_1.HasValue)
            {
                // Dates are first turned into text by ToDateString and then passed to valNull
                // without the boolean flag, unlike the numeric and boolean filters.
                value5 = global::A.OTWB.B(460005) + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(Date_1));
            }
            array[10] = value5;
            string value6 = "";
            if (Date_2.HasValue)
            {
                value6 = global::A.OTWB.B(460030) + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(Date_2));
            }
            array[11] = value6;
            string value7 = "";
            if (IsPermitted_1.HasValue)
            {
                value7 = global::A.OTWB.B(823577) + global::ErpWeb.Services.MyCode.Utils.valNull(IsPermitted_1.ToString(), true);
            }
            array[12] = value7;
            string value8 = "";
            // Notes are tested against null rather than with HasValue. An empty string is not
            // null, so it still adds its fragment.
            if (Notes_1 != null)
            {
                value8 = global::A.OTWB.B(17503) + global::ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false);
            }
            array[13] = value8;
            // The slots are joined in array order with no separators, so every fragment must carry
            // its own spacing and joining text.
            return string.Concat(array);
        }
    }
}
