using System.Linq;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /*
     * EntryID
	 * StockSharesFK
	 * RegistrarFK
	 * DateAppointed
	 * DateTerminated
	 * Notes
	 * CreatedBy
	 * CreatedOn
	 * UpdatedBy
	 * UpdatedOn
	 * IsDeleted
	 * SysRowVersion
	 * SysRef
     */

	/// <summary>
	/// This is the Database Table model class (Read/Write)
	/// </summary>
    #if REPEAT // built in StockSharesRegistrar.Mapped.cs
    [Table("tbStockSharesRegistrar", Schema = "dbo")]
    #endif
	public partial class StockSharesRegistrar // Table as Model Name
    {
        #region Database Properties
        #if REPEAT // built in StockSharesRegistrar.Mapped.cs
        public int EntryID { get; set; }
        public int StockSharesFK { get; set; }
        public int? RegistrarFK { get; set; }
        public DateTime DateAppointed { get; set; }
        public DateTime? DateTerminated { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif
        #endregion

        #region Properties
        #if REPEAT // built in StockSharesRegistrar.Mapped.cs
        public string _ModelName { get { return "StockSharesRegistrar"; } }
        public string _TableName { get { return "tbStockSharesRegistrar"; } }
        public string _SelectSQL { get { return "SELECT * FROM " + "[dbo].[tbStockSharesRegistrar]" + ""; } }
        #endif
        #endregion

        #region Methodss
        #region CRUD methods support
        #if REPEAT // built in StockSharesRegistrar.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("x=", "").Replace("Model.StockSharesRegistrar=", "x=").Replace("~", "");
        }
        #endif

        #if REPEAT // built in StockSharesRegistrar.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("x=", "").Replace("Model.StockSharesRegistrar=", "x=").Replace("Model.StockShares=t", "beginstocksharest").Replace("Model.Corporater=", "").Replace("Model.Registrar=", "");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "x=" + 
							(EntryID < 1 ? "EntryID=null~" : "EntryID=" + EntryID.ToString() + "~") +
							(StockSharesFK < 1 ? "" :
							withParents ? "StockSharesFK={" + StockSharesStockSharesFK.ToStringUrlParameters(withParents) + "}~" :
							"StockSharesFK=" + StockSharesFK + "~") +
							(RegistrarFK == null ? "" :
							withParents ? "RegistrarFK={" + CorporateRegistrarFK.ToStringUrlParameters(withParents) + "}~" :
							"RegistrarFK=" + RegistrarFK.ToString() + "~") +
							"DateAppointed=" + DateAppointed.ToString() + "~" +
							(DateTerminated == null ? "DateTerminated=null~" : "DateTerminated=" + DateTerminated.ToString() + "~") +
							(string.IsNullOrEmpty(Notes) ? "Notes=null~" : "Notes=" + Notes + "~") +
							(CreatedBy == null ? "CreatedBy=null~" : "CreatedBy=" + CreatedBy.ToString() + "~") +
							(CreatedOn == null ? "CreatedOn=null~" : "CreatedOn=" + CreatedOn.ToString() + "~") +
							(UpdatedBy == null ? "UpdatedBy=null~" : "UpdatedBy=" + UpdatedBy.ToString() + "~") +
							(UpdatedOn == null ? "UpdatedOn=null~" : "UpdatedOn=" + UpdatedOn.ToString() + "~") +
							"IsDeleted=" + IsDeleted.ToString() + "~" +
							"SysRowVersion=" + SysRowVersion.ToString() + "~" +
							(string.IsNullOrEmpty(SysRef) ? "SysRef=null~" : "SysRef=" + SysRef + "~") +
							"|";
        }

        #if REPEAT // built in StockSharesRegistrar.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("x=", "").Replace("|", "").Replace("~", "");
        }
        #endif
        #endregion

        #region Many-To-One (Parents)
        // joined foreign keys lookups.
        // StockSharesFK "StockShares"
        // RegistrarFK "Registrar"
        private StockShares stockSharesStockSharesFK;
        private Corporate corporateRegistrarFK;

        #if REPEAT // built in StockSharesRegistrar.Mapped.cs
        [InverseProperty ( "StockSharesRegistrarStockSharesFKs" )]
        [ForeignKey ( "StockSharesFK" )]
        public virtual StockShares StockSharesStockSharesFK { get { return StockSharesFK < 1 ? null : stockSharesStockSharesFK ?? (stockSharesStockSharesFK = DTO.StockShares_X("SELECT * FROM tbStockShares WHERE EntryID=" + StockSharesFK.ToString()).FirstOrDefault()); } }
        [InverseProperty ( "StockSharesRegistrarRegistrarFKs" )]
        [ForeignKey ( "RegistrarFK" )]
        public virtual Corporate CorporateRegistrarFK { get { return RegistrarFK == null ? null : corporateRegistrarFK ?? (corporateRegistrarFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + RegistrarFK.ToString()).FirstOrDefault()); } }
        #endif
        #endregion

        #region One-To-Many (Children)
        #endregion

        #endregion
    }
}
