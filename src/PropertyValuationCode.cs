/*
 * Describes one row of the table named in the Table attribute and builds text from it.
 * ToStringUrlParameters assembles one fragment per field, and ToString, ToStringJson and
 * ToStringUrl reshape that same text through chained Replace calls. The static ALL and Row methods
 * build query text from SysDataSP, the current session's user and session IDs, and the caller's
 * arguments. AddressLocationPropertyValuationCodeFKs passes this row's EntryID and an optional
 * filter to DTO.AddressLocation to load child rows. Every literal piece comes from OTWB.B by
 * number, so the text produced depends on that lookup.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using A;
    using ErpWeb.Services;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services.Models;
    using System.Data.SqlClient;
    using static Common;

    [Table("tbPropertyValuationCode", Schema = "dbo")]
    public partial class PropertyValuationCode
    {
        public PropertyValuationCode()
        {
            //Default constructor
        }


        public string _ModelName
        {
            get
            {
                return OTWB.B(1471997);
            }
        }
        public string _TableName
        {
            get
            {
                return OTWB.B(1472040);
            }
        }

        public string _SelectSQL
        {
            get
            {
                return OTWB.B(1472087);
            }
        }


        #region ToStringRegion


        public override string ToString()
        {
            // Runs three replacements in order on the parameter text; each later Replace sees the
            // output of the earlier ones, so reordering them can change the result.
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), OTWB.B(1525));
        }


        public string ToStringJson(bool withParents = true)
        {
            // Starts with the same two replacements as ToString and then applies three more; the
            // withParents flag is handed straight to ToStringUrlParameters.
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID is written only when it is 1 or more, so an unsaved row holding 0 gets the
            // alternative fragment instead. The name needs non-empty text, and each nullable field
            // picks one of two fragments by HasValue. IsDeleted and SysRowVersion are always
            // written. CreatedOn and UpdatedOn use DateTime.ToString, so their text follows the
            // current culture.
            return OTWB.B(8419) + (EntryID >= 1 ? OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109)) + (string.IsNullOrEmpty(PropertyValuationCodeName) ? OTWB.B(1472233) : OTWB.B(1472172) + PropertyValuationCodeName + OTWB.B(6461)) + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(24877);
        }

        public string ToStringUrl()
        {
            // Applies three replacements to the parameter text, each with OTWB.B(1525) as the
            // replacement.
            return ToStringUrlParameters().Replace(OTWB.B(8419), OTWB.B(1525)).Replace(OTWB.B(16224), OTWB.B(1525)).Replace(OTWB.B(6461), OTWB.B(1525));
        }
        #endregion


        #region Children Properties
        //ChildMany
        public virtual async Task<ICollection<AddressLocation>> AddressLocationPropertyValuationCodeFKs(string sqlFilter = "")
        {
            // If the trimmed filter differs from OTWB.B(1525) and, lowercased, does not already
            // start with OTWB.B(1490789), it gets the OTWB.B(1479106) prefix; a filter that
            // already starts with that fragment passes through unchanged.
            if (sqlFilter.Trim() != OTWB.B(1525) && !(sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789))))
            {
                sqlFilter = OTWB.B(1479106) + sqlFilter;
            }
            // Joins a fixed lead, this row's EntryID, the adjusted filter and a fixed tail, so
            // children are selected by this row's key; with EntryID 7 and no filter, the text
            // holds only 7 and the fixed pieces.
            System.Collections.Generic.List<AddressLocation> results = await DTO.AddressLocation(OTWB.B(4402893) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return results;
        }
        #endregion

        /// <summary>
        /// This property is where you can change the name of the stored procedure that the query methods below call
        /// </summary>
        public static string SysDataSP { private get; set; } = OTWB.B(1472296);

        /// <summary>
        /// Reads the user and session IDs from the session on every call, falling back to
        /// OTWB.B(1525) when a value is absent. pageNo and pageSize use the invariant culture, so
        /// pageNo 2 and pageSize 25 always add the digits 2 and 25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share ALL's prefix and search handling; they
        /// differ only in the fragment placed before id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

        #region prop
        /// <summary>
        /// Identity generation means the database assigns this value on insert; before that it
        /// stays 0, which ToStringUrlParameters treats as having no ID.
        /// </summary>
        [Key()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Property Valuation Code Name")]
        [Required()]
        public string PropertyValuationCodeName { get; set; }
        /// <summary>
        /// The digits-only pattern means a negative value fails validation even though the type
        /// allows it.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so editors show and receive the date
        /// in that form.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden input, so the value travels back with a posted form.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }
        #endregion

    }
}
