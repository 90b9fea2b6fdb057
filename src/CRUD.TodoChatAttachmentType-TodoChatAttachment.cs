/*
 * Inserts attachment-type rows and reads, filters and concurrency-checks attachment rows for the
 * shared CRUD partial class, all by building SQL text that goes to Utils helpers and is mapped
 * back through DTO converters. Insert builds its column, value, assignment and criteria lists in
 * one pass and hands all four to Utils.I together. ValidateUpdate reloads a row through the
 * single-EntryID reader, compares its SysRowVersion with the caller's copy, and may run a
 * permission lookup before it returns the stored row. The paged readers differ only in what they
 * append to the ALL query, and a caller-supplied fragment is checked first by IsColumnName or
 * IsFilterCondition.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{		

				/// <summary>
				/// Validation runs before any SQL is built, so a rejected item never reaches the
				/// database; the result is whatever rows Utils.I returns, mapped by the DTO
				/// converter.
				/// </summary>
				public static async System.Threading.Tasks.Task<List<global::ErpWeb.Services.Models.TodoChatAttachmentType>> Insert(global::ErpWeb.Services.Models.TodoChatAttachmentType Item)
				{
					await BusinessLogic.ValidateBeforePost(Item, global::ErpWeb.Services.MyCode.Utils.CrudAction.Create);
				// Every list is built with a leading separator (", " or " AND ") so that each
				// append looks the same; the separator is cut off once at the end with Substring.
				string Fields = "";
				string Criteria = "";
				string Value = "";
				string Values = "";
				string Pairs = "";

				// Only the type name goes into Criteria, so it is the one column passed to Utils.I
				// as the match condition beside the insert lists.
				Value = ErpWeb.Services.MyCode.Utils.valNull(Item.TodoChatAttachmentTypeName);		
				Criteria += @" AND [TodoChatAttachmentTypeName] = " + Value;
				Fields += @", [TodoChatAttachmentTypeName]";
				Values += ", " + Value;
				Pairs += @", [TodoChatAttachmentTypeName] = " + Value;

				//Start Adding Values
				//-----------------------------------------------------------------
				Value = ErpWeb.Services.MyCode.Utils.valNull(Item.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				Fields += @", [IsRequired]";
				Values += ", " + Value;
				Pairs += @", [IsRequired] = " + Value;

				Value = ErpWeb.Services.MyCode.Utils.valNull(Item.CreatedBy.ToString(), true);
				Fields += @", [CreatedBy]";
				Values += ", " + Value;
				Pairs += @", [CreatedBy] = " + Value;

				Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Item.CreatedOn));
				Fields += @", [CreatedOn]";
				Values += ", " + Value;
				Pairs += @", [CreatedOn] = " + Value;

				// IsActive and IsDeleted are fixed at 1 and 0 for every insert, whatever the item
				// carries.
				Value = "1";
				Fields += @", [IsActive]";
				Values += ", " + Value;
				Pairs += @", [IsActive] = " + Value;

				Value = "0";
				Fields += @", [IsDeleted]";
				Values += ", " + Value;
				Pairs += @", [IsDeleted] = " + Value;

				// SysRowVersion receives the quoted literal 'SQLSTRING' rather than a value from
				// the item.
				Value = "'SQLSTRING'";
				Fields += @", [SysRowVersion]";
				Values += ", " + Value;
				Pairs += @", [SysRowVersion] = " + Value;

				//Start SQLCMD:
                return global::ErpWeb.Services.Models.DTO.TodoChatAttachmentType(await global::ErpWeb.Services.MyCode.Utils.I(@"[dbo].[TodoChatAttachmentType]", Fields.Substring(2), Values.Substring(2), Pairs.Substring(2), Criteria.Substring(5).Replace("dummytime_zoneoffset", " SysRowVersion ")));				
		
				}

                /// <summary>
                /// Returns the stored row, not Item, so callers work with database values once
                /// every check passes.
                /// </summary>
                public static async global::System.Threading.Tasks.Task<global::ErpWeb.Services.Models.TodoChatAttachment> ValidateUpdate( global::ErpWeb.Services.Models.TodoChatAttachment Item ) 
                {                
                var existing = ( await TodoChatAttachment( Item.EntryID ) );
                // Anything other than exactly one match, including zero rows or a null list, is
                // treated as a record that is gone.
                if( existing == null || existing.Count != 1 )
                        throw new System.Exception ( @"Record no longer exists (may have been recently deleted)." );

                var record = existing[0];

                // Optimistic concurrency check: a caller holding a stale SysRowVersion is rejected
                // before any permission work is done.
                if( record.SysRowVersion != Item.SysRowVersion )
                        throw new System.Exception( @"You must select the latest record from LIST, click EDIT to modify record values and then click on SAVE to update database."  );

					//check if record has been updated by another user
                    if(    Item.UpdatedBy.HasValue && record.CreatedBy.HasValue && 
                            record.CreatedBy.Value != Item.UpdatedBy.Value 
                    )
                    {
                        var config = await ErpWeb.Services.Models.DTO.Config( @"Select UserName, EmailPassword from Config where ConfigKey = 'ADMIN_LOGIN_" + Item.UpdatedBy.Value.ToString() + @"' and ConfigValueType = 'VT_CONFIG_ADMIN_LOGIN' and IsActive = 1 and IsDeleted = 0" );

                        // If a Config row exists for the updater, nothing further is checked and
                        // the record is returned.
                        if( config == null || config.Count == 0 )
                        {            
                                var userData = await ErpWeb.Services.Models.DTO.UserData
                                                            (
                                                                @"ED -1 SPC dbo.pRptMasterPageGetSystemDetails 1001, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(global::ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", '' " 
                                                                    + @" PPRM1 EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + @"||ActionPageTitle = "
                                                                    + record.CreatedBy.Value.ToString() + @"|| ResultTitle = " + "1" + @"||ResultType = " + "1" 
                                                             );
						 
								// The permission query runs only when the user lookup returns an
								// active, non-deleted first row; a missing or inactive user lets
								// the update through without a check.
								if( userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted )
								{
									var permission = await global::ErpWeb.Services.MyCode.Utils.GetDTAsync
                                    ( @"ED 292.27 SPC dbo.pRptMasterPageGetUserDetails " + Item.UpdatedBy.Value.ToString() + @" , " + record.CreatedBy.Value.ToString()
                                ,   false, "", "" );								

									// Access is granted only when the first cell of the first row
									// is exactly "1"; an empty table or any other value throws.
									if( permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() != @"1")
										throw new System.Exception( @"You do not have permission to update this record since it was last added/updated by another user. Please contact administrator for access." );
                                }
                        }
                    }

                return record;
         } 

		public static async global::System.Threading.Tasks.Task<List<global::ErpWeb.Services.Models.TodoChatAttachment>> QRY()
		{ 
			// Reads one default page by passing an empty filter and the Utils default page number
			// and size to ALL.
			return global::ErpWeb.Services.Models.DTO.TodoChatAttachment(await global::ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.TodoChatAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
			
		}

        public static async global::System.Threading.Tasks.Task<List<global::ErpWeb.Services.Models.TodoChatAttachment>> TodoChatAttachment( string Filter, int RecordIndex, int PageSize) 
        {
            return global::ErpWeb.Services.Models.DTO.TodoChatAttachment(await global::ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.TodoChatAttachment.ALL(Filter, RecordIndex, PageSize)));
        
        }

        /// <summary>
        /// FieldName is checked by IsColumnName before it is concatenated; FieldValue is formatted
        /// with the invariant culture, so 42 is appended as " AND &lt;FieldName&gt; = 42".
        /// </summary>
        public static async global::System.Threading.Tasks.Task<List<global::ErpWeb.Services.Models.TodoChatAttachment>> TodoChatAttachment( string Filter, string FieldName, int FieldValue, int RecordIndex, int PageSize) 
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return global::ErpWeb.Services.Models.DTO.TodoChatAttachment(await global::ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.TodoChatAttachment.ALL(Filter, RecordIndex, PageSize) + @" AND " + FieldName + @" = " + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        
        }

        public static async global::System.Threading.Tasks.Task<List<global::ErpWeb.Services.Models.TodoChatAttachment>> TodoChatAttachment( string Filter, int RecordIndex, int PageSize, string Condition) 
        {
            // Condition is appended to the ALL query exactly as given, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return global::ErpWeb.Services.Models.DTO.TodoChatAttachment(await global::ErpWeb.Services.MyCode.Utils.V(global::ErpWeb.Services.Models.TodoChatAttachment.ALL(Filter, RecordIndex, PageSize) + Condition));
        
        }

         public static async global::System.Threading.Tasks.Task<List<global::ErpWeb.Services.Models.TodoChatAttachment>> TodoChatAttachment( int EntryID ) 
        {
            // Used by ValidateUpdate; the statement restricts to active, non-deleted rows with the
            // given EntryID, and its result reader is mapped by the DTO converter.
            return global::ErpWeb.Services.Models.DTO.TodoChatAttachment(await global::ErpWeb.Services.MyCode.Utils.V( @"INSERT INTO #ERP_TMP_27_ SELECT tca.EntryID, 27.1 FROM TodoChatAttachment tca Where tca.IsActive = 1 AND tca.IsDeleted = 0 And tca.EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) ));
        }
        

        public static async global::System.Threading.Tasks.Task<List<global::ErpWeb.Services.Models.TodoChatAttachment>> BySearchSummaryByFilter( string FilterID, string SearchSummary )
        {
			int ParsedID;
			// "-1" skips the integer check; any other value must parse as an int. A null FilterID
			// throws NullReferenceException at ToLower.
			if(FilterID.ToLower() != "-1" && !int.TryParse(FilterID, out ParsedID)) 
			{ 
                throw new System.Exception( @"The filter value must be a whole number. Please revise your search" ); 
                
			}

			// "-1" skips the length check; other values may be at most 250 characters.
			if(SearchSummary.ToLower() != "-1" && SearchSummary.Length > 250) 
			{ 
                throw new System.Exception( @"The parameter length cannot exceed 250 characters. Please revised your search" ); 
                
			}

			// FilterID is appended directly to the temporary table name, so "3" gives
			// #ERP_TMP_27_3 and "-1" gives #ERP_TMP_27_-1. SearchSummary is quoted by
			// SingleQuotesExceptNull before it is used in the LIKE.
			return global::ErpWeb.Services.Models.DTO.TodoChatAttachment(await global::ErpWeb.Services.MyCode.Utils.V( @"
                                          INSERT INTO #ERP_TMP_27_" + FilterID + @" 
                                          SELECT tca.EntryID, 27.1
                                          FROM TodoChatAttachment tca Where tca.IsActive = 1 AND tca.IsDeleted = 0 
                                            And tca.SearchSummary like " + global::ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(SearchSummary)				
            ));
        }
        
    }
}
