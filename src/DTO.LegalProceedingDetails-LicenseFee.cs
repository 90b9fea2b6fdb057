using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
#region LegalProceedingDetails
		/// <summary>
		/// Materialises every row of the reader into a list and disposes the reader when done, so
		/// the caller must not read from it afterwards. Returns null rather than an empty list when
		/// the reader itself is null; a reader with no rows gives an empty list.
		/// </summary>
		public static List<LegalProceedingDetails> LegalProceedingDetails(SqlDataReader rdr)
		{
			// The using block runs before the null check, which is legal because using on a null
			// reference simply skips disposal. This also means any reader passed in is closed on
			// every exit path, including an exception thrown by a column lookup.
			using (rdr)
			{
				// A null reader is how a failed or absent query reaches this point, so callers
				// must test for null as well as for an empty list.
				if (rdr == null)
					return null;

				List<LegalProceedingDetails> s = new List<LegalProceedingDetails>();
				while (rdr.Read())
				{
				    // Each column is looked up by name, so a query that omits any of these columns
				    // throws when the first row is read. Non-nullable fields fall back to the
				    // default given here when the column holds a database null, so a zero key or
				    // false flag may mean the value was missing.
				    LegalProceedingDetails ba = new LegalProceedingDetails
				    { 
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						LegalProceedingFK = Utils.GetDBInt32(rdr["LegalProceedingFK"], 0), 
						HearingDate = Utils.GetDBDateTime(rdr["HearingDate"]), 
						NextAdjournedDate = Utils.GetDBDateTimeNull(rdr["NextAdjournedDate"]), 
						IsConcluded = Utils.GetDBBool(rdr["IsConcluded"], false), 
						Notes = Utils.GetDBString(rdr["Notes"], ""), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
					};

					s.Add(ba);
				}

				return s;
			}
		}
#endregion

