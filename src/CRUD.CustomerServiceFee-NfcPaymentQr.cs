/*
 * Reads CustomerServiceFee rows through several lookups, checks a CustomerServiceFee before it is
 * saved, and creates NfcPaymentQr rows, as members of the partial CRUD class.
 * PostCustomerServiceFee reloads the stored fee by EntryID and compares row versions. When the
 * updater is not the creator, it also runs a Config, access and role lookup that can reject the
 * edit, and it returns the stored row rather than the incoming one. The lookup overloads build SQL
 * text, pass it to Utils.V and map the reader through DTO.CustomerServiceFee. PostNfcPaymentQr
 * validates the entity, then assembles column, value, assignment and key fragments field by field
 * for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<CustomerServiceFee> PostCustomerServiceFee( CustomerServiceFee entity )
        {
            // The empty list is replaced at once by the lookup result.
            System.Collections.Generic.List<CustomerServiceFee> list = new System.Collections.Generic.List<CustomerServiceFee>();
            list = await CRUD.CustomerServiceFee( entity.EntryID );
            // A null result, zero rows or several rows all throw, so the version check below
            // always works on a single stored row.
            if( list == null || list.Count != 1 )
                throw new Exception( "Invalid row count in CustomerServiceFee." );

            CustomerServiceFee original = list[0];
            // A different SysRowVersion means the stored row changed after the caller read it.
            if( original.SysRowVersion != entity.SysRowVersion )
                throw new Exception( "Row has been changed by another user. Please re-query to resynchronize [RowId].[CustomerServiceFee]." );

            // The extra checks only run when both UpdatedBy and CreatedBy are present and differ.
            if( entity.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != entity.UpdatedBy.Value )
            {
                // An active, non-deleted Config row whose EntryID equals the updater lets the edit
                // through with no further checks.
                System.Collections.Generic.List<Config> users = await DTO.Config( "select * from [Config] where EntryID = " + entity.UpdatedBy.Value.ToString() + " and IsActive=1 and IsDeleted = 0" );

                if( users == null || users.Count == 0 )
                {
                    // Otherwise the creator's access is fetched with CheckAccessByEntryID, with
                    // empty strings as the GetSessionValue fallbacks. Single quotes in the session
                    // id are doubled, because the value sits inside the quoted @SessionID literal.
                    System.Collections.Generic.List<UserData> cu = await DTO.UserData( "execute CheckAccessByEntryID @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue( Sessions.UserEntryID, "" ) + ",@SessionID='" + Convert.ToString( ErpWeb.Services.MyCode.Utils.GetSessionValue( Sessions.SessionID, "" ) ).Replace( "'", "''" ) + "',@Page=" + original.CreatedBy.Value.ToString() + ",@IsMenu=1,@IsNonSQL=1" );
                    // A missing, inactive or deleted result ends the checks without rejecting the
                    // edit.
                    if( cu != null && cu.Count > 0 && cu[0].IsActive == true && cu[0].IsDeleted == false )
                    {
                        // Looks for active, non-deleted User rows whose EntryID is the updater or
                        // the creator, with RoleFK 1 and at least one of the listed flags set to
                        // 1.
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync( "select '' from [User] where EntryID in (" + entity.UpdatedBy.Value.ToString() + "," + original.CreatedBy.Value.ToString() + ") and RoleFK in (1) and (ArchAccess = 1 or ArchEditAccess = 1 or ArchDeleteAccess = 1 or ArchAddAccess = 1 or ArchExportAccess = 1 or ArchPrintAccess = 1 or ArchAllowImport = 1 or Filter1 = 1 or lol01 = 1 or lol02 = 1 or lol03 = 1 or lol04 = 1 or lol05 = 1 or lol06 = 1 or lol07 = 1 or lol08 = 1 or lol09 = 1 or lol10 = 1 or lol11 = 1 or lol12 = 1 or lol13 = 1 or lol14 = 1) and IsActive = 1 and IsDeleted = 0" );
                        // A null table, no rows or an empty first cell rejects the edit with an
                        // exception.
                        if( dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "" )
                            throw new Exception( "Edit will not be saved due to change in created by." );
                    }
                }
            }

            // The stored copy is returned, so values the caller changed on entity are not in the
            // result.
            return original;
        }

        public static async Task<System.Collections.Generic.List<CustomerServiceFee>> CustomerServiceFee( )
        {
            // Reads a fixed first page, passing an empty filter, page 1 and page size 25 to ALL.
            return DTO.CustomerServiceFee( await ErpWeb.Services.MyCode.Utils.V( ErpWeb.Services.Models.CustomerServiceFee.ALL( "", 1, 25 ) ) );
        }

        public static async Task<System.Collections.Generic.List<CustomerServiceFee>> CustomerServiceFee( Int32 EntryID )
        {
            // Returns every row with that EntryID; PostCustomerServiceFee decides that exactly one
            // is acceptable.
            return DTO.CustomerServiceFee( await ErpWeb.Services.MyCode.Utils.V( "select * from CustomerServiceFee where EntryID = " + EntryID.ToString( CultureInfo.InvariantCulture ) ) );
        }

        public static async Task<System.Collections.Generic.List<CustomerServiceFee>> CustomerServiceFee( string NfcPaymentQrFK, string FeeType, string DateValue )
        {
            int orderIdx;
            DateTime Date = DateTime.MinValue;

            // Each argument must be the text null (any case) or parse as an int, or as a date for
            // DateValue. orderIdx only receives parse results, and DateTime.TryParse follows the
            // current culture.
            if( NfcPaymentQrFK.ToLower() != "null" && !int.TryParse( NfcPaymentQrFK, out orderIdx ) )
                throw new Exception( "Invalid value for P_0, it should be of type int or NULL." );

            if( FeeType.ToLower() != "null" && !int.TryParse( FeeType, out orderIdx ) )
                throw new Exception( "Invalid value for P_1, it should be of type int or NULL." );

            if( DateValue.ToLower() != "null" && !DateTime.TryParse( DateValue, out Date ) )
                throw new Exception( "Invalid value for P_2, it should be of type date or NULL." );

            // A parsed date is rewritten in a fixed invariant format with milliseconds and wrapped
            // in single quotes; otherwise the original null text is kept.
            string dateLiteral = DateValue.ToLower() != "null" ? "'" + Date.ToString( "yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture ) + "'" : DateValue;

            // The text null becomes IS NULL and other values become "= value". NfcPaymentQrFK 12,
            // FeeType 3 and DateValue null give WHERE [NfcPaymentQrFK] = 12 AND [FeeType] = 3 AND
            // [Date] IS NULL.
            return DTO.CustomerServiceFee( await ErpWeb.Services.MyCode.Utils.V( "SELECT * FROM [CustomerServiceFee] WHERE [NfcPaymentQrFK]" + (NfcPaymentQrFK.ToLower() == "null" ? " IS NULL" : " = " + NfcPaymentQrFK) + " AND [FeeType]" + (FeeType.ToLower() == "null" ? " IS NULL" : " = " + FeeType) + " AND [Date]" + (DateValue.ToLower() == "null" ? " IS NULL" : " = " + dateLiteral) ) );
        }

        public static async Task<System.Collections.Generic.List<CustomerServiceFee>> CustomerServiceFee( string filter, int page, int pagesize )
        {
            return DTO.CustomerServiceFee( await ErpWeb.Services.MyCode.Utils.V( ErpWeb.Services.Models.CustomerServiceFee.ALL( filter, page, pagesize ) ) );
        }

        public static async Task<System.Collections.Generic.List<CustomerServiceFee>> CustomerServiceFee( string filter, string column, int value, int page, int pagesize )
        {
            // The column name is bracketed with every ] doubled, so a]b becomes [a]]b], and then "
            // and [column] = value" is appended.
            return DTO.CustomerServiceFee( await ErpWeb.Services.MyCode.Utils.V( ErpWeb.Services.Models.CustomerServiceFee.ALL( filter, page, pagesize ) + " and [" + column.Replace( "]", "]]" ) + "] = " + value.ToString( CultureInfo.InvariantCulture ) ) );
        }

        public static async Task<System.Collections.Generic.List<CustomerServiceFee>> CustomerServiceFee( string filter, int page, int pagesize, string condition )
        {
            // condition is appended with no separator, and only after IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.CustomerServiceFee( await ErpWeb.Services.MyCode.Utils.V( ErpWeb.Services.Models.CustomerServiceFee.ALL( filter, page, pagesize ) + condition ) );
        }

        public static async Task<System.Collections.Generic.List<NfcPaymentQr>> PostNfcPaymentQr( NfcPaymentQr entity )
        {
            await BusinessLogic.ValidateBeforePost( entity, ErpWeb.Services.MyCode.Utils.CrudAction.Create );

            // uniqueWhere collects only PayingCardFK and TransDate, the pair Utils.I receives as
            // the row key. The other strings grow in the same field order, so columns and values
            // stay aligned.
            string columns = "";
            string uniqueWhere = "";
            string value = "";
            string values = "";
            string assignments = "";

            // Numbers are formatted with the invariant culture, so the server's culture does not
            // change the text put into the SQL.
            value = ErpWeb.Services.MyCode.Utils.valNull( entity.Amount.ToString( CultureInfo.InvariantCulture ), true );
            values = values + ", " + value;
            columns += ", [Amount]";
            assignments = assignments + ", [Amount] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( entity.PayingCardFK.ToString( CultureInfo.InvariantCulture ), true );
            uniqueWhere = uniqueWhere + " and [PayingCardFK] = " + value;
            values = values + ", " + value;
            columns += ", [PayingCardFK]";
            assignments = assignments + ", [PayingCardFK] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString( entity.TransDate ) );
            uniqueWhere = uniqueWhere + " and [TransDate] = " + value;
            values = values + ", " + value;
            columns += ", [TransDate]";
            assignments = assignments + ", [TransDate] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( entity.EncryptedCardPIN );
            values = values + ", " + value;
            columns += ", [EncryptedCardPIN]";
            assignments = assignments + ", [EncryptedCardPIN] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( entity.ReceivingEmail );
            values = values + ", " + value;
            columns += ", [ReceivingEmail]";
            assignments = assignments + ", [ReceivingEmail] = " + value;

            // ReceivingPhone and Fee may be null; ?. and ?? turn a null into an empty string
            // before valNull, so ToString is never called on a missing value.
            value = ErpWeb.Services.MyCode.Utils.valNull( entity.ReceivingPhone?.ToString(CultureInfo.InvariantCulture) ?? "", true );
            values = values + ", " + value;
            columns += ", [ReceivingPhone]";
            assignments = assignments + ", [ReceivingPhone] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( entity.ReceivingCardFK.ToString(), true );
            values = values + ", " + value;
            columns += ", [ReceivingCardFK]";
            assignments = assignments + ", [ReceivingCardFK] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( entity.ExpiryDays.ToString( CultureInfo.InvariantCulture ), true );
            values = values + ", " + value;
            columns += ", [ExpiryDays]";
            assignments = assignments + ", [ExpiryDays] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( entity.QrCode );
            values = values + ", " + value;
            columns += ", [QrCode]";
            assignments = assignments + ", [QrCode] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString( entity.DateReceived ) );
            values = values + ", " + value;
            columns += ", [DateReceived]";
            assignments = assignments + ", [DateReceived] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( entity.Fee?.ToString(CultureInfo.InvariantCulture) ?? "", true );
            values = values + ", " + value;
            columns += ", [Fee]";
            assignments = assignments + ", [Fee] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( entity.Notes );
            values = values + ", " + value;
            columns += ", [Notes]";
            assignments = assignments + ", [Notes] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( entity.PinCount.ToString(), true );
            values = values + ", " + value;
            columns += ", [PinCount]";
            assignments = assignments + ", [PinCount] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString( entity.LastPinAttempt ) );
            values = values + ", " + value;
            columns += ", [LastPinAttempt]";
            assignments = assignments + ", [LastPinAttempt] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( entity.CreatedBy.ToString(), true );
            values = values + ", " + value;
            columns += ", [CreatedBy]";
            assignments = assignments + ", [CreatedBy] = " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString( entity.CreatedOn ) );
            values = values + ", " + value;
            columns += ", [CreatedOn]";
            assignments = assignments + ", [CreatedOn] = " + value;

            // A new row always starts with null UpdatedBy and UpdatedOn and with IsDeleted 0.
            value = "null";
            values = values + ", " + value;
            columns += ", [UpdatedBy]";
            assignments = assignments + ", [UpdatedBy] = " + value;

            value = "null";
            values = values + ", " + value;
            columns += ", [UpdatedOn]";
            assignments = assignments + ", [UpdatedOn] = " + value;

            value = "0";
            values = values + ", " + value;
            columns += ", [IsDeleted]";
            assignments = assignments + ", [IsDeleted] = " + value;

            // Substring(2) drops the leading ", " and Substring(5) the first " and ", and "= null"
            // becomes "is null". For example, " and [PayingCardFK] = 4 and [TransDate] = null"
            // turns into "[PayingCardFK] = 4 and [TransDate] is null".
            return DTO.NfcPaymentQr( await ErpWeb.Services.MyCode.Utils.I( "NfcPaymentQr", columns.Substring( 2 ), values.Substring( 2 ), assignments.Substring( 2 ), uniqueWhere.Substring( 5 ).Replace( "= null", "is null" ) ) );
        }
    }
}
