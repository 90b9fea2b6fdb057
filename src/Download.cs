/*
 * Builds the text around a SQL script: a header that selects the configured database and opens a
 * transaction, and a footer that closes the block without committing.
 */
using ErpWeb.Services.Models;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public class Download
    {

        public static async Task<string> WrittenByJalrelixSolutionsServicesOnAsync()
        {
            // The transaction name is a new GUID in "N" format, so each header differs; a missing
            // DatabaseName setting makes ToString throw.
            return await Task.Run(() => "\n\n/*\nWritten By:\nJalrelix Solutions Services\n*/\n\nUSE " + System.Configuration.ConfigurationManager.AppSettings["DatabaseName"].ToString() + " /* DATABASE NAME */\n\nBEGIN TRANSACTION [" + System.Guid.NewGuid().ToString("N") + "]\nBEGIN\n\n");
        }

        public static async  Task<string> EndAsync()
        {
            return await Task.Run(() => "\n\n/*\nInsert your COMMIT or ROLLBACK right below this line and change your EntryID column to the correct new value as often required below.\n*/\n\nEND /* Transaction Name */\n");
        }

    }
}