#region LegalProceedingParty
		/// <summary>
		/// Async wrapper: awaits the reader from Utils.WAsync and hands it to the reader overload,
		/// which disposes it. The awaited reader is fully read synchronously after the await.
		/// </summary>
		#if REPEAT // built in DTO.LicenseApplication-LeaveUtilization.cs
		public static async Task<List<LegalProceedingParty>> LegalProceedingParty(string sql)
		{
			return LegalProceedingParty(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Synchronous twin of the async overload. It needs the _X suffix because it would
		/// otherwise clash with the async method, which has the same name and parameter list.
		/// </summary>
		public static List<LegalProceedingParty> LegalProceedingParty_X(string sql)
		{
			return LegalProceedingParty(Utils.W(sql));
		}

		/// <summary>
		/// Same contract as the other reader overloads: null in gives null out, the reader is
		/// always disposed, and missing columns throw.
		/// </summary>
		public static List<LegalProceedingParty> LegalProceedingParty(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<LegalProceedingParty> s = new List<LegalProceedingParty>();
				while (rdr.Read())
				{
				    // Party and LegalProceedingRoleFK default to 0 on a database null, so a 0 here
				    // cannot be told apart from a stored 0.
				    LegalProceedingParty ba = new LegalProceedingParty
				    { 
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						LegalProceedingFK = Utils.GetDBInt32(rdr["LegalProceedingFK"], 0), 
						Party = Utils.GetDBInt32(rdr["Party"], 0), 
						LegalProceedingRoleFK = Utils.GetDBInt32(rdr["LegalProceedingRoleFK"], 0), 
						SendNotification = Utils.GetDBBool(rdr["SendNotification"], false), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
					};

					s.Add(ba);
				}

				return s;
			}
		}
#endregion

#region LegalProceedingRole
		/// <summary>
		/// Async loader for roles; the result is null when Utils.WAsync yields no reader.
		/// </summary>
		#if REPEAT // built in DTO.LicenseApplication-LeaveUtilization.cs
		public static async Task<List<LegalProceedingRole>> LegalProceedingRole(string sql)
		{
			return LegalProceedingRole(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// The _X suffix separates this blocking version from the async method of the same name and
		/// signature.
		/// </summary>
		public static List<LegalProceedingRole> LegalProceedingRole_X(string sql)
		{
			return LegalProceedingRole(Utils.W(sql));
		}

		public static List<LegalProceedingRole> LegalProceedingRole(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<LegalProceedingRole> s = new List<LegalProceedingRole>();
				while (rdr.Read())
				{
				    // This shape has no SysRef column, so queries for it need not select one;
				    // adding the field later requires every query feeding this method to return
				    // it.
				    LegalProceedingRole ba = new LegalProceedingRole
				    { 
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						LegalProceedingRoleName = Utils.GetDBString(rdr["LegalProceedingRoleName"], ""), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
					};

					s.Add(ba);
				}

				return s;
			}
		}
#endregion

#region LicenseApplication
		/// <summary>
		/// Async loader for licence applications; callers should expect null as well as an empty
		/// list.
		/// </summary>
		#if REPEAT // built in DTO.LicenseApplication-LeaveUtilization.cs
		public static async Task<List<LicenseApplication>> LicenseApplication(string sql)
		{
			return LicenseApplication(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking counterpart named with _X so it does not collide with the async overload.
		/// </summary>
		public static List<LicenseApplication> LicenseApplication_X(string sql)
		{
			return LicenseApplication(Utils.W(sql));
		}

		public static List<LicenseApplication> LicenseApplication(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<LicenseApplication> s = new List<LicenseApplication>();
				while (rdr.Read())
				{
				    // LicenseStartDate is read with the non-null date reader while the other dates
				    // are nullable, so a row with no start date depends on how Utils.GetDBDateTime
				    // treats a database null. ApplicantFK and LicensedCustomerFK default to 0 when
				    // null.
				    LicenseApplication ba = new LicenseApplication
				    { 
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						LicensedCustomerFK = Utils.GetDBInt32(rdr["LicensedCustomerFK"], 0), 
						LicenseStartDate = Utils.GetDBDateTime(rdr["LicenseStartDate"]), 
						LicenseEndDate = Utils.GetDBDateTimeNull(rdr["LicenseEndDate"]), 
						ActualStartDate = Utils.GetDBDateTimeNull(rdr["ActualStartDate"]), 
						IsApproved = Utils.GetDBBool(rdr["IsApproved"], false), 
						DateApproved = Utils.GetDBDateTimeNull(rdr["DateApproved"]), 
						ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]), 
						IsListed = Utils.GetDBBool(rdr["IsListed"], false), 
						ProfessionalMembershipCorporateFK = Utils.GetDBInt32Null(rdr["ProfessionalMembershipCorporateFK"]), 
						ProfessionalMembershipNoncorporateFK = Utils.GetDBInt32Null(rdr["ProfessionalMembershipNoncorporateFK"]), 
						BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]), 
						Notes = Utils.GetDBString(rdr["Notes"], ""), 
						ApplicantFK = Utils.GetDBInt32(rdr["ApplicantFK"], 0), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
					};

					s.Add(ba);
				}

				return s;
			}
		}
#endregion

#region LicenseApplicationAddress
		/// <summary>
		/// Async loader for application addresses.
		/// </summary>
		#if REPEAT // built in DTO.LicenseApplication-LeaveUtilization.cs
		public static async Task<List<LicenseApplicationAddress>> LicenseApplicationAddress(string sql)
		{
			return LicenseApplicationAddress(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking counterpart; same naming reason as the other _X methods.
		/// </summary>
		public static List<LicenseApplicationAddress> LicenseApplicationAddress_X(string sql)
		{
			return LicenseApplicationAddress(Utils.W(sql));
		}

		public static List<LicenseApplicationAddress> LicenseApplicationAddress(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<LicenseApplicationAddress> s = new List<LicenseApplicationAddress>();
				while (rdr.Read())
				{
				    // StaffCount is nullable, so an unknown staff count stays null instead of
				    // becoming 0.
				    LicenseApplicationAddress ba = new LicenseApplicationAddress
				    { 
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						LicenseApplicationFK = Utils.GetDBInt32(rdr["LicenseApplicationFK"], 0), 
						AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0), 
						IsActive = Utils.GetDBBool(rdr["IsActive"], false), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
						StaffCount = Utils.GetDBInt32Null(rdr["StaffCount"]), 
					};

					s.Add(ba);
				}

				return s;
			}
		}
