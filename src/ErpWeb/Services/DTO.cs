/*
 * Turns SQL query results into typed lists of row objects for several entity types, with one group
 * of static methods per type. For most types there are three entry points. An async overload takes
 * a SQL string, awaits Utils.V and hands the result to the reader overload. A synchronous _X
 * variant passes Utils.W's result straight to that same reader overload. The reader overload reads
 * every row, maps each named column through a Utils conversion helper and returns the list; it
 * disposes the reader it is given, so callers must not touch a reader after passing it in.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace ErpWeb.Services
{
namespace Models{
	public static partial class DTO
	{
		/// <summary>
		/// Maps each row of the reader to a HotelRating, keeping the order in which the reader
		/// returns them. Columns are looked up by name, so the query must return all fourteen
		/// columns read below. If one is missing, the SqlDataReader indexer throws
		/// IndexOutOfRangeException partway through the loop.
		/// </summary>
		public static List<HotelRating> HotelRating(System.Data.SqlClient.SqlDataReader rdr){
			// The using block takes ownership: the reader is disposed when this method returns or
			// throws, even though the caller created it. C# allows using with a null reference and
			// simply skips Dispose, which is why the null check can sit inside the block.
			using(rdr){
				// A null reader gives null, while a reader with zero rows gives an empty list, so
				// callers can tell the two cases apart.
				if(rdr == null) return null;
				var lst = new List<HotelRating>();
				while(rdr.Read()){
					// Most columns go through helpers given a second argument (0, "" or false).
					// The audit columns CreatedBy, CreatedOn, UpdatedBy and UpdatedOn, and
					// DateRatingStopped, use the Null helpers, which take none. DateRatingStarted
					// uses GetDBDateTime with no second argument.
					var row = new HotelRating(){
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), HotelFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["HotelFK"], 0), AssignedRating = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["AssignedRating"], ""), RatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["RatedBy"], 0), DateRatingStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateRatingStarted"]), DateRatingStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateRatingStopped"]), RatingUrl = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["RatingUrl"], ""), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					// Rows are appended one at a time, so list index n holds the reader's nth row.
					// Read() returning false after the last row ends the loop.
					lst.Add(row);
				}
				// Returning from inside the using block disposes the reader after the list is
				// fully built but before the caller receives it.
				return lst;
			}
		}
		/// <summary>
		/// The await must finish before the using block can take the result. A null result returns
		/// null early, without calling the reader overload.
		/// </summary>
		public static async Task<List<HotelRoom>> HotelRoom(string sql){
			// The reader overload's own using block disposes this reader first. This outer using
			// block then reaches the same object when it exits, so both blocks dispose the same
			// reader.
			using(var rdr = await ErpWeb.Services.MyCode.Utils.V(sql)){
				if(rdr == null) return null;
				// On a normal return this yields the same list the reader overload built, null or
				// empty included.
				return HotelRoom(rdr);
			}
		}
		/// <summary>
		/// Synchronous counterpart. The call binds to the SqlDataReader overload because the string
		/// overload returns a Task, which the declared List&lt;HotelRoom&gt; result could not
		/// accept. There is no using here; disposal and the null check are left to that overload.
		/// </summary>
		public static List<HotelRoom> HotelRoom_X(string sql){
			return HotelRoom(ErpWeb.Services.MyCode.Utils.W(sql));
		}
		/// <summary>
		/// Reads fifteen columns. MaxAdults and MaxChildren go through the Int16 Null helper; the
		/// rest follow the same split as the other types. The two connected-room ids are read as
		/// strings with an empty-string second argument.
		/// </summary>
		public static List<HotelRoom> HotelRoom(System.Data.SqlClient.SqlDataReader rdr){
			using(rdr){
				if(rdr == null) return null;
				var lst = new List<HotelRoom>();
				while(rdr.Read()){
					var row = new HotelRoom(){
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), HotelRoomCategoryFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["HotelRoomCategoryFK"], 0), RoomID = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["RoomID"], ""), Connected1RoomID = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Connected1RoomID"], ""), Connected2RoomID = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Connected2RoomID"], ""), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""), MaxAdults = ErpWeb.Services.MyCode.Utils.GetDBInt16Null(rdr["MaxAdults"]), MaxChildren = ErpWeb.Services.MyCode.Utils.GetDBInt16Null(rdr["MaxChildren"]), Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], "")
					};
					lst.Add(row);
				}
				return lst;
			}
		}
		/// <summary>
		/// Same shape as the HotelRoom wrapper: awaited result, early null return, then the reader
		/// overload.
		/// </summary>
		public static async Task<List<HotelRoomAmenity>> HotelRoomAmenity(string sql){
			using(var rdr = await ErpWeb.Services.MyCode.Utils.V(sql)){
				if(rdr == null) return null;
				return HotelRoomAmenity(rdr);
			}
		}
		/// <summary>
		/// Binds to the reader overload for the same reason as HotelRoom_X. Exceptions from Utils.W
		/// or from a missing column propagate to the caller unchanged.
		/// </summary>
		public static List<HotelRoomAmenity> HotelRoomAmenity_X(string sql){
			return HotelRoomAmenity(ErpWeb.Services.MyCode.Utils.W(sql));
		}
		/// <summary>
		/// Reads thirteen columns. DateSupplied uses GetDBDateTime with no second argument, while
		/// DateRemoved uses the Null helper, so a row can have a supply date without a removal
		/// date.
		/// </summary>
		public static List<HotelRoomAmenity> HotelRoomAmenity(System.Data.SqlClient.SqlDataReader rdr){
			using(rdr){
				if(rdr == null) return null;
				var lst = new List<HotelRoomAmenity>();
				while(rdr.Read()){
					var row = new HotelRoomAmenity(){
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), HotelRoomFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["HotelRoomFK"], 0), HotelAmenityFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["HotelAmenityFK"], 0), DateSupplied = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateSupplied"]), DateRemoved = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateRemoved"]), Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					lst.Add(row);
				}
				return lst;
			}
		}
		/// <summary>
		/// Async entry for HotelRoomCategory; the null check and disposal match the other async
		/// wrappers.
		/// </summary>
		public static async Task<List<HotelRoomCategory>> HotelRoomCategory(string sql){
			using(var rdr = await ErpWeb.Services.MyCode.Utils.V(sql)){
				if(rdr == null) return null;
				return HotelRoomCategory(rdr);
			}
		}
		/// <summary>
		/// Synchronous variant binding to the reader overload.
		/// </summary>
		public static List<HotelRoomCategory> HotelRoomCategory_X(string sql){
			return HotelRoomCategory(ErpWeb.Services.MyCode.Utils.W(sql));
		}
		/// <summary>
		/// Reads twenty columns, the widest mapping here along with PatientAdmission.
		/// </summary>
		public static List<HotelRoomCategory> HotelRoomCategory(System.Data.SqlClient.SqlDataReader rdr){
			using(rdr){
				if(rdr == null) return null;
				var lst = new List<HotelRoomCategory>();
				while(rdr.Read()){
					// The six rate columns and TotalCategoryRooms all go through GetDBDecimalNull,
					// which, unlike the other Null helpers in this file, is passed a second
					// argument of 0. MinimumHours uses the Int32 Null helper, and DateStarted and
					// DateStopped are both read with the Null helper.
					var row = new HotelRoomCategory(){
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), HotelFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["HotelFK"], 0), RoomCategoryFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["RoomCategoryFK"], 0), TotalCategoryRooms = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["TotalCategoryRooms"], 0), DailyRate = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["DailyRate"], 0), DailyRateExtendedCheckOut = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["DailyRateExtendedCheckOut"], 0), WeeklyRate = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["WeeklyRate"], 0), MonthlyRate = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["MonthlyRate"], 0), DateStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateStarted"]), DateStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""), AnnualRate = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["AnnualRate"], 0), HourlyRate = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["HourlyRate"], 0), MinimumHours = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["MinimumHours"])
					};
					lst.Add(row);
				}
				return lst;
			}
		}
		/// <summary>
		/// Async entry for JudicialCourt, awaiting Utils.V before the reader overload takes over.
		/// </summary>
		public static async Task<List<JudicialCourt>> JudicialCourt(string sql){
			using(var rdr = await ErpWeb.Services.MyCode.Utils.V(sql)){
				if(rdr == null) return null;
				return JudicialCourt(rdr);
			}
		}
		/// <summary>
		/// Synchronous variant binding to the reader overload.
		/// </summary>
		public static List<JudicialCourt> JudicialCourt_X(string sql){
			return JudicialCourt(ErpWeb.Services.MyCode.Utils.W(sql));
		}
		/// <summary>
		/// Reads eleven columns. AddressLocationFK and DepartmentFK are read with GetDBInt32 and a
		/// second argument of 0, not with the Null helper.
		/// </summary>
		public static List<JudicialCourt> JudicialCourt(System.Data.SqlClient.SqlDataReader rdr){
			using(rdr){
				if(rdr == null) return null;
				var lst = new List<JudicialCourt>();
				while(rdr.Read()){
					var row = new JudicialCourt(){
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), CourtName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["CourtName"], ""), AddressLocationFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["AddressLocationFK"], 0), DepartmentFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["DepartmentFK"], 0), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					lst.Add(row);
				}
				return lst;
			}
		}
		/// <summary>
		/// Async entry for MedicalHospital.
		/// </summary>
		public static async Task<List<MedicalHospital>> MedicalHospital(string sql){
			using(var rdr = await ErpWeb.Services.MyCode.Utils.V(sql)){
				if(rdr == null) return null;
				return MedicalHospital(rdr);
			}
		}
		/// <summary>
		/// Synchronous variant binding to the reader overload.
		/// </summary>
		public static List<MedicalHospital> MedicalHospital_X(string sql){
			return MedicalHospital(ErpWeb.Services.MyCode.Utils.W(sql));
		}
		/// <summary>
		/// Reads thirteen columns. Unlike JudicialCourt and School, DepartmentFK here goes through
		/// GetDBInt32Null, and BedCapacity does too. HospitalOwnerFK and AddressLocationFK use
		/// GetDBInt32 with 0.
		/// </summary>
		public static List<MedicalHospital> MedicalHospital(System.Data.SqlClient.SqlDataReader rdr){
			using(rdr){
				if(rdr == null) return null;
				var lst = new List<MedicalHospital>();
				while(rdr.Read()){
					var row = new MedicalHospital(){
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), HospitalSectionName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["HospitalSectionName"], ""), AddressLocationFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["AddressLocationFK"], 0), DepartmentFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["DepartmentFK"]), BedCapacity = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["BedCapacity"]), HospitalOwnerFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["HospitalOwnerFK"], 0), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					lst.Add(row);
				}
				return lst;
			}
		}
		/// <summary>
		/// Async entry for PatientAdmission.
		/// </summary>
		public static async Task<List<PatientAdmission>> PatientAdmission(string sql){
			using(var rdr = await ErpWeb.Services.MyCode.Utils.V(sql)){
				if(rdr == null) return null;
				return PatientAdmission(rdr);
			}
		}
		/// <summary>
		/// Synchronous variant binding to the reader overload.
		/// </summary>
		public static List<PatientAdmission> PatientAdmission_X(string sql){
			return PatientAdmission(ErpWeb.Services.MyCode.Utils.W(sql));
		}
		/// <summary>
		/// Reads twenty columns. AdmissionStarted uses GetDBDateTime with no second argument, and
		/// AdmissionStopped uses the Null helper. AdmissionStopReasonFK,
		/// HealthInsuranceSubscriptionFK, RetainershipFK and BillingServiceItemFK also use Null
		/// helpers.
		/// </summary>
		public static List<PatientAdmission> PatientAdmission(System.Data.SqlClient.SqlDataReader rdr){
			using(rdr){
				if(rdr == null) return null;
				var lst = new List<PatientAdmission>();
				while(rdr.Read()){
					// The three next-of-kin columns are read independently through GetDBInt32Null.
					// IsInPatient uses GetDBBool with false as its second argument.
					var row = new PatientAdmission(){
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), PatientFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["PatientFK"], 0), IsInPatient = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsInPatient"], false), AdmissionStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["AdmissionStarted"]), AdmissionStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["AdmissionStopped"]), AdmissionStopReasonFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["AdmissionStopReasonFK"]), HealthInsuranceSubscriptionFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["HealthInsuranceSubscriptionFK"]), RetainershipFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["RetainershipFK"]), NextOfKin01 = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["NextOfKin01"]), NextOfKin02 = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["NextOfKin02"]), NextOfKin03 = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["NextOfKin03"]), Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""), BillingServiceItemFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["BillingServiceItemFK"])
					};
					lst.Add(row);
				}
				return lst;
			}
		}
		/// <summary>
		/// Async entry for RoomCategory.
		/// </summary>
		public static async Task<List<RoomCategory>> RoomCategory(string sql){
			using(var rdr = await ErpWeb.Services.MyCode.Utils.V(sql)){
				if(rdr == null) return null;
				return RoomCategory(rdr);
			}
		}
		/// <summary>
		/// Synchronous variant binding to the reader overload.
		/// </summary>
		public static List<RoomCategory> RoomCategory_X(string sql){
			return RoomCategory(ErpWeb.Services.MyCode.Utils.W(sql));
		}
		/// <summary>
		/// Reads only eight columns and, unlike every other mapping here, no SysRef. A query for
		/// this type therefore need not return SysRef, and RoomCategory objects built here never
		/// have that property set.
		/// </summary>
		public static List<RoomCategory> RoomCategory(System.Data.SqlClient.SqlDataReader rdr){
			using(rdr){
				if(rdr == null) return null;
				var lst = new List<RoomCategory>();
				while(rdr.Read()){
					var row = new RoomCategory(){
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), CategoryName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["CategoryName"], ""), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
					};
					lst.Add(row);
				}
				return lst;
			}
		}
		/// <summary>
		/// Async entry for School.
		/// </summary>
		public static async Task<List<School>> School(string sql){
			using(var rdr = await ErpWeb.Services.MyCode.Utils.V(sql)){
				if(rdr == null) return null;
				return School(rdr);
			}
		}
		/// <summary>
		/// Synchronous variant binding to the reader overload.
		/// </summary>
		public static List<School> School_X(string sql){
			return School(ErpWeb.Services.MyCode.Utils.W(sql));
		}
		/// <summary>
		/// Reads twenty-two columns, the most of any mapping here, so a query feeding it must
		/// select all of them or the indexer throws.
		/// </summary>
		public static List<School> School(System.Data.SqlClient.SqlDataReader rdr){
			using(rdr){
				if(rdr == null) return null;
				var lst = new List<School>();
				while(rdr.Read()){
					// Each Is... flag is read on its own through GetDBBool with false as the
					// second argument. Nothing here checks them against each other, so
					// combinations such as IsGirlsOnly and IsBoysOnly both true pass through as
					// stored. DateEstablished and StudentCapacity use Null helpers.
					var row = new School(){
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), SchoolName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SchoolName"], ""), AddressLocationFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["AddressLocationFK"], 0), DepartmentFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["DepartmentFK"], 0), StudentCapacity = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["StudentCapacity"]), IsPrimary = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsPrimary"], false), IsSecondary = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsSecondary"], false), IsTertiary = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsTertiary"], false), IsVocational = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsVocational"], false), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""), SchoolCaption = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SchoolCaption"], ""), SchoolMotto = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SchoolMotto"], ""), DateEstablished = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateEstablished"]), IsBoarding = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsBoarding"], false), IsGirlsOnly = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsGirlsOnly"], false), IsBoysOnly = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsBoysOnly"], false)
					};
					lst.Add(row);
				}
				return lst;
			}
		}
		/// <summary>
		/// Async entry for SchoolAccreditation. Like the other wrappers, it passes the awaited
		/// result to the SchoolAccreditation overload that takes a SqlDataReader.
		/// </summary>
		public static async Task<List<SchoolAccreditation>> SchoolAccreditation(string sql){
			using(var rdr = await ErpWeb.Services.MyCode.Utils.V(sql)){
				if(rdr == null) return null;
				return SchoolAccreditation(rdr);
			}
		}	
		/// <summary>
		/// Synchronous variant. By the same binding rule as the other _X methods, it resolves to
		/// the SqlDataReader overload, not back to the string overload.
		/// </summary>
		public static List<SchoolAccreditation> SchoolAccreditation_X(string sql){
			return SchoolAccreditation(ErpWeb.Services.MyCode.Utils.W(sql));
		}
	}
}
}
