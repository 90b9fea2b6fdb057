/*
 * Defines the customs duty rate entity, mapped to a database table, with attributes that drive MVC
 * validation and display. Its static methods build command strings from B fragments, the SysDataSP
 * name, the current session's user entry id and session id, a search term passed through
 * Utils.valNull, and a page or row id written in invariant culture. Instance members load the
 * linked GoodsClassification on demand and serialize all fields through ToStringUrlParameters,
 * which the other string methods then reshape with Replace calls. SysDataSP is static, so setting
 * it changes the output of every later builder call in the process.
 */
using System.Linq;
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using static A.OTWB;


namespace ErpWeb.Services.Models
{
    [Table("tbCustomsDutyRate", Schema = "dbo")]
    public class CustomsDutyRate
    {
        /// <summary>
        /// Shared default for the name placed after the first fragment in every static builder.
        /// </summary>
        static string _SysDataSP = B(905334);
        /// <summary>
        /// Only this class can read the value, but any caller can replace it for all later builds.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        /// <summary>
        /// Builds the paged string in a fixed order: SysDataSP, user entry id, session id, search,
        /// page number, then page size. Invariant culture keeps the numbers as plain digits, so
        /// pageNo 2 and pageSize 25 always become "2" and "25" whatever the thread culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return B(5722) + SysDataSP + B(16373)
                                       + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392)
                                       + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427)
                                       + Utils.valNull(search) + B(16452)
                                       + pageNo.ToString(CultureInfo.InvariantCulture) + B(16477)
                                       + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL up to the search
        /// term, then differ only in the fragment placed before the id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return B(5722) + SysDataSP + B(16373)
                                       + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392)
                                       + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427)
                                       + Utils.valNull(search) + B(16506)
                                       + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return B(5722) + SysDataSP + B(16373)
                                       + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392)
                                       + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427)
                                       + Utils.valNull(search) + B(16535)
                                       + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return B(5722) + SysDataSP + B(16373)
                                       + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392)
                                       + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427)
                                       + Utils.valNull(search) + B(16562)
                                       + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return B(5722) + SysDataSP + B(16373)
                                       + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392)
                                       + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(16427)
                                       + Utils.valNull(search) + B(16597)
                                       + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Database-generated identity. A value below 1 makes ToStringUrlParameters emit its
        /// alternate fragment in place of an id.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// A value below 1 makes the navigation property return null without a query. It also
        /// leaves the field out of ToStringUrlParameters.
        /// </summary>
        [ForeignKey("GoodsClassificationGoodsClassificationFK")]
        [Required]

        [Display(Name = "Goods Classification")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int GoodsClassificationFK { get; set; }

        /// <summary>
        /// Shown with four decimals, so 5.5 displays as 5.5000. A value of zero or less takes the
        /// alternate branch in ToStringUrlParameters.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]

        [Display(Name = "Duty Rate Percent")]
        [DataType(DataType.Currency)]

        [Required]
        public decimal DutyRatePercent { get; set; }

        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]

        [Display(Name = "Duty Rate Start Date")]
        public System.DateTime DutyRateStartDate { get; set; }

        /// <summary>
        /// Nullable; with no value, ToStringUrlParameters writes its alternate fragment instead.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        [Display(Name = "Duty Rate End Date")]
        [DataType(DataType.Date)]

        public Nullable<System.DateTime> DutyRateEndDate { get; set; }

        [Display(Name = "Created By")]

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }

        [DataType(DataType.Date)]

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden field so the value is posted back with the form.
        /// </summary>
        [HiddenInput]

        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]

        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return B(904982); }
        }

        public string _TableName
        {
            get { return B(905013); }
        }

        public string _SelectSQL
        {
            get { return B(905048); }
        }

        /// <summary>
        /// Cache for the lazily loaded parent row.
        /// </summary>
        private GoodsClassification _GoodsClassificationGoodsClassificationFK;

        [ForeignKey("GoodsClassificationFK")]
        [InverseProperty("CustomsDutyRateGoodsClassificationFKs")]
        public virtual GoodsClassification GoodsClassificationGoodsClassificationFK
        {
            // When the key is at least 1 and nothing is cached, queries DTO.GoodsClassification_X
            // with B(425438) plus the key and caches the first row. An empty result gives null,
            // which is not kept, so the next read queries again.
            get
            {
                return GoodsClassificationFK < 1 ? null
                                                 : _GoodsClassificationGoodsClassificationFK ?? (_GoodsClassificationGoodsClassificationFK = DTO.GoodsClassification_X(B(425438) + GoodsClassificationFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Uses the form without parent expansion, applies two substitutions, then removes every
        /// B(6461) fragment.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(B(10112), B(4394)).Replace(B(15062), B(8419)).Replace(B(6461), "");
        }

        /// <summary>
        /// Expands the parent by default and applies five substitutions in sequence. Each Replace
        /// works on the output of the previous one, so reordering them can change the result.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(B(10112), B(4394)).Replace(B(15062), B(8419)).Replace(B(3788), B(11900)).Replace(B(15067), B(3604)).Replace(B(15074), B(15079));
        }

        /// <summary>
        /// Wraps the fields between B(8419) and B(16224). Each field emits a fragment, its value
        /// and B(6461), or an alternate fragment when the value is absent, below 1, zero or less,
        /// or empty. With withParents true, the goods classification is written through its own
        /// ToStringUrlParameters. Here decimals and dates use their default ToString, which follows
        /// the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return B(8419)
                   + (EntryID < 1 ? B(15109) : B(15084) + EntryID.ToString() + B(6461))
                   + (GoodsClassificationFK < 1 ? "" : withParents ? B(587880) + GoodsClassificationGoodsClassificationFK.ToStringUrlParameters(withParents) + B(3607) : B(587827) + GoodsClassificationFK.ToString() + B(6461))
                   + (DutyRatePercent <= decimal.Zero ? B(905162) : B(905121) + DutyRatePercent.ToString() + B(6461))
                   + B(905205) + DutyRateStartDate.ToString() + B(6461)
                   + (!DutyRateEndDate.HasValue ? B(905291) : B(905250) + DutyRateEndDate.ToString() + B(6461))
                   + (!CreatedBy.HasValue ? B(15897) : B(15868) + CreatedBy.ToString() + B(6461))
                   + (!CreatedOn.HasValue ? B(15957) : B(15928) + CreatedOn.ToString() + B(6461))
                   + (!UpdatedBy.HasValue ? B(16017) : B(15988) + UpdatedBy.ToString() + B(6461))
                   + (!UpdatedOn.HasValue ? B(16077) : B(16048) + UpdatedOn.ToString() + B(6461))
                   + B(16108) + IsDeleted.ToString()
                   + B(16137) + SysRowVersion.ToString() + B(6461)
                   + (string.IsNullOrEmpty(SysRef) ? B(16199) : B(16176) + SysRef + B(6461))
                   + B(16224);
        }

        /// <summary>
        /// Removes the opening and closing wrappers and every B(6461) fragment, leaving only the
        /// field fragments and values.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(B(8419), "").Replace(B(16224), "").Replace(B(6461), "");

        }
    }
}