#endregion

#region LicenseApplicationAttachment
		/// <summary>
		/// Async loader for application attachments.
		/// </summary>
		#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
		public static async Task<List<LicenseApplicationAttachment>> LicenseApplicationAttachment(string sql)
		{
			return LicenseApplicationAttachment(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking counterpart to the async attachment loader.
		/// </summary>
		public static List<LicenseApplicationAttachment> LicenseApplicationAttachment_X(string sql)
		{
			return LicenseApplicationAttachment(Utils.W(sql));
		}

		public static List<LicenseApplicationAttachment> LicenseApplicationAttachment(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<LicenseApplicationAttachment> s = new List<LicenseApplicationAttachment>();
				while (rdr.Read())
				{
				    // FileSize and AttachmentType are nullable, while text fields such as Filename
				    // and MimeType fall back to an empty string, so a null and an empty value read
				    // the same.
				    LicenseApplicationAttachment ba = new LicenseApplicationAttachment
				    { 
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						LicenseApplicationFK = Utils.GetDBInt32(rdr["LicenseApplicationFK"], 0), 
						Filename = Utils.GetDBString(rdr["Filename"], ""), 
						FileSize = Utils.GetDBInt32Null(rdr["FileSize"]), 
						MimeType = Utils.GetDBString(rdr["MimeType"], ""), 
						Notes = Utils.GetDBString(rdr["Notes"], ""), 
						AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
					};

					s.Add(ba);
				}

				return s;
			}
		}
#endregion

#region LicenseApplicationAttachmentType
		/// <summary>
		/// Async loader for attachment types.
		/// </summary>
		#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
		public static async Task<List<LicenseApplicationAttachmentType>> LicenseApplicationAttachmentType(string sql)
		{
			return LicenseApplicationAttachmentType(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking counterpart to the async attachment type loader.
		/// </summary>
		public static List<LicenseApplicationAttachmentType> LicenseApplicationAttachmentType_X(string sql)
		{
			return LicenseApplicationAttachmentType(Utils.W(sql));
		}

		public static List<LicenseApplicationAttachmentType> LicenseApplicationAttachmentType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<LicenseApplicationAttachmentType> s = new List<LicenseApplicationAttachmentType>();
				while (rdr.Read())
				{
				    // Like LegalProceedingRole this shape carries no SysRef, so its queries need
				    // not select that column.
				    LicenseApplicationAttachmentType ba = new LicenseApplicationAttachmentType
				    { 
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						LicenseApplicationAttachmentTypeName = Utils.GetDBString(rdr["LicenseApplicationAttachmentTypeName"], ""), 
						IsRequired = Utils.GetDBBool(rdr["IsRequired"], false), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
					};

					s.Add(ba);
				}

				return s;
			}
		}
#endregion

#region LicenseApplicationOfficers
		/// <summary>
		/// Async loader for application officers.
		/// </summary>
		#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
		public static async Task<List<LicenseApplicationOfficers>> LicenseApplicationOfficers(string sql)
		{
			return LicenseApplicationOfficers(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking counterpart to the async officer loader.
		/// </summary>
		public static List<LicenseApplicationOfficers> LicenseApplicationOfficers_X(string sql)
		{
			return LicenseApplicationOfficers(Utils.W(sql));
		}

		public static List<LicenseApplicationOfficers> LicenseApplicationOfficers(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<LicenseApplicationOfficers> s = new List<LicenseApplicationOfficers>();
				while (rdr.Read())
				{
				    // The office flags are read independently, so one row may set several of them
				    // or none; each defaults to false when null.
				    LicenseApplicationOfficers ba = new LicenseApplicationOfficers
				    { 
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						LicenseApplicationFK = Utils.GetDBInt32(rdr["LicenseApplicationFK"], 0), 
						Officer = Utils.GetDBInt32(rdr["Officer"], 0), 
						DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]), 
						DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]), 
						IsChairmanPresident = Utils.GetDBBool(rdr["IsChairmanPresident"], false), 
						IsMdCeo = Utils.GetDBBool(rdr["IsMdCeo"], false), 
						IsCfo = Utils.GetDBBool(rdr["IsCfo"], false), 
						IsCto = Utils.GetDBBool(rdr["IsCto"], false), 
						IsCoySec = Utils.GetDBBool(rdr["IsCoySec"], false), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
					};

					s.Add(ba);
				}

				return s;
			}
		}
