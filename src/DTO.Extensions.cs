using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models {
	public static partial class DTO {
		 #region cp.TitleDocValidationAppnProcessing
		/// <summary>
		/// Maps every row of the reader into a TitleDocValidationAppnProcessing record, one record
		/// per row in the order the query returns them. The reader is consumed and disposed here,
		/// so the caller must not read from it or reuse it afterwards.
		/// </summary>
		public static List<TitleDocValidationAppnProcessing> TitleDocValidationAppnProcessing(SqlDataReader rdr) {
		    // The using block owns the reader and closes it on every exit path, including an
		    // exception thrown while a column is converted. A null reader is allowed here because
		    // using skips disposal when the value is null.
		    using (rdr) {
		        // A null reader gives null, not an empty list. Callers can therefore tell "no
		        // reader was produced" (null) apart from "the query matched no rows" (empty list),
		        // and must check for null before iterating.
		        if (rdr == null) return null;
		        // The list is filled completely before the reader is disposed. Returning a lazy
		        // sequence instead would read from a closed reader.
		        List<TitleDocValidationAppnProcessing> s = new List<TitleDocValidationAppnProcessing>();
		        while (rdr.Read()) {
		            // Audit and row-version columns are read through thCol, and entity-specific
		            // columns through Cols. A NULL in a non-nullable column becomes its default
		            // (0, "", false), so a 0 foreign key can mean either a NULL or a stored zero.
		            // Only the *Null getters keep NULL distinct.
		            TitleDocValidationAppnProcessing ba = new TitleDocValidationAppnProcessing() {
		                	EntryID                          = Utils.GetDBInt32(rdr[thCol.EntryID], 0)
		                	,TitleDocValidationAppnFK         = Utils.GetDBInt32(rdr[Models.TitleDocValidationAppnProcessing.Cols.TitleDocValidationAppnFK], 0)
		                	,TitleDocValidationAppnProcessingActionFK = Utils.GetDBInt32(rdr[Models.TitleDocValidationAppnProcessing.Cols.TitleDocValidationAppnProcessingActionFK], 0)
		                	,ActionBy                         = Utils.GetDBInt32(rdr[Models.TitleDocValidationAppnProcessing.Cols.ActionBy], 0)
		                	,DateStarted                      = Utils.GetDBDateTime(rdr[Models.TitleDocValidationAppnProcessing.Cols.DateStarted])
		                	,DateCompleted                    = Utils.GetDBDateTimeNull(rdr[Models.TitleDocValidationAppnProcessing.Cols.DateCompleted])
		                	,Notes                            = Utils.GetDBString(rdr[Models.TitleDocValidationAppnProcessing.Cols.Notes], "")
		                	,CreatedBy                        = Utils.GetDBInt32Null(rdr[thCol.CreatedBy])
		                	,CreatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.CreatedOn])
		                	,UpdatedBy                        = Utils.GetDBInt32Null(rdr[thCol.UpdatedBy])
		                	,UpdatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.UpdatedOn])
		                	,IsDeleted                        = Utils.GetDBBool(rdr[thCol.IsDeleted], false)
		                	,SysRowVersion                   = Utils.GetDBInt64(rdr[thCol.SysRowVersion], 0)
		                	,SysRef                           = Utils.GetDBString(rdr[thCol.SysRef], "")
		               };
		            s.Add(ba);
		       }
		       // The list is returned inside the using block, so the reader is still open while
		       // the last row is mapped and is closed just before control leaves.
		       return s;
		   }
		}
		#endregion cp.TitleDocValidationAppnProcessing (TitleDocValidationAppnProcessing)

		 #region cp.TitleDocValidationAppnProcessingAction
		/// <summary>
		/// The async form only awaits obtaining the reader. Row mapping then runs synchronously on
		/// the continuation through the reader overload below. If no reader comes back, the result
		/// is null, as in that overload.
		/// </summary>
		#if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
		public static async Task<List<TitleDocValidationAppnProcessingAction>> TitleDocValidationAppnProcessingAction(string sql) {
		    return TitleDocValidationAppnProcessingAction(await DAL.RdrAsync(sql));
		}
		#endif
		/// <summary>
		/// Synchronous counterpart to the async overload above. It passes whatever Utils.W returns
		/// for the query text straight to the reader overload, so it follows the same null and
		/// empty rules.
		/// </summary>
		public static List<TitleDocValidationAppnProcessingAction> TitleDocValidationAppnProcessingAction_X(string sql) {
		    return TitleDocValidationAppnProcessingAction(Utils.W(sql));
		}
		/// <summary>
		/// Same contract as the other reader mappers: it takes ownership of the reader, gives null
		/// for a null reader and an empty list for no rows. ParentFK stays nullable so top-level
		/// actions keep a NULL parent rather than 0. SortOrder is read as a string, so ordering by
		/// it compares text: "10" sorts before "9".
		/// </summary>
		public static List<TitleDocValidationAppnProcessingAction> TitleDocValidationAppnProcessingAction(SqlDataReader rdr) {
		    using (rdr) {
		        // A null result means there was no reader, which is distinct from an empty list.
		        if (rdr == null) return null;
		        List<TitleDocValidationAppnProcessingAction> s = new List<TitleDocValidationAppnProcessingAction>();
		        while (rdr.Read()) {
		            TitleDocValidationAppnProcessingAction ba = new TitleDocValidationAppnProcessingAction() {
		                	EntryID                          = Utils.GetDBInt32(rdr[thCol.EntryID], 0)
		                	,ProcessingActionFK               = Utils.GetDBInt32(rdr[Models.TitleDocValidationAppnProcessingAction.Cols.ProcessingActionFK], 0)
		                	,ParentFK                         = Utils.GetDBInt32Null(rdr[thCol.ParentFK])
		                	,ActionBy                         = Utils.GetDBInt32(rdr[Models.TitleDocValidationAppnProcessingAction.Cols.ActionBy], 0)
		                	,ActionRequired                   = Utils.GetDBString(rdr[Models.TitleDocValidationAppnProcessingAction.Cols.ActionRequired], "")
		                	,ExpectedDuration                 = Utils.GetDBInt32(rdr[Models.TitleDocValidationAppnProcessingAction.Cols.ExpectedDuration], 0)
		                	,DurationUnit                     = Utils.GetDBInt32(rdr[Models.TitleDocValidationAppnProcessingAction.Cols.DurationUnit], 0)
		                	,SortOrder                        = Utils.GetDBString(rdr[Models.TitleDocValidationAppnProcessingAction.Cols.SortOrder], "")
		                	,IsRequired                       = Utils.GetDBBool(rdr[Models.TitleDocValidationAppnProcessingAction.Cols.IsRequired], false)
		                	,CreatedBy                        = Utils.GetDBInt32Null(rdr[thCol.CreatedBy])
		                	,CreatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.CreatedOn])
		                	,UpdatedBy                        = Utils.GetDBInt32Null(rdr[thCol.UpdatedBy])
		                	,UpdatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.UpdatedOn])
		                	,IsDeleted                        = Utils.GetDBBool(rdr[thCol.IsDeleted], false)
		                	,SysRowVersion                   = Utils.GetDBInt64(rdr[thCol.SysRowVersion], 0)
		                	,SysRef                           = Utils.GetDBString(rdr[thCol.SysRef], "")
		               };
		            s.Add(ba);
		       }
		       return s;
		   }
		}
		#endregion cp.TitleDocValidationAppnProcessingAction (TitleDocValidationAppnProcessingAction)

		 #region cp.TitleDocValidationAppnProcessingException
		/// <summary>
		/// Async wrapper: only obtaining the reader is awaited, and mapping then runs
		/// synchronously.
		/// </summary>
		#if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
		public static async Task<List<TitleDocValidationAppnProcessingException>> TitleDocValidationAppnProcessingException(string sql) {
		    return TitleDocValidationAppnProcessingException(await DAL.RdrAsync(sql));
		}
		#endif
		public static List<TitleDocValidationAppnProcessingException> TitleDocValidationAppnProcessingException_X(string sql) {
		    return TitleDocValidationAppnProcessingException(Utils.W(sql));
		}
		/// <summary>
		/// Maps exception rows. DateResolved stays nullable, so an unresolved exception has null
		/// here, while DateRaised uses the non-null getter.
		/// </summary>
		public static List<TitleDocValidationAppnProcessingException> TitleDocValidationAppnProcessingException(SqlDataReader rdr) {
		    using (rdr) {
		        // A null result means there was no reader, which is distinct from an empty list.
		        if (rdr == null) return null;
		        List<TitleDocValidationAppnProcessingException> s = new List<TitleDocValidationAppnProcessingException>();
		        while (rdr.Read()) {
		            TitleDocValidationAppnProcessingException ba = new TitleDocValidationAppnProcessingException() {
		                	EntryID                          = Utils.GetDBInt32(rdr[thCol.EntryID], 0)
		                	,TitleDocValidationAppnFK         = Utils.GetDBInt32(rdr[Models.TitleDocValidationAppnProcessingException.Cols.TitleDocValidationAppnFK], 0)
		                	,ExceptionTypeFK                  = Utils.GetDBInt32(rdr[Models.TitleDocValidationAppnProcessingException.Cols.ExceptionTypeFK], 0)
		                	,DateRaised                       = Utils.GetDBDateTime(rdr[Models.TitleDocValidationAppnProcessingException.Cols.DateRaised])
		                	,DateResolved                     = Utils.GetDBDateTimeNull(rdr[Models.TitleDocValidationAppnProcessingException.Cols.DateResolved])
		                	,ExceptionNotes                   = Utils.GetDBString(rdr[Models.TitleDocValidationAppnProcessingException.Cols.ExceptionNotes], "")
		                	,ResolutionNotes                  = Utils.GetDBString(rdr[Models.TitleDocValidationAppnProcessingException.Cols.ResolutionNotes], "")
		                	,CreatedBy                        = Utils.GetDBInt32Null(rdr[thCol.CreatedBy])
		                	,CreatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.CreatedOn])
		                	,UpdatedBy                        = Utils.GetDBInt32Null(rdr[thCol.UpdatedBy])
		                	,UpdatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.UpdatedOn])
		                	,IsDeleted                        = Utils.GetDBBool(rdr[thCol.IsDeleted], false)
		                	,SysRowVersion                   = Utils.GetDBInt64(rdr[thCol.SysRowVersion], 0)
		                	,SysRef                           = Utils.GetDBString(rdr[thCol.SysRef], "")
		               };
		            s.Add(ba);
		       }
		       return s;
		   }
		}
		#endregion cp.TitleDocValidationAppnProcessingException (TitleDocValidationAppnProcessingException)

		 #region cp.BankGroup
		/// <summary>
		/// Async wrapper: only obtaining the reader is awaited, and mapping then runs
		/// synchronously.
		/// </summary>
		#if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
		public static async Task<List<BankGroup>> BankGroup(string sql) {
		    return BankGroup(await DAL.RdrAsync(sql));
		}
		#endif
		public static List<BankGroup> BankGroup_X(string sql) {
		    return BankGroup(Utils.W(sql));
		}
		/// <summary>
		/// Maps bank group rows. ParentFK keeps NULL as null, so a group without a parent is not
		/// confused with parent 0.
		/// </summary>
		public static List<BankGroup> BankGroup(SqlDataReader rdr) {
		    using (rdr) {
		        // A null result means there was no reader, which is distinct from an empty list.
		        if (rdr == null) return null;
		        List<BankGroup> s = new List<BankGroup>();
		        while (rdr.Read()) {
		            BankGroup ba = new BankGroup() {
		                	EntryID                          = Utils.GetDBInt32(rdr[thCol.EntryID], 0)
		                	,ParentFK                         = Utils.GetDBInt32Null(rdr[thCol.ParentFK])
		                	,BankGroupName                    = Utils.GetDBString(rdr[Models.BankGroup.Cols.BankGroupName], "")
		                	,Notes                            = Utils.GetDBString(rdr[Models.BankGroup.Cols.Notes], "")
		                	,CreatedBy                        = Utils.GetDBInt32Null(rdr[thCol.CreatedBy])
		                	,CreatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.CreatedOn])
		                	,UpdatedBy                        = Utils.GetDBInt32Null(rdr[thCol.UpdatedBy])
		                	,UpdatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.UpdatedOn])
		                	,IsDeleted                        = Utils.GetDBBool(rdr[thCol.IsDeleted], false)
		                	,SysRowVersion                   = Utils.GetDBInt64(rdr[thCol.SysRowVersion], 0)
		                	,SysRef                           = Utils.GetDBString(rdr[thCol.SysRef], "")
		               };
		            s.Add(ba);
		       }
		       return s;
		   }
		}
		#endregion cp.BankGroup (BankGroup)

		 #region cp.BankGroupMembers
		/// <summary>
		/// Async wrapper: only obtaining the reader is awaited, and mapping then runs
		/// synchronously.
		/// </summary>
		#if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
		public static async Task<List<BankGroupMembers>> BankGroupMembers(string sql) {
		    return BankGroupMembers(await DAL.RdrAsync(sql));
		}
		#endif
		public static List<BankGroupMembers> BankGroupMembers_X(string sql) {
		    return BankGroupMembers(Utils.W(sql));
		}
		/// <summary>
		/// Maps membership rows, each linking one BankFK to one BankGroupFK. A NULL in either key
		/// becomes 0, and duplicate pairs are kept as separate records.
		/// </summary>
		public static List<BankGroupMembers> BankGroupMembers(SqlDataReader rdr) {
		    using (rdr) {
		        // A null result means there was no reader, which is distinct from an empty list.
		        if (rdr == null) return null;
		        List<BankGroupMembers> s = new List<BankGroupMembers>();
		        while (rdr.Read()) {
		            BankGroupMembers ba = new BankGroupMembers() {
		                	EntryID                          = Utils.GetDBInt32(rdr[thCol.EntryID], 0)
		                	,BankFK                           = Utils.GetDBInt32(rdr[Models.BankGroupMembers.Cols.BankFK], 0)
		                	,BankGroupFK                      = Utils.GetDBInt32(rdr[Models.BankGroupMembers.Cols.BankGroupFK], 0)
		                	,CreatedBy                        = Utils.GetDBInt32Null(rdr[thCol.CreatedBy])
		                	,CreatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.CreatedOn])
		                	,UpdatedBy                        = Utils.GetDBInt32Null(rdr[thCol.UpdatedBy])
		                	,UpdatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.UpdatedOn])
		                	,IsDeleted                        = Utils.GetDBBool(rdr[thCol.IsDeleted], false)
		                	,SysRowVersion                   = Utils.GetDBInt64(rdr[thCol.SysRowVersion], 0)
		                	,SysRef                           = Utils.GetDBString(rdr[thCol.SysRef], "")
		               };
		            s.Add(ba);
		       }
		       return s;
		   }
		}
		#endregion cp.BankGroupMembers (BankGroupMembers)

		 #region cp.DeploymentHours
		/// <summary>
		/// Async wrapper: only obtaining the reader is awaited, and mapping then runs
		/// synchronously.
		/// </summary>
		#if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
		public static async Task<List<DeploymentHours>> DeploymentHours(string sql) {
		    return DeploymentHours(await DAL.RdrAsync(sql));
		}
		#endif
		public static List<DeploymentHours> DeploymentHours_X(string sql) {
		    return DeploymentHours(Utils.W(sql));
		}
		/// <summary>
		/// Maps monthly hours rows. pYear is read as Int16 and pMonth and the hour counts as Byte,
		/// so each hour figure must fit 0 to 255. Example: 22 working days at 8 hours is 176, which
		/// fits, while a value of 300 would not. The three overtime figures stay nullable, so "not
		/// recorded" (null) differs from 0 hours. Only the weekday normal hours default to 0.
		/// </summary>
		public static List<DeploymentHours> DeploymentHours(SqlDataReader rdr) {
		    using (rdr) {
		        // A null result means there was no reader, which is distinct from an empty list.
		        if (rdr == null) return null;
		        List<DeploymentHours> s = new List<DeploymentHours>();
		        while (rdr.Read()) {
		            DeploymentHours ba = new DeploymentHours() {
		                	EntryID                          = Utils.GetDBInt32(rdr[thCol.EntryID], 0)
		                	,DeploymentFK                     = Utils.GetDBInt32(rdr[Models.DeploymentHours.Cols.DeploymentFK], 0)
		                	,pYear                            = Utils.GetDBInt16(rdr[Models.DeploymentHours.Cols.pYear], 0)
		                	,pMonth                           = Utils.GetDBByte(rdr[Models.DeploymentHours.Cols.pMonth], 0)
		                	,WeekdayNormalHoursWorked         = Utils.GetDBByte(rdr[Models.DeploymentHours.Cols.WeekdayNormalHoursWorked], 0)
		                	,WeekdayOvertimeHoursWorked       = Utils.GetDBByteNull(rdr[Models.DeploymentHours.Cols.WeekdayOvertimeHoursWorked])
		                	,WeekendOvertimeHoursWorked       = Utils.GetDBByteNull(rdr[Models.DeploymentHours.Cols.WeekendOvertimeHoursWorked])
		                	,HolidayOvertimeHoursWorked       = Utils.GetDBByteNull(rdr[Models.DeploymentHours.Cols.HolidayOvertimeHoursWorked])
		                	,ApprovedBy                       = Utils.GetDBInt32Null(rdr[Models.DeploymentHours.Cols.ApprovedBy])
		                	,Notes                            = Utils.GetDBString(rdr[Models.DeploymentHours.Cols.Notes], "")
		                	,CreatedBy                        = Utils.GetDBInt32Null(rdr[thCol.CreatedBy])
		                	,CreatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.CreatedOn])
		                	,UpdatedBy                        = Utils.GetDBInt32Null(rdr[thCol.UpdatedBy])
		                	,UpdatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.UpdatedOn])
		                	,IsDeleted                        = Utils.GetDBBool(rdr[thCol.IsDeleted], false)
		                	,SysRowVersion                   = Utils.GetDBInt64(rdr[thCol.SysRowVersion], 0)
		                	,SysRef                           = Utils.GetDBString(rdr[thCol.SysRef], "")
		               };
		            s.Add(ba);
		       }
		       return s;
		   }
		}
		#endregion cp.DeploymentHours (DeploymentHours)

		 #region cp.EmployeePromotionsProcessing
		/// <summary>
		/// Async wrapper: only obtaining the reader is awaited, and mapping then runs
		/// synchronously.
		/// </summary>
		#if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
		public static async Task<List<EmployeePromotionsProcessing>> EmployeePromotionsProcessing(string sql) {
		    return EmployeePromotionsProcessing(await DAL.RdrAsync(sql));
		}
		#endif
		public static List<EmployeePromotionsProcessing> EmployeePromotionsProcessing_X(string sql) {
		    return EmployeePromotionsProcessing(Utils.W(sql));
		}
		/// <summary>
		/// Maps promotion processing steps. DateStarted uses the non-null getter, while
		/// DateCompleted keeps NULL, so an unfinished step has a null completion date.
		/// </summary>
		public static List<EmployeePromotionsProcessing> EmployeePromotionsProcessing(SqlDataReader rdr) {
		    using (rdr) {
		        // A null result means there was no reader, which is distinct from an empty list.
		        if (rdr == null) return null;
		        List<EmployeePromotionsProcessing> s = new List<EmployeePromotionsProcessing>();
		        while (rdr.Read()) {
		            EmployeePromotionsProcessing ba = new EmployeePromotionsProcessing() {
		                	EntryID                          = Utils.GetDBInt32(rdr[thCol.EntryID], 0)
		                	,EmployeePromotionsFK             = Utils.GetDBInt32(rdr[Models.EmployeePromotionsProcessing.Cols.EmployeePromotionsFK], 0)
		                	,EmployeePromotionsProcessingActionFK = Utils.GetDBInt32(rdr[Models.EmployeePromotionsProcessing.Cols.EmployeePromotionsProcessingActionFK], 0)
		                	,ActionBy                         = Utils.GetDBInt32(rdr[Models.EmployeePromotionsProcessing.Cols.ActionBy], 0)
		                	,DateStarted                      = Utils.GetDBDateTime(rdr[Models.EmployeePromotionsProcessing.Cols.DateStarted])
		                	,DateCompleted                    = Utils.GetDBDateTimeNull(rdr[Models.EmployeePromotionsProcessing.Cols.DateCompleted])
		                	,Notes                            = Utils.GetDBString(rdr[Models.EmployeePromotionsProcessing.Cols.Notes], "")
		                	,CreatedBy                        = Utils.GetDBInt32Null(rdr[thCol.CreatedBy])
		                	,CreatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.CreatedOn])
		                	,UpdatedBy                        = Utils.GetDBInt32Null(rdr[thCol.UpdatedBy])
		                	,UpdatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.UpdatedOn])
		                	,IsDeleted                        = Utils.GetDBBool(rdr[thCol.IsDeleted], false)
		                	,SysRowVersion                   = Utils.GetDBInt64(rdr[thCol.SysRowVersion], 0)
		                	,SysRef                           = Utils.GetDBString(rdr[thCol.SysRef], "")
		               };
		            s.Add(ba);
		       }
		       return s;
		   }
		}
		#endregion cp.EmployeePromotionsProcessing (EmployeePromotionsProcessing)

		 #region cp.EmployeePromotionsProcessingAction
		/// <summary>
		/// Async wrapper: only obtaining the reader is awaited, and mapping then runs
		/// synchronously.
		/// </summary>
		#if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
		public static async Task<List<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingAction(string sql) {
		    return EmployeePromotionsProcessingAction(await DAL.RdrAsync(sql));
		}
		#endif
		public static List<EmployeePromotionsProcessingAction> EmployeePromotionsProcessingAction_X(string sql) {
		    return EmployeePromotionsProcessingAction(Utils.W(sql));
		}
		/// <summary>
		/// Same shape as the title document action mapper. SortOrder is text, so it is compared as
		/// a string rather than as a number.
		/// </summary>
		public static List<EmployeePromotionsProcessingAction> EmployeePromotionsProcessingAction(SqlDataReader rdr) {
		    using (rdr) {
		        // A null result means there was no reader, which is distinct from an empty list.
		        if (rdr == null) return null;
		        List<EmployeePromotionsProcessingAction> s = new List<EmployeePromotionsProcessingAction>();
		        while (rdr.Read()) {
		            EmployeePromotionsProcessingAction ba = new EmployeePromotionsProcessingAction() {
		                	EntryID                          = Utils.GetDBInt32(rdr[thCol.EntryID], 0)
		                	,ProcessingActionFK               = Utils.GetDBInt32(rdr[Models.EmployeePromotionsProcessingAction.Cols.ProcessingActionFK], 0)
		                	,ParentFK                         = Utils.GetDBInt32Null(rdr[thCol.ParentFK])
		                	,ActionBy                         = Utils.GetDBInt32(rdr[Models.EmployeePromotionsProcessingAction.Cols.ActionBy], 0)
		                	,ActionRequired                   = Utils.GetDBString(rdr[Models.EmployeePromotionsProcessingAction.Cols.ActionRequired], "")
		                	,ExpectedDuration                 = Utils.GetDBInt32(rdr[Models.EmployeePromotionsProcessingAction.Cols.ExpectedDuration], 0)
		                	,DurationUnit                     = Utils.GetDBInt32(rdr[Models.EmployeePromotionsProcessingAction.Cols.DurationUnit], 0)
		                	,SortOrder                        = Utils.GetDBString(rdr[Models.EmployeePromotionsProcessingAction.Cols.SortOrder], "")
		                	,IsRequired                       = Utils.GetDBBool(rdr[Models.EmployeePromotionsProcessingAction.Cols.IsRequired], false)
		                	,CreatedBy                        = Utils.GetDBInt32Null(rdr[thCol.CreatedBy])
		                	,CreatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.CreatedOn])
		                	,UpdatedBy                        = Utils.GetDBInt32Null(rdr[thCol.UpdatedBy])
		                	,UpdatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.UpdatedOn])
		                	,IsDeleted                        = Utils.GetDBBool(rdr[thCol.IsDeleted], false)
		                	,SysRowVersion                   = Utils.GetDBInt64(rdr[thCol.SysRowVersion], 0)
		                	,SysRef                           = Utils.GetDBString(rdr[thCol.SysRef], "")
		               };
		            s.Add(ba);
		       }
		       return s;
		   }
		}
		#endregion cp.EmployeePromotionsProcessingAction (EmployeePromotionsProcessingAction)

		 #region cp.EmployeePromotionsProcessingException
		/// <summary>
		/// Async wrapper: only obtaining the reader is awaited, and mapping then runs
		/// synchronously.
		/// </summary>
		#if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
		public static async Task<List<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingException(string sql) {
		    return EmployeePromotionsProcessingException(await DAL.RdrAsync(sql));
		}
		#endif
		public static List<EmployeePromotionsProcessingException> EmployeePromotionsProcessingException_X(string sql) {
		    return EmployeePromotionsProcessingException(Utils.W(sql));
		}
		/// <summary>
		/// Maps promotion exceptions. An unresolved exception has a null DateResolved.
		/// </summary>
		public static List<EmployeePromotionsProcessingException> EmployeePromotionsProcessingException(SqlDataReader rdr) {
		    using (rdr) {
		        // A null result means there was no reader, which is distinct from an empty list.
		        if (rdr == null) return null;
		        List<EmployeePromotionsProcessingException> s = new List<EmployeePromotionsProcessingException>();
		        while (rdr.Read()) {
		            EmployeePromotionsProcessingException ba = new EmployeePromotionsProcessingException() {
		                	EntryID                          = Utils.GetDBInt32(rdr[thCol.EntryID], 0)
		                	,EmployeePromotionsFK             = Utils.GetDBInt32(rdr[Models.EmployeePromotionsProcessingException.Cols.EmployeePromotionsFK], 0)
		                	,ExceptionTypeFK                  = Utils.GetDBInt32(rdr[Models.EmployeePromotionsProcessingException.Cols.ExceptionTypeFK], 0)
		                	,DateRaised                       = Utils.GetDBDateTime(rdr[Models.EmployeePromotionsProcessingException.Cols.DateRaised])
		                	,DateResolved                     = Utils.GetDBDateTimeNull(rdr[Models.EmployeePromotionsProcessingException.Cols.DateResolved])
		                	,ExceptionNotes                   = Utils.GetDBString(rdr[Models.EmployeePromotionsProcessingException.Cols.ExceptionNotes], "")
		                	,ResolutionNotes                  = Utils.GetDBString(rdr[Models.EmployeePromotionsProcessingException.Cols.ResolutionNotes], "")
		                	,CreatedBy                        = Utils.GetDBInt32Null(rdr[thCol.CreatedBy])
		                	,CreatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.CreatedOn])
		                	,UpdatedBy                        = Utils.GetDBInt32Null(rdr[thCol.UpdatedBy])
		                	,UpdatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.UpdatedOn])
		                	,IsDeleted                        = Utils.GetDBBool(rdr[thCol.IsDeleted], false)
		                	,SysRowVersion                   = Utils.GetDBInt64(rdr[thCol.SysRowVersion], 0)
		                	,SysRef                           = Utils.GetDBString(rdr[thCol.SysRef], "")
		               };
		            s.Add(ba);
		       }
		       return s;
		   }
		}
		#endregion cp.EmployeePromotionsProcessingException (EmployeePromotionsProcessingException)

		 #region cp.StaffIssueAppraisal
		/// <summary>
		/// Async wrapper: only obtaining the reader is awaited, and mapping then runs
		/// synchronously.
		/// </summary>
		#if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
		public static async Task<List<StaffIssueAppraisal>> StaffIssueAppraisal(string sql) {
		    return StaffIssueAppraisal(await DAL.RdrAsync(sql));
		}
		#endif
		public static List<StaffIssueAppraisal> StaffIssueAppraisal_X(string sql) {
		    return StaffIssueAppraisal(Utils.W(sql));
		}
		/// <summary>
		/// Maps appraisal rows. PercentPerformanceRating is a Byte, so it holds 0 to 255, and a
		/// NULL rating reads as 0, the same as a stored 0. DateCompleted uses the non-null getter
		/// here, unlike the processing mappers.
		/// </summary>
		public static List<StaffIssueAppraisal> StaffIssueAppraisal(SqlDataReader rdr) {
		    using (rdr) {
		        // A null result means there was no reader, which is distinct from an empty list.
		        if (rdr == null) return null;
		        List<StaffIssueAppraisal> s = new List<StaffIssueAppraisal>();
		        while (rdr.Read()) {
		            StaffIssueAppraisal ba = new StaffIssueAppraisal() {
		                	EntryID                          = Utils.GetDBInt32(rdr[thCol.EntryID], 0)
		                	,StaffIssueAssignmentFK           = Utils.GetDBInt32(rdr[Models.StaffIssueAppraisal.Cols.StaffIssueAssignmentFK], 0)
		                	,DateCompleted                    = Utils.GetDBDateTime(rdr[Models.StaffIssueAppraisal.Cols.DateCompleted])
		                	,CompletedOnTime                  = Utils.GetDBBool(rdr[Models.StaffIssueAppraisal.Cols.CompletedOnTime], false)
		                	,PercentPerformanceRating         = Utils.GetDBByte(rdr[Models.StaffIssueAppraisal.Cols.PercentPerformanceRating], 0)
		                	,Notes                            = Utils.GetDBString(rdr[Models.StaffIssueAppraisal.Cols.Notes], "")
		                	,CreatedBy                        = Utils.GetDBInt32Null(rdr[thCol.CreatedBy])
		                	,CreatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.CreatedOn])
		                	,UpdatedBy                        = Utils.GetDBInt32Null(rdr[thCol.UpdatedBy])
		                	,UpdatedOn                        = Utils.GetDBDateTimeNull(rdr[thCol.UpdatedOn])
		                	,IsDeleted                        = Utils.GetDBBool(rdr[thCol.IsDeleted], false)
		                	,SysRowVersion                   = Utils.GetDBInt64(rdr[thCol.SysRowVersion], 0)
		                	,SysRef                           = Utils.GetDBString(rdr[thCol.SysRef], "")
		               };
		            s.Add(ba);
		       }
		       return s;
		   }
		}
		#endregion cp.StaffIssueAppraisal (StaffIssueAppraisal)

	}//DTO
}//ns
