/*
 * Defines a software record stored in dbo.tbSoftware, with validation and display rules for MVC
 * forms, plus a builder that writes its fields as a JSON-like string. ToString, ToStringJson and
 * ToStringUrl are all derived from that builder by text replacements. Related license rows and the
 * manufacturer customer are loaded by building SELECT text and passing it to DTO methods. Static
 * methods build EXEC statements for stored procedures whose schema name sits in one static field
 * that every instance shares, so changing it redirects every statement built afterwards.
 * Software_Search holds range criteria and builds its own search statement from them.
 */
using System.Linq;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps the class to table tbSoftware in schema dbo.
    /// </summary>
    [Table("tbSoftware", Schema = "dbo")]
    public class Software
    {
        /// <summary>
        /// Identity key set by the database; the serializer treats any value below 1 as not yet
        /// saved and writes null.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int EntryID { get; set; }
        /// <summary>
        /// Required and limited to 250 characters; MultilineText makes editors render a textarea.
        /// </summary>
        [DataTypeAttribute(DataType.MultilineText)]
        [Display(Name = "Software Name")]
        [Required()]
        [MaxLength(250)]
        public string SoftwareName { get; set; }
        /// <summary>
        /// Values below 1 mean no manufacturer: the navigation getter then returns null and the
        /// serializer leaves the key out entirely.
        /// </summary>
        [ForeignKey("CustomerManufacturerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        [Display(Name = "Manufacturer")]
        public int ManufacturerFK { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }
        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, but the serializer ignores it and uses
        /// DateTime.ToString with the current culture.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// HiddenInput renders a hidden field so the value goes through a form post and comes back
        /// unchanged.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Fixed model name, table name and select-all query, exposed as read-only instance
        /// properties.
        /// </summary>
        public string _ModelName { get { return "Software"; } }
        public string _TableName { get { return "tbSoftware"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbSoftware"; } }

        /// <summary>
        /// Builds without the parent object, doubles backslashes, then strips every double quote,
        /// so the result is readable but no longer JSON.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\\", "\\\\").Replace("{, ", "{").Replace("\"", "");
        }

        /// <summary>
        /// Includes the parent by default. The backslash is doubled before tabs and line breaks are
        /// turned into escapes; in the reverse order the new backslashes would be doubled too.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace("{, ", "{").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every value except nulls is quoted, numbers and dates included, and empty strings
            // become null; IsDeleted and SysRowVersion are always written. With withParents true
            // the manufacturer key is replaced by the customer's own output under
            // CustomerManufacturerFK, which triggers its lazy query. Example: EntryID 0 writes
            // "EntryID":null.
            return "{"
                + (this.EntryID < 1 ? "\"EntryID\":null" : "\"EntryID\":\"" + this.EntryID.ToString() + "\"")
                + (string.IsNullOrEmpty(this.SoftwareName) ? ", \"SoftwareName\":null" : ", \"SoftwareName\":\"" + this.SoftwareName + "\"")
                + (this.ManufacturerFK < 1 ? "" : withParents ? ", \"CustomerManufacturerFK\":" + this.CustomerManufacturerFK.ToStringUrlParameters(withParents) : ", \"ManufacturerFK\":\"" + this.ManufacturerFK.ToString() + "\"")
                + (string.IsNullOrEmpty(this.Notes) ? ", \"Notes\":null" : ", \"Notes\":\"" + this.Notes + "\"")
                + (!this.CreatedBy.HasValue ? ", \"CreatedBy\":null" : ", \"CreatedBy\":\"" + this.CreatedBy.ToString() + "\"")
                + (!this.CreatedOn.HasValue ? ", \"CreatedOn\":null" : ", \"CreatedOn\":\"" + this.CreatedOn.ToString() + "\"")
                + (!this.UpdatedBy.HasValue ? ", \"UpdatedBy\":null" : ", \"UpdatedBy\":\"" + this.UpdatedBy.ToString() + "\"")
                + (!this.UpdatedOn.HasValue ? ", \"UpdatedOn\":null" : ", \"UpdatedOn\":\"" + this.UpdatedOn.ToString() + "\"")
                + ", \"IsDeleted\":\"" + this.IsDeleted.ToString()
                + "\", \"SysRowVersion\":\"" + this.SysRowVersion.ToString() + "\""
                + (string.IsNullOrEmpty(this.SysRef) ? ", \"SysRef\":null" : ", \"SysRef\":\"" + this.SysRef + "\"")
                + "}";
        }

        /// <summary>
        /// Drops braces and quotes, leaving comma-separated name:value pairs; EntryID 3,
        /// SoftwareName X and ManufacturerFK 0 give "EntryID:3, SoftwareName:X, Notes:null,
        /// CreatedBy:null, …".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        /// <summary>
        /// Selects fee rows whose SW column equals this EntryID; a non-empty filter is ANDed inside
        /// parentheses so an OR in it cannot widen the match. This method keeps no cache, so every
        /// call runs a new query.
        /// </summary>
        public virtual async Task<ICollection<JobSoftwareLicenseFees>> JobSoftwareLicenseFeesSoftwareFKs(string sqlFilter = "")
        {
            return await DTO.JobSoftwareLicenseFees("SELECT * FROM [dbo].[tbJobSoftwareLicenseFees] WHERE SW=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }
        /// <summary>
        /// Same pattern as the fee query, against tbSoftwareLicensePurchased.
        /// </summary>
        public virtual async Task<ICollection<SoftwareLicensePurchased>> SoftwareLicensePurchasedSoftwareFKs(string sqlFilter = "")
        {
            return await DTO.SoftwareLicensePurchased("SELECT * FROM [dbo].[tbSoftwareLicensePurchased] WHERE SW=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }
        /*  Many To One
Customer.ManufacturerFK  
         */
        [InverseProperty("SoftwareManufacturerFKs")]
        [ForeignKey("ManufacturerFK")]
        public virtual Customer CustomerManufacturerFK
        {
            // Loads the customer on first access and keeps it in the private field. A null result
            // is not stored, so a missing customer is queried again on each read.
            get
            {
                if (this.ManufacturerFK >= 1)
                {
                    return _customerManufacturerFK ?? (_customerManufacturerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.ManufacturerFK.ToString()).FirstOrDefault());
                }
                else { return null; }
            }
        }
        /// <summary>
        /// Cache for the manufacturer navigation property.
        /// </summary>
        private Customer _customerManufacturerFK;

        //SysDataSP
        static string _SysDataSP = "Software_Bs";
        /// <summary>
        /// Static and shared by every caller; the setter is public but the getter is private, so
        /// only this class reads it.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        //===list of code to get the data
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments go in a fixed order: user id, quoted session id, search, page number and
            // page size. The numbers use the invariant culture, so no locale separators appear;
            // the defaults request page 1 of 25 rows.
            return "EXEC " + SysDataSP + ".All_Select " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four row-navigation builders differ only in procedure name, and each passes the
        /// current id last.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + ".ALL_RowFirst " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + ".ALL_RowLast " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + ".ALL_RowPrevious " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + ".ALL_RowNext " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }

    /// <summary>
    /// Bind Exclude stops model binding from setting SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Software_Search
    {
        /// <summary>
        /// An instance field here, unlike the static one on Software, so each search object can
        /// target its own schema.
        /// </summary>
        private string _SysDataSP = "Software_Bs";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Arguments are positional and must match the procedure's parameter order. A null
        /// Nullable&lt;int&gt; gives an empty string from ToString; the true flag marks numeric
        /// values and false marks text.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + ".Software_Search " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", " + MyCode.Utils.valNull(this.EntryID_1.ToString(),true)
                + ", " + MyCode.Utils.valNull(this.EntryID_2.ToString(),true)
                + ", " + MyCode.Utils.valNull(SoftwareName_1,false)
                + ", " + MyCode.Utils.valNull(this.ManufacturerFK_1.ToString(),true)
                + ", " + MyCode.Utils.valNull(this.ManufacturerFK_2.ToString(),true)
                + ", " + MyCode.Utils.valNull(Notes_1,false
            );
        }

        //===normal search output

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }
        /// <summary>
        /// Same 250 character limit as Software.SoftwareName.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "SoftwareName")]
        public string SoftwareName_1 { get; set; }
        /// <summary>
        /// Start of the manufacturer range; ManufacturerFK_2 is checked against it.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ManufacturerFK")]
        public Nullable<int> ManufacturerFK_1 { get; set; }
        /// <summary>
        /// Same 150 character limit as Software.Notes.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        //===between search outuput
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]//compare with field EntryID_1
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }
        /// <summary>
        /// Upper counterpart of SoftwareName_1, with the same length limit.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "SoftwareName")]
        public string SoftwareName_2 { get; set; }
        /// <summary>
        /// The compare attribute rejects an end value below ManufacturerFK_1; for example, 5 then 3
        /// fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ManufacturerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]//compare with field ManufacturerFK_1
        [Display(Name = "ManufacturerFK")]
        public Nullable<int> ManufacturerFK_2 { get; set; }
        /// <summary>
        /// Upper counterpart of Notes_1, with the same 150 character limit.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
    }
}
