/*
 * Maps dbo.tbVesselMaterial rows to a model and builds the SQL strings that read them. A static
 * SysDataSP, shared by every instance, names the schema of the content table functions called by
 * ALL and the Row* methods. Several text forms of a row come from one slash-joined string built by
 * ToStringUrlParameters and then re-encoded. VesselVesselMaterialFKs loads the vessels that point
 * at this material, after checking and normalizing an optional SQL filter.
 */
#pragma warning disable CS1591
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region Models

    [Table("tbVesselMaterial", Schema = "dbo")]
    public partial class VesselMaterial
    {
        #region Model

        /// <summary>
        /// Vessel Material may be: Steel, Fibreglass, etc.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// Required, up to 250 characters, and edited as multi-line text.
        /// </summary>
        [Display(Name = "Vessel Material Name")]
        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string VesselMaterialName { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Required, though a bool always carries a value after binding.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        #endregion Model

        /// <summary>
        /// HiddenInput sends the row version through forms without showing it.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// These three names are fixed strings; _SelectSQL names a view under the tbContent schema,
        /// not the dbo table.
        /// </summary>
        public string _ModelName { get { return "VesselMaterial"; } }
        public string _TableName { get { return "vw_tbVesselMaterial"; } }
        public string _SelectSQL { get { return "tbContent.vw_tbVesselMaterial"; } }

        /// <summary>
        /// Static, so one value serves every VesselMaterial; setting it changes the schema for all
        /// later ALL and Row* strings in the process.
        /// </summary>
        static string _SysDataSP = Sessions.DefaultSysDataSP;
        public static string SysDataSP {
            private get {
                return _SysDataSP;
            } set {
                _SysDataSP = value; ;
            }
        }

        /// <summary>
        /// The empty-name marker "/x" keeps a slot for the name. EntryID 7, name "Steel", nothing
        /// else set, not deleted, version 3 gives "//7/Steel/False/3". The withParents argument is
        /// not read.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "/"
              + (EntryID < 1 ? "" : "/" + EntryID.ToString() + "")
              + (!string.IsNullOrEmpty(VesselMaterialName) ? "/" + VesselMaterialName + "" : "/x")
              + (!CreatedBy.HasValue ? "" : "/" + CreatedBy.ToString() + "")
              + (!CreatedOn.HasValue ? "" : "/" + CreatedOn.ToString() + "")
              + (!UpdatedBy.HasValue ? "" : "/" + UpdatedBy.ToString() + "")
              + (!UpdatedOn.HasValue ? "" : "/" + UpdatedOn.ToString() + "")
              + "/"
              + IsDeleted.ToString()
              + "/"
              + SysRowVersion.ToString()
              + "";
        }

        public string ToStringUrl()
        {
            var copy = (VesselMaterial)MemberwiseClone();
            copy.VesselMaterialName = VesselMaterialName?.Replace("x", "\u0001");
            return copy.ToStringUrlParameters(false).Replace("/", "").Replace("x", "").Replace(" ", "").Replace("\u0001", "x");
        }

        /// <summary>
        /// Replaces "//" first and then the remaining "/" with %2f, and drops spaces, so
        /// "//7/Steel/False/3" becomes "%2f7%2fSteel%2fFalse%2f3".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("//", @"%2f").Replace("/", "%2f").Replace(" ", "");
        }

        /// <summary>
        /// Same encoding as ToString, with quotes and colons (for example those in the printed
        /// dates) also replaced by %2b, %2q and %2c.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("//", @"%2f").Replace("/", "%2f").Replace(" ", "").Replace("'", @"%2b").Replace("\"", @"%2q").Replace(":", @"%2c");
        }
    }

    public partial class VesselMaterial
    {
        #region Navigation FKs
        //One To Many
        public virtual async System.Threading.Tasks.Task<ICollection<Vessel>> VesselVesselMaterialFKs(System.String sqlFilter = "")
        {
            // Any filter that CRUD.IsFilterCondition rejects stops the call with an exception
            // before any SQL is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A bare condition such as "IsDeleted = 0" gets " and " in front so it can follow the
            // fixed WHERE clause.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ") && !sqlFilter.Trim().ToLower().StartsWith("where "))
            {
                sqlFilter = " and " + sqlFilter;
            }
            else if (sqlFilter.Trim().ToLower().StartsWith("where "))
            {
                // A leading "WHERE " (any case) is cut off after trimming and swapped for " and ",
                // so "where IsDeleted = 0" becomes " and IsDeleted = 0".
                sqlFilter = " and " + sqlFilter.Trim().Substring(6);
            }

            // Vessels are matched on VesselMaterialFK equal to this row's EntryID, with the
            // normalized filter added after that condition.
            List<Vessel> DTOVessel = await Models.DTO.Vessel("SELECT * FROM [dbo].[tbVessel] where VesselMaterialFK = " + EntryID + sqlFilter);
            return DTOVessel;
        }

        #endregion Navigation FKs

        #region Standard Stored Procedures

        /// <summary>
        /// Passes the user id, the quoted session id and the search text, then the page number and
        /// size. Both are formatted with the invariant culture so the digits do not depend on the
        /// server's locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP + ".ufn_tbVesselMaterialContent_ALL(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," + Utils.valNull(search) +
                    "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Same argument order in the first, last, previous and next functions: user id, quoted
        /// session id, search text, then the row id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".ufn_tbVesselMaterialContent_GetFirst(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," +
                    Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Same as RowFirst but calls the GetLast function.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".ufn_tbVesselMaterialContent_GetLast(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," +
                    Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Same as RowFirst but calls the GetPrevious function.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".ufn_tbVesselMaterialContent_GetPrevious(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," +
                    Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Same as RowFirst but calls the GetNext function.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".ufn_tbVesselMaterialContent_GetNext(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "'," +
                    Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        #endregion Standard Stored Procedures
    }

    #endregion
}
#pragma warning restore CS1591
