using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Data.VesselFlagAttachment.cs
    [Table("tbVesselFlagAttachment", Schema = "dbo")]
    #endif
    public partial class VesselFlagAttachment
    {
        #region Prop

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _VesselFlagFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filename;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _MimeType;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Filedata;
		#endregion Prop
		
		#if REPEAT // built in Data.VesselFlagAttachment.cs
		private VesselFlag _VesselFlagVesselFlagFK = null;
		private VesselFlagAttachmentType _VesselFlagAttachmentTypeAttachmentType = null;
		#endif
        public VesselFlagAttachment() { }

		private static string _SysDataSP = @"dbo.S_SP_SELECT_ERP_SELECT_SP_FOR_API";

		#if REPEAT // built in Data.VesselFlagAttachment.cs
		public string _ModelName => "VesselFlagAttachment";
		public string _TableName => "tbVesselFlagAttachment";
		public string _SelectSQL => "SELECT tbVesselFlagAttachment.* FROM dbo.tbVesselFlagAttachment ";
		#endif


        /// <returns>URL formated parameters of the <see cref="VesselFlagAttachment"/> object.</returns>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'", "''").Replace("=&", "=null&").Replace("=", "");
        }

        /// <returns>JSON formated parameters of the <see cref="VesselFlagAttachment"/> object.</returns>
        #if REPEAT // built in Data.VesselFlagAttachment.cs
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("'", "''").Replace("=&", "=null&").Replace("&", "\",\"").Replace("=", "\":\"").Replace("?", "{\"");
        #endif

        /// <returns>VesselFlagAttachment object URL formated parameters.</returns>
        #if REPEAT // built in Data.VesselFlagAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + "?" + (EntryID<1? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
             + (VesselFlagFK<1? "" : !withParents? "VesselFlagFK=" + VesselFlagFK.ToString() + "&" : "VesselFlagVesselFlagFK=" + VesselFlagVesselFlagFK.ToStringUrlParameters(withParents) + "&")
             + (string.IsNullOrEmpty(Filename) == true? "Filename=&" : "Filename=" + Filename + "&")
             + (!FileSize.HasValue? "FileSize=&" : "FileSize=" + FileSize.ToString() + "&")
             + (string.IsNullOrEmpty(MimeType) == true? "MimeType=&" : "MimeType=" + MimeType + "&")
             + (string.IsNullOrEmpty(Notes) == true? "Notes=&" : "Notes=" + Notes + "&")
             + (!AttachmentType.HasValue? "" : !withParents? "AttachmentType=" + AttachmentType.ToString() + "&" : "VesselFlagAttachmentTypeAttachmentType=" + VesselFlagAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&")
             + (!CreatedBy.HasValue? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
             + (!CreatedOn.HasValue? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
             + (!UpdatedBy.HasValue? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
             + (!UpdatedOn.HasValue? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
             + "IsDeleted=" + IsDeleted.ToString() + "&"
             + "SysRowVersion=" + SysRowVersion.ToString() + "&"
             + (string.IsNullOrEmpty(SysRef) == true? "SysRef=&" : "SysRef=" + SysRef + "&")
             + "&";
        }
        #endif

        /// <summary> Returns the <see cref="VesselFlagAttachment"/> object without default values.</summary>
        #if REPEAT // built in Data.VesselFlagAttachment.cs
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "");
        #endif

		
		[ForeignKey("VesselFlagFK")]
        [InverseProperty("VesselFlagAttachmentVesselFlagFKs")]
        public virtual VesselFlag VesselFlagVesselFlagFK
        {
            get
            {
                if (VesselFlagFK < 1) return null;
                return _VesselFlagVesselFlagFK = _VesselFlagVesselFlagFK ?? DTO.VesselFlag_X("SELECT * FROM tbVesselFlag WHERE EntryID=" + VesselFlagFK.ToString()).FirstOrDefault();
            }
        }
		
		[ForeignKey("AttachmentType")]
        [InverseProperty("VesselFlagAttachmentAttachmentTypes")]
        public virtual VesselFlagAttachmentType VesselFlagAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue) return null;
                return _VesselFlagAttachmentTypeAttachmentType = _VesselFlagAttachmentTypeAttachmentType ?? DTO.VesselFlagAttachmentType_X("SELECT * FROM tbVesselFlagAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();
            }
        }

        #region Others

        /// <summary><b>CAUTION : Procédure stockée utilisée par défaut pour les Stored Procedure Select_Rows</b></summary>
        /// <remarks>
        /// <para><u>ATTENTION !!! Procédure Stockée par défaut = dbo.S_SP_SELECT_ERP_SELECT_SP_FOR_API</u></para>
        /// <para>0) Propriété utilisée lors de l'appel des Stored Procedure Select_Rows</para>
        /// </remarks>
        /// <example>[VesselFlagAttachment.SysDataSP ="MyDataBase.dbo.MyProcedure"]</example>
        #if REPEAT // built in Data.VesselFlagAttachment.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        /// <returns>All rows of the EntryDate <see cref="VesselFlagAttachment"/> fields.</returns>
        #if REPEAT // built in Data.VesselFlagAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
            @"EXEC " + SysDataSP + @" @MySqlSelect='SELECT * FROM tbVesselFlagAttachment WHERE ', @userId=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @myFilter=" + Utils.valNull(search) + @", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif


        /// <returns>First row of the EntryDate <see cref="VesselFlagAttachment"/> fields.</returns>
        #if REPEAT // built in Data.VesselFlagAttachment.cs
        public static string RowFirst(int id, string search = "") =>
            @"EXEC " + SysDataSP + @" @MySqlSelect='SELECT * FROM tbVesselFlagAttachment WHERE ', @userId=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @myFilter=" + Utils.valNull(search) + @", @pageNo=-3, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        /// <returns>Last row of the EntryDate <see cref="VesselFlagAttachment"/> fields.</returns> 
        #if REPEAT // built in Data.VesselFlagAttachment.cs
        public static string RowLast(int id, string search = "") =>
            @"EXEC " + SysDataSP + @" @MySqlSelect='SELECT * FROM tbVesselFlagAttachment WHERE ', @userId=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @myFilter=" + Utils.valNull(search) + @", @pageNo=-4, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif
   
        /// <returns>Previous row of the EntryDate <see cref="VesselFlagAttachment"/> fields.</returns>
        #if REPEAT // built in Data.VesselFlagAttachment.cs
        public static string RowPrevious(int id, string search = "") =>
            @"EXEC " + SysDataSP + @" @MySqlSelect='SELECT * FROM tbVesselFlagAttachment WHERE ', @userId=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @myFilter=" + Utils.valNull(search) + @", @pageNo=-1, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif
        /// <returns>Next row of the EntryDate <see cref="VesselFlagAttachment"/> fields.</returns>
        #if REPEAT // built in Data.VesselFlagAttachment.cs
        public static string RowNext(int id, string search = "") =>
            @"EXEC " + SysDataSP + @" @MySqlSelect='SELECT * FROM tbVesselFlagAttachment WHERE ', @userId=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @myFilter=" + Utils.valNull(search) + @", @pageNo=-2, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        #endregion
    }
}
