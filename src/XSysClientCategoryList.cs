/*
 * Maps a database row that links a category to a client, read from dbo.tbxSysClientCategoryList.
 * Each row carries audit fields, a deleted flag and a row version. The entity can serialize itself
 * into a delimited parameter string, from which ToString, ToStringJson and ToStringUrl are
 * derived. It loads its two parent records on first access through DTO queries. Its static helpers
 * and the companion search class build comma-separated "@name=value" argument lists for a
 * data-select procedure, taking the user and session keys from the current session.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    [Table("tbxSysClientCategoryList", Schema = "dbo")]
    public class XSysClientCategoryList
    {
        /// <summary>
        /// The identity value is 0 on an unsaved row, and ToStringUrlParameters then writes the
        /// bare name "EntryID" with no value.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EntryID { get; set; }

        
        /// <summary>
        /// The ForeignKey attribute names the navigation property. A value below 1 means no parent,
        /// so XSysClientCategoryCategoryFK returns null and the field is left out of the serialized
        /// string.
        /// </summary>
        [ForeignKey("XSysClientCategoryCategoryFK")]
        [Display(Name = "Category")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public Int32 CategoryFK { get; set; }

        
        [Display(Name = "Client")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public Int32 ClientFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }

        /// <summary>
        /// Displays as a two-digit day, abbreviated month name and four-digit year, in both display
        /// and edit mode.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }



        /// <summary>
        /// Required, and always written to the serialized string, unlike the nullable audit fields.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }


        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        public string _ModelName { get { return "XSysClientCategoryList"; } }
        public string _TableName { get { return "tbxSysClientCategoryList"; } }
        /// <summary>
        /// Selects every row with no filter.
        /// </summary>
        public string _SelectSQL { get { return "select * from [dbo].[tbxSysClientCategoryList]"; } }


        /// <summary>
        /// Takes the string without parents and turns "~" into "=" and "!" into "?", then removes
        /// "&amp;". For EntryID 5, CategoryFK 2, ClientFK 3, no audit values, IsDeleted false and
        /// SysRowVersion 0, the result is
        /// "?EntryID=5CategoryFK=2ClientFK=3CreatedByCreatedOnUpdatedByUpdatedOnIsDeleted=FalseSysRowVersion=0?".
        /// </summary>
        public override string ToString()
        {
            return (ToStringUrlParameters(false)).Replace("~", "=").Replace("!", "?").Replace("&", "");
        }

        /// <summary>
        /// Keeps "&amp;" as the separator. By default it embeds each parent's own string in braces,
        /// and serializing a parent loads it from the database. Braces and double quotes are then
        /// percent-encoded so the text can sit in a URL.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return (ToStringUrlParameters(withParents)).Replace("~", "=").Replace("!", "?").Replace("{", "%7B").Replace("}", "%7D").Replace("\"", "%22");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // The string is wrapped in "!", puts "~" between a name and its value, and puts "&"
            // between fields. Both foreign-key fields are left out entirely when below 1. With
            // withParents set, a foreign key's value is its parent's full string in braces instead
            // of the number. Null audit fields keep their name but lose "~" and the value.
            // CreatedOn and UpdatedOn use the current culture's date format.
            return "!"
            + "EntryID" + (EntryID < 1 ? "" : "~" + EntryID.ToString()) + "&"
 
            + (CategoryFK < 1 ? "" : "CategoryFK" + (withParents ? "~{" + XSysClientCategoryCategoryFK.ToStringUrlParameters(withParents) + "}" : "~" + CategoryFK.ToString()) + "&")
            + (ClientFK < 1 ? "" : "ClientFK" + (withParents ? "~{" + XSysClientClientFK.ToStringUrlParameters(withParents) + "}" : "~" + ClientFK.ToString()) + "&")
            + "CreatedBy" + ((!CreatedBy.HasValue) ? "" : "~" + CreatedBy.ToString()) + "&"
            + "CreatedOn" + ((!CreatedOn.HasValue) ? "" : "~" + CreatedOn.ToString()) + "&"
            + "UpdatedBy" + ((!UpdatedBy.HasValue) ? "" : "~" + UpdatedBy.ToString()) + "&"
            + "UpdatedOn" + ((!UpdatedOn.HasValue) ? "" : "~" + UpdatedOn.ToString()) + "&"
            + "IsDeleted" + "~" + IsDeleted.ToString() + "&"
            + "SysRowVersion" + "~" + SysRowVersion.ToString()
            + "!";
        }
        
        /// <summary>
        /// Removes every marker, so names and values run together, for example
        /// "EntryID5CategoryFK2...".
        /// </summary>
        public string ToStringUrl()
        {
            return (ToStringUrlParameters(false)).Replace("!", "").Replace("~", "").Replace("&", "");
        }
        
        
        /// <summary>
        /// These back the lazy navigation properties. A loaded parent stays cached even if
        /// CategoryFK or ClientFK is changed afterwards. A null result is not cached, so a missing
        /// parent is queried again on every access.
        /// </summary>
        private XSysClientCategory _xSysClientCategoryCategoryFK;
        private XSysClient _xSysClientClientFK;

        /// <summary>
        /// A getter-only navigation property. The query is built from an int, so only digits are
        /// added to the SQL text, and it takes the first matching row or null.
        /// </summary>
        [InverseProperty("XSysClientCategoryListCategoryFKs")]
        [ForeignKey("CategoryFK")]
        public virtual XSysClientCategory XSysClientCategoryCategoryFK { get { return CategoryFK < 1 ? null : (_xSysClientCategoryCategoryFK ?? (_xSysClientCategoryCategoryFK = (DTO.XSysClientCategory_X("SELECT * FROM tbxSysClientCategory WHERE EntryID = " + CategoryFK.ToString())).FirstOrDefault())); } }

        /// <summary>
        /// Same lazy load as the category parent, against tbxSysClient.
        /// </summary>
        [ForeignKey("ClientFK")]
        [InverseProperty("XSysClientCategoryListClientFKs")]
        public virtual XSysClient XSysClientClientFK { get { return ClientFK < 1 ? null : (_xSysClientClientFK ?? (_xSysClientClientFK = (DTO.XSysClient_X("SELECT * FROM tbxSysClient WHERE EntryID = " + ClientFK.ToString())).FirstOrDefault())); } }




        /// <summary>
        /// Static, so a value set here changes the procedure token for every later call to ALL and
        /// the Row methods on all instances.
        /// </summary>
        static string _SysDataSP = "dtoSysDataSelect";
        public static string  SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ("@pcToken" + "=" + SysDataSP + "," +
                "@pcUserFK" + "=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                "@pcDataKey" + "=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "," +
                "@pcApplicationKey" + "=" + "" + "," +
                "@pcContextKey" + "=" + "XSysClientCategoryList" + "," +
                "@pcSearchValue" + "=" + Utils.valNull(search) + "," +
                "@piPageNo" + "=" + pageNo.ToString(CultureInfo.InvariantCulture) + "," +
                "@piPageSize" + "=" + pageSize.ToString(CultureInfo.InvariantCulture)
                );
        }

        public static string RowFirst(int id, string search = "")
        {
            return ("@pcToken" + "=" + SysDataSP + "," +
                "@pcUserFK" + "=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                "@pcDataKey" + "=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "," +
                "@pcApplicationKey" + "=" + "" + "," +
                "@pcContextKey" + "=" + "XSysClientCategoryList" + "," +
                "@pcSearchValue" + "=" + Utils.valNull(search) + "," +
                "@piRowFirst" + "=" + id.ToString(CultureInfo.InvariantCulture)
                );
        }

        public static string RowLast(int id, string search = "")
        {
            return ("@pcToken" + "=" + SysDataSP + "," +
                "@pcUserFK" + "=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                "@pcDataKey" + "=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "," +
                "@pcApplicationKey" + "=" + "" + "," +
                "@pcContextKey" + "=" + "XSysClientCategoryList" + "," +
                "@pcSearchValue" + "=" + Utils.valNull(search) + "," +
                "@piRowLast" + "=" + id.ToString(CultureInfo.InvariantCulture)
                );
        }

        public static string RowPrevious(int id, string search = "")
        {
            return ("@pcToken" + "=" + SysDataSP + "," +
                "@pcUserFK" + "=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                "@pcDataKey" + "=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "," +
                "@pcApplicationKey" + "=" + "" + "," +
                "@pcContextKey" + "=" + "XSysClientCategoryList" + "," +
                "@pcSearchValue" + "=" + Utils.valNull(search) + "," +
                "@piRowPrevious" + "=" + id.ToString(CultureInfo.InvariantCulture)
                );
        }

        public static string RowNext(int id, string search = "")
        {
            return ("@pcToken" + "=" + SysDataSP + "," +
                "@pcUserFK" + "=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                "@pcDataKey" + "=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "," +
                "@pcApplicationKey" + "=" + "" + "," +
                "@pcContextKey" + "=" + "XSysClientCategoryList" + "," +
                "@pcSearchValue" + "=" + Utils.valNull(search) + "," +
                "@piRowNext" + "=" + id.ToString(CultureInfo.InvariantCulture)
                );
        }
    }
    
    /// <summary>
    /// Excluding SysDataSP from model binding stops posted form values from setting the procedure
    /// token.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class XSysClientCategoryList_Search
    { 
        /// <summary>
        /// Each field comes as a pair, with _1 as the lower bound and _2 as the upper bound of a
        /// range filter.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }


        [Display(Name = "CategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CategoryFK_1 { get; set; }


        [Display(Name = "ClientFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ClientFK_1 { get; set; }


        /// <summary>
        /// The GenericCompare attribute rejects an upper bound below its lower bound.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }


        [Display(Name = "CategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CategoryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? CategoryFK_2 { get; set; }


        [Display(Name = "ClientFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ClientFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? ClientFK_2 { get; set; }

        /// <summary>
        /// Unlike the entity's static token, this one belongs to each search instance.
        /// </summary>
        string _SysDataSP = "dtoSysDataSelect";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            return ("@pcToken" + "=" + SysDataSP + "," +
                "@pcUserFK" + "=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                "@pcDataKey" + "=" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                (!EntryID_1.HasValue ? "" : "," + "@piEntryID_1" + "=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : "," + "@piEntryID_2" + "=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (!CategoryFK_1.HasValue ? "" : "," + "@piCategoryFK_1" + "=" + Utils.valNull(CategoryFK_1.ToString(), true)) +
                (!CategoryFK_2.HasValue ? "" : "," + "@piCategoryFK_2" + "=" + Utils.valNull(CategoryFK_2.ToString(), true)) +
                (!ClientFK_1.HasValue ? "" : "," + "@piClientFK_1" + "=" + Utils.valNull(ClientFK_1.ToString(), true)) +
                (!ClientFK_2.HasValue ? "" : "," + "@piClientFK_2" + "=" + Utils.valNull(ClientFK_2.ToString(), true))
                );
        }
    }
}
