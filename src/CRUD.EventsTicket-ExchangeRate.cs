/*
 * Reads EventsTicket rows and creates, updates and deletes ExchangeRate rows by building SQL text
 * and passing it to Utils helpers, with results mapped through DTO. The ticket reads either check
 * their inputs or add conditions to the text from EventsTicket.ALL. The ExchangeRate writes each
 * run BusinessLogic.ValidateBeforePost first. Update then compares the object with the one
 * returned by CRUD.Update and sends only the columns that differ; delete calls CRUD.Update before
 * building its EntryID condition. Every try/catch rethrows unchanged, so exceptions reach callers
 * as they are.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EventsTicket>> SearchEventsTicket(string x, string y, string z)
        {
            try
            {
                // The text "null", in any case, skips the length limits. Otherwise x may have up
                // to 100 characters and y up to 150.
                if ((x.ToLower() != "null") && (x.Length > 100))
                {
                    throw new System.Exception("ERROR_999: GLS Series cannot be longer than 100 characters.");
                }

                if (y.ToLower() != "null" && y.Length > 150)
                {
                    throw new System.Exception("ERROR_999: GLS Number cannot be longer than 150 characters.");
                }

                if (z.ToLower() != "null")
                {
                    int t;
                    // z must be "null" or an integer string; "12" passes and "12a" throws.
                    if (!int.TryParse(z, out t))
                    { throw new System.Exception("ERROR_999: Specie is invalid."); }
                }

                // x and y go through SingleQuotesExceptNull, while z is inserted as it stands
                // because it has already been checked.
                var xRdr = await Utils.V("EXEC EventsTicket_Search_By_Series_Number_Specie " + Utils.SingleQuotesExceptNull(x) + ", " + Utils.SingleQuotesExceptNull(y) + ", " + z);
                return DTO.EventsTicket(xRdr);
            }
            catch
            {
                throw;
            }
 
        }



        public static async Task<List<EventsTicket>> EventsTicket(string WhereCondition, int BID, int SID)
        {
            try
            {
               // The three arguments go to EventsTicket.ALL in the order given.
               var xRdr = await Utils.V(ErpWeb.Services.Models.EventsTicket.ALL(WhereCondition, BID, SID));
               return DTO.EventsTicket(xRdr);
            }
            catch
            {
                throw;
            }
        }


        public static async Task<List<EventsTicket>> EventsTicket(string WhereCondition, string EventDate, int LastMovingSpectatorTicketNumber, int StationFK, int SpectatorExitTime)
        {
            try
            {
                // StationFK and SpectatorExitTime fill the two integer slots of ALL that the
                // overload above fills with BID and SID. The ticket-number test is strict, so with
                // 500 the ticket numbered 500 is excluded.
                var xRdr = await Utils.V(ErpWeb.Services.Models.EventsTicket.ALL(WhereCondition, StationFK, SpectatorExitTime) + " AND EventDate = " + Utils.SingleQuotesExceptNull(EventDate) + " AND LastMovingSpectatorTicketNumber > " + LastMovingSpectatorTicketNumber.ToString(CultureInfo.InvariantCulture));
                return DTO.EventsTicket(xRdr);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<EventsTicket>> EventsTicket(string WhereCondition, int StationFK, int SpectatorExitTime, string OtherCondition)
        {
            // Runs before the try block, so an unaccepted filter throws "Invalid filter" before
            // any query text is built.
            if (!IsFilterCondition(OtherCondition)) throw new Exception("Invalid filter");
            try
            {
                var xRdr = await Utils.V(ErpWeb.Services.Models.EventsTicket.ALL(WhereCondition, StationFK, SpectatorExitTime) + OtherCondition);
                return DTO.EventsTicket(xRdr);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<List<ExchangeRate>> ForInsert(ExchangeRate xExchangeRate)
        {
          try
            {
             await BusinessLogic.ValidateBeforePost(xExchangeRate, Utils.CrudAction.Create);

              // The name, value and assignment lists receive every column, but the condition list
              // receives only CurrencyFK and ExchangeDate.
              string xColumnNames = "";
              string xWhereCondition = "";

              string xValue = "";
              string xColumnValues = "";
              string xColumnParmValue = "";

                xValue = Utils.valNull(xExchangeRate.CurrencyFK.ToString(CultureInfo.InvariantCulture), true);
                xWhereCondition += " AND CurrencyFK = " + xValue;
                xColumnValues += ", " + xValue;
                xColumnNames += ", CurrencyFK";
                xColumnParmValue += ", CurrencyFK = " + xValue;

                xValue = Utils.valNull(xExchangeRate.EquivalentPerUSD.ToString(CultureInfo.InvariantCulture), true);
                xColumnValues += ", " + xValue;
                xColumnNames += ", EquivalentPerUSD";
                xColumnParmValue += ", EquivalentPerUSD = " + xValue;

                xValue = Utils.valNull(Utils.ToDateString(xExchangeRate.ExchangeDate));
                xWhereCondition += " AND ExchangeDate = " + xValue;
                xColumnValues += ", " + xValue;
                xColumnNames += ", ExchangeDate";
                xColumnParmValue += ", ExchangeDate = " + xValue;

                xValue = Utils.valNull(xExchangeRate.CreatedBy.ToString(), true);
                xColumnValues += ", " + xValue;
                xColumnNames += ", CreatedBy";
                xColumnParmValue += ", CreatedBy = " + xValue;

                xValue = Utils.valNull(Utils.ToDateString(xExchangeRate.CreatedOn));
                xColumnValues += ", " + xValue;
                xColumnNames += ", CreatedOn";
                xColumnParmValue += ", CreatedOn = " + xValue;

                // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0 on insert,
                // whatever the object carries.
                xValue = "null";
                xColumnValues += ", " + xValue;
                xColumnNames += ", UpdatedBy";
                xColumnParmValue += ", UpdatedBy = " + xValue;

                xValue = "null";
                xColumnValues += ", " + xValue;
                xColumnNames += ", UpdatedOn";
                xColumnParmValue += ", UpdatedOn = " + xValue;

                xValue = "0";
                xColumnValues += ", " + xValue;
                xColumnNames += ", IsDeleted";
                xColumnParmValue += ", IsDeleted = " + xValue;

                // A missing OpenMarketPerUSD becomes an empty string before valNull.
                xValue = Utils.valNull(xExchangeRate.OpenMarketPerUSD?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                xColumnValues += ", " + xValue;
                xColumnNames += ", OpenMarketPerUSD";
                xColumnParmValue += ", OpenMarketPerUSD = " + xValue;

                // Substring(2) removes the leading ", " from each list and Substring(5) removes
                // the leading " AND ", so " AND CurrencyFK = 3 AND ExchangeDate = d" becomes
                // "CurrencyFK = 3 AND ExchangeDate = d".
                var xRdr = await Utils.I("ExchangeRate", xColumnNames.Substring(2), xColumnValues.Substring(2), xColumnParmValue.Substring(2), xWhereCondition.Substring(5).Replace(", @","@"));
                return DTO.ExchangeRate(xRdr);
            } catch
            {
                throw;
            }
        }

        public static async Task<List<ExchangeRate>> ForUpdate(ExchangeRate xExchangeRate)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(xExchangeRate, Utils.CrudAction.Edit);

                var xColumnNames = "";
                var xColumnParmValue = "";

                // The returned object is the baseline that each column below is compared with.
                var xUnchangedExchangeRate = await CRUD.Update(xExchangeRate);

                var xValue = Utils.valNull(xExchangeRate.EntryID.ToString(CultureInfo.InvariantCulture), true);

                // Despite its name, xColumnNames holds the EntryID condition, and xColumnParmValue
                // collects the SET assignments.
                xColumnNames += " AND EntryID = " + xValue;
                xValue = Utils.valNull(xExchangeRate.CurrencyFK.ToString(CultureInfo.InvariantCulture), true);
                var xValue2 = Utils.valNull(xUnchangedExchangeRate.CurrencyFK.ToString(CultureInfo.InvariantCulture), true);
                // A column is added only when its rendered new value differs from the rendered
                // baseline value; if only EquivalentPerUSD changed, the SET text is just that one
                // assignment.
                if (xValue != xValue2) xColumnParmValue += ", CurrencyFK = " + xValue;
                xValue = Utils.valNull(xExchangeRate.EquivalentPerUSD.ToString(CultureInfo.InvariantCulture), true);
                xValue2 = Utils.valNull(xUnchangedExchangeRate.EquivalentPerUSD.ToString(CultureInfo.InvariantCulture), true);
                if (xValue != xValue2) xColumnParmValue += ", EquivalentPerUSD = " + xValue;
                xValue = Utils.valNull(Utils.ToDateString(xExchangeRate.ExchangeDate));
                xValue2 = Utils.valNull(Utils.ToDateString(xUnchangedExchangeRate.ExchangeDate));
                if (xValue != xValue2) xColumnParmValue += ", ExchangeDate = " + xValue;
                xValue = Utils.valNull(xExchangeRate.UpdatedBy.ToString(), true);
                xValue2 = Utils.valNull(xUnchangedExchangeRate.UpdatedBy.ToString(), true);
                if (xValue != xValue2) xColumnParmValue += ", UpdatedBy = " + xValue;
                xValue = Utils.valNull(Utils.ToDateString(xExchangeRate.UpdatedOn));
                xValue2 = Utils.valNull(Utils.ToDateString(xUnchangedExchangeRate.UpdatedOn));
                if (xValue != xValue2) xColumnParmValue += ", UpdatedOn = " + xValue;
                xValue = Utils.valNull(xExchangeRate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                xValue2 = Utils.valNull(xUnchangedExchangeRate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (xValue != xValue2) xColumnParmValue += ", IsDeleted = " + xValue;
                xValue = Utils.valNull(xExchangeRate.OpenMarketPerUSD?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                xValue2 = Utils.valNull(xUnchangedExchangeRate.OpenMarketPerUSD.ToString(), true);
                if (xValue != xValue2) xColumnParmValue += ", OpenMarketPerUSD = " + xValue;

                // Returns null without calling Utils.K when no column differs.
                if (xColumnParmValue == "") return null;

                var xRdr = await Utils.K("ExchangeRate", xColumnParmValue.Substring(2), xColumnNames.Substring(5).Replace(", @", "@"));
                return DTO.ExchangeRate(xRdr);
            }
            catch
            {
                throw;
            }
        }

        public static async Task<int> ForDelete(ExchangeRate xExchangeRate)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(xExchangeRate, Utils.CrudAction.Delete);

                var xColumnNames = "";

                var xUnchangedExchangeRate = await CRUD.Update(xExchangeRate);

                var xValue = xExchangeRate.EntryID.ToString(CultureInfo.InvariantCulture);

                if (string.IsNullOrEmpty(xValue)) xValue = "null";
                xColumnNames += " AND EntryID = " + xValue;

                // " AND EntryID = 8" becomes "EntryID = 8"; the integer from Utils.M is returned
                // as is.
                var xRdr = await Utils.M("ExchangeRate", xColumnNames.Substring(5).Replace(", @", "@"));
                return xRdr;
            }
            catch
            {
                throw;
            }
        }
    }
}
