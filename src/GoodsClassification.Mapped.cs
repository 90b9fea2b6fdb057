/*
 * Maps the goods classification table, where a row may point to a parent row through ParentFK. The
 * parent is loaded on first use and kept in a private field. Child lists are fetched again from
 * the Qw views on every call. ToStringUrlParameters builds the one field string that ToString,
 * ToStringJson and ToStringUrl each rewrite. The static builders make EXECUTE statements for a
 * stored procedure whose name all instances share.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbGoodsClassification", Schema = "dbo")]
    public partial class GoodsClassification 
    {
        public GoodsClassification()
        {
        }

        /// <summary>
        /// This name is static, so every GoodsClassification shares it. Setting SysDataSP changes
        /// it for all later ALL and Row* statements, and only those builders read it through the
        /// private getter.
        /// </summary>
        static string SP = "GoodsClassification_SysData";
        public static string SysDataSP { private get { return SP; } set { SP = value; } }

        /// <summary>
        /// Holds the parent once GoodsClassificationParentFK has loaded it, so later reads reuse
        /// this object instead of querying again.
        /// </summary>
        private GoodsClassification _goodsClassificationParentFK;
        
        /// <summary>
        /// The database assigns the identity, so an unsaved record still holds 0.
        /// ToStringUrlParameters writes EntryID only when it is 1 or more.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Null means the row has no parent. Otherwise it holds the EntryID of another row in this
        /// same table.
        /// </summary>
        [ForeignKey("GoodsClassificationParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Parent")]
        public int? ParentFK { get; set; }
  

        [Required]
        [MaxLength(250)]
        [Display(Name = "Description")]
        [DataType(DataType.MultilineText)]
        public string Description { get; set; }

        
        [MaxLength(150)]
        [Display(Name = "Custom Code1")]
        public string CustomCode1 { get; set; }

        
        [MaxLength(150)]
        [Display(Name = "Custom Code2")]
        public string CustomCode2 { get; set; }

        
        [MaxLength(150)]
        [Display(Name = "Custom Code3")]
        public string CustomCode3 { get; set; }

        [Display(Name = "Custom Code4")]
        [MaxLength(150)]
        public string CustomCode4 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders this as a hidden field, so the version read from the database is
        /// posted back with the edit form.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
      
      
        /// <summary>
        /// With no ParentFK this returns null and runs no query. Otherwise the first read selects
        /// the row whose EntryID equals ParentFK, for example 12, and FirstOrDefault gives null
        /// when nothing comes back. A null result is not kept, so the next read queries again.
        /// </summary>
        [InverseProperty("GoodsClassificationParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual GoodsClassification GoodsClassificationParentFK { get { return ParentFK.HasValue ? (_goodsClassificationParentFK ?? (_goodsClassificationParentFK = DTO.GoodsClassification_X("SELECT * FROM tbGoodsClassification WHERE EntryID = " + ParentFK).FirstOrDefault())) : null; }
    }
      
  
       
        public string _ModelName { get { return "GoodsClassification"; } }
        public string _TableName { get { return "tbGoodsClassification"; } }
        /// <summary>
        /// The trailing space lets a clause be appended without adding a separator.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM " + _TableName + " "; } }

        public override string ToString()
        {
            // For "?EntryID=5&Description=Tea&" this gives "'EntryID=5Description=Tea". The
            // closing "&;" becomes "','". A ?, ; or & inside a value is rewritten in the same way.
            return ToStringUrlParameters(false).Replace("?", "'").Replace(";", "','").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The replacements run in order, so "?EntryID=5&Description" becomes
            // "'EntryID':'5','Description". Any = inside a value also turns into "':'". With
            // withParents the nested parent text is rewritten as well.
            return ToStringUrlParameters(withParents).Replace("?", "'").Replace(";", "','").Replace("&amp;", "','").Replace("&", "','").Replace("=", "':'");
        }

        /// <summary>
        /// The text starts with "?" and ends with ";", and each field ends with "&amp;". EntryID
        /// below 1, a null ParentFK and empty Description or CustomCode fields are left out
        /// entirely. Missing CreatedBy, CreatedOn, UpdatedBy, UpdatedOn and SysRef are written as
        /// "Name= &amp;". With withParents, ParentFK holds the parent's own full text, built
        /// recursively. Values are not escaped.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
+ (!ParentFK.HasValue ? "" : withParents ? ("ParentFK=" + GoodsClassificationParentFK.ToStringUrlParameters(withParents) + "&") : ("ParentFK=" + ParentFK.ToString() + "&"))
+ (string.IsNullOrEmpty(Description) ? "" : "Description=" + Description + "&")
+ (string.IsNullOrEmpty(CustomCode1) ? "" : "CustomCode1=" + CustomCode1 + "&")
+ (string.IsNullOrEmpty(CustomCode2) ? "" : "CustomCode2=" + CustomCode2 + "&")
+ (string.IsNullOrEmpty(CustomCode3) ? "" : "CustomCode3=" + CustomCode3 + "&")
+ (string.IsNullOrEmpty(CustomCode4) ? "" : "CustomCode4=" + CustomCode4 + "&")
+ (!CreatedBy.HasValue ? "CreatedBy= &" : "CreatedBy=" + CreatedBy.ToString() + "&")
+ (!CreatedOn.HasValue ? "CreatedOn= &" : "CreatedOn=" + CreatedOn.ToString() + "&")
+ (!UpdatedBy.HasValue ? "UpdatedBy= &" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
+ (!UpdatedOn.HasValue ? "UpdatedOn= &" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
+ "IsDeleted=" + IsDeleted.ToString() + "&"
+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
+ (string.IsNullOrEmpty(SysRef) ? "SysRef= &" : "SysRef=" + SysRef + "&")
+ ";";
        }

        public string ToStringUrl()
        {
            // Dropping every ?, ; and & runs the fields together, for example
            // "EntryID=5Description=Tea".
            return ToStringUrlParameters(false).Replace("?", "").Replace(";", "").Replace("&", "");
        }

#pragma warning disable CA2000
        //makes the List of child FK records with optional SQL filter
        public virtual async System.Threading.Tasks.Task<ICollection<CustomsDutyRate>> CustomsDutyRateGoodsClassificationFKs(string sqlFilter = "")
        {
            // The filter must pass CRUD.IsFilterCondition, or an Exception is thrown before any
            // query runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A filter of "x = 1" becomes "AND x = 1", one that already starts with "and" in any
            // case is kept as it is, and a blank one adds nothing.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            // ORDER BY 1 sorts the rows by the first column of the view.
            System.Collections.Generic.List<CustomsDutyRate> items = await DTO.CustomsDutyRate("SELECT * FROM QwCustomsDutyRate where GoodsClassificationFK = " + this.EntryID.ToString() + sqlFilter + " ORDER BY 1");
            return items;
        }
#pragma warning restore CA2000

#pragma warning disable CA2000
        //makes the List of child FK records with optional SQL filter
        public virtual async System.Threading.Tasks.Task<ICollection<GoodsClassification>> GoodsClassificationParentFKs(string sqlFilter = "")
        {
            // The same filter check and AND prefix as above apply here. This list holds the rows
            // whose ParentFK is this record, so it is the inverse of GoodsClassificationParentFK.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            System.Collections.Generic.List<GoodsClassification> items = await DTO.GoodsClassification("SELECT * FROM QwGoodsClassification where ParentFK = " + this.EntryID.ToString() + sqlFilter + " ORDER BY 1");
            return items;
        }
#pragma warning restore CA2000

#pragma warning disable CA2000
        //makes the List of child FK records with optional SQL filter
        public virtual async System.Threading.Tasks.Task<ICollection<TalviniaWaiver>> TalviniaWaiverGoodsClassificationFKs(string sqlFilter = "")
        {
            // The same filter check and AND prefix apply, with the rows read from
            // QwTalviniaWaiver.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            System.Collections.Generic.List<TalviniaWaiver> items = await DTO.TalviniaWaiver("SELECT * FROM QwTalviniaWaiver where GoodsClassificationFK = " + this.EntryID.ToString() + sqlFilter + " ORDER BY 1");
            return items;
        }
#pragma warning restore CA2000

#pragma warning disable CA2000
        //makes the List of child FK records with optional SQL filter
        public virtual async System.Threading.Tasks.Task<ICollection<ShipmentItems>> ShipmentItemsGoodsClassificationFKs(string sqlFilter = "")
        {
            // The same filter check and AND prefix apply, with the rows read from QwShipmentItems.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            System.Collections.Generic.List<ShipmentItems> items = await DTO.ShipmentItems("SELECT * FROM QwShipmentItems where GoodsClassificationFK = " + this.EntryID.ToString() + sqlFilter + " ORDER BY 1");
            return items;
        }
#pragma warning restore CA2000


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The quote opens after the procedure name and closes after the search text. The
            // procedure therefore gets one string holding the user, session and search values,
            // each led by ";;", and the page number and size follow outside the quotes. With
            // pageNo 2 the text ends "';;2;;25". Page numbers use the invariant culture.
            return "EXECUTE " + SysDataSP + " '"
+ ";;"
+ Utils.GetSessionValue(Sessions.UserEntryID, ";")
+ ";;"
+ Utils.GetSessionValue(Sessions.SessionID, ";")
+ ";;"
+ Utils.valNull(search)
+ "';;"
+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
+ ";;"
+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // This has the same prefix as ALL, but the page pair is replaced by a move code and
            // the starting id. Code 0 asks for the first row.
            return "EXECUTE " + SysDataSP + " '"
+ ";;"
+ Utils.GetSessionValue(Sessions.UserEntryID, ";")
+ ";;"
+ Utils.GetSessionValue(Sessions.SessionID, ";")
+ ";;"
+ Utils.valNull(search)
+ "';;0;;"
+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Move code 1 asks for the last row.
            return "EXECUTE " + SysDataSP + " '"
+ ";;"
+ Utils.GetSessionValue(Sessions.UserEntryID, ";")
+ ";;"
+ Utils.GetSessionValue(Sessions.SessionID, ";")
+ ";;"
+ Utils.valNull(search)
+ "';;1;;"
+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Move code 2 asks for the row before id.
            return "EXECUTE " + SysDataSP + " '"
+ ";;"
+ Utils.GetSessionValue(Sessions.UserEntryID, ";")
+ ";;"
+ Utils.GetSessionValue(Sessions.SessionID, ";")
+ ";;"
+ Utils.valNull(search)
+ "';;2;;"
+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Move code 3 asks for the row after id.
            return "EXECUTE " + SysDataSP + " '"
+ ";;"
+ Utils.GetSessionValue(Sessions.UserEntryID, ";")
+ ";;"
+ Utils.GetSessionValue(Sessions.SessionID, ";")
+ ";;"
+ Utils.valNull(search)
+ "';;3;;"
+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }

}
