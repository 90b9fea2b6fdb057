/*
 * Maps SQL query results onto lists of model objects, one record type per method group, as part of
 * the partial static DTO class. For most record types there are three members: an async one that
 * awaits Utils.V for a reader, an _X one that calls Utils.W synchronously, and a reader-based one
 * that does the mapping. Both string-taking variants pass their reader to the reader-based one.
 * Each mapper takes ownership of the reader and disposes it on the way out, returning null when
 * given no reader and an empty list when the query yields no rows. Columns are read by name
 * through the GetDB* conversion helpers, so every named column must be in the result set, while
 * column order and extra columns do not matter.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Builds one FilingServiceAttachment per row and keeps the order the query produced, so a
		/// query returning three rows gives a three-element list whose first item comes from the
		/// first row.
		/// </summary>
		public static List<FilingServiceAttachment> FilingServiceAttachment(SqlDataReader rdr)
		{
			// The using block disposes the reader whenever this method leaves, including when a
			// column lookup throws, so the caller must not read from it afterwards; a null reader
			// is allowed because using skips disposal for null.
			using (rdr)
			{
				// A missing reader is reported as null rather than as an empty list, so callers
				// have to tell the two apart.
				if (rdr == null)
				{
					return null;
				}

				// An empty result set still reaches this point, and the method returns this list
				// with no items.
				var s = new List<FilingServiceAttachment>();

				// Read moves forward one row at a time and returns false after the last row; rows
				// are read synchronously even when the async wrapper was used.
				while (rdr.Read())
				{
					// Each column is looked up by name on every row, and a name absent from the
					// result set makes the indexer throw IndexOutOfRangeException, ending the
					// whole mapping. EntryID, FilingServiceFK, IsDeleted and SysRowVersion use the
					// plain helpers, while sizes, types and audit values use the ...Null ones.
					var r = new FilingServiceAttachment
					{
						EntryID = rdr["EntryID"].GetDBInt32(),
						FilingServiceFK = rdr["FilingServiceFK"].GetDBInt32(),
						Filename = rdr["Filename"].GetDBString(),
						FileSize = rdr["FileSize"].GetDBInt32Null(),
						MimeType = rdr["MimeType"].GetDBString(),
						Notes = rdr["Notes"].GetDBString(),
						AttachmentType = rdr["AttachmentType"].GetDBInt32Null(),
						CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
						CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
						UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
						UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
						IsDeleted = rdr["IsDeleted"].GetDBBool(),
						SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
						SysRef = rdr["SysRef"].GetDBString(),
					};
					s.Add(r);
				}

				// The list is returned from inside the using block, but disposal still runs before
				// the caller receives it.
				return s;
			}
		}
		/// <summary>
		/// Only the fetch of the reader from Utils.V is awaited; the mapping that follows runs
		/// synchronously on the continuation.
		/// </summary>
		public static async Task<List<FilingServiceAttachmentType>> FilingServiceAttachmentType(string sql)
		{
			return FilingServiceAttachmentType(await Utils.V(sql));
		}
		/// <summary>
		/// Synchronous counterpart that gets its reader from Utils.W and maps it exactly as the
		/// async version does.
		/// </summary>
		public static List<FilingServiceAttachmentType> FilingServiceAttachmentType_X(string sql)
		{
			return FilingServiceAttachmentType(Utils.W(sql));
		}
		/// <summary>
		/// Same pattern with a shorter column set; no SysRef is read for this type, so a query that
		/// also returns one works, but one that lacks any listed column fails.
		/// </summary>
		public static List<FilingServiceAttachmentType> FilingServiceAttachmentType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
				{
					return null;
				}

				var s = new List<FilingServiceAttachmentType>();

				while (rdr.Read())
				{
					// IsRequired goes through the same GetDBBool helper as IsDeleted.
					var r = new FilingServiceAttachmentType
					{
						EntryID = rdr["EntryID"].GetDBInt32(),
						FilingServiceAttachmentTypeName = rdr["FilingServiceAttachmentTypeName"].GetDBString(),
						IsRequired = rdr["IsRequired"].GetDBBool(),
						CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
						CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
						UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
						UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
						IsDeleted = rdr["IsDeleted"].GetDBBool(),
						SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
					};
					s.Add(r);
				}

				return s;
			}
		}
		public static async Task<List<HealthProfileItem>> HealthProfileItem(string sql)
		{
			return HealthProfileItem(await Utils.V(sql));
		}
		public static List<HealthProfileItem> HealthProfileItem_X(string sql)
		{
			return HealthProfileItem(Utils.W(sql));
		}
		/// <summary>
		/// Only the eight names listed below are read, so any other columns the query returns are
		/// ignored.
		/// </summary>
		public static List<HealthProfileItem> HealthProfileItem(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
				{
					return null;
				}

				var s = new List<HealthProfileItem>();

				while (rdr.Read())
				{
					var r = new HealthProfileItem
					{
						EntryID = rdr["EntryID"].GetDBInt32(),
						ProfileItemName = rdr["ProfileItemName"].GetDBString(),
						CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
						CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
						UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
						UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
						IsDeleted = rdr["IsDeleted"].GetDBBool(),
						SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
					};
					s.Add(r);
				}

				return s;
			}
		}
		public static async Task<List<HealthProfileItemRange>> HealthProfileItemRange(string sql)
		{
			return HealthProfileItemRange(await Utils.V(sql));
		}
		public static List<HealthProfileItemRange> HealthProfileItemRange_X(string sql)
		{
			return HealthProfileItemRange(Utils.W(sql));
		}
		/// <summary>
		/// Maps range rows that belong to a HealthProfileItem through HealthProfileItemFK, which
		/// uses the plain integer helper.
		/// </summary>
		public static List<HealthProfileItemRange> HealthProfileItemRange(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
				{
					return null;
				}

				var s = new List<HealthProfileItemRange>();

				while (rdr.Read())
				{
					// The age bounds, weight bounds, racial group, the four statistics and
					// UnitsOfMeasure all go through GetDBInt32Null, while IsFemale and
					// IsLowerBetter go through GetDBBool. ModalVvalue is looked up with exactly
					// that spelling, so renaming it on either side breaks the mapping.
					var r = new HealthProfileItemRange
					{
						EntryID = rdr["EntryID"].GetDBInt32(),
						HealthProfileItemFK = rdr["HealthProfileItemFK"].GetDBInt32(),
						LowAgeMonths = rdr["LowAgeMonths"].GetDBInt32Null(),
						HighAgeMonths = rdr["HighAgeMonths"].GetDBInt32Null(),
						IsFemale = rdr["IsFemale"].GetDBBool(),
						LowWeightKg = rdr["LowWeightKg"].GetDBInt32Null(),
						HighWeightKg = rdr["HighWeightKg"].GetDBInt32Null(),
						RacialGroupFK = rdr["RacialGroupFK"].GetDBInt32Null(),
						MinValue = rdr["MinValue"].GetDBInt32Null(),
						AverageValue = rdr["AverageValue"].GetDBInt32Null(),
						ModalVvalue = rdr["ModalVvalue"].GetDBInt32Null(),
						MaxValue = rdr["MaxValue"].GetDBInt32Null(),
						UnitsOfMeasure = rdr["UnitsOfMeasure"].GetDBInt32Null(),
						IsLowerBetter = rdr["IsLowerBetter"].GetDBBool(),
						CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
						CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
						UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
						UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
						IsDeleted = rdr["IsDeleted"].GetDBBool(),
						SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
						SysRef = rdr["SysRef"].GetDBString(),
					};
					s.Add(r);
				}

				return s;
			}
		}
		public static async Task<List<HospitalBeds>> HospitalBeds(string sql)
		{
			return HospitalBeds(await Utils.V(sql));
		}
		public static List<HospitalBeds> HospitalBeds_X(string sql)
		{
			return HospitalBeds(Utils.W(sql));
		}
		/// <summary>
		/// BedId is read as a string and BedLocationFK with the plain integer helper, unlike the
		/// audit columns, which use the ...Null helpers.
		/// </summary>
		public static List<HospitalBeds> HospitalBeds(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
				{
					return null;
				}

				var s = new List<HospitalBeds>();

				while (rdr.Read())
				{
					var r = new HospitalBeds
					{
						EntryID = rdr["EntryID"].GetDBInt32(),
						BedId = rdr["BedId"].GetDBString(),
						BedLocationFK = rdr["BedLocationFK"].GetDBInt32(),
						CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
						CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
						UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
						UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
						IsDeleted = rdr["IsDeleted"].GetDBBool(),
						SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
						SysRef = rdr["SysRef"].GetDBString(),
					};
					s.Add(r);
				}

				return s;
			}
		}
		public static async Task<List<HospitalityType>> HospitalityType(string sql)
		{
			return HospitalityType(await Utils.V(sql));
		}
		public static List<HospitalityType> HospitalityType_X(string sql)
		{
			return HospitalityType(Utils.W(sql));
		}
		public static List<HospitalityType> HospitalityType(SqlDataReader rdr)
		{
			using (rdr)
			{
				// Same null-reader rule as the other mappers, written on one line.
				if (rdr == null) return null;
				var s = new List<HospitalityType>();

				while (rdr.Read())
				{
					var r = new HospitalityType
					{
						EntryID = rdr["EntryID"].GetDBInt32(),
						HospitalityTypeName = rdr["HospitalityTypeName"].GetDBString(),
						CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
						CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
						UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
						UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
						IsDeleted = rdr["IsDeleted"].GetDBBool(),
						SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
					};
					s.Add(r);
				}
				return s;
			}

		}
		public static async Task<List<HospitalWards>> HospitalWards(string sql)
		{
			return HospitalWards(await Utils.V(sql));
		}
		public static List<HospitalWards> HospitalWards_X(string sql)
		{
			return HospitalWards(Utils.W(sql));
		}
		/// <summary>
		/// Maps ward rows; SectionFK and BedCapacity use the plain integer helper.
		/// </summary>
		public static List<HospitalWards> HospitalWards(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
				{
					return null;
				}

				var s = new List<HospitalWards>();

				while (rdr.Read())
				{
					// NightRatePerBed is the only value converted through the static
					// Utils.GetDBDecimalNull with an extra argument of 0 instead of an extension
					// helper; the seven amenity flags after it each go through GetDBBool.
					var r = new HospitalWards
					{
						EntryID = rdr["EntryID"].GetDBInt32(),
						SectionFK = rdr["SectionFK"].GetDBInt32(),
						WardName = rdr["WardName"].GetDBString(),
						BedCapacity = rdr["BedCapacity"].GetDBInt32(),
						NightRatePerBed = Utils.GetDBDecimalNull(rdr["NightRatePerBed"], 0),

						HasTV = rdr["HasTV"].GetDBBool(),
						HasCable = rdr["HasCable"].GetDBBool(),
						HasWifi = rdr["HasWifi"].GetDBBool(),
						HasAc = rdr["HasAc"].GetDBBool(),
						IsEnsuite = rdr["IsEnsuite"].GetDBBool(),
						HasFridge = rdr["HasFridge"].GetDBBool(),
						HasMicrowave = rdr["HasMicrowave"].GetDBBool(),
						CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
						CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
						UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
						UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
						IsDeleted = rdr["IsDeleted"].GetDBBool(),
						SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
						SysRef = rdr["SysRef"].GetDBString(),
					};
					s.Add(r);
				}

				return s;
			}
		}
		public static async Task<List<JudicialCase>> JudicialCase(string sql)
		{
			return JudicialCase(await Utils.V(sql));
		}
		public static List<JudicialCase> JudicialCase_X(string sql)
		{
			return JudicialCase(Utils.W(sql));
		}
		/// <summary>
		/// Maps case rows; CaseTypeFK uses the plain integer helper and PoliceStation the nullable
		/// one.
		/// </summary>
		public static List<JudicialCase> JudicialCase(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var s = new List<JudicialCase>();

				while (rdr.Read())
				{
					// DateFiled uses GetDBDateTime, the plain helper, while DateAssigned,
					// HearingStarted and DateResolved use GetDBDateTimeNull. ParentFK and IsAppeal
					// are copied as read, and no link to another row is made here.
					var r = new JudicialCase
					{
						EntryID = rdr["EntryID"].GetDBInt32(),
						CaseName = rdr["CaseName"].GetDBString(),
						CaseReference = rdr["CaseReference"].GetDBString(),
						CaseTypeFK = rdr["CaseTypeFK"].GetDBInt32(),
						DateFiled = rdr["DateFiled"].GetDBDateTime(),
						PoliceStation = rdr["PoliceStation"].GetDBInt32Null(),
						JudicialCourtFK = rdr["JudicialCourtFK"].GetDBInt32Null(),
						DateAssigned = rdr["DateAssigned"].GetDBDateTimeNull(),
						HearingStarted = rdr["HearingStarted"].GetDBDateTimeNull(),
						DateResolved = rdr["DateResolved"].GetDBDateTimeNull(),
						ParentFK = rdr["ParentFK"].GetDBInt32Null(),
						IsAppeal = rdr["IsAppeal"].GetDBBool(),
						CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
						CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
						UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
						UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
						IsDeleted = rdr["IsDeleted"].GetDBBool(),
						SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
						SysRef = rdr["SysRef"].GetDBString(),
					};
					s.Add(r);
				}
				return s;
			}

		}
		public static async Task<List<NoncorporateGroup>> NoncorporateGroup(string sql)
		{
			return NoncorporateGroup(await Utils.V(sql));
		}
		public static List<NoncorporateGroup> NoncorporateGroup_X(string sql)
		{
			return NoncorporateGroup(Utils.W(sql));
		}
		/// <summary>
		/// Maps group rows; ParentFK, DepartmentFK and BelongsTo are all read with GetDBInt32Null.
		/// </summary>
		public static List<NoncorporateGroup> NoncorporateGroup(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
				{
					return null;
				}

				var s = new List<NoncorporateGroup>();

				while (rdr.Read())
				{
					// MemberSql is copied as a plain string, and nothing in this mapper runs it.
					// The last four columns follow SysRef in the initializer, but because lookup
					// is by name, their position in the query does not matter.
					var r = new NoncorporateGroup
					{
						EntryID = rdr["EntryID"].GetDBInt32(),
						ParentFK = rdr["ParentFK"].GetDBInt32Null(),
						NoncorporateGroupName = rdr["NoncorporateGroupName"].GetDBString(),
						Notes = rdr["Notes"].GetDBString(),
						CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
						CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
						UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
						UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
						IsDeleted = rdr["IsDeleted"].GetDBBool(),
						SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
						SysRef = rdr["SysRef"].GetDBString(),
						DepartmentFK = rdr["DepartmentFK"].GetDBInt32Null(),
						MemberSql = rdr["MemberSql"].GetDBString(),
						Email = rdr["Email"].GetDBString(),
						BelongsTo = rdr["BelongsTo"].GetDBInt32Null(),
					};
					s.Add(r);
				}

				return s;
			}
		}
		public static async Task<List<NoncorporateGroupMembers>> NoncorporateGroupMembers(string sql)
		{
			return NoncorporateGroupMembers(await Utils.V(sql));
		}
		public static List<NoncorporateGroupMembers> NoncorporateGroupMembers_X(string sql)
		{
			return NoncorporateGroupMembers(Utils.W(sql));
		}
		/// <summary>
		/// Maps membership rows that link NoncorporateFK to NoncorporateGroupFK.
		/// </summary>
		public static List<NoncorporateGroupMembers> NoncorporateGroupMembers(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var s = new List<NoncorporateGroupMembers>();

				while (rdr.Read())
				{
					// Both foreign keys use the plain integer helper, unlike the nullable audit
					// columns.
					var r = new NoncorporateGroupMembers
					{
						EntryID = rdr["EntryID"].GetDBInt32(),
						NoncorporateFK = rdr["NoncorporateFK"].GetDBInt32(),
						NoncorporateGroupFK = rdr["NoncorporateGroupFK"].GetDBInt32(),
						CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
						CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
						UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
						UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
						IsDeleted = rdr["IsDeleted"].GetDBBool(),
						SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
						SysRef = rdr["SysRef"].GetDBString(),
					};
					s.Add(r);
				}
				return s;
			}

		}
		/// <summary>
		/// Awaits Utils.V and hands the reader to the same-named overload that takes a reader, so
		/// the reader's lifetime passes to that overload.
		/// </summary>
		public static async Task<List<NoncorporateGroupMembersManagement>> NoncorporateGroupMembersManagement(string sql)
		{
			return NoncorporateGroupMembersManagement(await Utils.V(sql));
		}
		/// <summary>
		/// Blocking variant through Utils.W, with the same handoff of the reader.
		/// </summary>
		public static List<NoncorporateGroupMembersManagement> NoncorporateGroupMembersManagement_X(string sql)
		{
			return NoncorporateGroupMembersManagement(Utils.W(sql));
		}

	}
}
