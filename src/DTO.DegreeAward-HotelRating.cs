/*
 * Turns SQL query results into lists of entity objects for degree awards, degree classes, exam
 * score grades, hotel guest bookings, booking amenities, guest registrations, guest stays, hotels,
 * hotel amenities and hotel ratings. Most entities have three entry points. An async method takes
 * SQL text, opens a connection through DbMan, maps every row and closes the connection in a
 * finally block. A method taking a SqlDataReader maps rows that were already fetched and disposes
 * the reader. A synchronous _X method passes Utils.W(sql) to that reader overload. Each row
 * becomes exactly one object, filled from named columns through Utils conversion helpers. A null
 * reader yields null, and a result with no rows yields an empty list.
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
		#region DegreeAward
		/// <summary>
		/// Builds one DegreeAward per row of a reader the caller has already executed. The caller
		/// hands over ownership: the using block disposes the reader on every exit, including the
		/// null return and any exception thrown while converting a column.
		/// </summary>
		public static List<DegreeAward> DegreeAward(SqlDataReader rdr)
		{
			// A using statement on a null reference is legal in C# and simply skips disposal,
			// which is why the null test can sit inside the block.
			using (rdr)
			{
					// A null reader gives null, not an empty list, so callers must tell "no
					// reader" apart from "no matching rows".
					if (null == rdr) return null;
					List<DegreeAward> data = new List<DegreeAward>();
					
					// Read moves to the next row and returns false after the last one, so an empty
					// result leaves the list empty. Rows are added in the order the reader
					// delivers them, so any ORDER BY in the query is preserved.
					while (rdr.Read())
					{
					// Every column is looked up by name. If the result set lacks one of these
					// columns, the SqlDataReader string indexer throws IndexOutOfRangeException
					// and no partial list is returned. Key and flag columns use helpers that take
					// a default argument (0 or false), while the audit columns use the Null
					// helpers.
					DegreeAward one = new DegreeAward()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						DegreeClassFK = Utils.GetDBInt32(rdr["DegreeClassFK"],0),
						StudentFK = Utils.GetDBInt32(rdr["StudentFK"],0),
						AcademicPeriodFK = Utils.GetDBInt32(rdr["AcademicPeriodFK"],0),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
				} // while
				// The list is returned while still inside the using block, and the reader is
				// disposed as control leaves it.
				return data;
			}
		}
		#endregion

		#region DegreeClass
		/// <summary>
		/// Runs the SQL text on a connection of its own and maps every row to a DegreeClass. The
		/// whole result is held in memory before the connection is closed, so large queries cost
		/// memory in proportion to their row count.
		/// </summary>
		public static async Task<List<DegreeClass>> DegreeClass(string sql)
		{
			// Declared as null outside the try so that the finally block can reference it even
			// when opening the connection throws before any assignment.
			SqlConnection con = null;
			// The try/finally makes the close step run on the normal return, on the null-reader
			// return and on any exception from reading or converting a column.
			try
			{
				con = await DbMan.GetOpenConnectionAsync();
				// The reader is bound to the connection opened just above, so that connection must
				// stay open until the loop below has read the last row.
				SqlDataReader rdr = await DbMan.GetDataReaderOpenConnAsync(con, sql);
				{
					// The null-reader exit still passes through the finally block, so the
					// connection is closed here too.
					if (null == rdr) return null;
					List<DegreeClass> data = new List<DegreeClass>();
					
					// Read is the synchronous SqlDataReader call, so each row fetch blocks the
					// calling thread even though the method is async.
					while (rdr.Read())
					{
					// CgpaFrom and CgpaTo are read with the nullable Int32 helper. EntryID and
					// SchoolDegreeFK instead pass 0 as their default argument.
					DegreeClass one = new DegreeClass()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						SchoolDegreeFK = Utils.GetDBInt32(rdr["SchoolDegreeFK"],0),
						DegreeClassName = Utils.GetDBString(rdr["DegreeClassName"],""),
						CgpaFrom = Utils.GetDBInt32Null(rdr["CgpaFrom"]),
						CgpaTo = Utils.GetDBInt32Null(rdr["CgpaTo"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
						} // while
					// The return value is fully built before the finally block runs, so closing
					// the connection cannot change the list already collected.
					return data;
				}
			}
			finally
			{
				// Runs after the list has been produced or an exception has been thrown. If
				// opening the connection failed, con is still null when it is passed here.
				await DbMan.CloseOpenConnAsync(con);
			}
		}

		/// <summary>
		/// Synchronous counterpart of the async DegreeClass. The call binds to the reader-taking
		/// overload below, which is why it returns a List rather than a Task. That overload
		/// disposes the reader that Utils.W(sql) yields.
		/// </summary>
		public static List<DegreeClass> DegreeClass_X(string sql)
		{
			return DegreeClass(Utils.W(sql));
		}
		/// <summary>
		/// Holds the same column-to-property mapping as the async DegreeClass, written out a second
		/// time. A column added to DegreeClass must be added in both places, or the two paths will
		/// fill the object differently.
		/// </summary>
		public static List<DegreeClass> DegreeClass(SqlDataReader rdr)
		{
			// Disposing the reader here is the only cleanup this path performs. Any connection
			// behind the reader is not touched by this method.
			using (rdr)
			{
					// Returns null for a null reader, matching the async overload's contract, so
					// _X callers see the same null-versus-empty distinction.
					if (null == rdr) return null;
					List<DegreeClass> data = new List<DegreeClass>();
					
					while (rdr.Read())
					{
					DegreeClass one = new DegreeClass()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						SchoolDegreeFK = Utils.GetDBInt32(rdr["SchoolDegreeFK"],0),
						DegreeClassName = Utils.GetDBString(rdr["DegreeClassName"],""),
						CgpaFrom = Utils.GetDBInt32Null(rdr["CgpaFrom"]),
						CgpaTo = Utils.GetDBInt32Null(rdr["CgpaTo"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
				} // while
				// Zero rows give an empty list rather than null, because the list is created
				// before the loop and only the null-reader check returns null.
				return data;
			}
		}
		#endregion

		#region ExamScoreGrade
		/// <summary>
		/// Fetches and maps exam score grade rows on its own connection, closing it once all rows
		/// are read. Each grade row carries a score range, a grade name, an optional grade point
		/// and two flags.
		/// </summary>
		public static async Task<List<ExamScoreGrade>> ExamScoreGrade(string sql)
		{
			SqlConnection con = null;
			try
			{
				con = await DbMan.GetOpenConnectionAsync();
				// Any failure to get the reader propagates out of the method after the finally
				// block has closed the connection.
				SqlDataReader rdr = await DbMan.GetDataReaderOpenConnAsync(con, sql);
				{
					if (null == rdr) return null;
					List<ExamScoreGrade> data = new List<ExamScoreGrade>();
					
					while (rdr.Read())
					{
					// ScoreFrom and ScoreTo use the byte helper with 0 as the default argument,
					// while GradePoint uses the nullable byte helper. IsFailed and IsResit are
					// separate columns, each read independently with a false default. The mapper
					// does not compare or validate the score range.
					ExamScoreGrade one = new ExamScoreGrade()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						CourseFK = Utils.GetDBInt32(rdr["CourseFK"],0),
						ScoreFrom = Utils.GetDBByte(rdr["ScoreFrom"],0),
						ScoreTo = Utils.GetDBByte(rdr["ScoreTo"],0),
						GradeName = Utils.GetDBString(rdr["GradeName"],""),
						GradePoint = Utils.GetDBByteNull(rdr["GradePoint"]),
						IsFailed = Utils.GetDBBool(rdr["IsFailed"],false),
						IsResit = Utils.GetDBBool(rdr["IsResit"],false),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
						} // while
					return data;
				}
			}
			finally
			{
				// Closing here, after the loop, keeps the connection alive for the whole read.
				await DbMan.CloseOpenConnAsync(con);
			}
		}

		/// <summary>
		/// Returns synchronously by handing the reader from Utils.W(sql) to the ExamScoreGrade
		/// overload that takes a reader and disposes it.
		/// </summary>
		public static List<ExamScoreGrade> ExamScoreGrade_X(string sql)
		{
			return ExamScoreGrade(Utils.W(sql));
		}
		/// <summary>
		/// Maps a caller-supplied reader with the same ExamScoreGrade column list as the async
		/// method. The reader is disposed on every exit.
		/// </summary>
		public static List<ExamScoreGrade> ExamScoreGrade(SqlDataReader rdr)
		{
			using (rdr)
			{
					if (null == rdr) return null;
					List<ExamScoreGrade> data = new List<ExamScoreGrade>();
					
					while (rdr.Read())
					{
					// The byte-typed score columns here must stay identical to the async overload
					// so that both paths produce the same property values.
					ExamScoreGrade one = new ExamScoreGrade()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						CourseFK = Utils.GetDBInt32(rdr["CourseFK"],0),
						ScoreFrom = Utils.GetDBByte(rdr["ScoreFrom"],0),
						ScoreTo = Utils.GetDBByte(rdr["ScoreTo"],0),
						GradeName = Utils.GetDBString(rdr["GradeName"],""),
						GradePoint = Utils.GetDBByteNull(rdr["GradePoint"]),
						IsFailed = Utils.GetDBBool(rdr["IsFailed"],false),
						IsResit = Utils.GetDBBool(rdr["IsResit"],false),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
				} // while
				return data;
			}
		}
		#endregion

		#region GuestBooking
		/// <summary>
		/// Loads guest bookings with the SQL given, on a connection opened and closed within this
		/// call. A null reader gives null and no rows gives an empty list.
		/// </summary>
		public static async Task<List<GuestBooking>> GuestBooking(string sql)
		{
			SqlConnection con = null;
			try
			{
				con = await DbMan.GetOpenConnectionAsync();
				SqlDataReader rdr = await DbMan.GetDataReaderOpenConnAsync(con, sql);
				{
					if (null == rdr) return null;
					List<GuestBooking> data = new List<GuestBooking>();
					
					while (rdr.Read())
					{
					// ExpectedCheckin and ExpectedCheckout use GetDBDateTime with no default
					// argument, unlike most helpers here, and RoomRate uses the decimal helper
					// with 0. The five period flags, IsHourly through IsAnnual, are each read
					// independently with a false default, so the mapper enforces no rule about how
					// many are set.
					GuestBooking one = new GuestBooking()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						BookedBy = Utils.GetDBInt32(rdr["BookedBy"],0),
						AdultCount = Utils.GetDBInt32(rdr["AdultCount"],0),
						ChildrenCount = Utils.GetDBInt32Null(rdr["ChildrenCount"]),
						ExpectedCheckin = Utils.GetDBDateTime(rdr["ExpectedCheckin"]),
						ExpectedCheckout = Utils.GetDBDateTime(rdr["ExpectedCheckout"]),
						RoomRate = Utils.GetDBDecimal(rdr["RoomRate"],0),
						BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
						DateCancelled = Utils.GetDBDateTimeNull(rdr["DateCancelled"]),
						Notes = Utils.GetDBString(rdr["Notes"],""),
						HotelRoomFK = Utils.GetDBInt32(rdr["HotelRoomFK"],0),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
						IsHourly = Utils.GetDBBool(rdr["IsHourly"],false),
						IsDaily = Utils.GetDBBool(rdr["IsDaily"],false),
						IsWeekly = Utils.GetDBBool(rdr["IsWeekly"],false),
						IsMonthly = Utils.GetDBBool(rdr["IsMonthly"],false),
						IsAnnual = Utils.GetDBBool(rdr["IsAnnual"],false),
					};
					data.Add(one);
						} // while
					return data;
				}
			}
			finally
			{
				// The finally block closes the connection whether the mapping loop finished or
				// threw partway through.
				await DbMan.CloseOpenConnAsync(con);
			}
		}

		/// <summary>
		/// Passes the reader that Utils.W(sql) yields to the GuestBooking reader overload and
		/// returns its list directly.
		/// </summary>
		public static List<GuestBooking> GuestBooking_X(string sql)
		{
			return GuestBooking(Utils.W(sql));
		}
		/// <summary>
		/// Reader-based mapping for GuestBooking. Its initializer must list the same columns and
		/// helpers as the async version, including the five period flags.
		/// </summary>
		public static List<GuestBooking> GuestBooking(SqlDataReader rdr)
		{
			using (rdr)
			{
					if (null == rdr) return null;
					List<GuestBooking> data = new List<GuestBooking>();
					
					while (rdr.Read())
					{
					// DateCancelled is read as a nullable date, while the expected check-in and
					// check-out dates are not.
					GuestBooking one = new GuestBooking()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						BookedBy = Utils.GetDBInt32(rdr["BookedBy"],0),
						AdultCount = Utils.GetDBInt32(rdr["AdultCount"],0),
						ChildrenCount = Utils.GetDBInt32Null(rdr["ChildrenCount"]),
						ExpectedCheckin = Utils.GetDBDateTime(rdr["ExpectedCheckin"]),
						ExpectedCheckout = Utils.GetDBDateTime(rdr["ExpectedCheckout"]),
						RoomRate = Utils.GetDBDecimal(rdr["RoomRate"],0),
						BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
						DateCancelled = Utils.GetDBDateTimeNull(rdr["DateCancelled"]),
						Notes = Utils.GetDBString(rdr["Notes"],""),
						HotelRoomFK = Utils.GetDBInt32(rdr["HotelRoomFK"],0),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
						IsHourly = Utils.GetDBBool(rdr["IsHourly"],false),
						IsDaily = Utils.GetDBBool(rdr["IsDaily"],false),
						IsWeekly = Utils.GetDBBool(rdr["IsWeekly"],false),
						IsMonthly = Utils.GetDBBool(rdr["IsMonthly"],false),
						IsAnnual = Utils.GetDBBool(rdr["IsAnnual"],false),
					};
					data.Add(one);
				} // while
				return data;
			}
		}
		#endregion

		#region GuestBookingAmenity
		/// <summary>
		/// Loads booking amenity rows on a connection of its own. The connection is released in the
		/// finally block after every row has been buffered.
		/// </summary>
		public static async Task<List<GuestBookingAmenity>> GuestBookingAmenity(string sql)
		{
			SqlConnection con = null;
			try
			{
				con = await DbMan.GetOpenConnectionAsync();
				SqlDataReader rdr = await DbMan.GetDataReaderOpenConnAsync(con, sql);
				{
					if (null == rdr) return null;
					List<GuestBookingAmenity> data = new List<GuestBookingAmenity>();
					
					while (rdr.Read())
					{
					// DateStarted uses the non-null date helper, while DateStopped uses the
					// nullable one. Quantity, BillTo and BillingServiceItemFK are optional
					// integers, and BookedBy and HotelAmenityFK default to 0.
					GuestBookingAmenity one = new GuestBookingAmenity()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						BookedBy = Utils.GetDBInt32(rdr["BookedBy"],0),
						HotelAmenityFK = Utils.GetDBInt32(rdr["HotelAmenityFK"],0),
						Quantity = Utils.GetDBInt32Null(rdr["Quantity"]),
						Notes = Utils.GetDBString(rdr["Notes"],""),
						DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
						DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
						BillTo = Utils.GetDBInt32Null(rdr["BillTo"]),
						BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
						} // while
					return data;
				}
			}
			finally
			{
				await DbMan.CloseOpenConnAsync(con);
			}
		}

		/// <summary>
		/// Synchronous path that hands the reader from Utils.W(sql) to the GuestBookingAmenity
		/// reader overload.
		/// </summary>
		public static List<GuestBookingAmenity> GuestBookingAmenity_X(string sql)
		{
			return GuestBookingAmenity(Utils.W(sql));
		}
		/// <summary>
		/// Maps a caller-supplied reader into GuestBookingAmenity objects and disposes the reader
		/// on every exit.
		/// </summary>
		public static List<GuestBookingAmenity> GuestBookingAmenity(SqlDataReader rdr)
		{
			using (rdr)
			{
					if (null == rdr) return null;
					List<GuestBookingAmenity> data = new List<GuestBookingAmenity>();
					
					while (rdr.Read())
					{
					GuestBookingAmenity one = new GuestBookingAmenity()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						BookedBy = Utils.GetDBInt32(rdr["BookedBy"],0),
						HotelAmenityFK = Utils.GetDBInt32(rdr["HotelAmenityFK"],0),
						Quantity = Utils.GetDBInt32Null(rdr["Quantity"]),
						Notes = Utils.GetDBString(rdr["Notes"],""),
						DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
						DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
						BillTo = Utils.GetDBInt32Null(rdr["BillTo"]),
						BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
				} // while
				return data;
			}
		}
		#endregion

		#region GuestRegistration
		/// <summary>
		/// Loads guest registrations, each one linked to a booking through GuestBookingFK, by
		/// running the SQL given on a fresh connection that is closed afterwards.
		/// </summary>
		public static async Task<List<GuestRegistration>> GuestRegistration(string sql)
		{
			SqlConnection con = null;
			try
			{
				con = await DbMan.GetOpenConnectionAsync();
				SqlDataReader rdr = await DbMan.GetDataReaderOpenConnAsync(con, sql);
				{
					if (null == rdr) return null;
					List<GuestRegistration> data = new List<GuestRegistration>();
					
					while (rdr.Read())
					{
					// Guest and GuestBookingFK default to 0 through their helpers.
					// GuestIdentification and BillTo are read as nullable integers.
					GuestRegistration one = new GuestRegistration()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						GuestBookingFK = Utils.GetDBInt32(rdr["GuestBookingFK"],0),
						Guest = Utils.GetDBInt32(rdr["Guest"],0),
						GuestIdentification = Utils.GetDBInt32Null(rdr["GuestIdentification"]),
						BillTo = Utils.GetDBInt32Null(rdr["BillTo"]),
						Notes = Utils.GetDBString(rdr["Notes"],""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
						} // while
					return data;
				}
			}
			finally
			{
				await DbMan.CloseOpenConnAsync(con);
			}
		}

		/// <summary>
		/// Binds to the GuestRegistration reader overload, so the caller gets the list without
		/// awaiting.
		/// </summary>
		public static List<GuestRegistration> GuestRegistration_X(string sql)
		{
			return GuestRegistration(Utils.W(sql));
		}
		/// <summary>
		/// Reader-based GuestRegistration mapping. Its column list must stay in step with the async
		/// version.
		/// </summary>
		public static List<GuestRegistration> GuestRegistration(SqlDataReader rdr)
		{
			using (rdr)
			{
					if (null == rdr) return null;
					List<GuestRegistration> data = new List<GuestRegistration>();
					
					while (rdr.Read())
					{
					GuestRegistration one = new GuestRegistration()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						GuestBookingFK = Utils.GetDBInt32(rdr["GuestBookingFK"],0),
						Guest = Utils.GetDBInt32(rdr["Guest"],0),
						GuestIdentification = Utils.GetDBInt32Null(rdr["GuestIdentification"]),
						BillTo = Utils.GetDBInt32Null(rdr["BillTo"]),
						Notes = Utils.GetDBString(rdr["Notes"],""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
				} // while
				return data;
			}
		}
		#endregion

		#region GuestStay
		/// <summary>
		/// Loads guest stays on a connection of its own. A stay references a registration and a
		/// room.
		/// </summary>
		public static async Task<List<GuestStay>> GuestStay(string sql)
		{
			SqlConnection con = null;
			try
			{
				con = await DbMan.GetOpenConnectionAsync();
				SqlDataReader rdr = await DbMan.GetDataReaderOpenConnAsync(con, sql);
				{
					if (null == rdr) return null;
					List<GuestStay> data = new List<GuestStay>();
					
					while (rdr.Read())
					{
					// Checkin uses the non-null date helper and Checkout the nullable one.
					// RoomRate here is read with the nullable Int32 helper, so the property
					// receives an int? value, unlike the decimal RoomRate in GuestBooking.
					GuestStay one = new GuestStay()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						GuestRegistrationFK = Utils.GetDBInt32(rdr["GuestRegistrationFK"],0),
						HotelRoomFK = Utils.GetDBInt32(rdr["HotelRoomFK"],0),
						Checkin = Utils.GetDBDateTime(rdr["Checkin"]),
						RoomRate = Utils.GetDBInt32Null(rdr["RoomRate"]),
						Checkout = Utils.GetDBDateTimeNull(rdr["Checkout"]),
						IsExtendedCheckout = Utils.GetDBBool(rdr["IsExtendedCheckout"],false),
						BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
						BillTo = Utils.GetDBInt32Null(rdr["BillTo"]),
						Notes = Utils.GetDBString(rdr["Notes"],""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
						} // while
					return data;
				}
			}
			finally
			{
				await DbMan.CloseOpenConnAsync(con);
			}
		}

		/// <summary>
		/// Hands the reader that Utils.W(sql) yields to the GuestStay reader overload.
		/// </summary>
		public static List<GuestStay> GuestStay_X(string sql)
		{
			return GuestStay(Utils.W(sql));
		}
		/// <summary>
		/// Maps a reader into GuestStay objects and disposes it. An empty reader gives an empty
		/// list.
		/// </summary>
		public static List<GuestStay> GuestStay(SqlDataReader rdr)
		{
			using (rdr)
			{
					if (null == rdr) return null;
					List<GuestStay> data = new List<GuestStay>();
					
					while (rdr.Read())
					{
					// IsExtendedCheckout defaults to false through its helper. Its placement
					// between Checkout and BillingServiceItemFK must match the async overload only
					// in the set of columns, because every value is looked up by name, not by
					// position.
					GuestStay one = new GuestStay()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						GuestRegistrationFK = Utils.GetDBInt32(rdr["GuestRegistrationFK"],0),
						HotelRoomFK = Utils.GetDBInt32(rdr["HotelRoomFK"],0),
						Checkin = Utils.GetDBDateTime(rdr["Checkin"]),
						RoomRate = Utils.GetDBInt32Null(rdr["RoomRate"]),
						Checkout = Utils.GetDBDateTimeNull(rdr["Checkout"]),
						IsExtendedCheckout = Utils.GetDBBool(rdr["IsExtendedCheckout"],false),
						BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
						BillTo = Utils.GetDBInt32Null(rdr["BillTo"]),
						Notes = Utils.GetDBString(rdr["Notes"],""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
				} // while
				return data;
			}
		}
		#endregion

		#region Hotel
		/// <summary>
		/// Loads hotels through a connection that is opened for this call and closed in finally.
		/// </summary>
		public static async Task<List<Hotel>> Hotel(string sql)
		{
			SqlConnection con = null;
			try
			{
				con = await DbMan.GetOpenConnectionAsync();
				SqlDataReader rdr = await DbMan.GetDataReaderOpenConnAsync(con, sql);
				{
					if (null == rdr) return null;
					List<Hotel> data = new List<Hotel>();
					
					while (rdr.Read())
					{
					// AddressLocationFK and HotelOwnerFK default to 0, while RoomCapacity and
					// DepartmentFK are nullable. DepartmentFK is read after the audit columns, but
					// column lookup is by name, so its order in the SELECT does not matter.
					Hotel one = new Hotel()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						HotelName = Utils.GetDBString(rdr["HotelName"],""),
						AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"],0),
						HotelOwnerFK = Utils.GetDBInt32(rdr["HotelOwnerFK"],0),
						RoomCapacity = Utils.GetDBInt32Null(rdr["RoomCapacity"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
						DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
					};
					data.Add(one);
						} // while
					return data;
				}
			}
			finally
			{
				await DbMan.CloseOpenConnAsync(con);
			}
		}

		/// <summary>
		/// Synchronous hotel loader that delegates to the reader overload with the reader from
		/// Utils.W(sql).
		/// </summary>
		public static List<Hotel> Hotel_X(string sql)
		{
			return Hotel(Utils.W(sql));
		}
		/// <summary>
		/// Maps a caller-supplied reader into Hotel objects, disposing it when done.
		/// </summary>
		public static List<Hotel> Hotel(SqlDataReader rdr)
		{
			using (rdr)
			{
					if (null == rdr) return null;
					List<Hotel> data = new List<Hotel>();
					
					while (rdr.Read())
					{
					Hotel one = new Hotel()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						HotelName = Utils.GetDBString(rdr["HotelName"],""),
						AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"],0),
						HotelOwnerFK = Utils.GetDBInt32(rdr["HotelOwnerFK"],0),
						RoomCapacity = Utils.GetDBInt32Null(rdr["RoomCapacity"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
						DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
					};
					data.Add(one);
				} // while
				return data;
			}
		}
		#endregion

		#region HotelAmenity
		/// <summary>
		/// Loads hotel amenities, with their quantities and rate columns, on a fresh connection
		/// that is closed after all rows are read.
		/// </summary>
		public static async Task<List<HotelAmenity>> HotelAmenity(string sql)
		{
			SqlConnection con = null;
			try
			{
				con = await DbMan.GetOpenConnectionAsync();
				SqlDataReader rdr = await DbMan.GetDataReaderOpenConnAsync(con, sql);
				{
					if (null == rdr) return null;
					List<HotelAmenity> data = new List<HotelAmenity>();
					
					while (rdr.Read())
					{
					// The five rate columns use GetDBDecimalNull, which is called with a second
					// argument of 0 here. IsRoomAmenity defaults to false, and MinimumHours,
					// Quantity and Capacity are nullable integers.
					HotelAmenity one = new HotelAmenity()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						HotelFK = Utils.GetDBInt32(rdr["HotelFK"],0),
						AmenityFK = Utils.GetDBInt32(rdr["AmenityFK"],0),
						Capacity = Utils.GetDBInt32Null(rdr["Capacity"]),
						DateSupplied = Utils.GetDBDateTimeNull(rdr["DateSupplied"]),
						DateRemoved = Utils.GetDBDateTimeNull(rdr["DateRemoved"]),
						Notes = Utils.GetDBString(rdr["Notes"],""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
						Quantity = Utils.GetDBInt32Null(rdr["Quantity"]),
						NameOrSerialNo = Utils.GetDBString(rdr["NameOrSerialNo"],""),
						IsRoomAmenity = Utils.GetDBBool(rdr["IsRoomAmenity"],false),
						HourlyRate = Utils.GetDBDecimalNull(rdr["HourlyRate"],0),
						DailyRate = Utils.GetDBDecimalNull(rdr["DailyRate"],0),
						WeeklyRate = Utils.GetDBDecimalNull(rdr["WeeklyRate"],0),
						MonthlyRate = Utils.GetDBDecimalNull(rdr["MonthlyRate"],0),
						AnnualRate = Utils.GetDBDecimalNull(rdr["AnnualRate"],0),
						MinimumHours = Utils.GetDBInt32Null(rdr["MinimumHours"]),
					};
					data.Add(one);
						} // while
					return data;
				}
			}
			finally
			{
				await DbMan.CloseOpenConnAsync(con);
			}
		}

		/// <summary>
		/// Passes the reader that Utils.W(sql) yields to the HotelAmenity reader overload and
		/// returns the list synchronously.
		/// </summary>
		public static List<HotelAmenity> HotelAmenity_X(string sql)
		{
			return HotelAmenity(Utils.W(sql));
		}
		/// <summary>
		/// Reader-based HotelAmenity mapping. The rate and date columns must match the async
		/// version exactly.
		/// </summary>
		public static List<HotelAmenity> HotelAmenity(SqlDataReader rdr)
		{
			using (rdr)
			{
					if (null == rdr) return null;
					List<HotelAmenity> data = new List<HotelAmenity>();
					
					while (rdr.Read())
					{
					HotelAmenity one = new HotelAmenity()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						HotelFK = Utils.GetDBInt32(rdr["HotelFK"],0),
						AmenityFK = Utils.GetDBInt32(rdr["AmenityFK"],0),
						Capacity = Utils.GetDBInt32Null(rdr["Capacity"]),
						DateSupplied = Utils.GetDBDateTimeNull(rdr["DateSupplied"]),
						DateRemoved = Utils.GetDBDateTimeNull(rdr["DateRemoved"]),
						Notes = Utils.GetDBString(rdr["Notes"],""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
						Quantity = Utils.GetDBInt32Null(rdr["Quantity"]),
						NameOrSerialNo = Utils.GetDBString(rdr["NameOrSerialNo"],""),
						IsRoomAmenity = Utils.GetDBBool(rdr["IsRoomAmenity"],false),
						HourlyRate = Utils.GetDBDecimalNull(rdr["HourlyRate"],0),
						DailyRate = Utils.GetDBDecimalNull(rdr["DailyRate"],0),
						WeeklyRate = Utils.GetDBDecimalNull(rdr["WeeklyRate"],0),
						MonthlyRate = Utils.GetDBDecimalNull(rdr["MonthlyRate"],0),
						AnnualRate = Utils.GetDBDecimalNull(rdr["AnnualRate"],0),
						MinimumHours = Utils.GetDBInt32Null(rdr["MinimumHours"]),
					};
					data.Add(one);
				} // while
				return data;
			}
		}
		#endregion

		#region HotelRating
		/// <summary>
		/// Loads hotel ratings on a connection of its own. RatingScore and RatedBy default to 0,
		/// and RatingDate uses the non-null date helper.
		/// </summary>
		public static async Task<List<HotelRating>> HotelRating(string sql)
		{
			SqlConnection con = null;
			try
			{
				con = await DbMan.GetOpenConnectionAsync();
				SqlDataReader rdr = await DbMan.GetDataReaderOpenConnAsync(con, sql);
				{
					if (null == rdr) return null;
					List<HotelRating> data = new List<HotelRating>();
					
					while (rdr.Read())
					{
					// Each rating row maps to one HotelRating, with Notes defaulting to an empty
					// string through its helper.
					HotelRating one = new HotelRating()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
						HotelFK = Utils.GetDBInt32(rdr["HotelFK"],0),
						RatingScore = Utils.GetDBInt32(rdr["RatingScore"],0),
						Notes = Utils.GetDBString(rdr["Notes"],""),
						RatingDate = Utils.GetDBDateTime(rdr["RatingDate"]),
						RatedBy = Utils.GetDBInt32(rdr["RatedBy"],0),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
						SysRef = Utils.GetDBString(rdr["SysRef"],""),
					};
					data.Add(one);
						} // while
					return data;
				}
			}
			finally
			{
				// The connection is closed after the ratings are buffered, or after an exception.
				await DbMan.CloseOpenConnAsync(con);
			}
		}

		/// <summary>
		/// The argument is the reader from Utils.W(sql), so the call binds to the HotelRating
		/// overload that takes a reader and returns a list, not to the async method above.
		/// </summary>
		public static List<HotelRating> HotelRating_X(string sql)
		{
			return HotelRating(Utils.W(sql));
		}
		#endregion

	}

} // end of namespace
