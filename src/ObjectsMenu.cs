/*
 * Maps one row of dbo.tbObjectsMenu, which can point to a parent row of the same type and to an
 * Objects row, and builds the SQL text to read it and its relations. All text rendering starts
 * from ToStringUrlParameters, which emits '&key=value' pairs; the other renderers rewrite that
 * string. The parent and object rows load lazily on first read and are cached per instance. Child
 * entries and role links are fetched by putting EntryID into query text. The static builders
 * follow the CaseParty command layout, prefixed with this class's static SysDataSP plus session
 * values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks; using System.Diagnostics; using System.ComponentModel;

namespace ErpWeb.Services.Models {
    [Table("tbObjectsMenu", Schema = "dbo")]
    public class ObjectsMenu {
        public ObjectsMenu() { }

        public int EntryID { get; set; }
        /// <summary>
        /// Rendered only when it is 1 or more, like EntryID; 0 yields an empty value.
        /// </summary>
        public int Roots { get; set; }
        public int? ParentFK { get; set; }
        public int? ObjectsFK { get; set; }
        public string MenuName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        // Columns read by BusinessLogic.DepartmentKpiActual-ObjectsMenu.cs that no file declared.
        public int? ParticularFK { get; set; }
        public string MvcControllerName { get; set; }
        public string MvcDefaultFunction { get; set; }
        public int? ModuleFK { get; set; }
        public string MvcControllerIcon { get; set; }

        /// <summary>
        /// Because this is static with a private getter, setting it changes the prefix for every
        /// ObjectsMenu builder at once.
        /// </summary>
        public static String SysDataSP { private get; set; } = "JUDQ";
        public string _ModelName { get { return "ObjectsMenu"; } }
        public string _TableName { get { return "dbo.tbObjectsMenu"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.udfObjectsMenu() "; } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("Id=0", "Id=").Replace("&Sys=1", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("Id=0", "Id=").Replace("&Sys=1", "")
                .Replace("=null", @":null").Replace("=", @":\""").Replace("&", @"\"",");
        }
        /// <summary>
        /// With withParents, ParentFK is followed recursively: each ancestor's text is nested after
        /// an ObjectsMenuParentFK key, ending at an entry with no ParentFK. For example, entry 3
        /// under parent 1 gives
        /// '&amp;Id=3&amp;Roots=&amp;ParentFK=&amp;ObjectsMenuParentFK=&amp;Id=1&amp;Roots=...&amp;SysRef=&amp;&amp;MenuName=...'.
        /// ToStringJson passes true by default.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false) {
            return "" +
                "&Id=" + ((this.EntryID >= 1) ? this.EntryID.ToString() + "" : "") +
                "&Roots=" + ((this.Roots >= 1) ? this.Roots.ToString() + "" : "") +
                (this.ParentFK.HasValue == false ? "" :
                    withParents ? "&ParentFK=&ObjectsMenuParentFK=" + this.ObjectsMenuParentFK.ToStringUrlParameters(withParents)+"&" :
                    "&ParentFK=" + this.ParentFK.ToString() + "") +
                (this.ObjectsFK.HasValue == false ? "" : 
                    withParents ? "&ObjectsFK=&ObjectsObjectsFK=" + this.ObjectsObjectsFK.ToStringUrlParameters(withParents)+"&" :
                    "&ObjectsFK=" + this.ObjectsFK.ToString() + "") +
                "&MenuName=" + (String.IsNullOrEmpty(this.MenuName) ? "" : this.MenuName+"") +
                "&CreatedBy=" + (this.CreatedBy.HasValue==false? "" : this.CreatedBy.ToString()+"") +
                "&CreatedOn=" + (this.CreatedOn.HasValue==false? "" : this.CreatedOn.ToString()+"") +
                "&UpdatedBy=" + (this.UpdatedBy.HasValue==false? "" : this.UpdatedBy.ToString()+"") +
                "&UpdatedOn=" + (this.UpdatedOn.HasValue==false? "" : this.UpdatedOn.ToString()+"") +
                "&Sys=1&IsDeleted=" + this.IsDeleted.ToString()+
                "&SysRowVersion=" + this.SysRowVersion.ToString()+ "" +
                "&SysRef=" + (String.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef+"") +
                "&" +"";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("&Id=", "")
                .Replace("&", "");
        }

        /// <summary>
        /// Selects child entries whose ParentFK equals this EntryID. A non-empty filter is appended
        /// as AND (filter).
        /// </summary>
        public virtual async Task<ICollection<ObjectsMenu>> ObjectsMenuParentFKs(string sqlFilter = "")
        {
            return await DTO.ObjectsMenu("SELECT x.* FROM [dbo].udfObjectsMenu() x WHERE ParentFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        /// <summary>
        /// Runs the synchronous role query on a thread-pool task so callers can await it like the
        /// other collection queries.
        /// </summary>
        public virtual async Task<ICollection<ObjectsMenuRole>> ObjectsMenuRoleObjectsMenuFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.ObjectsMenuRole_X("SELECT x.* FROM [dbo].udfObjectsMenuRole() x WHERE ObjectsMenuFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")));
        }

        ObjectsMenu objectsMenuParentFK;
        /// <summary>
        /// Self-reference that returns null without a query when ParentFK is unset. The first match
        /// is cached but a null result is not, and later changes to ParentFK are not seen.
        /// </summary>
        [ForeignKey("ParentFK"), InverseProperty("ObjectsMenuParentFKs")]
        public virtual ObjectsMenu ObjectsMenuParentFK {
            get
            {
                if (!this.ParentFK.HasValue) {
                    return null;
                }

                return this.objectsMenuParentFK ?? (this.objectsMenuParentFK = DTO.ObjectsMenu_X("SELECT x.* FROM [dbo].udfObjectsMenu() x WHERE x.EntryID=" + this.ParentFK).FirstOrDefault());
            }
        }

        Objects objectsObjectsFK;
        /// <summary>
        /// Uses the same lazy, cached lookup for the Objects row named by ObjectsFK.
        /// </summary>
        [ForeignKey("ObjectsFK"), InverseProperty("ObjectsMenuObjectsFKs")]
        public virtual Objects ObjectsObjectsFK {
            get
            {
                if (!this.ObjectsFK.HasValue) {
                    return null;
                }

                return this.objectsObjectsFK ?? (this.objectsObjectsFK = DTO.Objects_X("SELECT x.* FROM [dbo].udfObjects() x WHERE x.EntryID=" + this.ObjectsFK).FirstOrDefault());
            }
        }

        /// <summary>
        /// Composes the paging command with this class's SysDataSP prefix. User and session ids
        /// default to '0', followed by the search value, page number and page size in invariant
        /// culture.
        /// </summary>
        public static string ALL(string search="", int pageNo=1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP + ".CaseParty_Search " +
                "" + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                " " + Utils.valNull(search) + " " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The navigation builders share ALL's leading arguments and end with a letter marker ('f',
        /// 'g', 'p' or 'n') and the id in invariant culture.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".CaseParty_Search " +
                "" + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                " " + Utils.valNull(search) + " f " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".CaseParty_Search " +
                "" + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                " " + Utils.valNull(search) + " g " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".CaseParty_Search " +
                "" + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                " " + Utils.valNull(search) + " p " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + ".CaseParty_Search " +
                "" + "  " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                " " + Utils.valNull(search) + " n " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
