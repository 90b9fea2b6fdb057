using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

	#if REPEAT // built in GarvaliaVehicle.Mapped.cs
	[Table(@"tbGarvaliaVehicle", Schema = @"dbo")]
	#endif
    public partial class GarvaliaVehicle
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int pvtEntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string pvtPlateNumberFull;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? pvtIssuedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int pvtGarvaliaDeviceFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? pvtDateStopped;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? pvtCreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? pvtCreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? pvtUpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? pvtUpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool pvtIsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long pvtSysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string pvtSysRef;
		private Corporate pvtCorporate_IssuedBy;
		private GarvaliaDevice pvtGarvaliaDevice_GarvaliaDeviceFK;


        #if REPEAT // built in GarvaliaVehicle.Mapped.cs
        public GarvaliaVehicle()
        {
        }
        #endif

        #if REPEAT // built in GarvaliaVehicle.Mapped.cs
        public string _ModelName
        {
            get { return @"GarvaliaVehicle"; }
        }
        #endif

        #if REPEAT // built in GarvaliaVehicle.Mapped.cs
        public string _TableName
        {
            get { return @"tbGarvaliaVehicle"; }
        }
        #endif

        #if REPEAT // built in GarvaliaVehicle.Mapped.cs
        public string _SelectSQL
        {
            get { return @"SELECT [EntryID], [PlateNumberFull], [IssuedBy], [GarvaliaDeviceFK], [DateStopped], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbGarvaliaVehicle]"; }
        }
        #endif

        #if REPEAT // built in GarvaliaVehicle.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(@"'null'", @"''").Replace(@"'NULL'", @"''").Replace(@"None", @"");
        }
        #endif

        #if REPEAT // built in GarvaliaVehicle.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
		    return ToStringUrlParameters(withParents).Replace(@"'null'",@"''").Replace(@"'NULL'",@"''").Replace(@"\'",@"ʼ").Replace("'",@"ʼ").Replace(@"\n","");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"" + 
                    @"EntryID=" + (EntryID >= 1 ? EntryID.ToString() + @"" : @"-1") + @"" +
                    @"&PlateNumberFull=" + (string.IsNullOrEmpty(PlateNumberFull) ? @"NULL" : @"'" + PlateNumberFull + @"'") + @"" +
                    ((!IssuedBy.HasValue) ? @"" :
                        ((withParents) ? (@"&CorporateIssuedBy=" + CorporateIssuedBy.ToStringUrlParameters(withParents) + @"") :
                         (@"&IssuedBy=" + IssuedBy.ToString() + @""))
                    )+
                    ((GarvaliaDeviceFK < 1) ? @"" :
                        ((withParents) ? (@"&GarvaliaDeviceGarvaliaDeviceFK=" + GarvaliaDeviceGarvaliaDeviceFK.ToStringUrlParameters(withParents) + @"") :
                            (@"&GarvaliaDeviceFK=" + GarvaliaDeviceFK.ToString() + @""))
                    )+
                    @"&DateStopped=" + (!DateStopped.HasValue ? @"NULL" : @"'" + DateStopped.ToString() + @"'")  + @"" +
                    @"&CreatedBy=" + (!CreatedBy.HasValue ? @"NULL" : @"" + CreatedBy.ToString() + @"")  + @"" +
                    @"&CreatedOn=" + (!CreatedOn.HasValue ? @"NULL" : @"'" + CreatedOn.ToString() + @"'")  + @"" +
                    @"&UpdatedBy=" + (!UpdatedBy.HasValue ? @"NULL" : @"" + UpdatedBy.ToString() + @"")  + @"" +
                    @"&UpdatedOn=" + (!UpdatedOn.HasValue ? @"NULL" : @"'" + UpdatedOn.ToString() + @"'")  + @"" +
					@"&IsDeleted=" + IsDeleted.ToString() + @"" +
					@"&SysRowVersion=" + SysRowVersion.ToString() + @"" +
					@"&SysRef=" + (string.IsNullOrEmpty(SysRef) ? @"NULL" : @"'" + SysRef + @"'")  + @"" +
				@"";
        }

        #if REPEAT // built in GarvaliaVehicle.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("'", "");
        }
        #endif

    #region Relationships

        // User Code Region [One_To_Many_GarvaliaQuery] Start
        #if REPEAT // built in GarvaliaVehicle.Mapped.cs
        public virtual async Task<ICollection<GarvaliaQuery>> GarvaliaQueryQueryFors(string sqlFilter = "")
        {
          var key = new GarvaliaQuery{QueryFor = this.EntryID};
          {
            return await GarvaliaQuery.ByFieldsOptimized(key, sqlFilter); 
          }
        }
        #endif
        // User Code Region [One_To_Many_GarvaliaQuery] End

        [InverseProperty(@"GarvaliaVehicleIssuedBys")]
        [ForeignKey(@"IssuedBy")]
        public virtual Corporate CorporateIssuedBy
        {
            get
            {
                if (!IssuedBy.HasValue) return null;
                return pvtCorporate_IssuedBy ?? (pvtCorporate_IssuedBy = DTO.Corporate_X(@"SELECT * FROM tbCorporate WHERE EntryID=" + IssuedBy.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey(@"GarvaliaDeviceFK")]
        [InverseProperty(@"GarvaliaVehicleGarvaliaDeviceFKs")]
        public virtual GarvaliaDevice GarvaliaDeviceGarvaliaDeviceFK
        {
            get
            {
                if (GarvaliaDeviceFK < 1) return null;
                return pvtGarvaliaDevice_GarvaliaDeviceFK ?? (pvtGarvaliaDevice_GarvaliaDeviceFK = DTO.GarvaliaDevice_X(@"SELECT * FROM tbGarvaliaDevice WHERE EntryID=" + GarvaliaDeviceFK.ToString()).FirstOrDefault());
            }
        }

        #if REPEAT // built in GarvaliaVehicle.Mapped.cs
        public static string SysDataSP { private get; set; } = "dboSysREST.SP_GarvaliaVehicle_X";
        #endif

        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
		{
            return @"SELECT Count(1) OVER () AS '@NUMBER_OF_RECORDS', X.* FROM " + SysDataSP + 
				@"_Get @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-5") +
				@", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-5") +
				@", @Search=" + MyCode.Utils.valNull(search) +
				@", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				@", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) +
                @""; 
        }

        public static String RowFirst(int id, String search = "")
        {
            return @"SELECT X.EntryID AS '_1stRow' FROM " + SysDataSP + 
				@"_Get @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-5") +
				@", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-5") +
				@", @Search=" + MyCode.Utils.valNull(search) + @"" +
                @", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowLast(int id, String search = "")
        {
            return @"SELECT X.EntryID AS '_lastRow' FROM " + SysDataSP + 
				@"_Get @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-5") +
				@", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-5") +
				@", @Search=" + MyCode.Utils.valNull(search) + @"" +
                @", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowPrevious(int id, String search = "")
        {
            return @"SELECT X.EntryID AS '_previousRow' FROM " + SysDataSP + 
				@"_Get @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-5") +
				@", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-5") +
				@", @Search=" + MyCode.Utils.valNull(search) + @"" +
                @", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowNext(int id, String search = "")
        {
            return @"SELECT X.EntryID AS '_nextRow' FROM " + SysDataSP + 
				@"_Get @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-5") +
				@", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-5") +
				@", @Search=" + MyCode.Utils.valNull(search) + @"" +
                @", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

    #endregion Relationships

    }

    public partial class GarvaliaVehicle_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? pvtEntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string pvtPlateNumberFull_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? pvtIssuedBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? pvtGarvaliaDeviceFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? pvtDateStopped_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? pvtEntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string pvtPlateNumberFull_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? pvtIssuedBy_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? pvtGarvaliaDeviceFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? pvtDateStopped_2;
        #if REPEAT // built in GarvaliaVehicle_Search.cs
        public string SysDataSP { private get; set; } = "dboSysREST.SP_GarvaliaVehicle_X";
        #endif

        public GarvaliaVehicle_Search()
        {
        }

        public string Search()
        {
            return @"SELECT Count(1) OVER () AS '@NUMBER_OF_RECORDS', X.EntryID, X.PlateNumberFull, X.IssuedBy, X.GarvaliaDeviceFK, X.DateStopped, X.CreatedBy, X.CreatedOn, X.UpdatedBy, X.UpdatedOn, X.IsDeleted, X.SysRowVersion, X.SysRef FROM " + SysDataSP + 
				@"_Get @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-5") +
				@", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-5") +
				(EntryID_1.HasValue ? @", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + @"" :	@"") +
				(EntryID_2.HasValue ? @", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + @"" :	@"") +
				(PlateNumberFull_1 != null ? @", @PlateNumberFull_1=" +  MyCode.Utils.valNull(PlateNumberFull_1, false) + @"" :	@"") +
				(IssuedBy_1.HasValue ? @", @IssuedBy_1=" + MyCode.Utils.valNull(IssuedBy_1.ToString(), true) + @"" :	@"") +
				(IssuedBy_2.HasValue ? @", @IssuedBy_2=" + MyCode.Utils.valNull(IssuedBy_2.ToString(), true) + @"" :	@"") +
				(GarvaliaDeviceFK_1.HasValue ? @", @GarvaliaDeviceFK_1=" + MyCode.Utils.valNull(GarvaliaDeviceFK_1.ToString(), true) + @"" :	@"") +
				(GarvaliaDeviceFK_2.HasValue ? @", @GarvaliaDeviceFK_2=" + MyCode.Utils.valNull(GarvaliaDeviceFK_2.ToString(), true) + @"" :	@"") +
				(DateStopped_1.HasValue ? @", @DateStopped_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_1)) + @"" :	@"") +
				(DateStopped_2.HasValue ? @", @DateStopped_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_2)) + @"" :	@"") +
                @"";
        }
    }
}
