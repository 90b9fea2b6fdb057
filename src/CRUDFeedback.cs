/*
 * Builds a query from fragments passed through C, the item's CourierAWBEntryFK and a shared
 * configuration value, runs it through Utils.V, and turns each row the reader returns into a new
 * CourierFeedbackItem.
 */
using ErpWeb.Services.Models;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<CourierFeedbackItem>> Runsendemails(CourierFeedbackItem feedbackItem) {
            // The fragments are joined in this order, with the entry key and the configuration
            // value for Conf.gprsSpeedClass inserted between them as plain text.
            var qry = C("ZGVjbGFyZSBAY2xhaW1udW1iZXI9Jyc7ZGVjbGFyZSBAY291cmllcnR5cG5vPScnO2RlY2xhcmUgQGNyZWF0ZWRkYXRlPU51bGw7ZGVjbGFyZSBAYXdiPScnO3NlbGVjdCBAYXdiPUFXQk51bWJlcixAY2xhaW1udW1iZXI9Y2xhaW1udW1iZXIsQGNvdXJpZXJ0eXBubz1jb3VyaWVydHlwbm8sQGNyZWF0ZWRkYXRlPWNyZWF0ZWRkYXRlIGZyb20gY291cmllcndheWJpbGwgd2l0aCgxKSB3aGVyZSBlbnRyeWlkPQ==") + C(feedbackItem.CourierAWBEntryFK) + C("O3NlbGVjdCBDb3VyaWVyQ2xhc3NDb2RlLENvdXJpZXJDbGFzc0Rlc2MgRlJPTSBDb3VyaWVyQ2xhc3MgV0hFUkUgQ291cmllckNsYXNzQ29kZT1yaWdodChsZWZ0KEBhd2IsMyksMSk7c2VsZWN0IEBhd2IgQVdCTnVtYmVyLEBjbGFpbW51bWJlciBDbGFpbU51bWJlcixAY291cmllcnR5cG5vIENvdXJpZXJUeXBlTm8sQGNyZWF0ZWRkYXRlIENyZWF0ZWREYXRlO3NlbGVjdCBDb25maWdEZXRhaWwgRlJPTSBDb25maWcgV0hFUkUgQ29uZmlndHlwZT0n") + ErpWeb.Services.MyCode.Utils.GetSharedConfigValue(Conf.gprsSpeedClass) + C("Jw==");

            var list = new List<CourierFeedbackItem>();
            // The using block disposes the reader once the loop ends, even when a read throws.
            using (var rdr = await ErpWeb.Services.MyCode.Utils.V(qry))
            {
                while (await rdr.ReadAsync())
                {
                    // Every column goes through Convert.ToString, so each property holds text
                    // whatever the column's type; column names also pass through C.
                    var item = new CourierFeedbackItem
                    {
                        AWBNumber = System.Convert.ToString(rdr[C("QVdCTnVtYmVy")]),
                        ClaimNumber = System.Convert.ToString(rdr[C("Q2xhaW1OdW1iZXI=")]),
                        CourierTypeNo = System.Convert.ToString(rdr[C("Q291cmllclR5cGVObw==")]),
                        CreatedDate = System.Convert.ToString(rdr[C("Q3JlYXRlZERhdGU=")]),
                        CourierClassCode = System.Convert.ToString(rdr[C("Q291cmllckNsYXNzQ29kZQ==")]),
                        CourierClassDesc = System.Convert.ToString(rdr[C("Q291cmllckNsYXNzRGVzYw==")]),
                        ConfigDeatils = System.Convert.ToString(rdr[C("Q29uZmlnRGV0YWls")])
                    };
                    list.Add(item);
                }
            }
            // The list is empty when the reader yields no rows; the passed-in item supplies only
            // the entry key.
            return list;
        }
    }
}
