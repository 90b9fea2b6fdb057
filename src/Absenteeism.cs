/*
 * Maps one absence row of table tbAbsenteeism to a class whose properties, each backed by a
 * private field hidden from the debugger, carry validation and display attributes.
 * ToStringUrlParameters builds the text form of a row from fragments returned by A.OTWB.B and the
 * property values, and ToString, ToStringJson and ToStringUrl each rewrite that single string with
 * Replace calls. The ClassRegistrationClassRegistrationFK navigation fetches its parent through
 * DTO.ClassRegistration_X on first read and caches it per instance. The static ALL and Row*
 * methods build text from the shared SysDataSP, two session values and paging or id arguments.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Table attribute binds the class to tbAbsenteeism in the dbo schema for mapping,
    /// independent of the class name.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.Table("tbAbsenteeism", Schema = "dbo")]
    public class Absenteeism
    {
        /// <summary>
        /// Identity key: the database assigns the value on insert, so a new, unsaved row keeps the
        /// default 0, which ToStringUrlParameters handles apart from any id of 1 or more. The
        /// digits-only pattern also rejects a negative value once it is turned into text.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [global::System.ComponentModel.DataAnnotations.Key]
        [global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        public int EntryID { get => entryID; set => entryID = value; }


        /// <summary>
        /// The ForeignKey attribute names the navigation property
        /// ClassRegistrationClassRegistrationFK, which points back here with its own ForeignKey
        /// attribute. Throughout the class a value below 1 counts as no parent: no fetch is made
        /// and no piece is written in the text form.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Class Registration")]
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("ClassRegistrationClassRegistrationFK")]
        [global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [global::System.ComponentModel.DataAnnotations.Required]
        public int ClassRegistrationFK { get => classRegistrationFK; set => classRegistrationFK = value; }


        /// <summary>
        /// Date-only display: the format shows day, three-letter month and four-digit year, and
        /// ApplyFormatInEditMode applies the same format in edit fields.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Date)]
        [global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [global::System.ComponentModel.DataAnnotations.Required]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Date")]
        public global::System.DateTime Date { get => date; set => date = value; }


        [global::System.ComponentModel.DataAnnotations.Display(Name = "Permitted?")]
        [global::System.ComponentModel.DataAnnotations.Required]
        public bool IsPermitted { get => isPermitted; set => isPermitted = value; }


        /// <summary>
        /// Validation caps notes at 250 characters; ToStringUrlParameters treats null and empty
        /// alike as no note.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [global::System.ComponentModel.DataAnnotations.MaxLength(250)]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes { get => notes; set => notes = value; }


        /// <summary>
        /// The four audit fields are nullable. ToStringUrlParameters does not leave a null one out
        /// but writes its own fixed fragment for it.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        public int? CreatedBy { get => createdBy; set => createdBy = value; }


        [global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Date)]
        public global::System.DateTime? CreatedOn { get => createdOn; set => createdOn = value; }


        [global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        public int? UpdatedBy { get => updatedBy; set => updatedBy = value; }


        [global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Date)]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public global::System.DateTime? UpdatedOn { get => updatedOn; set => updatedOn = value; }


        [global::System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        [global::System.ComponentModel.DataAnnotations.Required]
        public bool IsDeleted { get => isDeleted; set => isDeleted = value; }


        /// <summary>
        /// HiddenInput makes MVC editors emit this value as a hidden field, so it comes back with a
        /// posted form without being shown to the user.
        /// </summary>
        [global::System.Web.Mvc.HiddenInputAttribute]
        [global::System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion { get => sysRowVersion; set => sysRowVersion = value; }


        [global::System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        [global::System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string SysRef { get => sysRef; set => sysRef = value; }


        /// <summary>
        /// Backing fields for the properties above; DebuggerBrowsable Never hides them in the
        /// debugger so only the properties appear there.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        int entryID;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        int classRegistrationFK;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.DateTime date;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        bool isPermitted;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string notes;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        int? createdBy;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.DateTime? createdOn;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        int? updatedBy;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.DateTime? updatedOn;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        bool isDeleted;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        long sysRowVersion;


        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        string sysRef;
        /// <summary>
        /// _ModelName, _TableName and _SelectSQL hold no state: each read returns A.OTWB.B called
        /// with its own fixed number.
        /// </summary>
        public string _ModelName => global::A.OTWB.B(823052);


        public string _TableName => global::A.OTWB.B(823075);


        public string _SelectSQL => global::A.OTWB.B(823102);
        /// <summary>
        /// Reuses the form without parents and applies three Replace passes in order; the last pass
        /// removes every occurrence of the A.OTWB.B(6461) fragment.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }
        /// <summary>
        /// withParents defaults to true here, so the parent registration is nested and may be
        /// fetched from DTO during the call. The five Replace passes run in sequence, each on the
        /// previous output, so reordering them can change the result.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        /// <summary>
        /// Builds the text form as twenty pieces joined by string.Concat. Pieces 0 and 19 are fixed
        /// fragments around the fields, and each field piece is either a label, the value and the
        /// A.OTWB.B(6461) fragment, or a fixed fragment that stands for a missing value.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string[] array = new string[20];
            array[0] = global::A.OTWB.B(8419);
            // An id of 0 or below, as on an unsaved row, gets a fixed fragment instead of a
            // number.
            if (EntryID >= 1)
            {
                array[1] = global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461);
            }
            else
            {
                array[1] = global::A.OTWB.B(15109);
            }
            // With no parent (key below 1) the piece is empty, so the field disappears from the
            // output. With withParents the parent's own text form is nested by recursing into
            // ClassRegistration.ToStringUrlParameters; otherwise only the key is written. Example:
            // key 7 and withParents false give the A.OTWB.B(823167) fragment, "7" and the
            // A.OTWB.B(6461) fragment.
            if (ClassRegistrationFK < 1)
            {
                array[2] = "";
            }
            else
            {
                if (withParents)
                {
                    array[2] = global::A.OTWB.B(823216) + ClassRegistrationClassRegistrationFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607);
                }
                else
                {
                    array[2] = global::A.OTWB.B(823167) + ClassRegistrationFK.ToString() + global::A.OTWB.B(6461);
                }
            }
            array[3] = global::A.OTWB.B(823265);
            // Date, IsPermitted, IsDeleted and SysRowVersion are always written with no
            // missing-value branch. The parameterless DateTime.ToString uses the current thread
            // culture, so the date text changes with it.
            array[4] = Date.ToString();
            array[5] = global::A.OTWB.B(823284);
            array[6] = IsPermitted.ToString();
            array[7] = global::A.OTWB.B(6461);
            // string.IsNullOrEmpty sends both null and empty notes to the same fixed fragment.
            if (string.IsNullOrEmpty(Notes))
            {
                array[8] = global::A.OTWB.B(15845);
            }
            else
            {
                array[8] = global::A.OTWB.B(15824) + Notes + global::A.OTWB.B(6461);
            }
            // Each null audit field gets its own fragment. A present value is written with
            // ToString, which for a set DateTime? also follows the current culture.
            if (CreatedBy == null)
            {
                array[9] = global::A.OTWB.B(15897);
            }
            else
            {
                array[9] = global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461);
            }
            if (CreatedOn == null)
            {
                array[10] = global::A.OTWB.B(15957);
            }
            else
            {
                array[10] = global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461);
            }
            if (UpdatedBy == null)
            {
                array[11] = global::A.OTWB.B(16017);
            }
            else
            {
                array[11] = global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461);
            }
            if (UpdatedOn == null)
            {
                array[12] = global::A.OTWB.B(16077);
            }
            else
            {
                array[12] = global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461);
            }
            array[13] = global::A.OTWB.B(16108);
            array[14] = IsDeleted.ToString();
            array[15] = global::A.OTWB.B(16137);
            array[16] = SysRowVersion.ToString();
            array[17] = global::A.OTWB.B(6461);
            // As with Notes, an empty SysRef gets the same fragment as a null one.
            if (string.IsNullOrEmpty(SysRef))
            {
                array[18] = global::A.OTWB.B(16199);
            }
            else
            {
                array[18] = global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461);
            }
            // Closing fragment; ToStringUrl strips it together with the opening one in piece 0.
            array[19] = global::A.OTWB.B(16224);
            return string.Concat(array);
        }
        /// <summary>
        /// Takes the form without parents and removes the opening fragment A.OTWB.B(8419), the
        /// closing fragment A.OTWB.B(16224) and every A.OTWB.B(6461) fragment, in that order.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }


        /// <summary>
        /// InverseProperty pairs this with the AbsenteeismClassRegistrationFKs collection on
        /// ClassRegistration, and ForeignKey ties it to ClassRegistrationFK. There is no setter:
        /// the getter returns null when the key is below 1, or else the cached registration,
        /// fetching it if needed.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("AbsenteeismClassRegistrationFKs")]
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("ClassRegistrationFK")]
        public virtual ClassRegistration ClassRegistrationClassRegistrationFK
        {
            get
            {
                ClassRegistration registration;
                if (ClassRegistrationFK >= 1)
                {
                    registration = classRegistration;
                    if (registration == null)
                    {
                        // Calls DTO.ClassRegistration_X with a fragment and the key as text and
                        // keeps the first match. If nothing matches, FirstOrDefault gives null,
                        // the cache stays empty and the next read fetches again. Once filled, the
                        // cache is returned on later reads whatever the key is then.
                        registration = classRegistration = DTO.ClassRegistration_X(global::A.OTWB.B(823319) + ClassRegistrationFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    registration = null;
                }
                return registration;
            }
        }


        /// <summary>
        /// Per-instance cache for the navigation property; only its getter writes it.
        /// </summary>
        ClassRegistration classRegistration;
        /// <summary>
        /// Static, so a value set here is used by ALL and the Row* methods for every instance and
        /// caller in the process. The getter is private, so code outside the class can only set it.
        /// </summary>
        public static string SysDataSP
        {
            private get => sysDataSP;
            set => sysDataSP = value;
        }
        static string sysDataSP = global::A.OTWB.B(823432);
        /// <summary>
        /// Joins a fixed fragment, SysDataSP, the user entry id and session id from
        /// Utils.GetSessionValue (each called with A.OTWB.B(1525) as the second argument), the
        /// search text through Utils.valNull, then page number and size. InvariantCulture keeps the
        /// numbers free of culture formatting. With the defaults, page 1 and size 25 are written.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + global::ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(global::System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext use the same prefix as ALL and differ only in
        /// the fragment placed before the id, which is written with InvariantCulture.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + global::ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + global::ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + global::ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + global::ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// A plain auto-property with no attributes; none of the text forms include it.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
