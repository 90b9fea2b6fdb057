using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{

	   /// <summary>
	   /// This is the asynchronous entry point. It awaits the reader and then hands it to the
	   /// reader-based overload. That overload disposes the reader itself, so the using here
	   /// disposes it a second time. Both disposals target the same object and run in the same
	   /// order on every path.
	   /// </summary>
	   public static async Task<List<EmployeeTerminated>> EmployeeTerminated(String sql)
       {
           using (var rdr = await Utils.V(sql))
               return EmployeeTerminated(rdr);
       }
	   /// <summary>
	   /// This synchronous twin goes through Utils.W instead of Utils.V. It returns exactly what
	   /// the reader-based overload returns for that reader, including null.
	   /// </summary>
	   public static List<EmployeeTerminated> EmployeeTerminated_X(String sql)
       {
           return EmployeeTerminated(Utils.W(sql));
       }
       /// <summary>
       /// This maps every row of the reader into an EmployeeTerminated record, in the order the
       /// rows arrive. Duplicate rows are kept as separate records and nothing is de-duplicated.
       /// </summary>
       public static List<EmployeeTerminated> EmployeeTerminated(SqlDataReader rdr)
       {
           // The reader is disposed here whatever the outcome, so a caller must not use it after
           // this returns. That includes an early null return, a normal end, and an exception
           // thrown from a column lookup mid-loop. A using block over a null reference is legal in
           // C# and simply skips the dispose call, which is why the null check can sit inside it.
           using (rdr)
           {
               // A null reader gives null, not an empty list. Callers must tell "no reader" (null)
               // apart from "query returned no rows" (an empty list), and every other mapper in
               // this class follows the same rule.
               if (rdr == null)
                   return null;

               var rows = new List<EmployeeTerminated>();
               // This loop runs synchronously even when reached from the async overload. Rows are
               // pulled with blocking Read calls, so only the step that produces the reader is
               // awaited.
               while (rdr.Read())
               {
                   // Columns are looked up by name through the reader indexer, so a column absent
                   // from the result set throws IndexOutOfRangeException and ends the whole call.
                   // The SQL passed in must therefore select every column named below.
                   // Non-nullable targets get the stated default when the value is null: 0 for
                   // ints and longs, an empty string for strings, false for bools. Only the audit
                   // columns and a few optional ones keep null.
                   var rec = new EmployeeTerminated
                   {
                       
                       /* EmployeeTerminated */

					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0) /* DataType: Int_, Indexed: False */ ,
					EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0) /* DataType: Int_, Indexed: False */ ,
					DateTerminated = Utils.GetDBDateTime(rdr["DateTerminated"]) /* DataType: DateTime, Indexed: False */ ,
					TerminationTypeFK = Utils.GetDBInt32(rdr["TerminationTypeFK"], 0) /* DataType: Int_, Indexed: False */ ,
					Notes = Utils.GetDBString(rdr["Notes"], "") /* DataType: String, Indexed: False */ ,
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]) /* DataType: Int_, Indexed: False */ ,
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]) /* DataType: Int_, Indexed: False */ ,
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false) /* DataType: Boolean, Indexed: False */ ,
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0) /* DataType: Long, Indexed: False */ ,
					SysRef = Utils.GetDBString(rdr["SysRef"], "") /* DataType: String, Indexed: False */ 
									
                    };

                    // Each record is appended as soon as its row is read. If a later row throws,
                    // the list built so far is lost, because it is only returned after the loop
                    // ends.
                    rows.Add(rec);
                }

                // An empty result set reaches this point with zero rows and returns an empty list,
                // not null.
                return rows;
            }
        }

	   /// <summary>
	   /// This is the async variant for EmployeeVehicle rows. The reader it awaits is disposed both
	   /// here and in the mapper below.
	   /// </summary>
	   public static async Task<List<EmployeeVehicle>> EmployeeVehicle(String sql)
       {
           using (var rdr = await Utils.V(sql))
               return EmployeeVehicle(rdr);
       }
	   public static List<EmployeeVehicle> EmployeeVehicle_X(String sql)
       {
           return EmployeeVehicle(Utils.W(sql));
       }
       /// <summary>
       /// This maps vehicle assignment rows. EndDate stays nullable, so an open assignment keeps
       /// null rather than a default date. StartDate goes through the non-null helper.
       /// </summary>
       public static List<EmployeeVehicle> EmployeeVehicle(SqlDataReader rdr)
       {
           // The reader is disposed on every exit path, including the null return that follows.
           using (rdr)
           {
               if (rdr == null)
                   return null;

               var rows = new List<EmployeeVehicle>();
               while (rdr.Read())
               {
                   var rec = new EmployeeVehicle
                   {
                       
                       /* EmployeeVehicle */

					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0) /* DataType: Int_, Indexed: False */ ,
					VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0) /* DataType: Int_, Indexed: False */ ,
					EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0) /* DataType: Int_, Indexed: False */ ,
					StartDate = Utils.GetDBDateTime(rdr["StartDate"]) /* DataType: DateTime, Indexed: False */ ,
					EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]) /* DataType: DateTime, Indexed: False */ ,
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]) /* DataType: Int_, Indexed: False */ ,
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]) /* DataType: Int_, Indexed: False */ ,
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false) /* DataType: Boolean, Indexed: False */ ,
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0) /* DataType: Long, Indexed: False */ ,
					SysRef = Utils.GetDBString(rdr["SysRef"], "") /* DataType: String, Indexed: False */ 
									
                    };

                    rows.Add(rec);
                }

                return rows;
            }
        }

	   /// <summary>
	   /// This is the async variant for EmployeeVehicleAttachment. It uses the same pattern as the
	   /// other loaders.
	   /// </summary>
	   public static async Task<List<EmployeeVehicleAttachment>> EmployeeVehicleAttachment(String sql)
       {
           using (var rdr = await Utils.V(sql))
               return EmployeeVehicleAttachment(rdr);
       }
	   public static List<EmployeeVehicleAttachment> EmployeeVehicleAttachment_X(String sql)
       {
           return EmployeeVehicleAttachment(Utils.W(sql));
       }
       /// <summary>
       /// This maps attachment rows. FileSize and AttachmentType stay nullable, while Filename,
       /// MimeType and Notes fall back to an empty string.
       /// </summary>
       public static List<EmployeeVehicleAttachment> EmployeeVehicleAttachment(SqlDataReader rdr)
       {
           using (rdr)
           {
               if (rdr == null)
                   return null;

               var rows = new List<EmployeeVehicleAttachment>();
               while (rdr.Read())
               {
                   var rec = new EmployeeVehicleAttachment
                   {
                       
                       /* EmployeeVehicleAttachment */

					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0) /* DataType: Int_, Indexed: False */ ,
					EmployeeVehicleFK = Utils.GetDBInt32(rdr["EmployeeVehicleFK"], 0) /* DataType: Int_, Indexed: False */ ,
					Filename = Utils.GetDBString(rdr["Filename"], "") /* DataType: String, Indexed: False */ ,
					FileSize = Utils.GetDBInt32Null(rdr["FileSize"]) /* DataType: Int_, Indexed: False */ ,
					MimeType = Utils.GetDBString(rdr["MimeType"], "") /* DataType: String, Indexed: False */ ,
					Notes = Utils.GetDBString(rdr["Notes"], "") /* DataType: String, Indexed: False */ ,
					AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]) /* DataType: Int_, Indexed: False */ ,
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]) /* DataType: Int_, Indexed: False */ ,
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]) /* DataType: Int_, Indexed: False */ ,
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false) /* DataType: Boolean, Indexed: False */ ,
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0) /* DataType: Long, Indexed: False */ ,
					SysRef = Utils.GetDBString(rdr["SysRef"], "") /* DataType: String, Indexed: False */ 
									
                    };

                    rows.Add(rec);
                }

                return rows;
            }
        }

	   /// <summary>
	   /// This is the async variant for EmployeeVehicleAttachmentType lookups.
	   /// </summary>
	   public static async Task<List<EmployeeVehicleAttachmentType>> EmployeeVehicleAttachmentType(String sql)
       {
           using (var rdr = await Utils.V(sql))
               return EmployeeVehicleAttachmentType(rdr);
       }
	   public static List<EmployeeVehicleAttachmentType> EmployeeVehicleAttachmentType_X(String sql)
       {
           return EmployeeVehicleAttachmentType(Utils.W(sql));
       }
       /// <summary>
       /// This maps attachment type rows. Unlike most mappers here, it reads no SysRef column, so
       /// the query for it does not need to return one.
       /// </summary>
       public static List<EmployeeVehicleAttachmentType> EmployeeVehicleAttachmentType(SqlDataReader rdr)
       {
           using (rdr)
           {
               if (rdr == null)
                   return null;

               var rows = new List<EmployeeVehicleAttachmentType>();
               while (rdr.Read())
               {
                   var rec = new EmployeeVehicleAttachmentType
                   {
                       
                       /* EmployeeVehicleAttachmentType */

					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0) /* DataType: Int_, Indexed: False */ ,
					VehicleAttachmentTypeName = Utils.GetDBString(rdr["VehicleAttachmentTypeName"], "") /* DataType: String, Indexed: False */ ,
					IsRequired = Utils.GetDBBool(rdr["IsRequired"], false) /* DataType: Boolean, Indexed: False */ ,
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]) /* DataType: Int_, Indexed: False */ ,
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]) /* DataType: Int_, Indexed: False */ ,
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false) /* DataType: Boolean, Indexed: False */ ,
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0) /* DataType: Long, Indexed: False */ 
									
                    };

                    rows.Add(rec);
                }

                return rows;
            }
        }

	   /// <summary>
	   /// This is the async variant for EmploymentApplication rows.
	   /// </summary>
	   public static async Task<List<EmploymentApplication>> EmploymentApplication(String sql)
       {
           using (var rdr = await Utils.V(sql))
               return EmploymentApplication(rdr);
       }
	   public static List<EmploymentApplication> EmploymentApplication_X(String sql)
       {
           return EmploymentApplication(Utils.W(sql));
       }
       /// <summary>
       /// This maps application rows. DateAccepted and DateRejected stay nullable, so both can be
       /// null at once for an undecided application. Notes is read after SysRef here, but column
       /// order in the query does not matter because lookups are by name.
       /// </summary>
       public static List<EmploymentApplication> EmploymentApplication(SqlDataReader rdr)
       {
           using (rdr)
           {
               if (rdr == null)
                   return null;

               var rows = new List<EmploymentApplication>();
               while (rdr.Read())
               {
                   var rec = new EmploymentApplication
                   {
                       
                       /* EmploymentApplication */

					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0) /* DataType: Int_, Indexed: False */ ,
					VacancyFK = Utils.GetDBInt32(rdr["VacancyFK"], 0) /* DataType: Int_, Indexed: False */ ,
					NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0) /* DataType: Int_, Indexed: False */ ,
					CoverLetter = Utils.GetDBString(rdr["CoverLetter"], "") /* DataType: String, Indexed: False */ ,
					DateAccepted = Utils.GetDBDateTimeNull(rdr["DateAccepted"]) /* DataType: DateTime, Indexed: False */ ,
					DateRejected = Utils.GetDBDateTimeNull(rdr["DateRejected"]) /* DataType: DateTime, Indexed: False */ ,
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]) /* DataType: Int_, Indexed: False */ ,
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]) /* DataType: Int_, Indexed: False */ ,
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false) /* DataType: Boolean, Indexed: False */ ,
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0) /* DataType: Long, Indexed: False */ ,
					SysRef = Utils.GetDBString(rdr["SysRef"], "") /* DataType: String, Indexed: False */ ,
					Notes = Utils.GetDBString(rdr["Notes"], "") /* DataType: String, Indexed: False */ 
									
                    };

                    rows.Add(rec);
                }

                return rows;
            }
        }

	   /// <summary>
	   /// This is the async variant for EnvironmentalNuisanceComplaint rows.
	   /// </summary>
	   public static async Task<List<EnvironmentalNuisanceComplaint>> EnvironmentalNuisanceComplaint(String sql)
       {
           using (var rdr = await Utils.V(sql))
               return EnvironmentalNuisanceComplaint(rdr);
       }
	   public static List<EnvironmentalNuisanceComplaint> EnvironmentalNuisanceComplaint_X(String sql)
       {
           return EnvironmentalNuisanceComplaint(Utils.W(sql));
       }
       /// <summary>
       /// This maps complaint rows. AmountDue goes through the nullable decimal helper, which also
       /// takes 0.0M as a second argument. BookedBy, ReportedBy, DueDate and BillDetailsFK stay
       /// nullable.
       /// </summary>
       public static List<EnvironmentalNuisanceComplaint> EnvironmentalNuisanceComplaint(SqlDataReader rdr)
       {
           using (rdr)
           {
               if (rdr == null)
                   return null;

               var rows = new List<EnvironmentalNuisanceComplaint>();
               while (rdr.Read())
               {
                   var rec = new EnvironmentalNuisanceComplaint
                   {
                       
                       /* EnvironmentalNuisanceComplaint */

					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0) /* DataType: Int_, Indexed: False */ ,
					NuisanceBy = Utils.GetDBInt32(rdr["NuisanceBy"], 0) /* DataType: Int_, Indexed: False */ ,
					NuisanceTypeFK = Utils.GetDBInt32(rdr["NuisanceTypeFK"], 0) /* DataType: Int_, Indexed: False */ ,
					ViolationDate = Utils.GetDBDateTime(rdr["ViolationDate"]) /* DataType: DateTime, Indexed: False */ ,
					BookedBy = Utils.GetDBInt32Null(rdr["BookedBy"]) /* DataType: Int_, Indexed: False */ ,
					ReportedBy = Utils.GetDBInt32Null(rdr["ReportedBy"]) /* DataType: Int_, Indexed: False */ ,
					AmountDue = Utils.GetDBDecimalNull(rdr["AmountDue"], 0.0M) /* DataType: Decimal, Indexed: False */ ,
					DueDate = Utils.GetDBDateTimeNull(rdr["DueDate"]) /* DataType: DateTime, Indexed: False */ ,
					BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]) /* DataType: Int_, Indexed: False */ ,
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]) /* DataType: Int_, Indexed: False */ ,
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]) /* DataType: Int_, Indexed: False */ ,
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false) /* DataType: Boolean, Indexed: False */ ,
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0) /* DataType: Long, Indexed: False */ ,
					SysRef = Utils.GetDBString(rdr["SysRef"], "") /* DataType: String, Indexed: False */ 
									
                    };

                    rows.Add(rec);
                }

                return rows;
            }
        }

	   /// <summary>
	   /// This is the async variant for EnvironmentalNuisanceComplaintAttachment rows.
	   /// </summary>
	   #if REPEAT // built in DTO.EnvironmentalNuisanceComplaintAttachment-FilingType.cs
	   public static async Task<List<EnvironmentalNuisanceComplaintAttachment>> EnvironmentalNuisanceComplaintAttachment(String sql)
       {
           using (var rdr = await Utils.V(sql))
               return EnvironmentalNuisanceComplaintAttachment(rdr);
       }
	   #endif
	   public static List<EnvironmentalNuisanceComplaintAttachment> EnvironmentalNuisanceComplaintAttachment_X(String sql)
       {
           return EnvironmentalNuisanceComplaintAttachment(Utils.W(sql));
       }
       /// <summary>
       /// This maps complaint attachment rows. The shape matches the vehicle attachment mapper,
       /// except that the parent key is EnvironmentalNuisanceComplaintFK.
       /// </summary>
       public static List<EnvironmentalNuisanceComplaintAttachment> EnvironmentalNuisanceComplaintAttachment(SqlDataReader rdr)
       {
           using (rdr)
           {
               if (rdr == null)
                   return null;

               var rows = new List<EnvironmentalNuisanceComplaintAttachment>();
               while (rdr.Read())
               {
                   var rec = new EnvironmentalNuisanceComplaintAttachment
                   {
                       
                       /* EnvironmentalNuisanceComplaintAttachment */

					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0) /* DataType: Int_, Indexed: False */ ,
					EnvironmentalNuisanceComplaintFK = Utils.GetDBInt32(rdr["EnvironmentalNuisanceComplaintFK"], 0) /* DataType: Int_, Indexed: False */ ,
					Filename = Utils.GetDBString(rdr["Filename"], "") /* DataType: String, Indexed: False */ ,
					FileSize = Utils.GetDBInt32Null(rdr["FileSize"]) /* DataType: Int_, Indexed: False */ ,
					MimeType = Utils.GetDBString(rdr["MimeType"], "") /* DataType: String, Indexed: False */ ,
					Notes = Utils.GetDBString(rdr["Notes"], "") /* DataType: String, Indexed: False */ ,
					AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]) /* DataType: Int_, Indexed: False */ ,
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]) /* DataType: Int_, Indexed: False */ ,
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]) /* DataType: Int_, Indexed: False */ ,
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false) /* DataType: Boolean, Indexed: False */ ,
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0) /* DataType: Long, Indexed: False */ ,
					SysRef = Utils.GetDBString(rdr["SysRef"], "") /* DataType: String, Indexed: False */ 
									
                    };

                    rows.Add(rec);
                }

                return rows;
            }
        }

	   /// <summary>
	   /// This is the async variant for EnvironmentalNuisanceComplaintAttachmentType lookups.
	   /// </summary>
	   #if REPEAT // built in DTO.EnvironmentalNuisanceComplaintAttachment-FilingType.cs
	   public static async Task<List<EnvironmentalNuisanceComplaintAttachmentType>> EnvironmentalNuisanceComplaintAttachmentType(String sql)
       {
           using (var rdr = await Utils.V(sql))
               return EnvironmentalNuisanceComplaintAttachmentType(rdr);
       }
	   #endif
	   public static List<EnvironmentalNuisanceComplaintAttachmentType> EnvironmentalNuisanceComplaintAttachmentType_X(String sql)
       {
           return EnvironmentalNuisanceComplaintAttachmentType(Utils.W(sql));
       }
       /// <summary>
       /// This maps complaint attachment type rows. Like the vehicle attachment type mapper, it
       /// reads no SysRef column.
       /// </summary>
       public static List<EnvironmentalNuisanceComplaintAttachmentType> EnvironmentalNuisanceComplaintAttachmentType(SqlDataReader rdr)
       {
           using (rdr)
           {
               if (rdr == null)
                   return null;

               var rows = new List<EnvironmentalNuisanceComplaintAttachmentType>();
               while (rdr.Read())
               {
                   var rec = new EnvironmentalNuisanceComplaintAttachmentType
                   {
                       
                       /* EnvironmentalNuisanceComplaintAttachmentType */

					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0) /* DataType: Int_, Indexed: False */ ,
					EnvironmentalNuisanceComplaintAttachmentTypeName = Utils.GetDBString(rdr["EnvironmentalNuisanceComplaintAttachmentTypeName"], "") /* DataType: String, Indexed: False */ ,
					IsRequired = Utils.GetDBBool(rdr["IsRequired"], false) /* DataType: Boolean, Indexed: False */ ,
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]) /* DataType: Int_, Indexed: False */ ,
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]) /* DataType: Int_, Indexed: False */ ,
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false) /* DataType: Boolean, Indexed: False */ ,
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0) /* DataType: Long, Indexed: False */ 
									
                    };

                    rows.Add(rec);
                }

                return rows;
            }
        }

	   /// <summary>
	   /// This is the async variant for ErrorLogging rows.
	   /// </summary>
	   #if REPEAT // built in DTO.EnvironmentalNuisanceComplaintAttachment-FilingType.cs
	   public static async Task<List<ErrorLogging>> ErrorLogging(String sql)
       {
           using (var rdr = await Utils.V(sql))
               return ErrorLogging(rdr);
       }
	   #endif
	   public static List<ErrorLogging> ErrorLogging_X(String sql)
       {
           return ErrorLogging(Utils.W(sql));
       }
       /// <summary>
       /// This maps error log rows. Errordate goes through the non-null date helper, while
       /// DateResolved stays null until the error is resolved.
       /// </summary>
       public static List<ErrorLogging> ErrorLogging(SqlDataReader rdr)
       {
           using (rdr)
           {
               if (rdr == null)
                   return null;

               var rows = new List<ErrorLogging>();
               while (rdr.Read())
               {
                   var rec = new ErrorLogging
                   {
                       
                       /* ErrorLogging */

					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0) /* DataType: Int_, Indexed: False */ ,
					UserDataFK = Utils.GetDBInt32(rdr["UserDataFK"], 0) /* DataType: Int_, Indexed: False */ ,
					Errordate = Utils.GetDBDateTime(rdr["Errordate"]) /* DataType: DateTime, Indexed: False */ ,
					MenuName = Utils.GetDBString(rdr["MenuName"], "") /* DataType: String, Indexed: False */ ,
					ErrorMessage = Utils.GetDBString(rdr["ErrorMessage"], "") /* DataType: String, Indexed: False */ ,
					DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]) /* DataType: DateTime, Indexed: False */ ,
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]) /* DataType: Int_, Indexed: False */ ,
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]) /* DataType: Int_, Indexed: False */ ,
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false) /* DataType: Boolean, Indexed: False */ ,
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0) /* DataType: Long, Indexed: False */ ,
					SysRef = Utils.GetDBString(rdr["SysRef"], "") /* DataType: String, Indexed: False */ 
									
                    };

                    rows.Add(rec);
                }

                return rows;
            }
        }

	   /// <summary>
	   /// This is the async variant for Events rows.
	   /// </summary>
	   #if REPEAT // built in DTO.EnvironmentalNuisanceComplaintAttachment-FilingType.cs
	   public static async Task<List<Events>> Events(String sql)
       {
           using (var rdr = await Utils.V(sql))
               return Events(rdr);
       }
	   #endif
	   public static List<Events> Events_X(String sql)
       {
           return Events(Utils.W(sql));
       }
       /// <summary>
       /// This maps event rows. Only EntryID, EventName and the audit columns are read, and SysRef
       /// is not among them.
       /// </summary>
       public static List<Events> Events(SqlDataReader rdr)
       {
           using (rdr)
           {
               // This is the same null-reader rule as the other mappers: it returns null, never an
               // empty list.
               if (rdr == null)
                   return null;

               var rows = new List<Events>();
               while (rdr.Read())
               {
                   var rec = new Events
                   {
                       
                       /* Events */

					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0) /* DataType: Int_, Indexed: False */ ,
					EventName = Utils.GetDBString(rdr["EventName"], "") /* DataType: String, Indexed: False */ ,
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]) /* DataType: Int_, Indexed: False */ ,
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]) /* DataType: Int_, Indexed: False */ ,
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]) /* DataType: DateTime, Indexed: False */ ,
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false) /* DataType: Boolean, Indexed: False */ ,
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0) /* DataType: Long, Indexed: False */ 
									
                    };

                    rows.Add(rec);
                }

                return rows;
            }
        }

	   /// <summary>
	   /// This is the async variant for EventsActivity. It hands the awaited reader to the
	   /// EventsActivity overload that takes a reader, and disposes the reader once more after that
	   /// overload returns.
	   /// </summary>
	   #if REPEAT // built in DTO.EnvironmentalNuisanceComplaintAttachment-FilingType.cs
	   public static async Task<List<EventsActivity>> EventsActivity(String sql)
       {
           using (var rdr = await Utils.V(sql))
               return EventsActivity(rdr);
       }
	   #endif
	   /// <summary>
	   /// This is the synchronous variant for EventsActivity. It passes the result of Utils.W
	   /// straight to the reader-based overload, so its null and empty results follow that
	   /// overload.
	   /// </summary>
	   public static List<EventsActivity> EventsActivity_X(String sql)
       {
           return EventsActivity(Utils.W(sql));
       }
	}
}
