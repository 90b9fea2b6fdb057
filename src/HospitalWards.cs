/*
 * Maps one row of dbo.tbHospitalWards to an entity whose attributes drive mapping, validation and
 * labels, and turns it into text. Every string method starts from ToStringUrlParameters, which
 * writes Name=value pairs ending in z. ToString and ToStringUrl strip those separators but protect
 * the letter z inside the two text fields, while ToStringJson keeps them. The parent hospital is
 * loaded on first read and cached in a field, and beds are queried on every call. The static
 * methods only build EXEC text for the procedure named in SysDataSP, using values read through
 * Utils.GetSessionValue.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbHospitalWards", Schema = "dbo")]
    public class HospitalWards
    {
        private int entryID;

        /// <summary>
        /// The database assigns this identity key on insert, so a value below 1 marks an unsaved
        /// row: the string builders leave it out and HospitalBedsBedLocationFKs returns an empty
        /// list.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID { get { return entryID; } set  { entryID = value; } }

        private int sectionFK;

        [Required]
        [Display(Name = "Section")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("MedicalHospitalSectionFK")]
        public int SectionFK { get { return sectionFK; } set  { sectionFK = value; } }

        private string wardName;

        /// <summary>
        /// Any z in this name is swapped out before ToString and ToStringUrl strip separators, so
        /// it survives in their output.
        /// </summary>
        [Display(Name = "Ward Name")]
        [Required]
        [MaxLength(150)]
        public string WardName { get { return wardName; } set  { wardName = value; } }

        private int bedCapacity;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Bed Capacity")]
        public int BedCapacity { get { return bedCapacity; } set  { bedCapacity = value; } }

        private decimal? nightRatePerBed;

        /// <summary>
        /// Shown and edited with two decimals, so 12.5 displays as 12.50; null leaves the pair out
        /// of the parameter string.
        /// </summary>
        [Display(Name = "Night Rate Per Bed")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? NightRatePerBed { get { return nightRatePerBed; } set  { nightRatePerBed = value; } }

        private bool hasTV;

        [Required]
        [Display(Name = "Has TV")]
        public bool HasTV { get { return hasTV; } set  { hasTV = value; } }

        private bool hasCable;

        [Required]
        [Display(Name = "Has Cable")]
        public bool HasCable { get { return hasCable; } set  { hasCable = value; } }

        private bool hasWifi;

        [Display(Name = "Has Wifi")]
        [Required]
        public bool HasWifi { get { return hasWifi; } set  { hasWifi = value; } }

        private bool hasAc;

        [Display(Name = "Has Ac")]
        [Required]
        public bool HasAc { get { return hasAc; } set  { hasAc = value; } }

        private bool isEnsuite;

        [Display(Name = "Ensuite?")]
        [Required]
        public bool IsEnsuite { get { return isEnsuite; } set  { isEnsuite = value; } }

        private bool hasFridge;

        [Required]
        [Display(Name = "Has Fridge")]
        public bool HasFridge { get { return hasFridge; } set  { hasFridge = value; } }

        private bool hasMicrowave;

        [Display(Name = "Has Microwave")]
        [Required]
        public bool HasMicrowave { get { return hasMicrowave; } set  { hasMicrowave = value; } }

        private int? createdBy;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get { return createdBy; } set  { createdBy = value; } }

        private DateTime? createdOn;

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get { return createdOn; } set  { createdOn = value; } }

        private int? updatedBy;

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get { return updatedBy; } set  { updatedBy = value; } }

        private DateTime? updatedOn;

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get { return updatedOn; } set  { updatedOn = value; } }

        private bool isDeleted;

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get { return isDeleted; } set  { isDeleted = value; } }

        private long sysRowVersion;

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get { return sysRowVersion; } set  { sysRowVersion = value; } }

        private string sysRef;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get { return sysRef; } set  { sysRef = value; } }

        /// <summary>
        /// Cache behind MedicalHospitalSectionFK, filled on the first read with SectionFK of 1 or
        /// more.
        /// </summary>
        private MedicalHospital medicalHospital;

        
        public HospitalWards()
        {
        }

public string _ModelName { get {return "HospitalWards";}}

public string _TableName { get {return "tbHospitalWards";}}

public string _SelectSQL { get { return "SELECT [EntryID] ,[SectionFK] ,[WardName] ,[BedCapacity] ,[NightRatePerBed] ,[HasTV] ,[HasCable] ,[HasWifi] ,[HasAc] ,[IsEnsuite] ,[HasFridge] ,[HasMicrowave] ,[CreatedBy] ,[CreatedOn] ,[UpdatedBy] ,[UpdatedOn] ,[IsDeleted] ,[SysRowVersion] ,[SysRef] FROM [dbo].[tbHospitalWards]"; }}

        public override string ToString()
        {
            // MemberwiseClone makes a shallow copy, so the swap never changes this instance's
            // fields.
            var copy = (HospitalWards)MemberwiseClone();
            copy.WardName = WardName?.Replace("z", "\u0001");
            copy.SysRef = SysRef?.Replace("z", "\u0001");
            return copy.ToStringUrlParameters(false).Replace(@"&amp;",@"%26").Replace(@"?",@"").Replace("z","").Replace("\u0001","z");
        }
        
        /// <summary>
        /// Includes parents by default, nesting the hospital in parentheses. It keeps the z
        /// separators, drops the question mark, turns &amp;amp; into %26 and each @ into
        /// &amp;&amp;&amp;____, and encodes parentheses as %28 and %29, including the ones just
        /// added.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"&amp;",@"%26").Replace(@"?",@"").Replace("@",@"&&&____").Replace("(",@"%28").Replace(")",@"%29");
        }
        
        /// <summary>
        /// Key and count values below 1, a null rate and an empty WardName are left out, but the
        /// audit fields and SysRef always appear, for example as CreatedBy=z. The seven flags run
        /// together with one z after the last, as in HasTV=TrueHasCable=False...HasMicrowave=Truez.
        /// IsDeleted and SysRowVersion share one z the same way. When withParents is set and
        /// SectionFK is 1 or more, the section becomes SectionFK.MedicalHospitalSectionFK(...),
        /// filled with the hospital's own parameter string, which loads that hospital.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"?" +$"{(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "z")}"
                            +$"{(SectionFK < 1 ? "" : (withParents ? $"SectionFK.MedicalHospitalSectionFK({MedicalHospitalSectionFK.ToStringUrlParameters(withParents)})" : "SectionFK=" + SectionFK.ToString() + "z"))}"
                            +$"{(string.IsNullOrEmpty(WardName) ? "" : "WardName=" + WardName + "z")}"
                            +$"{(BedCapacity < 1 ? "" : "BedCapacity=" + BedCapacity.ToString() + "z")}"
                            +$"{(!NightRatePerBed.HasValue  ? "" : "NightRatePerBed="+ NightRatePerBed.ToString() + "z")}"
                            +$"{@"HasTV="}{HasTV.ToString()}"
                            +$"{@"HasCable="}{HasCable.ToString()}"
                            +$"{@"HasWifi="}{HasWifi.ToString()}"
                            +$"{@"HasAc="}{HasAc.ToString()}"
                            +$"{@"IsEnsuite="}{IsEnsuite.ToString()}"
                            +$"{@"HasFridge="}{HasFridge.ToString()}"
                            +$"{@"HasMicrowave="}{HasMicrowave.ToString()}"
                            +$"{@"z"}"
                            +$"{(!CreatedBy.HasValue  ? "CreatedBy=z" : "CreatedBy="+ CreatedBy.ToString() + "z")}"
                            +$"{(!CreatedOn.HasValue  ? "CreatedOn=z" : "CreatedOn="+ CreatedOn.ToString() + "z")}"
                            +$"{(!UpdatedBy.HasValue  ? "UpdatedBy=z" : "UpdatedBy="+ UpdatedBy.ToString() + "z")}"
                            +$"{(!UpdatedOn.HasValue  ? "UpdatedOn=z" : "UpdatedOn="+ UpdatedOn.ToString() + "z")}"
                            +$"{@"IsDeleted="}{IsDeleted.ToString()}"
                            +$"{@"SysRowVersion="}{SysRowVersion.ToString()}"
                            +$"{@"z"}"
                            +$"{(string.IsNullOrEmpty(SysRef) ? "SysRef=z" : "SysRef="+ SysRef + "z")}"
                            +$"{@""}";
        }
        
        /// <summary>
        /// Works like ToString, but &amp;amp; is left as it is.
        /// </summary>
        public string ToStringUrl()
        {
            var copy = (HospitalWards)MemberwiseClone();
            copy.WardName = WardName?.Replace("z", "\u0001");
            copy.SysRef = SysRef?.Replace("z", "\u0001");
            return copy.ToStringUrlParameters(false).Replace(@"?",@"").Replace("z","").Replace("\u0001","z");
        }
        
        public virtual async Task<ICollection<HospitalBeds>> HospitalBedsBedLocationFKs(string sqlFilter = "")
        {
            if (EntryID > 0)
            {
                if (String.IsNullOrEmpty(sqlFilter))
                    return DTO.HospitalBeds(await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM [dbo].[tbHospitalBeds] WHERE BedLocationFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
                else
                    return DTO.HospitalBeds(await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM [dbo].[tbHospitalBeds] WHERE BedLocationFK=@EntryID AND (" + sqlFilter + ")", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            }
            else
                return new List<HospitalBeds>();
        }
        
        /// <summary>
        /// Returns null without a query when SectionFK is below 1. Otherwise it takes the first
        /// hospital whose EntryID equals SectionFK, or null if none matches, and later reads reuse
        /// that cached instance.
        /// </summary>
        [InverseProperty("HospitalWardsSectionFKs")]
        [ForeignKey("SectionFK")]
        
        public virtual MedicalHospital MedicalHospitalSectionFK
        {
            get
            {
                return SectionFK < 1 ? null : (medicalHospital ?? (medicalHospital = DTO.MedicalHospital_X(@"SELECT * FROM tbMedicalHospital WHERE EntryID=" + SectionFK.ToString()).FirstOrDefault()));
            }
        }
        
        /// <summary>
        /// The getter is private, so other code can set the procedure name but only this class's
        /// EXEC builders read it.
        /// </summary>
        public static string SysDataSP { private get; set; }= "[dbo].WC_Guarantor";

        /// <summary>
        /// Gives invariant-culture text, with null becoming empty, and doubles single quotes so the
        /// value fits inside a quoted T-SQL literal: O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(object value)
        {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
            return text.Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @jUsrEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @jSesEntryIP='" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "', @search='" + SqlText(search) + "', @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @jUsrEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @jSesEntryIP='" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "', @search='" + SqlText(search) + "', @id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @jUsrEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @jSesEntryIP='" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "', @search='" + SqlText(search) + "', @id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @jUsrEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @jSesEntryIP='" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "', @search='" + SqlText(search) + "', @id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @jUsrEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @jSesEntryIP='" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "', @search='" + SqlText(search) + "', @id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// It is static, so every instance and every request in the process shares one value.
        /// </summary>
        public static DateTime? AllWhereModifiedOn { get; set; }
    }
}
