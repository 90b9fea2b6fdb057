using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VesselFlag.Mapped.cs
    [Table("tbVesselFlag", Schema = "dbo")]
    #endif
    public partial class VesselFlag
    {
        #region Prop

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _VesselFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _FlagFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _DateStarted;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped;
		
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
		#endregion Prop
		
		#if REPEAT // built in VesselFlag.Mapped.cs
		private Vessel _VesselVesselFK = null;
		private AddressCountry _AddressCountryFlagFK = null;
        public VesselFlag() { }
		#endif

		#if REPEAT // built in VesselFlag.Mapped.cs
		private static string _SysDataSP = @"dbo.S_SP_SELECT_ERP_SELECT_SP_FOR_API";
		#endif

		#if REPEAT // built in VesselFlag.Mapped.cs
		public string _ModelName => "VesselFlag";
		public string _TableName => "tbVesselFlag";
		public string _SelectSQL => "SELECT tbVesselFlag.* FROM dbo.tbVesselFlag ";
		#endif


        /// <returns>URL formated parameters of the <see cref="VesselFlag"/> object.</returns>
        #if REPEAT // built in VesselFlag.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'", "''").Replace("=&", "=null&").Replace("=", "");
        }
        #endif

        /// <returns>JSON formated parameters of the <see cref="VesselFlag"/> object.</returns>
        #if REPEAT // built in VesselFlag.Mapped.cs
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("'", "''").Replace("=&", "=null&").Replace("&", "\",\"").Replace("=", "\":\"").Replace("?", "{\"");
        #endif

        /// <returns>VesselFlag object URL formated parameters.</returns>
        #if REPEAT // built in VesselFlag.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + "?" + (EntryID<1? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
             + (VesselFK<1? "" : !withParents? "VesselFK=" + VesselFK.ToString() + "&" : "VesselVesselFK=" + VesselVesselFK.ToStringUrlParameters(withParents) + "&")
             + (FlagFK<1? "" : !withParents? "FlagFK=" + FlagFK.ToString() + "&" : "AddressCountryFlagFK=" + AddressCountryFlagFK.ToStringUrlParameters(withParents) + "&")
             + "DateStarted=" + DateStarted.ToString() + "&"
             + (!DateStopped.HasValue? "DateStopped=&" : "DateStopped=" + DateStopped.ToString() + "&")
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

        /// <summary> Returns the <see cref="VesselFlag"/> object without default values.</summary>
        #if REPEAT // built in VesselFlag.Mapped.cs
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "");
        #endif

		#if REPEAT // built in VesselFlag.Mapped.cs
		public async virtual System.Threading.Tasks.Task<ICollection<VesselFlagAttachment>> VesselFlagAttachmentVesselFlagFKs(string sqlFilter = "")
        {
            return await DTO.VesselFlagAttachment_FK_VesselFlagFK(EntryID.ToString(), sqlFilter);
        }
		#endif
		
		#if REPEAT // built in VesselFlag.Mapped.cs
		[ForeignKey("VesselFK")]
        [InverseProperty("VesselFlagVesselFKs")]
        public virtual Vessel VesselVesselFK
        {
            get
            {
                if (VesselFK < 1) return null;
                return _VesselVesselFK = _VesselVesselFK ?? DTO.Vessel_X("SELECT * FROM tbVessel WHERE EntryID=" + VesselFK.ToString()).FirstOrDefault();
            }
        }
		#endif
		
		#if REPEAT // built in VesselFlag.Mapped.cs
		[ForeignKey("FlagFK")]
        [InverseProperty("VesselFlagFlagFKs")]
        public virtual AddressCountry AddressCountryFlagFK
        {
            get
            {
                if (FlagFK < 1) return null;
                return _AddressCountryFlagFK = _AddressCountryFlagFK ?? DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID=" + FlagFK.ToString()).FirstOrDefault();
            }
        }
		#endif

        #region Others

        /// <summary><b>CAUTION : Procédure stockée utilisée par défaut pour les Stored Procedure Select_Rows</b></summary>
        /// <remarks>
        /// <para><u>ATTENTION !!! Procédure Stockée par défaut = dbo.S_SP_SELECT_ERP_SELECT_SP_FOR_API</u></para>
        /// <para>0) Propriété utilisée lors de l'appel des Stored Procedure Select_Rows</para>
        /// </remarks>
        /// <example>[VesselFlag.SysDataSP ="MyDataBase.dbo.MyProcedure"]</example>
        #if REPEAT // built in VesselFlag.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        /// <returns>All rows of the EntryDate <see cref="VesselFlag"/> fields.</returns>
        #if REPEAT // built in VesselFlag.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
            @"EXEC " + SysDataSP + @" @MySqlSelect='SELECT * FROM tbVesselFlag WHERE ', @userId=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @myFilter=" + Utils.valNull(search) + @", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif


        /// <returns>First row of the EntryDate <see cref="VesselFlag"/> fields.</returns>
        #if REPEAT // built in VesselFlag.Mapped.cs
        public static string RowFirst(int id, string search = "") =>
            @"EXEC " + SysDataSP + @" @MySqlSelect='SELECT * FROM tbVesselFlag WHERE ', @userId=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @myFilter=" + Utils.valNull(search) + @", @pageNo=-3, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        /// <returns>Last row of the EntryDate <see cref="VesselFlag"/> fields.</returns> 
        #if REPEAT // built in VesselFlag.Mapped.cs
        public static string RowLast(int id, string search = "") =>
            @"EXEC " + SysDataSP + @" @MySqlSelect='SELECT * FROM tbVesselFlag WHERE ', @userId=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @myFilter=" + Utils.valNull(search) + @", @pageNo=-4, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif
   
        /// <returns>Previous row of the EntryDate <see cref="VesselFlag"/> fields.</returns>
        #if REPEAT // built in VesselFlag.Mapped.cs
        public static string RowPrevious(int id, string search = "") =>
            @"EXEC " + SysDataSP + @" @MySqlSelect='SELECT * FROM tbVesselFlag WHERE ', @userId=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @myFilter=" + Utils.valNull(search) + @", @pageNo=-1, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif
        /// <returns>Next row of the EntryDate <see cref="VesselFlag"/> fields.</returns>
        #if REPEAT // built in VesselFlag.Mapped.cs
        public static string RowNext(int id, string search = "") =>
            @"EXEC " + SysDataSP + @" @MySqlSelect='SELECT * FROM tbVesselFlag WHERE ', @userId=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @myFilter=" + Utils.valNull(search) + @", @pageNo=-2, @pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        #endregion
    }
    
    public partial class VesselFlag_Search
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VesselFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VesselFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FlagFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FlagFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped_2;
		
		private string _SysDataSP = @"dbo.S_SP_SELECT_ERP_SELECT_SP_FOR_API";
        #region Prop
		
		#if REPEAT // built in VesselFlag_Search.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif
        #endregion Prop

        /// <returns> SQL search formated parameters.</returns>
        public string Search()
        {
			return
		 @"EXEC " + SysDataSP + @" @MySqlSelect='SELECT * FROM tbVesselFlag WHERE ', @userId=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @myFilter=" + Utils.valNull("1=1"
		 + (EntryID_1.HasValue? " AND EntryID=" + Utils.valNull(EntryID_1.ToString(), true) + "" : "")
		 + (EntryID_2.HasValue? " AND EntryID >=" + Utils.valNull(EntryID_2.ToString(), true) + "" : "")
		 + (VesselFK_1.HasValue? " AND VesselFK=" + Utils.valNull(VesselFK_1.ToString(), true) + "" : "")
		 + (VesselFK_2.HasValue? " AND VesselFK >=" + Utils.valNull(VesselFK_2.ToString(), true) + "" : "")
		 + (FlagFK_1.HasValue? " AND FlagFK=" + Utils.valNull(FlagFK_1.ToString(), true) + "" : "")
		 + (FlagFK_2.HasValue? " AND FlagFK >=" + Utils.valNull(FlagFK_2.ToString(), true) + "" : "")
		 + (DateStarted_1.HasValue? " AND DateStarted=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) + "" : "")
		 + (DateStarted_2.HasValue? " AND DateStarted >" + Utils.valNull(Utils.ToDateString(DateStarted_2)) + "" : "")
		 + (DateStopped_1.HasValue? " AND DateStopped=" + Utils.valNull(Utils.ToDateString(DateStopped_1)) + "" : "")
		 + (DateStopped_2.HasValue? " AND DateStopped >" + Utils.valNull(Utils.ToDateString(DateStopped_2)) + "" : ""))
		;
        }
    }
}