#endregion

#region LicenseApplicationProcessing
		/// <summary>
		/// Async loader for processing steps.
		/// </summary>
		#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
		public static async Task<List<LicenseApplicationProcessing>> LicenseApplicationProcessing(string sql)
		{
			return LicenseApplicationProcessing(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking counterpart to the async processing step loader.
		/// </summary>
		public static List<LicenseApplicationProcessing> LicenseApplicationProcessing_X(string sql)
		{
			return LicenseApplicationProcessing(Utils.W(sql));
		}

		public static List<LicenseApplicationProcessing> LicenseApplicationProcessing(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<LicenseApplicationProcessing> s = new List<LicenseApplicationProcessing>();
				while (rdr.Read())
				{
				    // DateCompleted is nullable, so an open step keeps a null completion date
				    // while DateStarted must be present.
				    LicenseApplicationProcessing ba = new LicenseApplicationProcessing
				    { 
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						LicenseApplicationFK = Utils.GetDBInt32(rdr["LicenseApplicationFK"], 0), 
						LicenseApplicationProcessingActionFK = Utils.GetDBInt32(rdr["LicenseApplicationProcessingActionFK"], 0), 
						ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0), 
						DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]), 
						DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]), 
						Notes = Utils.GetDBString(rdr["Notes"], ""), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
					};

					s.Add(ba);
				}

				return s;
			}
		}
#endregion

#region LicenseApplicationProcessingAction
		/// <summary>
		/// Async loader for processing action definitions.
		/// </summary>
		#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
		public static async Task<List<LicenseApplicationProcessingAction>> LicenseApplicationProcessingAction(string sql)
		{
			return LicenseApplicationProcessingAction(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking counterpart to the async processing action loader.
		/// </summary>
		public static List<LicenseApplicationProcessingAction> LicenseApplicationProcessingAction_X(string sql)
		{
			return LicenseApplicationProcessingAction(Utils.W(sql));
		}

		public static List<LicenseApplicationProcessingAction> LicenseApplicationProcessingAction(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<LicenseApplicationProcessingAction> s = new List<LicenseApplicationProcessingAction>();
				while (rdr.Read())
				{
				    // SortOrder is read as a string, so ordering by it compares text; for example
				    // "10" sorts before "9". ParentFK is nullable, which allows top-level actions
				    // with no parent.
				    LicenseApplicationProcessingAction ba = new LicenseApplicationProcessingAction
				    { 
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0), 
						ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]), 
						ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0), 
						ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""), 
						ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0), 
						DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0), 
						SortOrder = Utils.GetDBString(rdr["SortOrder"], ""), 
						IsRequired = Utils.GetDBBool(rdr["IsRequired"], false), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
					};

					s.Add(ba);
				}

				return s;
			}
		}
#endregion

#region LicenseFee
		/// <summary>
		/// Async loader for licence fees; it relies on a reader overload for LicenseFee declared in
		/// another part of this partial class.
		/// </summary>
		#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
		public static async Task<List<LicenseFee>> LicenseFee(string sql)
		{
			return LicenseFee(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking counterpart to the async fee loader.
		/// </summary>
		public static List<LicenseFee> LicenseFee_X(string sql)
		{
			return LicenseFee(Utils.W(sql));
		}
#endregion


	}
}
