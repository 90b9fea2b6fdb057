using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in FormqWireTransfer.Mapped.cs
    [Table("tbFormqWireTransfer", Schema = "dbo")]
    #endif
    public partial class FormqWireTransfer
    {
        /// <summary>
        /// Cached parent form; it is loaded on the first read of FormqFormqFK and never reloaded.
        /// </summary>
        private Formq _FormqFormqFK;

        public FormqWireTransfer() { }

        /// <summary>
        /// Static and shared by every FormqWireTransfer. Only this class can read it.
        /// </summary>
        #if REPEAT // built in FormqWireTransfer.Mapped.cs
        public static  string SysDataSP { private get; set; } = "spModelsFormqWireTransfer";
        #endif

        #if REPEAT // built in FormqWireTransfer.Mapped.cs
        public string _ModelName { get { return "Formqwiretransfer"; } }
        public string _TableName { get { return "tbFormqWireTransfer"; } }
        public string _SelectSQL { get { return @"select EntryID,FormqFK,TransferDate,Amount,TransferRef,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRef,SysRowVersion from tbFormqWireTransfer"; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("&", ";&#10;")
                .Replace("?", "")
                .Replace("*/*", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", ";&#10;")
                .Replace("?", "")
                .Replace("=", ":")
                .Replace("{{/", "{{")
                .Replace("/}}", "}}");
        }


        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" 
                + (this.FormqFK < 1 ? "" : (withParents ? "FormqFK={{/" + this.FormqFormqFK.ToStringUrlParameters(withParents) + "/}}&": "FormqFK=" + FormqFK.ToString() + "&")) 
                + "TransferDate=" + TransferDate.ToString() + "&"
                + "Amount=" + (Amount == 0M ? "" : Amount.ToString()) + "&"
                + "TransferRef=" + (string.IsNullOrEmpty(TransferRef) ? "" : TransferRef) + "&" 
                + "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&"
                + "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&"
                + "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&"
                + "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&"
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&" 
                + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&") 
                + "*/*"
                ;
        }

        /// <summary>
        /// Removes every separator, so the result is the fields concatenated.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("*/*", "")
                .Replace("&", "");
        }

        #if REPEAT // built in FormqWireTransfer.Mapped.cs
        [ForeignKey("FormqFK")]
		[InverseProperty("FormqWireTransferFormqFKs")]
		public virtual Formq FormqFormqFK 
		{ 
			get
			{
                // No lookup is made for a key below 1.
                if (FormqFK < 1)
                    return null;
                // The first row returned for EntryID is cached in _FormqFormqFK.
                return _FormqFormqFK ?? (_FormqFormqFK = DTO.Formq_X("SELECT * FROM tbFormq WHERE EntryID=" + FormqFK.ToString()).FirstOrDefault()); 
			}
		} 
        #endif

        /// <summary>
        /// Same paging query as FormqItems.ALL, but built from this class's SysDataSP.
        /// </summary>
        #if REPEAT // built in FormqWireTransfer.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?SysDataSP=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// The four row-navigation builders differ only in the last key; the id is formatted with
        /// the invariant culture.
        /// </summary>
        #if REPEAT // built in FormqWireTransfer.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "?SysDataSP=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FormqWireTransfer.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "?SysDataSP=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FormqWireTransfer.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "?SysDataSP=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FormqWireTransfer.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "?SysDataSP=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
		
    }
}
