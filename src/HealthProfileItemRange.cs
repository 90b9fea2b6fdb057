/*
 * Maps one row of dbo.tbHealthProfileItemRange for Entity Framework and MVC forms: a value range
 * for a health profile item, bounded by age in months, weight in kilograms, a gender flag and an
 * optional racial group. ToStringUrlParameters builds a brace-wrapped list of Name=value pairs,
 * and ToString, ToStringJson and ToStringUrl reshape that text by plain string replacement. The
 * two navigation properties load their parent rows on first read by passing a SELECT to DTO, then
 * keep the first result in a private field. The static ALL and Row* methods do not run anything.
 * They return exec command text for the procedure named by SysDataSP, carrying the current
 * session's user and session ids.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

//Health range of a health profile item by gender, racial group and age and weight 
namespace ErpWeb.Services.Models
    {
    /// <summary>
    /// The table name also appears as literal text in _TableName and _SelectSQL, so renaming the
    /// table means changing all three.
    /// </summary>
    [Table("tbHealthProfileItemRange", Schema = "dbo")]
    public class HealthProfileItemRange
        {
        /// <summary>
        /// Holds the parent row after its first successful read. Nothing here clears it, so
        /// changing HealthProfileItemFK to another positive id afterwards still returns the earlier
        /// parent.
        /// </summary>
        private HealthProfileItem _HealthProfileItemHealthProfileItemFK;
        /// <summary>
        /// Same caching for the racial group. Setting RacialGroupFK to null makes the getter return
        /// null, but the cached object stays in this field.
        /// </summary>
        private RacialGroup _RacialGroupRacialGroupFK;

        public HealthProfileItemRange() { }

        /// <summary>
        /// The database assigns the identity. ToStringUrlParameters leaves out EntryID while it is
        /// below 1, so an unsaved row with 0 prints no EntryID pair.
        /// </summary>
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Values below 1 count as having no parent. The navigation getter then returns null and
        /// serialization skips the field.
        /// </summary>
        [Required]
        [Display(Name = "Health Profile Item")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("HealthProfileItemHealthProfileItemFK")]
        public int HealthProfileItemFK { get; set; }

        /// <summary>
        /// Both age bounds are optional, and a null bound is left out of the serialized text. The
        /// digits-only pattern rejects negative numbers during validation.
        /// </summary>
        [Display(Name = "Low Age Months")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LowAgeMonths { get; set; }

        [Display(Name = "High Age Months")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HighAgeMonths { get; set; }

        /// <summary>
        /// Non-nullable flags such as this one are always serialized, even when false.
        /// </summary>
        [Required]
        [Display(Name = "Female?")]
        public bool IsFemale { get; set; }

        [Display(Name = "Low Weight Kg")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LowWeightKg { get; set; }

        [Display(Name = "High Weight Kg")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HighWeightKg { get; set; }

        /// <summary>
        /// A null value means no racial group, so the navigation getter returns null and the pair
        /// is omitted. When withParents is true, the nested parent text is written in place of the
        /// number.
        /// </summary>
        [Display(Name = "Racial Group")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RacialGroupFK { get; set; }

        /// <summary>
        /// MinValue, AverageValue, ModalVvalue and MaxValue are whole numbers only. The digits-only
        /// pattern blocks fractions and negative values in form input.
        /// </summary>
        [Display(Name = "Min Value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinValue { get; set; }

        [Display(Name = "Average Value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AverageValue { get; set; }

        [Display(Name = "Modal Vvalue")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ModalVvalue { get; set; }

        [Display(Name = "Max Value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaxValue { get; set; }

        [Display(Name = "Units Of Measure")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasure { get; set; }

        [Required]
        [Display(Name = "Lower Better?")]
        public bool IsLowerBetter { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// This date format applies to display and edit fields only. ToStringUrlParameters writes
        /// CreatedOn and UpdatedOn with DateTime.ToString, which follows the current culture.
        /// </summary>
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Kept in a hidden input so the value makes the round trip through an edit form. It is
        /// always serialized, even when it is 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Written wrapped in double quotes, and left out when null or empty.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        #region Methods

        /// <summary>
        /// _SelectSQL lists every mapped column in declared order, so adding a property needs a
        /// matching column name in that text.
        /// </summary>
        public string _ModelName
            {
            get { return "HealthProfileItemRange"; }
            }
        public string _TableName
            {
            get { return "tbHealthProfileItemRange"; }
            }
        public string _SelectSQL
            {
            get { return "SELECT EntryID,HealthProfileItemFK,LowAgeMonths,HighAgeMonths,IsFemale,LowWeightKg,HighWeightKg,RacialGroupFK,MinValue,AverageValue,ModalVvalue,MaxValue,UnitsOfMeasure,IsLowerBetter,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef FROM tbHealthProfileItemRange"; }
            }
        /// <summary>
        /// Removes every comma but keeps the outer braces. For EntryID 5, HealthProfileItemFK 3 and
        /// all else null or false, the result is
        /// {EntryID=5HealthProfileItemFK=3IsFemale=FalseIsLowerBetter=FalseIsDeleted=FalseSysRowVersion=0}.
        /// </summary>
        public override string ToString ()
            { return ToStringUrlParameters().Replace("={","=").Replace("}=","=").Replace(",","");}

        /// <summary>
        /// withParents defaults to true here, so reading the parents may run queries. The "={"
        /// replacement strips the opening brace of each nested parent block. Every occurrence of
        /// the text null becomes two double quotes, including any inside SysRef. The result keeps
        /// the Name=value shape of ToStringUrlParameters.
        /// </summary>
        public string ToStringJson( bool withParents = true )
            {
            return ToStringUrlParameters( withParents ).Replace("={","=").Replace("}=","=")
            .Replace(@"\/", "/").Replace("null", "\"\"").Replace("\r\n", " ");
            }

        /// <summary>
        /// Each present field is written as Name=value followed by a comma, which leaves a comma
        /// before the closing brace. withParents calls ToStringUrlParameters on whatever the
        /// navigation property returns, so it needs the parent rows to exist.
        /// </summary>
        public string ToStringUrlParameters( bool withParents = false )
            {
            return
            "{"
            + ( EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "," ) //EntryID
            + ( HealthProfileItemFK < 1 ? "" : (withParents ? "HealthProfileItemHealthProfileItemFK=" + HealthProfileItemHealthProfileItemFK.ToStringUrlParameters( withParents ) + "," : "HealthProfileItemFK=" + HealthProfileItemFK.ToString() + "," ) ) //HealthProfileItemFK
            + ( !LowAgeMonths.HasValue ? "" : "LowAgeMonths=" + LowAgeMonths.ToString() + "," ) //LowAgeMonths
            + ( !HighAgeMonths.HasValue ? "" : "HighAgeMonths=" + HighAgeMonths.ToString() + "," ) //HighAgeMonths
            + "IsFemale=" + IsFemale.ToString() + "," //IsFemale
            + ( !LowWeightKg.HasValue ? "" : "LowWeightKg=" + LowWeightKg.ToString() + "," ) //LowWeightKg
            + ( !HighWeightKg.HasValue ? "" : "HighWeightKg=" + HighWeightKg.ToString() + "," ) //HighWeightKg
            + ( !RacialGroupFK.HasValue ? "" : (withParents ? "RacialGroupRacialGroupFK=" + RacialGroupRacialGroupFK.ToStringUrlParameters( withParents ) + "," : "RacialGroupFK=" + RacialGroupFK.ToString() + "," ) ) //RacialGroupFK
            + ( !MinValue.HasValue ? "" : "MinValue=" + MinValue.ToString() + "," ) //MinValue
            + ( !AverageValue.HasValue ? "" : "AverageValue=" + AverageValue.ToString() + "," ) //AverageValue
            + ( !ModalVvalue.HasValue ? "" : "ModalVvalue=" + ModalVvalue.ToString() + "," ) //ModalVvalue
            + ( !MaxValue.HasValue ? "" : "MaxValue=" + MaxValue.ToString() + "," ) //MaxValue
            + ( !UnitsOfMeasure.HasValue ? "" : "UnitsOfMeasure=" + UnitsOfMeasure.ToString() + "," ) //UnitsOfMeasure
            + "IsLowerBetter=" + IsLowerBetter.ToString() + "," //IsLowerBetter
            + ( !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "," ) //CreatedBy
            + ( !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "," ) //CreatedOn
            + ( !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "," ) //UpdatedBy
            + ( !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "," ) //UpdatedOn
            + "IsDeleted=" + IsDeleted.ToString() + "," //IsDeleted
            + "SysRowVersion=" + SysRowVersion.ToString() + "," //SysRowVersion
            + ( string.IsNullOrEmpty( SysRef ) ? "" : "SysRef=\"" + SysRef + "\"," ) //SysRef
            + "}";
            }

        /// <summary>
        /// Drops braces and commas, so the pairs run together, for example
        /// EntryID=5HealthProfileItemFK=3IsFemale=False and so on.
        /// </summary>
        public string ToStringUrl()
            {
            return ToStringUrlParameters().Replace("{","").Replace("}","").Replace(",","");
            }


        //Parent/Child values
        [InverseProperty("HealthProfileItemRangeHealthProfileItemFKs")]
        [ForeignKey("HealthProfileItemFK")]
        public virtual HealthProfileItem HealthProfileItemHealthProfileItemFK
            {
            // FirstOrDefault gives null when no row matches. A null result is not cached, so the
            // ?? runs the query again on every read until a row is found.
            get { return HealthProfileItemFK < 1 ? null : _HealthProfileItemHealthProfileItemFK ?? (_HealthProfileItemHealthProfileItemFK = DTO.HealthProfileItem_X("SELECT * FROM tbHealthProfileItem WHERE EntryID=" + HealthProfileItemFK.ToString()).FirstOrDefault());}
            }
        /// <summary>
        /// Pairs with the HealthProfileItemRangeRacialGroupFKs collection on RacialGroup, in the
        /// same way as the property above pairs with its item.
        /// </summary>
        [InverseProperty("HealthProfileItemRangeRacialGroupFKs")]
        [ForeignKey("RacialGroupFK")]
        public virtual RacialGroup RacialGroupRacialGroupFK
            {
            // Uses the same load-once pattern as the item parent. A missing racial group row is
            // queried again on each read.
            get { return !RacialGroupFK.HasValue ? null : _RacialGroupRacialGroupFK ?? (_RacialGroupRacialGroupFK = DTO.RacialGroup_X("SELECT * FROM tbRacialGroup WHERE EntryID=" + RacialGroupFK.ToString()).FirstOrDefault());}
            }

        //System Values
        private static string SysData = "Sys_HealthProfileItemRange";
        /// <summary>
        /// The name is static and shared by every caller in the application domain. Setting it
        /// changes the procedure named in all later ALL and Row* strings, and only this class can
        /// read it back.
        /// </summary>
        public static string SysDataSP
            {
            private get {
                    return SysData; 
                }
            set { SysData = value; }
            }
        
        /// <summary>
        /// Fetch table paging Json
        /// </summary>
        /// <param name="search">Text to search which all columns in all related tables including due amounts and balances</param>
        /// <param name="pageNo">Page number starting from 1</param>
        /// <param name="pageSize">Number of records per page</param>
        /// <returns></returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            {
            // Builds exec <procedure> '<user id>','<session id>',<search>,<pageNo>,<pageSize>. The
            // search text goes through Utils.valNull. pageNo 2 with pageSize 25 ends the string
            // with ,2,25. Invariant culture keeps the numbers free of culture formatting.
            return "exec " + SysDataSP + " '"
                + ( Utils.GetSessionValue(Sessions.UserEntryID,"") ) + "','"
                + ( Utils.GetSessionValue(Sessions.SessionID,"") ) + "',"
                + ( Utils.valNull(search) ) + ","
                + pageNo.ToString( System.Globalization.CultureInfo.InvariantCulture ) + ","
                + pageSize.ToString( System.Globalization.CultureInfo.InvariantCulture );
            }

        /// <summary>
        /// Fetch first row Json by user entry id
        /// </summary>
        /// <param name="id">Fetched row is with the same user entry id or greater</param>
        /// <param name="search">Text to search which all columns in all related tables including due amounts and balances</param>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "")
            {
            // Uses the page-number slot for the code -1 and puts id where pageSize goes. Only
            // these negative codes tell the procedure which row to fetch: -1 first, -2 last, -3
            // previous, -4 next. For id 7 the string ends with ,-1,7.
            return "exec " + SysDataSP + " '"
                + ( Utils.GetSessionValue( Sessions.UserEntryID, "" ) ) + "','"
                + ( Utils.GetSessionValue( Sessions.SessionID, "" ) ) + "',"
                + ( Utils.valNull( search ) ) + ",-1,"
                + id.ToString( System.Globalization.CultureInfo.InvariantCulture );
            }

        /// <summary>
        /// Fetch last row Json by user entry id
        /// </summary>
        /// <param name="id">Fetched row is with the same user entry id or greater</param>
        /// <param name="search">Text to search which all columns in all related tables including due amounts and balances</param>
        /// <returns></returns>
        public static string RowLast(int id, string search = "")
            {
            // The same argument layout as RowFirst, with the code -2 for the last row. For id 7
            // the string ends with ,-2,7.
            return "exec " + SysDataSP + " '"
                + ( Utils.GetSessionValue( Sessions.UserEntryID, "" ) ) + "','"
                + ( Utils.GetSessionValue( Sessions.SessionID, "" ) ) + "',"
                + ( Utils.valNull( search ) ) + ",-2,"
                + id.ToString( System.Globalization.CultureInfo.InvariantCulture );
            }

        /// <summary>
        /// Fetch previous row Json by user entry id
        /// </summary>
        /// <param name="id">Fetched row is with the same user entry id or greater</param>
        /// <param name="search">Text to search which all columns in all related tables including due amounts and balances</param>
        /// <returns></returns>
        public static string RowPrevious(int id, string search = "")
            {
            // The same argument layout, with the code -3 for the row before id.
            return "exec " + SysDataSP + " '"
                + ( Utils.GetSessionValue( Sessions.UserEntryID, "" ) ) + "','"
                + ( Utils.GetSessionValue( Sessions.SessionID, "" ) ) + "',"
                + ( Utils.valNull( search ) ) + ",-3,"
                + id.ToString( System.Globalization.CultureInfo.InvariantCulture );
            }

        /// <summary>
        /// Fetch next row Json by user entry id
        /// </summary>
        /// <param name="id">Fetched row is with the same user entry id or greater</param>
        /// <param name="search">Text to search which all columns in all related tables including due amounts and balances</param>
        /// <returns></returns>
        public static string RowNext(int id, string search = "")
            {
            // The same argument layout, with the code -4 for the row after id. The session values
            // are wrapped in single quotes, while search is passed as Utils.valNull formats it.
            return "exec " + SysDataSP + " '"
                + ( Utils.GetSessionValue( Sessions.UserEntryID, "" ) ) + "','"
                + ( Utils.GetSessionValue( Sessions.SessionID, "" ) ) +"',"
                + ( Utils.valNull( search ) ) + ",-4,"
                + id.ToString( System.Globalization.CultureInfo.InvariantCulture );
            }

        #endregion
        }
    }
