using System;
using System.Linq;
using System.Collections.Generic;
using System.Net.Http;

using Newtonsoft.Json;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;

using System.Runtime.CompilerServices;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	// tbAddressStreet
	[Table("tbAddressStreet", Schema = "dbo")]
	public partial class AddressStreet
	{
		#region Properties
		#if REPEAT // built in AddressStreet.Mapped.cs
		public int EntryID { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public int AddressTownFK { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public string StreetAreaName { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public string GoogleStreetName { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public string ZipCode { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public int? CreatedBy { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public DateTime? CreatedOn { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public int? UpdatedBy { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public DateTime? UpdatedOn { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public bool IsDeleted { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public long SysRowVersion { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public string SysRef { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public int? AdjoiningStreet1 { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public int? AdjoiningStreet2 { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public int? PreviousStreetNameFK { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public byte? AdjoiningCount { get; set; }
		#endif

		#if REPEAT // built in AddressStreet.Mapped.cs
		public int? AddressStreetAdjoinFK { get; set; }
		#endif
		#endregion

		#region Model Index
		public string _ModelName
		{
			get
			{
				return "AddressStreet";
			}
		}

		public  string _TableName
		{
			get
			{
				return "tbAddressStreet";
			}
		}

		public  string _SelectSQL
		{
			get
			{
				return "SELECT EntryID,AddressTownFK,StreetAreaName,GoogleStreetName,ZipCode,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef,AdjoiningStreet1,AdjoiningStreet2,PreviousStreetNameFK,AdjoiningCount,AddressStreetAdjoinFK FROM [tbAddressStreet] WHERE IsDeleted = 0";
			}
		}
		#endregion

		#region String Return methods
		// ToString() overload
		// *NOTE withParents = true will cause an infinite loop! hence defaulted to false!*
		public override string ToString()
		{
			return ToStringUrlParameters(withParents: false)
				.Replace("EntryID=", "id=")
				.Replace("AddressStreet_", "")
				.Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents: withParents)
				.Replace("EntryID=", "id=")
				.Replace("AddressStreet_", "")
				.Replace("&$Flat=1", "") // remove Flatten Parent Objects
				.Replace("&", "\"")
				.Replace("=", "'\': '\"");
		}

		// ToString() overload to return Url Parameters
		public string ToStringUrlParameters(bool withParents = false)
		{
			
			string info = string.Concat(
                "&"

				, EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&"
                , AddressTownFK < 1 ? "" : !withParents ? "AddressStreet_AddressTownFK=" + AddressTownFK.ToString() + "&" : "AddressStreet_AddressTownFK=" + AddressTownAddressTownFK.ToStringUrlParameters(withParents) + "&"
                , string.IsNullOrEmpty(StreetAreaName) ? "" : "StreetAreaName=" + StreetAreaName + "&"
                , string.IsNullOrEmpty(GoogleStreetName) ? "" : "GoogleStreetName=" + GoogleStreetName + "&"
                , string.IsNullOrEmpty(ZipCode) ? "" : "ZipCode=" + ZipCode + "&"
                , !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&"
                , !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&"
                , !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&"
                , !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&"
                , "IsDeleted=", IsDeleted.ToString(), "&"
                , "SysRowVersion=", SysRowVersion.ToString(), "&"
                , string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&"
                , !AdjoiningStreet1.HasValue ? "" : withParents ? "AddressStreet_AdjoiningStreet1=" + AddressStreetAdjoiningStreet1.ToStringUrlParameters(withParents) + "&" : "AddressStreet_AdjoiningStreet1=" + AdjoiningStreet1.ToString() + "&"
                , !AdjoiningStreet2.HasValue ? "" : withParents ? "AddressStreet_AdjoiningStreet2=" + AddressStreetAdjoiningStreet2.ToStringUrlParameters(withParents) + "&" : "AddressStreet_AdjoiningStreet2=" + AdjoiningStreet2.ToString() + "&"
                , !PreviousStreetNameFK.HasValue ? "" : withParents ? "AddressStreet_PreviousStreetNameFK=" + AddressStreetPreviousStreetNameFK.ToStringUrlParameters(withParents) + "&" : "AddressStreet_PreviousStreetNameFK=" + PreviousStreetNameFK.ToString() + "&"
                , !AdjoiningCount.HasValue ? "" : "AdjoiningCount=" + AdjoiningCount.ToString() + "&"
                , !AddressStreetAdjoinFK.HasValue ? "" : withParents ? "AddressStreet_AddressStreetAdjoinFK=" + AddressStreetAdjoinAddressStreetAdjoinFK.ToStringUrlParameters(withParents) + "&" : "AddressStreet_AddressStreetAdjoinFK=" + AddressStreetAdjoinFK.ToString() + "&"
                , "$Flat=1" // used to flatten parent objects
				);

			return info;
		}

		// ToString() overload that will return the url without "&"
		public string ToStringUrl()
		{
			return ToStringUrlParameters(withParents: false).Replace("id=", "").Replace("$Flat=1", "").Replace("&", "");
		}
		#endregion

		#region Child Relationships
		// Data Model Information:
		// One to Many, AddressBookCustomer.AddressStreetFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<AddressBookCustomer>> AddressBookCustomerAddressStreetFKs( string sqlFilter = "" )
		{
			return await this.AddressBookCustomerAddressStreetFKs( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, AddressBookEmployee.AddressStreetFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<AddressBookEmployee>> AddressBookEmployeeAddressStreetFKs( string sqlFilter = "" )
		{
			return await this.AddressBookEmployeeAddressStreetFKs( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, AddressBookUser.AddressStreetFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<AddressBookUser>> AddressBookUserAddressStreetFKs( string sqlFilter = "" )
		{
			return await this.AddressBookUserAddressStreetFKs( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, AddressBuilding.AddressStreetFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<AddressBuilding>> AddressBuildingAddressStreetFKs( string sqlFilter = "" )
		{
			return await this.AddressBuildingAddressStreetFKs( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, AddressLocation.AddressStreetFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<AddressLocation>> AddressLocationAddressStreetFKs( string sqlFilter = "" )
		{
			return await this.AddressLocationAddressStreetFKs( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, AddressStreet.AdjoiningStreet1 -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<AddressStreet>> AddressStreetAdjoiningStreet1s( string sqlFilter = "" )
		{
			return await this.AddressStreetAdjoiningStreet1s( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, AddressStreet.AdjoiningStreet2 -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<AddressStreet>> AddressStreetAdjoiningStreet2s( string sqlFilter = "" )
		{
			return await this.AddressStreetAdjoiningStreet2s( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, AddressStreet.PreviousStreetNameFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<AddressStreet>> AddressStreetPreviousStreetNameFKs( string sqlFilter = "" )
		{
			return await this.AddressStreetPreviousStreetNameFKs( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, AddressStreetList.AddressStreetFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<AddressStreetList>> AddressStreetListAddressStreetFKs( string sqlFilter = "" )
		{
			return await this.AddressStreetListAddressStreetFKs( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, AddressStreetValuation.AddressStreetFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<AddressStreetValuation>> AddressStreetValuationAddressStreetFKs( string sqlFilter = "" )
		{
			return await this.AddressStreetValuationAddressStreetFKs( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, EnumerationArea.AddressStreetFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<EnumerationArea>> EnumerationAreaAddressStreetFKs( string sqlFilter = "" )
		{
			return await this.EnumerationAreaAddressStreetFKs( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, LucRate.AddressStreetFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<LucRate>> LucRateAddressStreetFks( string sqlFilter = "" )
		{
			return await this.LucRateAddressStreetFks( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, TruckRouting.AddressStreetFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<TruckRouting>> TruckRoutingAddressStreetFKs( string sqlFilter = "" )
		{
			return await this.TruckRoutingAddressStreetFKs( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		
		// Data Model Information:
		// One to Many, WasteBillingRate.AddressStreetFK -> AddressStreet.EntryID
		#if REPEAT // built in AddressStreet.Mapped.cs
		public virtual async Task<ICollection<WasteBillingRate>> WasteBillingRateAddressStreetFks( string sqlFilter = "" )
		{
			return await this.WasteBillingRateAddressStreetFks( securityToken:null, sqlFilter: sqlFilter );
		}
		#endif
		#endregion

		#region Parent Relationships
		// Data Model Information:
		// AddressStreet.AddressTownFK -> AddressTown.EntryID - AddressStreet . AddressTownFK
		[ForeignKey( "AddressTownFK" )]
		[InverseProperty( "AddressStreetAddressTownFKs" )]
		public virtual AddressTown AddressTownAddressTownFK
		{
			get
			{
				if ( AddressTownFK >= 1 )
				{
					return _AddressTownAddressTownFK??( _AddressTownAddressTownFK = DTO.AddressTown_X( filter: "AND EntryID = " + AddressTownFK.ToString() ).FirstOrDefault() );
				}
				else
					return null;
			}
		}
		
		AddressTown _AddressTownAddressTownFK = null;
		
		// Data Model Information:
		// AddressStreet.AdjoiningStreet1 -> AddressStreet.EntryID - AddressStreet . AdjoiningStreet1
		[ForeignKey( "AdjoiningStreet1" )]
		[InverseProperty( "AddressStreetAdjoiningStreet1s" )]
		public virtual AddressStreet AddressStreetAdjoiningStreet1
		{
			get
			{
				if ( AdjoiningStreet1.HasValue )
				{
					return _AddressStreetAdjoiningStreet1??( _AddressStreetAdjoiningStreet1 = DTO.AddressStreet_X( filter: "AND EntryID = " + AdjoiningStreet1.ToString() ).FirstOrDefault() );
				}
				else
					return null;
			}
		}
		
		AddressStreet _AddressStreetAdjoiningStreet1 = null;
		
		// Data Model Information:
		// AddressStreet.AdjoiningStreet2 -> AddressStreet.EntryID - AddressStreet . AdjoiningStreet2
		[ForeignKey( "AdjoiningStreet2" )]
		[InverseProperty( "AddressStreetAdjoiningStreet2s" )]
		public virtual AddressStreet AddressStreetAdjoiningStreet2
		{
			get
			{
				if ( AdjoiningStreet2.HasValue )
				{
					return _AddressStreetAdjoiningStreet2??( _AddressStreetAdjoiningStreet2 = DTO.AddressStreet_X( filter: "AND EntryID = " + AdjoiningStreet2.ToString() ).FirstOrDefault() );
				}
				else
					return null;
			}
		}
		
		AddressStreet _AddressStreetAdjoiningStreet2 = null;
		
		// Data Model Information:
		// AddressStreet.PreviousStreetNameFK -> AddressStreet.EntryID - AddressStreet . PreviousStreetNameFK
		[ForeignKey( "PreviousStreetNameFK" )]
		[InverseProperty( "AddressStreetPreviousStreetNameFKs" )]
		public virtual AddressStreet AddressStreetPreviousStreetNameFK
		{
			get
			{
				if ( PreviousStreetNameFK.HasValue )
				{
					return _AddressStreetPreviousStreetNameFK??( _AddressStreetPreviousStreetNameFK = DTO.AddressStreet_X( filter: "AND EntryID = " + PreviousStreetNameFK.ToString() ).FirstOrDefault() );
				}
				else
					return null;
			}
		}
		
		AddressStreet _AddressStreetPreviousStreetNameFK = null;
		
		// Data Model Information:
		// AddressStreet.AddressStreetAdjoinFK -> AddressStreetAdjoin.EntryID - AddressStreet . AddressStreetAdjoinFK
		[ForeignKey( "AddressStreetAdjoinFK" )]
		[InverseProperty( "AddressStreetAddressStreetAdjoinFKs" )]
		public virtual AddressStreetAdjoin AddressStreetAdjoinAddressStreetAdjoinFK
		{
			get
			{
				if ( AddressStreetAdjoinFK.HasValue )
				{
					return _AddressStreetAdjoinAddressStreetAdjoinFK??( _AddressStreetAdjoinAddressStreetAdjoinFK = DTO.AddressStreetAdjoin_X( filter: "AND EntryID = " + AddressStreetAdjoinFK.ToString() ).FirstOrDefault() );
				}
				else
					return null;
			}
		}
		
		AddressStreetAdjoin _AddressStreetAdjoinAddressStreetAdjoinFK = null;
		#endregion
		
		#region Stored Procedure Section
		private static string SysDataSP = "";

		// SP for SqlDataSource in All
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			string sqlSP = 
			  " Exec " + SysDataSP + " @Action = 'AddressStreetAll'"
			+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ",@Filter=" + Utils.valNull( search )
			+ ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
			+ ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        
			return sqlSP;
		}

		// SP for RowFirst for 'start' page
		public static string RowFirst(int id, string search = "")
		{
			string sqlSP = 
			  " Exec " + SysDataSP + " @Action = 'AddressStreetAll'"
			+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ",@Filter=" + Utils.valNull( search )
			+ ",@TabNo=" + id.ToString(CultureInfo.InvariantCulture);
        
			return sqlSP;
		}

		// SP for RowLast for 'end' page
		public static string RowLast(int id, string search = "")
		{
			string sqlSP = 
			  " Exec " + SysDataSP + " @Action = 'AddressStreetAll'"
			+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ",@Filter=" + Utils.valNull( search )
			+ ",@TabNo=-" + id.ToString(CultureInfo.InvariantCulture);
        
			return sqlSP;
		}

		// SP for RowPrevious for 'previous' page
		public static string RowPrevious(int id, string search = "")
		{
			string sqlSP = 
			  " Exec " + SysDataSP + " @Action = 'AddressStreetAll'"
			+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ",@Filter=" + Utils.valNull( search )
			+ ",@TabNo=" + id.ToString(CultureInfo.InvariantCulture);
        
			return sqlSP;
		}

		// SP for RowNext for 'next' page
		public static string RowNext(int id, string search = "")
		{
			string sqlSP = 
			  " Exec " + SysDataSP + " @Action = 'AddressStreetAll'"
			+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ",@Filter=" + Utils.valNull( search )
			+ ",@TabNo=" + id.ToString(CultureInfo.InvariantCulture);
        
			return sqlSP;
		}
		#endregion
          
	}
}
