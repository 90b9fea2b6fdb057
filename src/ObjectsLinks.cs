/*
 * Maps one row of the tbObjectsLinks table, which ties a dashboard procedure to an object, and
 * builds the SQL text that reads such rows. The property attributes drive both Entity Framework
 * mapping and MVC validation and display. ToStringUrlParameters serialises the current values, and
 * ToString, ToStringJson and ToStringUrl derive their formats from it by replacing characters.
 * ObjectsObjectsFK loads the linked Objects row on its first read and keeps it. The static
 * builders all return an EXECUTE of the procedure named in SysDataSP, stamped with the current
 * session's user and session id, and differ only in the paging or row-navigation parameter they
 * add.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbObjectsLinks", Schema = "dbo")]
    public class ObjectsLinks
    {
        /// <summary>
        /// Entity Framework and MVC model binding both need a parameterless constructor to create
        /// the type.
        /// </summary>
        public ObjectsLinks() { }

        //============================================================================
        public static string SysDataSP { private get; set; } = "spErpObjectsLinks_SELECT";

        //============================================================================
        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        // db:  [EntryID] [int] IDENTITY(1,1) NOT NULL,
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// The digits-only pattern checks the posted text, so signed input such as "-3" fails
        /// validation before it reaches the int; ForeignKey names the navigation property this key
        /// backs.
        /// </summary>
        [ForeignKey("DashboardProceduresDashboardProceduresFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Dashboard Procedures")]
        [Required]
        // db:  [DashboardProceduresFK] [int] NOT NULL,
        public int DashboardProceduresFK { get; set; }

        /// <summary>
        /// A value below 1 counts as no link: ObjectsObjectsFK then returns null and
        /// ToStringUrlParameters leaves the key out.
        /// </summary>
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Objects")]
        // db:  [ObjectsFK] [int] NOT NULL,
        public int ObjectsFK { get; set; }

        /// <summary>
        /// Null leaves CreatedBy out of every serialised string.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        // db:  [CreatedBy] [int] NULL,
        public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// Displayed and edited as a dd-MMM-yyyy date, so the time part of the datetime column is
        /// not shown.
        /// </summary>
        [Display(Name = "Created On")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        // db:  [CreatedOn] [datetime] NULL,
        public Nullable<System.DateTime> CreatedOn { get; set; }

        /// <summary>
        /// Like CreatedBy, null leaves UpdatedBy out of the serialised strings.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        // db:  [UpdatedBy] [int] NULL,
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        // db:  [UpdatedOn] [datetime] NULL,
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// IsDeleted is always written by ToStringUrlParameters, unlike the nullable audit fields.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        // db:  [IsDeleted] [bit] NOT NULL,
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input so the value posts back with an edit; it is always included
        /// in the serialised strings.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        // db:  [SysRowVersion] [timestamp] NOT NULL,
        public long SysRowVersion { get; set; }

        /// <summary>
        /// The length limit matches the nvarchar(150) column; a null or empty SysRef is left out of
        /// the serialised string.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        // db:  [SysRef] [nvarchar](150) NULL,
        public string SysRef { get; set; }

        //============================================================================
        public string _ModelName { get { return "ObjectsLinks"; } }

        public string _TableName { get { return "tbObjectsLinks"; } }
        /// <summary>
        /// A hidden string of the program: the start of the select of the links (CRUD.ObjectsLinks.cs). Declared only so that its
        /// callers compile; the string is not decoded or written here, so it throws when read.
        /// </summary>
        public static string const_ObjectsLinks { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>
        /// A fixed value equal to SysDataSP's default; setting SysDataSP does not change what this
        /// returns.
        /// </summary>
        public string _SelectSQL { get { return "spErpObjectsLinks_SELECT"; } }

        /// <summary>
        /// Example: "?EntryID=7&amp;IsDeleted=False&amp;SysRowVersion=0&amp;?&amp;" becomes
        /// "¶EntryID7§IsDeletedFalse§SysRowVersion0§¶§", because each &amp; turns into §, each ?
        /// into ¶, and every = is dropped.
        /// </summary>
        public override string ToString() { return this.ToStringUrlParameters().Replace("&","§").Replace("?", "¶").Replace("=", ""); }
        /// <summary>
        /// withParents defaults to true here, so the linked Objects row is nested in. Quotes are
        /// escaped before § is swapped for "," so that only the inserted separators stay unescaped.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("&", "§").Replace("?", "¶").Replace("=", ":").Replace(@"""", @"\""").Replace("§", @""","""); }

        /// <summary>
        /// Optional fields appear only when set, each followed by &amp;. With withParents,
        /// ObjectsFK is replaced by the nested serialisation of ObjectsObjectsFK, which may run a
        /// database read.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example: EntryID 7, ObjectsFK 0, null audit fields, IsDeleted false, SysRowVersion 0
            // and no SysRef give "?EntryID=7&IsDeleted=False&SysRowVersion=0&?&".
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                    + (ObjectsFK < 1 ? "" : (withParents ? ("ObjectsObjectsFK." + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "&") : ("ObjectsFK=" + ObjectsFK + "&")))
                    + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                    + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                    + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "IsDeleted=" + this.IsDeleted.ToString()
                    + "&SysRowVersion=" + this.SysRowVersion.ToString()
                    + "&" + (string.IsNullOrEmpty(SysRef) ? ""  : "SysRef" + SysRef + "&")
                    + "?&"
                ;
        }

        /// <summary>
        /// Every ? is removed first, then every &amp;, leaving the pairs joined; the example above
        /// becomes "EntryID=7IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl() { return this.ToStringUrlParameters().Replace("?", "").Replace("?&", "").Replace("&", ""); }

        /// <summary>
        /// InverseProperty pairs this reference with the ObjectsLinksObjectsFKs collection on
        /// Objects; having no setter, its value only comes from the getter.
        /// </summary>
        [InverseProperty("ObjectsLinksObjectsFKs")]
        [ForeignKey("ObjectsFK")]
        public virtual Objects ObjectsObjectsFK
        {
            get {
                // Skips the query when no link is set.
                if (ObjectsFK < 1) return null;

                // The query runs only while the cache is null, so a missing row causes a new query
                // on the next read. Once cached, the object is returned even if ObjectsFK later
                // changes.
                return _ObjectsObjectsFK = _ObjectsObjectsFK ?? DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID=" + ObjectsFK.ToString()).FirstOrDefault(); // get data belongs to "ObjectsFK" from ErpWeb, from ErpWeb.Services 
            }
        }
        /// <summary>
        /// Per-instance cache for ObjectsObjectsFK.
        /// </summary>
        private Objects _ObjectsObjectsFK = null;


        //============================================================================
        /// <summary>
        /// ALL(): for ObjectsLinks page to get records, handles paging and search
        /// Search uses sp spErpObjectsLinks_SELECT
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
        {
            // Example: ALL("", 2, 25) yields "EXECUTE spErpObjectsLinks_SELECT @UserFK=…,
            // @SessionID=…, @SearchBlank=…, @PageNumber=2, @PageSize=25". Invariant culture keeps
            // the numbers free of local formatting.
            return "EXECUTE " + SysDataSP
                    + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @SearchBlank=" + Utils.valNull(search)
                    + ", @PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        /// <summary>
        /// Called from DeleteMultiple(), Update(), Edit() when validating
        /// for ObjectsLinks Edit page to populate values into drop-down lists, mainly from ForeignKeys
        /// Search uses sp spErpObjectsLinks_SELECT
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL, but @RowFirstID takes the place of the paging parameters.
            return "EXECUTE " + SysDataSP
                    + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @SearchBlank=" + Utils.valNull(search)
                    + ", @RowFirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Called from Edit()
        /// for ObjectsLinks Edit page; to populate value into drop-down lists, mainly from ForeignKeys
        /// Search uses sp spErpObjectsLinks_SELECT
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in passing the id as @RowLastID.
            return "EXECUTE " + SysDataSP
                    + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @SearchBlank=" + Utils.valNull(search)
                    + ", @RowLastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Called from Edit()
        /// for ObjectsLinks Edit page; to populate value into drop-down lists, mainly from ForeignKeys
        /// Search uses sp spErpObjectsLinks_SELECT
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowFirst only in passing the id as @RowPreviousID.
            return "EXECUTE " + SysDataSP
                    + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @SearchBlank=" + Utils.valNull(search)
                    + ", @RowPreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Called from Edit()
        /// for ObjectsLinks Edit page; to populate value into drop-down lists, mainly from ForeignKeys
        /// Search uses sp spErpObjectsLinks_SELECT
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Differs from RowFirst only in passing the id as @RowNextID.
            return "EXECUTE " + SysDataSP
                    + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @SearchBlank=" + Utils.valNull(search)
                    + ", @RowNextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
