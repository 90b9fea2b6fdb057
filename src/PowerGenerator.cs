/*
 * Maps one row of tbPowerGenerator and builds the text that other code sends to the database or
 * puts in URLs. ToStringUrlParameters flattens the columns into an ampersand-joined key=value
 * string, which ToString, ToStringJson and ToStringUrl then rewrite by string replacement,
 * optionally nesting parent rows fetched lazily by the two parent properties. Child collections
 * come from parameterised queries keyed on EntryID, and static action methods compose EXEC calls
 * to the procedure named in the shared SysDataSP.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Globalization;
using System.Web;

using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbPowerGenerator", Schema = "dbo")]
    public partial class PowerGenerator
    {
        public PowerGenerator()
        {
        }

        #region SearchSP

        /// <summary>
        /// Static, so one assignment changes the procedure used by every PowerGenerator action call
        /// in the process.
        /// </summary>
        private static string _SysDataSP = "Sys_Data";

        public static string SysDataSP
        {
            // The getter is private, so outside code can set the procedure name but never read it
            // back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        #region Config
        public string _ModelName { get { return "PowerGenerator"; } }
        public string _TableName { get { return "tbPowerGenerator"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbPowerGenerator"; } }

        #endregion

        #region Serialise
        public override string ToString()
        {
            // Serialises without parents, turns the leading id= key into txtEntryID=, collapses
            // doubled ampersands and drops any case-sensitive Id= text, so
            // id=EntryID=5&...&SysRef=null&& becomes txtEntryID=EntryID=5&...&SysRef=null&.
            return this.ToStringUrlParameters().Replace("id=", "txtEntryID=").Replace("&&", "&").Replace("Id=", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Each parent is spliced as &FuelTypeFuelTypeFK=<nested string>&, and these
            // replacements turn that key into a quoted JSON name followed by a colon;
            // String.Replace makes one non-overlapping pass, so three ampersands shrink to two,
            // not one.
            return this.ToStringUrlParameters(withParents).Replace("id=", "txtEntryID=").Replace("&&", "&")
                .Replace("?true", "?{").Replace("FuelTypeFuelTypeFK=", "\"FuelTypeFuelTypeFK\":").Replace("GoodsReceivedNotesGoodsReceivedNotesFK=", "\"GoodsReceivedNotesGoodsReceivedNotesFK\":");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys follow fixed column order: EntryID below 1 writes a bare 1&, an empty
            // GeneratorName or KvaRating below 1 writes null&, while FuelTypeFK below 1 or a null
            // GoodsReceivedNotesFK writes nothing.
            String JSon = "id=";
            JSon += (EntryID >= 1) ? "EntryID=" + EntryID.ToString() + "&" : "1&";
            JSon += (!String.IsNullOrEmpty(GeneratorName)) ? "GeneratorName=" + GeneratorName + "&" : "null&";
            JSon += (KvaRating >= 1) ? "KvaRating=" + KvaRating.ToString() + "&" : "null&";
            // With withParents the parent's own ToStringUrlParameters is nested, which loads the
            // parent through its lazy property; otherwise only the key number is written.
            JSon += (FuelTypeFK >= 1) ? (withParents) ? "&FuelTypeFuelTypeFK=" + FuelTypeFuelTypeFK.ToStringUrlParameters(withParents) + "&" : "FuelTypeFK=" + FuelTypeFK.ToString() + "&" : "";
            JSon += (GoodsReceivedNotesFK.HasValue) ? (withParents) ? "&GoodsReceivedNotesGoodsReceivedNotesFK=" + GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents) + "&" : "GoodsReceivedNotesFK=" + GoodsReceivedNotesFK.ToString() + "&" : "";
            JSon += (CreatedBy.HasValue) ? "CreatedBy=" + CreatedBy.ToString() + "&" : "CreatedBy=null&";
            JSon += (CreatedOn.HasValue) ? "CreatedOn=" + CreatedOn.ToString() + "&" : "CreatedOn=null&";
            JSon += (UpdatedBy.HasValue) ? "UpdatedBy=" + UpdatedBy.ToString() + "&" : "UpdatedBy=null&";
            JSon += (UpdatedOn.HasValue) ? "UpdatedOn=" + UpdatedOn.ToString() + "&" : "UpdatedOn=null&";
            JSon += "IsDeleted=";
            JSon += IsDeleted.ToString();
            JSon += "&";
            JSon += "SysRowVersion=";
            JSon += SysRowVersion.ToString();
            JSon += "&";
            JSon += (!String.IsNullOrEmpty(SysRef)) ? "SysRef=" + SysRef + "&" : "SysRef=null&";
            // Adds an ampersand after SysRef's own, so the string always ends in &&, which the
            // callers' replacement of && with & reduces to one.
            JSon += "&";
            return JSon;
        }
        public string ToStringUrl()
        {
            // Strips the id= prefix and every ampersand, so keys and values run together with no
            // separators.
            return this.ToStringUrlParameters().Replace("id=", "").Replace("&", "").Replace("&", "");
        }
        #endregion

        #region Arrays

        /// <summary>
        /// Selects tbJobGenFuel rows whose PowerGeneratorFK equals this EntryID, passed as a SQL
        /// parameter; a non-empty sqlFilter is appended verbatim inside AND ( ... ), so it must be
        /// valid SQL over that table's columns.
        /// </summary>
        public virtual async Task<ICollection<JobGenFuel>> JobGenFuelPowerGeneratorFKs(string sqlFilter = "")
        {
            return DTO.JobGenFuel(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobGenFuel] WHERE PowerGeneratorFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }
        


        /// <summary>
        /// Same pattern for tbJobGenMtce rows.
        /// </summary>
        public virtual async Task<ICollection<JobGenMtce>> JobGenMtcePowerGeneratorFKs(string sqlFilter = "")
        {
            return DTO.JobGenMtce(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobGenMtce] WHERE PowerGeneratorFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }


        #endregion

        #region Parents

        /// <summary>
        /// Backing fields that cache the loaded parent rows for the life of this instance.
        /// </summary>
        private FuelType _FuelTypeFuelTypeFK;
        private GoodsReceivedNotes _GoodsReceivedNotesGoodsReceivedNotesFK;

        [ForeignKey("FuelTypeFK"), InverseProperty("PowerGeneratorFuelTypeFKs")]
        public virtual FuelType FuelTypeFuelTypeFK
        {
            // Queries tbFuelType only when FuelTypeFK is at least 1 and nothing is cached; a
            // lookup finding no row stores null, so it repeats on the next read, and once cached
            // the object is returned even if FuelTypeFK later changes.
            get { return (FuelTypeFK >= 1) ? _FuelTypeFuelTypeFK ?? (_FuelTypeFuelTypeFK = DTO.FuelType_X("SELECT * FROM tbFuelType WHERE EntryID = " + FuelTypeFK.ToString()).FirstOrDefault()) : null; }
        }


        [ForeignKey("GoodsReceivedNotesFK"), InverseProperty("PowerGeneratorGoodsReceivedNotesFKs")]
        public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
        {
            // Same caching, gated on GoodsReceivedNotesFK having a value instead of a minimum.
            get { return (GoodsReceivedNotesFK.HasValue) ? _GoodsReceivedNotesGoodsReceivedNotesFK ?? (_GoodsReceivedNotesGoodsReceivedNotesFK = DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE EntryID = " + GoodsReceivedNotesFK.ToString()).FirstOrDefault()) : null; }
        }


        #endregion

        #region actions

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @FormId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
            ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @FormId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
            ",@Search=" + Utils.valNull(search) +
            ",@FirstRow=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @FormId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
            ",@Search=" + Utils.valNull(search) +
            ",@LastRow=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @FormId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
            ",@Search=" + Utils.valNull(search) +
            ",@PrevRow=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @FormId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
            ",@Search=" + Utils.valNull(search) +
            ",@NextRow=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Compared with &gt;= 1 in serialisation, so 0 and negatives count as unset.
        /// </summary>
        public int EntryID { get; set; }
        public int FuelTypeFK { get; set; }
        public string GeneratorName { get; set; }
        public int? GoodsReceivedNotesFK { get; set; }
        public bool IsDeleted { get; set; }
        public int KvaRating { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
