/*
 * Holds optional search criteria for legal proceeding attachment types and turns them into the
 * text of one EXEC statement. A caller sets SysDataSP to the procedure name and fills any
 * criteria, then calls Search. Search puts the user and session parameters first, then adds a
 * named parameter for each criterion it reads that has a value. SysDataSP starts empty, so if it
 * is never set the text names no procedure.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq.Expressions;
using System.Net.Http;
using System.Web.Http;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using System.Data.Entity;

namespace ErpWeb.Services.Models
{
		[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
		public partial class LegalProceedingAttachmentType_Search
		{

			#region Search Properties

			//--------------------------------
			//Search Properties
			//--------------------------------

			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<Int32> _EntryID_1;
			public Nullable<Int32> EntryID_1 { 
				get { return _EntryID_1;} 
				set
				{
					_EntryID_1 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private string _LegalProceedingAttachmentTypeName_1;
			public string LegalProceedingAttachmentTypeName_1
			{ 
				get { return _LegalProceedingAttachmentTypeName_1;} 
				set
				{
					_LegalProceedingAttachmentTypeName_1 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<Boolean> _IsRequired_1;
			/// <summary>
			/// Search writes this value through Boolean.ToString, so valNull receives "True" or
			/// "False".
			/// </summary>
			public Nullable<Boolean> IsRequired_1 { 
				get { return _IsRequired_1;} 
				set
				{
					_IsRequired_1 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<Int32> _EntryID_2;
			public Nullable<Int32> EntryID_2 { 
				get { return _EntryID_2;} 
				set
				{
					_EntryID_2 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private string _LegalProceedingAttachmentTypeName_2;
			public string LegalProceedingAttachmentTypeName_2
			{ 
				get { return _LegalProceedingAttachmentTypeName_2;} 
				set
				{
					_LegalProceedingAttachmentTypeName_2 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<Boolean> _IsRequired_2;
			public Nullable<Boolean> IsRequired_2 { 
				get { return _IsRequired_2;} 
				set
				{
					_IsRequired_2 = value;
				}
			}
			

			//--------------------------------
			//End of Search Properties
			//--------------------------------

			#endregion

			private string _SysDataSP = "";

			public LegalProceedingAttachmentType_Search()
			{
			}

			/// <summary>
			/// Returns statement text only and does not run it.
			/// </summary>
			public string Search()
            {
                // Each optional part checks for null and otherwise adds nothing, so no stray comma
                // appears. The name goes to valNull with false, the other values with true. For
                // example, SysDataSP "p" with only EntryID_1 = 5 gives "EXEC p @UserEntryID=…,
                // @EntitySessionID=…, @EntryID_1=" followed by valNull("5", true).
                return "EXEC "
                + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

				+ (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ ( LegalProceedingAttachmentTypeName_1 == null ? "" : ", @LegalProceedingAttachmentTypeName_1=" + Utils.valNull(LegalProceedingAttachmentTypeName_1, false))
				+ (!IsRequired_1.HasValue ? "" : ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true))
				;

            }

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	}
}
