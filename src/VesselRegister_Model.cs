using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
	[Table("tbVesselRegister", Schema = "dbo")]
	public partial class VesselRegister 
	{
		public VesselRegister()
		{
		}
            
		#region member variables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _VesselFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _VesselRegistryFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _DateStarted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VesselRegisterAppnFK;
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
		//  Navigation properties
        private Vessel _Vessel;
		private VesselRegistry _VesselRegistry;
		private VesselRegisterAppn _VesselRegisterAppn;
		#endregion member variables
        
		public string _ModelName { get { return "View_VesselRegisterList"; } }
    	public string _TableName { get { return "vVesselRegister"; } }
    	public string _SelectSQL { get { return "vw_VesselRegisterAction"; } }
    	public override string ToString() {
            return ToStringUrlParameters(false).Replace("<br />", "\r\n").Replace(" | ", ",").Replace("null", "");
        }
		
		public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("<br />", "\r\n").Replace(" | ", ",").Replace("{","").Replace("}","").Replace(":","=");
        }

		public string ToStringUrlParameters(bool withParents = false) 
		{
            string ret = " | "
				+ (EntryID < 1?        "": "EntryID="+ EntryID.ToString()+"&")
                + (VesselFK < 1? "": withParents? " | Vessel_" + VesselVesselFK.ToStringUrlParameters(withParents) + "&" : " | VesselFK=" + VesselFK.ToString() + "&")
            	+ (VesselRegistryFK < 1? "": withParents? " | VesselRegistry_" + VesselRegistryVesselRegistryFK.ToStringUrlParameters(withParents) + "&" : " | VesselRegistryFK=" + VesselRegistryFK.ToString() + "&")
            	+ " | DateStarted="+ DateStarted.ToString()+"&"
            	+ (DateStopped== null?   "": " | DateStopped="+ DateStopped.ToString()+"&")
                + (VesselRegisterAppnFK == null? "": withParents? " | VesselRegisterAppn_" + VesselRegisterAppnVesselRegisterAppnFK.ToStringUrlParameters(withParents) + "&" : " | VesselRegisterAppnFK=" + VesselRegisterAppnFK.ToString() + "&")
            	+ (CreatedBy== null?"": " | CreatedBy="+ CreatedBy.ToString()+"&")
            	+ (CreatedOn==null?"": " | CreatedOn="+ CreatedOn.ToString()+"&")
            	+ (UpdatedBy== null?"": " | UpdatedBy="+ UpdatedBy.ToString()+"&")
            	+ (UpdatedOn==null?"": " | UpdatedOn="+ UpdatedOn.ToString()+"&")
				+ " | IsDeleted="+ IsDeleted.ToString()+"&"
            	+ " | SysRowVersion="+ SysRowVersion.ToString()+"&"
            	+ (String.IsNullOrEmpty(SysRef)?"": " | SysRef="+ SysRef+"&")
            	+ "<br />"
                ;

            return ret;
        }
			
        public string ToStringUrl()
        {   return ToStringUrlParameters(false).Replace(" | ","").Replace("<br />", "").Replace("null","");
        }
            
		#region Children References
		#region lazy loaded Children
		//==========================
		// Lazy loaded on demand:
		//==========================
		public virtual async Task< System.Collections.Generic.ICollection<VesselOwnership> > VesselOwnershipVesselRegisterFKs( string sqlFilter = ""  )
		{
				var lst = new List<VesselOwnership>();
				return lst;
		}
		public virtual async Task< System.Collections.Generic.ICollection<VesselOwnershipAppn> > VesselOwnershipAppnVesselRegisterFKs( string sqlFilter = ""  )
		{
				var lst = new List<VesselOwnershipAppn>();
				return lst;
		}
		public virtual async Task< System.Collections.Generic.ICollection<VesselRegisterAttachment> > VesselRegisterAttachmentVesselRegisterFKs( string sqlFilter = ""  )
		{
				var lst = new List<VesselRegisterAttachment>();
				return lst;
		}
		//     3 0n-rel references
		#endregion lazy loaded Children
		#endregion Children_References

		#region Parent Navigation Properties
		[InverseProperty("VesselRegisterVesselFKs")]
		[ForeignKey("VesselFK")]
		public virtual         Vessel VesselVesselFK
		{
			get
			{
				if ( VesselFK < 1)
					return null; // orphaned record /  non-enforced FK
				if (_Vessel == null)
				{
					_Vessel = DTO.Vessel_X("SELECT * FROM tbVessel WHERE EntryID=" + VesselFK.ToString()).FirstOrDefault(); // lazy loaded by on 'get'
				}
				return _Vessel;
			}
		}

		[InverseProperty("VesselRegisterVesselRegistryFKs")]
		[ForeignKey("VesselRegistryFK")]
		public virtual         VesselRegistry VesselRegistryVesselRegistryFK
		{
			get
			{
				if ( VesselRegistryFK < 1)
					return null; // orphaned record /  non-enforced FK
				if (_VesselRegistry == null)
				{
					_VesselRegistry = DTO.VesselRegistry_X("SELECT * FROM tbVesselRegistry WHERE EntryID=" + VesselRegistryFK.ToString()).FirstOrDefault(); // lazy loaded by on 'get'
				}
				return _VesselRegistry;
			}
		}

		[InverseProperty("VesselRegisterVesselRegisterAppnFKs")]
		[ForeignKey("VesselRegisterAppnFK")]
		public virtual         VesselRegisterAppn VesselRegisterAppnVesselRegisterAppnFK
		{
			get
			{
				if ( VesselRegisterAppnFK == null)
					return null; // orphaned record /  non-enforced FK
				if (_VesselRegisterAppn == null)
				{
					_VesselRegisterAppn = DTO.VesselRegisterAppn_X("SELECT * FROM tbVesselRegisterAppn WHERE EntryID=" + VesselRegisterAppnFK.ToString()).FirstOrDefault(); // lazy loaded by on 'get'
				}
				return _VesselRegisterAppn;
			}
		}

			
		#endregion Parent_Navigation_Properties            		
		
		#region 1/Multi-record stored procs
		private static string _SysDataSP = "WEB_UspVesselRegister_since2022";
		public static string SysDataSP
		{
			private get	{ return _SysDataSP; }
			set	{ _SysDataSP = value; }
		}
        // Stored Procedure: WEB_UspVesselRegister_since2022

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { 
            return  "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))  
                    + ",@Search=" + Utils.valNull(search)
                    + ",@Option=0,@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                    + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        { 
            return  "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))  
                    + ",@Search=" + Utils.valNull(search) 
                    + ",@Option=2,@AnchorID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        { 
            return  "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))   
                    + ",@Search=" + Utils.valNull(search)
                    + ",@Option=8,@AnchorID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        public static string RowPrevious(int id, string search = "")
        { 
            return  "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
                    + ",@Search=" + Utils.valNull(search)
                    + ",@Option=6,@AnchorID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        public static string RowNext(int id, string search="")
        { 
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                   + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
                   + ",@Search=" + Utils.valNull(search)
                   + ",@Option=4,@AnchorID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }	
        #endregion 1/Multi-record stored procs

		/// <summary>
		/// The rows of tbVesselRegister that match where (without the word WHERE; empty: all rows), in the order of orderBy (empty: none).
		/// </summary>
		public ICollection<VesselRegister> SelectWhere(string where, string orderBy)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
			return DTO.VesselRegister_X("SELECT * FROM [dbo].[tbVesselRegister]" + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where) + (string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy));
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
		public DateTime? DateStopped { get { return _DateStopped; } set { _DateStopped = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public int VesselFK { get { return _VesselFK; } set { _VesselFK = value; } }
		public int? VesselRegisterAppnFK { get { return _VesselRegisterAppnFK; } set { _VesselRegisterAppnFK = value; } }
		public int VesselRegistryFK { get { return _VesselRegistryFK; } set { _VesselRegistryFK = value; } }
	}

    public partial class VesselRegister_Search
	{
        public VesselRegister_Search()
		{
		}

		#region member variables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VesselFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VesselFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VesselRegistryFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VesselRegistryFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VesselRegisterAppnFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _VesselRegisterAppnFK_2;
		private string _SysDataSP= "WEB_UspVesselRegister_since2022";


		#endregion member variables

		#region Search Stored Procedure
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#if REPEAT // built in VesselRegister_Search.cs
		public string Search()
		{
            return   "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                     + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))  
                     + (EntryID_1 == null            ? "" : (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)))
                     + (EntryID_2 == null            ? "" : (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)))
                     + (VesselFK_1 == null           ? "" : (",@VesselFK_1=" + Utils.valNull(VesselFK_1.ToString(), true)))
                     + (VesselFK_2 == null           ? "" : (",@VesselFK_2=" + Utils.valNull(VesselFK_2.ToString(), true)))
                     + (VesselRegistryFK_1 == null   ? "" : (",@VesselRegistryFK_1=" + Utils.valNull(VesselRegistryFK_1.ToString(), true)))
                     + (VesselRegistryFK_2 == null   ? "" : (",@VesselRegistryFK_2=" + Utils.valNull(VesselRegistryFK_2.ToString(), true)))
                     + (DateStarted_1 == null        ? "" : (",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))))
                     + (DateStarted_2 == null        ? "" : (",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))))
                     + (DateStopped_1 == null        ? "" : (",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))))
                     + (DateStopped_2 == null        ? "" : (",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))))
                     + (VesselRegisterAppnFK_1 == null ? "" : (",@VesselRegisterAppnFK_1=" + Utils.valNull(VesselRegisterAppnFK_1.ToString(), true)))
                     + (VesselRegisterAppnFK_2 == null ? "" : (",@VesselRegisterAppnFK_2=" + Utils.valNull(VesselRegisterAppnFK_2.ToString(), true)))
                     ;
		}
		#endif
		#endregion Search Stored Procedures
	}



}
