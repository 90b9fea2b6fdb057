using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    ///<summary>
    ///Purpose: Courier Service Type table
    ///</summary>
	[Table("tbCourierServiceType", Schema = "dbo")]
	public partial class CourierServiceType
	{
		private int _EntryID;
		private String _ServiceTypeName;
		private byte? _DurationHours;
		private byte? _DurationDays;
		private int? _CreatedBy;

		private DateTime? _CreatedOn;

		private int? _UpdatedBy;

		private DateTime? _UpdatedOn;

		private bool _IsDeleted;

		private long _SysRowVersion;
		
		private bool _IsUrgent;
		private int? _PremiumFeatureFK;
		private String _SysRef;

		private PremiumFeature _PremiumFeaturePremiumFeatureFK;

		private static String _SysDataSP = "dbo.spGetData";

        public String _ModelName
        {
            get { return "CourierServiceType"; }
        }

        /// <summary>
        /// Sql TableName
        /// </summary>
        public string _TableName
        {
            get { return "tbCourierServiceType"; }
        }

        /// <summary>
        /// Sql Select
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "select * from vwCourierServiceType " +
                "";
            }
        }

		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("{ ", "{").Replace(" }", "}")?.Replace(", ", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("{ ", "{").Replace(" }", "}")?.Replace("facebook_profile", "facebookProfile").Replace("t_shirt_size", "tShirtSize").Replace("'", "\"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{ " 
				+ ((EntryID >= 1) ? ("EntryID:" + EntryID + ", "): "")
				+ ((string.IsNullOrEmpty(ServiceTypeName)) ? "": ("ServiceTypeName:'"+ServiceTypeName + "', "))
				+ ((!DurationHours.HasValue) ? "": ("DurationHours:" + DurationHours + ", "))
				+ ((!DurationDays.HasValue) ? "": ("DurationDays:" + DurationDays + ", "))
				+ ((!CreatedBy.HasValue) ? "": ("CreatedBy:" + CreatedBy + ", "))
				+ ((!CreatedOn.HasValue) ? "": ("CreatedOn:'" + CreatedOn + "', "))
				+ ((!UpdatedBy.HasValue) ? "": ("UpdatedBy:" + UpdatedBy + ", "))
				+ ((!UpdatedOn.HasValue) ? "": ("UpdatedOn:'" + UpdatedOn + "', "))
				+ "IsDeleted:" + IsDeleted + ", "
				+ "SysRowVersion:" + SysRowVersion + ", "
				+ "IsUrgent:" + IsUrgent + ", "
				+ ((!PremiumFeatureFK.HasValue) ? "": withParents ? "PremiumFeatureFK: { "+PremiumFeaturePremiumFeatureFK.ToStringUrlParameters(withParents) + " }, " : "PremiumFeatureFK: " + PremiumFeatureFK + ", ") 
				+ ((string.IsNullOrEmpty(SysRef)) ? "": ("SysRef:'"+SysRef + "', "))
				+ "" 
				+ "}";
		}

		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false)
				?.Replace("{ ","")
				?.Replace(" }","")
				?.Replace(", ","");
		}

		public virtual async Task<ICollection<CourierCharges>> CourierChargesCourierServiceTypeFKs(String sqlFilter = "")
		{
			return await DataHelper.ObjectListAsync<CourierCharges>(null, "CourierServiceTypeFK", EntryID, sqlFilter);
		}

		public virtual async Task<ICollection<PickupDetailsExtra>> PickupDetailsExtraUrgencyFKs(String sqlFilter = "")
		{
			return await DataHelper.ObjectListAsync<PickupDetailsExtra>(null, "UrgencyFK", EntryID, sqlFilter);
		}

		[ForeignKey("PremiumFeatureFK")]
		[InverseProperty("CourierServiceTypePremiumFeatureFKs")]
		public virtual PremiumFeature PremiumFeaturePremiumFeatureFK
		{
			get
			{
				return PremiumFeatureFK == null? null : _PremiumFeaturePremiumFeatureFK ?? (_PremiumFeaturePremiumFeatureFK = DTO.PremiumFeature_X("select * from vwPremiumFeature where EntryID = " + PremiumFeatureFK).FirstOrDefault());
			}
		}
		public static string ALL(string search = "",int pageNo = 1,int pageSize = 25)
		{
			return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+" " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

   		public static string RowFirst(int id, string search = "")
		{
			return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+" " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		

   		public static string RowLast(int id, string search = "")
		{
			return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+" " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

   		public static string RowPrevious(int id, string search = "")
		{
			return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+" " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

   		public static string RowNext(int id, string search = "")
		{
			return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+" " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public int? CourierCharges_CourierServiceTypeFK { get; set; }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public byte? DurationDays { get { return _DurationDays; } set { _DurationDays = value; } }
		public byte? DurationHours { get { return _DurationHours; } set { _DurationHours = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsUrgent { get { return _IsUrgent; } set { _IsUrgent = value; } }
		public int? PickupDetailsExtra_UrgencyFK { get; set; }
		public int? PremiumFeatureFK { get { return _PremiumFeatureFK; } set { _PremiumFeatureFK = value; } }
		public string ServiceTypeName { get { return _ServiceTypeName; } set { _ServiceTypeName = value; } }
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}

    ///<summary>
    ///Purpose: Courier Service Type table Search Filter Class
    ///</summary>
    public partial class CourierServiceType_Search
    {
		private int? _EntryID_1;
		private String _ServiceTypeName_1;
		private byte? _DurationHours_1;
		private byte? _DurationDays_1;
		private bool? _IsUrgent_1;
		private int? _PremiumFeatureFK_1;
		private int? _EntryID_2;
		private String _ServiceTypeName_2;
		private byte? _DurationHours_2;
		private byte? _DurationDays_2;
		private bool? _IsUrgent_2;
		private int? _PremiumFeatureFK_2;

		#if REPEAT // built in CourierServiceType_Search.cs
		public  CourierServiceType_Search(){}
		#endif
		String _SysDataSP = "dbo.spGetData"; 
		#if REPEAT // built in CourierServiceType_Search.cs
		public String SysDataSP {
			private get { return _SysDataSP; }
			set {_SysDataSP = value;}
		}
		#endif

		#if REPEAT // built in CourierServiceType_Search.cs
		public string Search()
		{
		   return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+""+((EntryID_1 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)+"" : "")+""+((EntryID_2 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)+"" : "")+""+((ServiceTypeName_1 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(ServiceTypeName_1, false)+"" : "")+""+((DurationHours_1 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(DurationHours_1.ToString(), true)+"" : "")+""+((DurationHours_2 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(DurationHours_2.ToString(), true)+"" : "")+""+((DurationDays_1 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(DurationDays_1.ToString(), true)+"" : "")+""+((DurationDays_2 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(DurationDays_2.ToString(), true)+"" : "")+""+((IsUrgent_1 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(IsUrgent_1.ToString(), true)+"" : "")+""+((PremiumFeatureFK_1 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(PremiumFeatureFK_1.ToString(), true)+"" : "")+""+((PremiumFeatureFK_2 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(PremiumFeatureFK_2.ToString(), true)+"" : "")+"";
		}
		#endif

    }

}
