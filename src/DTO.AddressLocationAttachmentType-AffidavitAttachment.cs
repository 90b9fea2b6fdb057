using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static System.Convert;

namespace ErpWeb.Services.Models{
	public static partial class DTO {
		/// <summary>
		/// Async wrapper: runs the synchronous reader mapping on a thread-pool thread through
		/// Task.Run, so the query itself is not asynchronous I/O.
		/// </summary>
		#if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
		public static async Task<List<AddressLocationAttachmentType>> AddressLocationAttachmentType(string sql) {
			return await Task.Run(() => AddressLocationAttachmentType(Utils.W(sql)));}
		#endif
		/// <summary>
		/// Synchronous form of the call above; the _X suffix keeps it apart from the async
		/// overload, which takes the same string parameter.
		/// </summary>
		public static List<AddressLocationAttachmentType> AddressLocationAttachmentType_X(string sql) {
			return AddressLocationAttachmentType(Utils.W(sql));}
		/// <summary>
		/// Maps every row of the reader into a record; the reader is disposed on return or on an
		/// exception while mapping.
		/// </summary>
		public static List<AddressLocationAttachmentType> AddressLocationAttachmentType(SqlDataReader rdr) {
			// A using block on a null reference is allowed in C#, so the null check inside it
			// still runs and nothing is disposed.
			using (rdr) {
				// A null reader gives null, while a reader with zero rows gives an empty list;
				// callers must handle both.
				if (rdr == null) {
					return null;}
				List<AddressLocationAttachmentType> R = new List<AddressLocationAttachmentType>();
				// Each Read moves one row forward; columns are read by key, so column order in the
				// query does not matter, but every key must be present in the result set.
				while (rdr.Read()) {
					AddressLocationAttachmentType M = new AddressLocationAttachmentType {
						EntryID = Utils.GetDBInt32(rdr[ZZ.BT], 0),
						AddressLocationAttachmentTypeName = Utils.GetDBString(rdr[ZZ.BU], ""),
						IsRequired = Utils.GetDBBool(rdr[ZZ.BV], false),
						CreatedBy = Utils.GetDBInt32Null(rdr[ZZ.ED]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EE]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ZZ.EF]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EG]),
						IsDeleted = Utils.GetDBBool(rdr[ZZ.EH], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ZZ.EI], 0),
					};
					// Rows are appended in reader order, so the list keeps the query's ORDER BY.
					R.Add(M);
				}
				return R;}}
		/// <summary>
		/// Same async, sync and reader pattern as AddressLocationAttachmentType; the notes there
		/// apply to every group below.
		/// </summary>
		#if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
		public static async Task<List<AddressLocationOccupant>> AddressLocationOccupant(string sql) {
			return await Task.Run(() => AddressLocationOccupant(Utils.W(sql)));}
		#endif
		public static List<AddressLocationOccupant> AddressLocationOccupant_X(string sql) {
			return AddressLocationOccupant(Utils.W(sql));}
		/// <summary>
		/// StartDate is read with the non-null helper; EndDate and PropertyUsageFK with the
		/// nullable helpers.
		/// </summary>
		public static List<AddressLocationOccupant> AddressLocationOccupant(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) {
					return null;}
				List<AddressLocationOccupant> R = new List<AddressLocationOccupant>();
				while (rdr.Read()) {
					AddressLocationOccupant M = new AddressLocationOccupant {
						EntryID = Utils.GetDBInt32(rdr[ZZ.BT], 0),
						AddressLocationFK = Utils.GetDBInt32(rdr[ZZ.FW], 0),
						CustomerFK = Utils.GetDBInt32(rdr[ZZ.BB], 0),
						StartDate = Utils.GetDBDateTime(rdr[ZZ.BM]),
						EndDate = Utils.GetDBDateTimeNull(rdr[ZZ.DF]),
						PropertyUsageFK = Utils.GetDBInt32Null(rdr[ZZ.GX]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ZZ.ED]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EE]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ZZ.EF]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EG]),
						IsDeleted = Utils.GetDBBool(rdr[ZZ.EH], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ZZ.EI], 0),
						SysRef = Utils.GetDBString(rdr[ZZ.EJ], ""),
					};
					R.Add(M);
				}
				return R;}}
		#if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
		public static async Task<List<AddressLocationOwner>> AddressLocationOwner(string sql) {
			return await Task.Run(() => AddressLocationOwner(Utils.W(sql)));}
		#endif
		public static List<AddressLocationOwner> AddressLocationOwner_X(string sql) {
			return AddressLocationOwner(Utils.W(sql));}
		/// <summary>
		/// Adds the three title columns after the shared audit columns.
		/// </summary>
		public static List<AddressLocationOwner> AddressLocationOwner(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) {
					return null;}
				List<AddressLocationOwner> R = new List<AddressLocationOwner>();
				while (rdr.Read()) {
					AddressLocationOwner M = new AddressLocationOwner {
						EntryID = Utils.GetDBInt32(rdr[ZZ.BT], 0),
						AddressLocationFK = Utils.GetDBInt32(rdr[ZZ.FW], 0),
						CustomerFK = Utils.GetDBInt32(rdr[ZZ.BB], 0),
						StartDate = Utils.GetDBDateTime(rdr[ZZ.BM]),
						EndDate = Utils.GetDBDateTimeNull(rdr[ZZ.DF]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ZZ.ED]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EE]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ZZ.EF]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EG]),
						IsDeleted = Utils.GetDBBool(rdr[ZZ.EH], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ZZ.EI], 0),
						SysRef = Utils.GetDBString(rdr[ZZ.EJ], ""),
						OwnershipTitleTypeFK = Utils.GetDBInt32Null(rdr[ZZ.BW]),
						TitleDocReference = Utils.GetDBString(rdr[ZZ.BX], ""),
						TitleDocLastValidated = Utils.GetDBDateTimeNull(rdr[ZZ.BY]),
					};
					R.Add(M);
				}
				return R;}}
		#if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
		public static async Task<List<AddressLocationValuation>> AddressLocationValuation(string sql) {
			return await Task.Run(() => AddressLocationValuation(Utils.W(sql)));}
		#endif
		public static List<AddressLocationValuation> AddressLocationValuation_X(string sql) {
			return AddressLocationValuation(Utils.W(sql));}
		/// <summary>
		/// ValuationYear comes from GetDBInt16 and is widened to int; the four averages are
		/// nullable decimals read with 0m passed as the second argument.
		/// </summary>
		public static List<AddressLocationValuation> AddressLocationValuation(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) {
					return null;}
				List<AddressLocationValuation> R = new List<AddressLocationValuation>();
				while (rdr.Read()) {
					AddressLocationValuation M = new AddressLocationValuation {
						EntryID = Utils.GetDBInt32(rdr[ZZ.BT], 0),
						AddressLocationFK = Utils.GetDBInt32(rdr[ZZ.FW], 0),
						ValuationYear = Utils.GetDBInt16(rdr[ZZ.CP], 0),
						AvgLandRentPerSquareMeter = Utils.GetDBDecimalNull(rdr[ZZ.CQ], 0m),
						AvgLandSalesPricePerSquareMeter = Utils.GetDBDecimalNull(rdr[ZZ.CR], 0m),
						AvgPropertyRentPerSquareMeter = Utils.GetDBDecimalNull(rdr[ZZ.CS], 0m),
						AvgPropertySalesPricePerSquareMeter = Utils.GetDBDecimalNull(rdr[ZZ.CT], 0m),
						CreatedBy = Utils.GetDBInt32Null(rdr[ZZ.ED]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EE]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ZZ.EF]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EG]),
						IsDeleted = Utils.GetDBBool(rdr[ZZ.EH], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ZZ.EI], 0),
						SysRef = Utils.GetDBString(rdr[ZZ.EJ], ""),
					};
					R.Add(M);
				}
				return R;}}
		#if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
		public static async Task<List<AddressState>> AddressState(string sql) {
			return await Task.Run(() => AddressState(Utils.W(sql)));}
		#endif
		public static List<AddressState> AddressState_X(string sql) {
			return AddressState(Utils.W(sql));}
		/// <summary>
		/// AddressCountryFK uses a 0 default argument, so an FK of 0 is what a missing value would
		/// look like if the helper falls back.
		/// </summary>
		public static List<AddressState> AddressState(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) {
					return null;}
				List<AddressState> R = new List<AddressState>();
				while (rdr.Read()) {
					AddressState M = new AddressState {
						EntryID = Utils.GetDBInt32(rdr[ZZ.BT], 0),
						AddressCountryFK = Utils.GetDBInt32(rdr[ZZ.DI], 0),
						StateName = Utils.GetDBString(rdr[ZZ.CU], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[ZZ.ED]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EE]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ZZ.EF]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EG]),
						IsDeleted = Utils.GetDBBool(rdr[ZZ.EH], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ZZ.EI], 0),
						SysRef = Utils.GetDBString(rdr[ZZ.EJ], ""),
					};
					R.Add(M);
				}
				return R;}}
		#if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
		public static async Task<List<AddressStreet>> AddressStreet(string sql) {
			return await Task.Run(() => AddressStreet(Utils.W(sql)));}
		#endif
		public static List<AddressStreet> AddressStreet_X(string sql) {
			return AddressStreet(Utils.W(sql));}
		/// <summary>
		/// The five adjoining and previous street fields are read as nullable; AdjoiningCount uses
		/// the byte variant to match its byte property.
		/// </summary>
		public static List<AddressStreet> AddressStreet(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) {
					return null;}
				List<AddressStreet> R = new List<AddressStreet>();
				while (rdr.Read()) {
					AddressStreet M = new AddressStreet {
						EntryID = Utils.GetDBInt32(rdr[ZZ.BT], 0),
						AddressTownFK = Utils.GetDBInt32(rdr[ZZ.DQ], 0),
						StreetAreaName = Utils.GetDBString(rdr[ZZ.DR], ""),
						GoogleStreetName = Utils.GetDBString(rdr[ZZ.DS], ""),
						ZipCode = Utils.GetDBString(rdr[ZZ.DT], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[ZZ.ED]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EE]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ZZ.EF]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EG]),
						IsDeleted = Utils.GetDBBool(rdr[ZZ.EH], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ZZ.EI], 0),
						SysRef = Utils.GetDBString(rdr[ZZ.EJ], ""),
						AdjoiningStreet1 = Utils.GetDBInt32Null(rdr[ZZ.CV]),
						AdjoiningStreet2 = Utils.GetDBInt32Null(rdr[ZZ.CW]),
						PreviousStreetNameFK = Utils.GetDBInt32Null(rdr[ZZ.CX]),
						AdjoiningCount = Utils.GetDBByteNull(rdr[ZZ.CY]),
						AddressStreetAdjoinFK = Utils.GetDBInt32Null(rdr[ZZ.CZ]),
					};
					R.Add(M);
				}
				return R;}}
		#if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
		public static async Task<List<AddressStreetValuation>> AddressStreetValuation(string sql) {
			return await Task.Run(() => AddressStreetValuation(Utils.W(sql)));}
		#endif
		public static List<AddressStreetValuation> AddressStreetValuation_X(string sql) {
			return AddressStreetValuation(Utils.W(sql));}
		/// <summary>
		/// Mirrors AddressLocationValuation but reads AddressStreetFK and the "Average" columns.
		/// </summary>
		public static List<AddressStreetValuation> AddressStreetValuation(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) {
					return null;}
				List<AddressStreetValuation> R = new List<AddressStreetValuation>();
				while (rdr.Read()) {
					AddressStreetValuation M = new AddressStreetValuation {
						EntryID = Utils.GetDBInt32(rdr[ZZ.BT], 0),
						AddressStreetFK = Utils.GetDBInt32(rdr[ZZ.GY], 0),
						ValuationYear = Utils.GetDBInt16(rdr[ZZ.CP], 0),
						AverageLandRentPerSquareMeter = Utils.GetDBDecimalNull(rdr[ZZ.DA], 0m),
						AverageLandSalesPricePerSquareMeter = Utils.GetDBDecimalNull(rdr[ZZ.DB], 0m),
						AveragePropertyRentPerSquareMeter = Utils.GetDBDecimalNull(rdr[ZZ.DC], 0m),
						AveragePropertySalesPricePerSquareMeter = Utils.GetDBDecimalNull(rdr[ZZ.DD], 0m),
						CreatedBy = Utils.GetDBInt32Null(rdr[ZZ.ED]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EE]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ZZ.EF]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EG]),
						IsDeleted = Utils.GetDBBool(rdr[ZZ.EH], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ZZ.EI], 0),
						SysRef = Utils.GetDBString(rdr[ZZ.EJ], ""),
					};
					R.Add(M);
				}
				return R;}}
		#if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
		public static async Task<List<AddressTown>> AddressTown(string sql) {
			return await Task.Run(() => AddressTown(Utils.W(sql)));}
		#endif
		public static List<AddressTown> AddressTown_X(string sql) {
			return AddressTown(Utils.W(sql));}
		/// <summary>
		/// LGA and TownName are looked up by keys named after the property, unlike the other
		/// columns.
		/// </summary>
		public static List<AddressTown> AddressTown(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) {
					return null;}
				List<AddressTown> R = new List<AddressTown>();
				while (rdr.Read()) {
					AddressTown M = new AddressTown {
						EntryID = Utils.GetDBInt32(rdr[ZZ.BT], 0),
						AddressStateFK = Utils.GetDBInt32(rdr[ZZ.ER], 0),
						LGA = Utils.GetDBString(rdr[ZZ.LGA], ""),
						TownName = Utils.GetDBString(rdr[ZZ.TownName], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[ZZ.ED]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EE]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ZZ.EF]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EG]),
						IsDeleted = Utils.GetDBBool(rdr[ZZ.EH], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ZZ.EI], 0),
						SysRef = Utils.GetDBString(rdr[ZZ.EJ], ""),
					};
					R.Add(M);
				}
				return R;}}
		#if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
		public static async Task<List<AddressTypes>> AddressTypes(string sql) {
			return await Task.Run(() => AddressTypes(Utils.W(sql)));}
		#endif
		public static List<AddressTypes> AddressTypes_X(string sql) {
			return AddressTypes(Utils.W(sql));}
		/// <summary>
		/// No SysRef is read, matching the AddressTypes record.
		/// </summary>
		public static List<AddressTypes> AddressTypes(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) {
					return null;}
				List<AddressTypes> R = new List<AddressTypes>();
				while (rdr.Read()) {
					AddressTypes M = new AddressTypes {
						EntryID = Utils.GetDBInt32(rdr[ZZ.BT], 0),
						AddressType = Utils.GetDBString(rdr[ZZ.AddressType], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[ZZ.ED]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EE]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ZZ.EF]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EG]),
						IsDeleted = Utils.GetDBBool(rdr[ZZ.EH], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ZZ.EI], 0),
					};
					R.Add(M);
				}
				return R;}}
		#if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
		public static async Task<List<Affidavit>> Affidavit(string sql) {
			return await Task.Run(() => Affidavit(Utils.W(sql)));}
		#endif
		public static List<Affidavit> Affidavit_X(string sql) {
			return Affidavit(Utils.W(sql));}
		/// <summary>
		/// Declarant and CommissionerForOath are non-nullable ints, read with a 0 argument;
		/// BillDetailsFK is the only nullable FK here.
		/// </summary>
		public static List<Affidavit> Affidavit(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) {
					return null;}
				List<Affidavit> R = new List<Affidavit>();
				while (rdr.Read()) {
					Affidavit M = new Affidavit {
						EntryID = Utils.GetDBInt32(rdr[ZZ.BT], 0),
						Declarant = Utils.GetDBInt32(rdr[ZZ.FX], 0),
						Subject = Utils.GetDBString(rdr[ZZ.FM], ""),
						CommissionerForOath = Utils.GetDBInt32(rdr[ZZ.FY], 0),
						DateSworn = Utils.GetDBDateTime(rdr[ZZ.FZ]),
						AffidavitTypeFK = Utils.GetDBInt32(rdr[ZZ.GA], 0),
						BillDetailsFK = Utils.GetDBInt32Null(rdr[ZZ.IO]),
						Notes = Utils.GetDBString(rdr[ZZ.ET], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[ZZ.ED]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EE]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ZZ.EF]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ZZ.EG]),
						IsDeleted = Utils.GetDBBool(rdr[ZZ.EH], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ZZ.EI], 0),
						SysRef = Utils.GetDBString(rdr[ZZ.EJ], ""),
					};
					R.Add(M);
				}
				return R;}}
		/// <summary>
		/// Only the string-based entry points for AffidavitAttachment are in this file; both hand
		/// the reader to an AffidavitAttachment overload.
		/// </summary>
		#if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
		public static async Task<List<AffidavitAttachment>> AffidavitAttachment(string sql) {
			return await Task.Run(() => AffidavitAttachment(Utils.W(sql)));}
		#endif
		public static List<AffidavitAttachment> AffidavitAttachment_X(string sql) {
			return AffidavitAttachment(Utils.W(sql));}}}
