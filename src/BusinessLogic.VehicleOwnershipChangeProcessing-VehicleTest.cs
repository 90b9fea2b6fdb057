/*
 * Builds and sends notifications for three kinds of records: vehicle ownership change processing
 * steps, vehicle parking entries and vehicle tests. Each method first looks up an e-mail target
 * and a mobile number for the record's table and EntryID. When the e-mail target is non-empty, it
 * concatenates a body field by field and mails it; the create, edit or delete action decides which
 * actor id is shown. Separately, it sends a short SMS when a mobile number came back. The
 * ownership method also runs one vehicle query twice and may send an extra mail built from the
 * second result, while the parking and test methods add links to attachment files found on disk.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Mail is sent only when the lookup gives a non-empty address, and SMS only when it gives
        /// a non-empty mobile, so a record can get either, both or neither. The mail is awaited
        /// first, so an exception while building or sending it means the SMS is never attempted.
        /// </summary>
        public async Task SendVehicleOwnershipChangeProcessingNotification(VehicleOwnershipChangeProcessing vehicleOwnershipChangeProcessing, Utils.CrudAction crudAction)
        {
            string strClient = Utils.GetClientName();
            string to = "";
            string mobile = "";
            (to, mobile) = await Utils.GetEmailSmsAddress(vehicleOwnershipChangeProcessing._TableName, vehicleOwnershipChangeProcessing.EntryID, to, mobile);
            if (to != "")
            {
                string body = global::A.OTWB.B(3813171);
                body += global::A.OTWB.B(2951020) + vehicleOwnershipChangeProcessing.EntryID.ToString() + global::A.OTWB.B(1490130);
                // All three checks compare the same crudAction value, so at most one actor line is
                // added: Create shows CreatedBy, Edit and Delete both show UpdatedBy, and any
                // other action adds none.
                if (crudAction == Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + vehicleOwnershipChangeProcessing.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + vehicleOwnershipChangeProcessing.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + vehicleOwnershipChangeProcessing.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3482657) + vehicleOwnershipChangeProcessing.VehicleOwnershipChangeFK.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3813355) + vehicleOwnershipChangeProcessing.VehicleOwnershipChangeProcessingActionFK.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(2977648) + vehicleOwnershipChangeProcessing.ActionBy.ToString() + global::A.OTWB.B(1490130);
                // DateStarted is always shown, while DateCompleted appears only when it has a
                // value; both use the same format piece.
                body += global::A.OTWB.B(2953706) + vehicleOwnershipChangeProcessing.DateStarted.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (vehicleOwnershipChangeProcessing.DateCompleted.HasValue) body += global::A.OTWB.B(2954538) + vehicleOwnershipChangeProcessing.DateCompleted.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // Free-text fields are HTML-encoded before insertion, while numeric ids are
                // appended as they are; a null Notes or SysRef is left out entirely rather than
                // shown empty.
                if (vehicleOwnershipChangeProcessing.Notes != null) body += global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(vehicleOwnershipChangeProcessing.Notes) + global::A.OTWB.B(1490130);
                if (vehicleOwnershipChangeProcessing.SysRef != null) body += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(vehicleOwnershipChangeProcessing.SysRef) + global::A.OTWB.B(1490130);
                string strSQLVehicle = "";
                strSQLVehicle += global::A.OTWB.B(3154639);
                strSQLVehicle += global::A.OTWB.B(3154658);
                strSQLVehicle += global::A.OTWB.B(3813444);
                strSQLVehicle += global::A.OTWB.B(3155030);
                strSQLVehicle += global::A.OTWB.B(3813616);
                // The query is concatenated from fixed pieces, and VehicleOwnershipChangeFK is the
                // only value inserted into it.
                strSQLVehicle += global::A.OTWB.B(3813723) + vehicleOwnershipChangeProcessing.VehicleOwnershipChangeFK.ToString() + global::A.OTWB.B(3813911);
                strSQLVehicle += global::A.OTWB.B(3155661);
                strSQLVehicle += global::A.OTWB.B(3155778);
                strSQLVehicle += global::A.OTWB.B(3155926);
                strSQLVehicle += global::A.OTWB.B(3156037);
                strSQLVehicle += global::A.OTWB.B(3814053);
                strSQLVehicle += global::A.OTWB.B(3156328);

                // A null table and an empty table are handled the same way: a fixed piece goes
                // into the body instead of an HTML table.
                DataTable dtvehicle = await Utils.GetDTAsync(strSQLVehicle, false, "", "");
                if (dtvehicle == null || dtvehicle.Rows.Count == 0)
                {
                    body += global::A.OTWB.B(3156449);
                }
                else
                {
                    body += global::A.OTWB.B(3156585);
                    body += Utils.HtmlTableFromDataTable(dtvehicle, global::A.OTWB.B(3156743), global::A.OTWB.B(3156875));
                }
                // The second query is the first with every occurrence of one piece replaced. If
                // that piece is absent, Replace returns the text unchanged and both tables hold
                // the same rows.
                DataTable dtvehicleSeller = await Utils.GetDTAsync(strSQLVehicle.Replace(global::A.OTWB.B(3157069), global::A.OTWB.B(3157092)), false, "", "");
                if (dtvehicleSeller == null || dtvehicleSeller.Rows.Count == 0)
                {
                    body += global::A.OTWB.B(3157107);
                }
                else
                {
                    body += global::A.OTWB.B(3157245);
                    body += Utils.HtmlTableFromDataTable(dtvehicleSeller, global::A.OTWB.B(3157439), global::A.OTWB.B(3157510));
                    // The extra mail is built only when the second query returns rows. Its body,
                    // held in strSQLSMS, uses the change FK and two columns of row 0, so any
                    // further rows do not affect it.
                    string strSQLSMS = "";
                    strSQLSMS += global::A.OTWB.B(3814223);
                    strSQLSMS += global::A.OTWB.B(3157856) + vehicleOwnershipChangeProcessing.VehicleOwnershipChangeFK.ToString() + global::A.OTWB.B(1490130);
                    // Database nulls come back from a DataRow as DBNull, whose ToString gives an
                    // empty string, so a null column yields an empty segment here.
                    strSQLSMS += global::A.OTWB.B(3157907) + dtvehicleSeller.Rows[0][global::A.OTWB.B(165821)]?.ToString() + global::A.OTWB.B(1490130);
                    strSQLSMS += global::A.OTWB.B(3157942) + dtvehicleSeller.Rows[0][global::A.OTWB.B(147369)]?.ToString() + global::A.OTWB.B(1490130);
                    strSQLSMS += global::A.OTWB.B(3814433);
                    // Example: if the column holds "" or DBNull, ToString gives "" and the
                    // fallback piece is used; any other text is used as is. The result goes in the
                    // first SendMail position, where the main mail passes its recipient.
                    string type = dtvehicleSeller.Rows[0][global::A.OTWB.B(147438)].ToString()== "" ? global::A.OTWB.B(2953133) : dtvehicleSeller.Rows[0][global::A.OTWB.B(147438)].ToString();
                    string from = await CommonBusinessLogic.GetUserEmail();
                    // The third argument and the end of the subject both come from columns of the
                    // same row 0, and the client name is upper-cased in the subject.
                    await Utils.SendMail(type,
                    from,
                    dtvehicleSeller.Rows[0][global::A.OTWB.B(147455)].ToString(),
                    "",
                    strSQLSMS,
                    global::A.OTWB.B(1490557) + strClient.ToUpper() + global::A.OTWB.B(3814603) + dtvehicleSeller.Rows[0][global::A.OTWB.B(147369)]?.ToString(),
                    true,
                    null,
                    null);
                }
                // The sender is fetched again here, and the main mail to the looked-up address
                // goes out after the extra mail when both apply.
                string from2 = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(to,
                from2,
                "",
                "",
                body,
                global::A.OTWB.B(1490557) + strClient.ToUpper() + global::A.OTWB.B(3814716),
                true);
            }
            if (mobile != "")
            {
                // The SMS text holds only the client name between fixed pieces and no record
                // fields; it is sent whether or not a mail went out.
                await Utils.SendSMS(mobile, global::A.OTWB.B(3814783) + strClient + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Follows the same lookup, mail and SMS order as the ownership method, but it adds
        /// attachment links instead of querying vehicle tables.
        /// </summary>
        public async Task SendVehicleParkingNotification(VehicleParking vehicleParking, Utils.CrudAction crudAction, string imagesPath, bool withAttachments)
        {
            string strClient = Utils.GetClientName();
            string to = "";
            string mobile = "";
            (to, mobile) = await Utils.GetEmailSmsAddress(vehicleParking._TableName, vehicleParking.EntryID, to, mobile);
            if (to != "")
            {
                string body = global::A.OTWB.B(3815321);
                body += global::A.OTWB.B(2951020) + vehicleParking.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + vehicleParking.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + vehicleParking.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + vehicleParking.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(2977671) + vehicleParking.VehicleFK.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3086775) + vehicleParking.ParkingLocationFK.ToString() + global::A.OTWB.B(1490130);
                // EntryTime is always shown. ExitTime and the optional FK fields appear only when
                // they have a value, and the FKs share one format piece.
                body += global::A.OTWB.B(3754446) + vehicleParking.EntryTime.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (vehicleParking.ExitTime.HasValue) body += global::A.OTWB.B(3112935) + vehicleParking.ExitTime.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (vehicleParking.ParkingAttendantFK.HasValue) body += global::A.OTWB.B(3815465) + vehicleParking.ParkingAttendantFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (vehicleParking.ExpectedDurationFK.HasValue) body += global::A.OTWB.B(3158697) + vehicleParking.ExpectedDurationFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (vehicleParking.BillDetailsFK.HasValue) body += global::A.OTWB.B(2969724) + vehicleParking.BillDetailsFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (vehicleParking.SysRef != null) body += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(vehicleParking.SysRef) + global::A.OTWB.B(1490130);
                if (vehicleParking.PrepaidParkingVehicleFK.HasValue) body += global::A.OTWB.B(3815504) + vehicleParking.PrepaidParkingVehicleFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // This first attachment list only decides whether to look on disk; the variable is
                // then cleared, and the list is fetched again before the links are written.
                var vehicleParkingAttachments = await vehicleParking.VehicleParkingAttachmentVehicleParkingFKs(global::A.OTWB.B(2954852));
                if (vehicleParkingAttachments.Any())
                {
                    vehicleParkingAttachments = null;
                    // This line reads HttpContext.Current, which System.Web leaves null outside a
                    // request. The folder path combines a fixed prefix, the client name and
                    // EntryID, so each record has its own folder.
                    string path = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3815555) + strClient + global::A.OTWB.B(9524) + vehicleParking.EntryID.ToString());
                    // If the folder is missing, no heading and no links are added even though
                    // attachment rows exist.
                    if (Directory.Exists(path))
                    {
                        body += global::A.OTWB.B(2954964);
                        var relativePath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        var uriBuilder = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // The link base is made by replacing the mapped root inside path with the
                        // scheme and authority, then swapping one piece for another. Example: if
                        // the mapped root is not part of path, the first Replace finds nothing and
                        // the link keeps the disk path.
                        var domainPath = path.Replace(relativePath, uriBuilder).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
                        var parkingAttachments = await vehicleParking.VehicleParkingAttachmentVehicleParkingFKs(global::A.OTWB.B(2954852));
                        foreach (var parkingAttachment in parkingAttachments)
                        {
                            // Null entries and entries whose file is not on disk are skipped, so
                            // only files that exist get a link.
                            if (parkingAttachment == null || !File.Exists(Path.Combine(path, parkingAttachment.Filename)))
                                continue;
                            // The file name is URL-encoded and one piece of the encoded text is
                            // rewritten before it is joined to domainPath; the URL is then
                            // inserted twice between fixed pieces.
                            string url = domainPath + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(parkingAttachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                            body += global::A.OTWB.B(2955077) + url + global::A.OTWB.B(2955096) + url + global::A.OTWB.B(2955101);
                        }
                    }
                }
                string from = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(to,
                from,
                "",
                "",
                body,
                global::A.OTWB.B(1490557) + strClient.ToUpper() + global::A.OTWB.B(3815652),
                true);
            }
            if (mobile != "")
            {
                await Utils.SendSMS(mobile, global::A.OTWB.B(3815683) + strClient + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Uses the same flow as the parking method, with a longer fixed field list and its own
        /// attachment folder prefix.
        /// </summary>
        public async Task SendVehicleTestNotification(VehicleTest vehicleTest, Utils.CrudAction crudAction, string imagesPath, bool withAttachments)
        {
            string strClient = Utils.GetClientName();
            string to = "";
            string mobile = "";
            (to, mobile) = await Utils.GetEmailSmsAddress(vehicleTest._TableName, vehicleTest.EntryID, to, mobile);
            if (to != "")
            {
                string body = global::A.OTWB.B(3816620);
                body += global::A.OTWB.B(2951020) + vehicleTest.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + vehicleTest.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + vehicleTest.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + vehicleTest.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3816666) + vehicleTest.VehicleFK.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3816741) + vehicleTest.WorkshopComplaintFK.ToString() + global::A.OTWB.B(1490130);
                // ChassisNo is HTML-encoded like the other text fields, and the kilometre and fuel
                // values below share one numeric format piece.
                body += global::A.OTWB.B(3753043) + HttpUtility.HtmlEncode(vehicleTest.ChassisNo.ToString()) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3753106) + vehicleTest.TestKmOut.ToString(global::A.OTWB.B(147744)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3753179) + vehicleTest.TestKmIn.ToString(global::A.OTWB.B(147744)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3753249) + vehicleTest.TestFuelOut.ToString(global::A.OTWB.B(147744)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3753324) + vehicleTest.TestFuelIn.ToString(global::A.OTWB.B(147744)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3816805) + vehicleTest.ActualFuelOut.ToString(global::A.OTWB.B(147744)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3816885) + vehicleTest.ActualFuelIn.ToString(global::A.OTWB.B(147744)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3753471) + vehicleTest.TestTimeOut.ToString(global::A.OTWB.B(3753484)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(2953839) + vehicleTest.TestTimeIn.ToString(global::A.OTWB.B(3753484)) + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3754078) + vehicleTest.TestTypeFK.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3816917) + vehicleTest.TestDriverFK.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(3153741) + vehicleTest.TestDriverCardIDFK.ToString() + global::A.OTWB.B(1490130);
                // The QC, route, duration and speed FKs are optional and appear only when they
                // have a value; the driver and card FKs above are always shown.
                if (vehicleTest.TestQCFK.HasValue) body += global::A.OTWB.B(3153862) + vehicleTest.TestQCFK.Value.ToString() + global::A.OTWB.B(1490130);
                if (vehicleTest.TestQCCardIDFK.HasValue) body += global::A.OTWB.B(3153989) + vehicleTest.TestQCCardIDFK.Value.ToString() + global::A.OTWB.B(1490130);
                if (vehicleTest.RoutesFK.HasValue) body += global::A.OTWB.B(3154127) + vehicleTest.RoutesFK.Value.ToString() + global::A.OTWB.B(1490130);
                if (vehicleTest.ExpectedDurationFK.HasValue) body += global::A.OTWB.B(3154210) + vehicleTest.ExpectedDurationFK.Value.ToString() + global::A.OTWB.B(1490130);
                if (vehicleTest.SpeedFK.HasValue) body += global::A.OTWB.B(3154298) + vehicleTest.SpeedFK.Value.ToString() + global::A.OTWB.B(1490130);
                body += global::A.OTWB.B(2953706) + vehicleTest.DateStarted.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (vehicleTest.DateCompleted.HasValue) body += global::A.OTWB.B(2954538) + vehicleTest.DateCompleted.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (vehicleTest.Notes != null) body += global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(vehicleTest.Notes) + global::A.OTWB.B(1490130);
                if (vehicleTest.SysRef != null) body += global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(vehicleTest.SysRef) + global::A.OTWB.B(1490130);
                var vehicleTestAttachments = await vehicleTest.VehicleTestAttachmentVehicleTestFKs(global::A.OTWB.B(2954852));
                if (vehicleTestAttachments.Any())
                {
                    // As in the parking method, the list only gates the folder check and is
                    // fetched again below.
                    vehicleTestAttachments = null;

                    string path = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3816958) + strClient + global::A.OTWB.B(9524) + vehicleTest.EntryID.ToString());
                    if (Directory.Exists(path))
                    {
                        body += global::A.OTWB.B(2954964);
                        var relativePath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        var uriBuilder = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // Same physical-to-link conversion as in the parking method: the mapped
                        // root becomes scheme and authority, and one piece is swapped.
                        var domainPath = path.Replace(relativePath, uriBuilder).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
                        var testAttachments = await vehicleTest.VehicleTestAttachmentVehicleTestFKs(global::A.OTWB.B(2954852));
                        foreach (var testAttachment in testAttachments)
                        {
                            if (testAttachment == null || !File.Exists(Path.Combine(path, testAttachment.Filename)))
                                continue;
                            string url = domainPath + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(testAttachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                            body += global::A.OTWB.B(2955077) + url + global::A.OTWB.B(2955096) + url + global::A.OTWB.B(2955101);
                        }
                    }
                }
                string from = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(to,
                   from,
                   "",
                   "",
                   body,
                   global::A.OTWB.B(1490557) + strClient.ToUpper() + global::A.OTWB.B(3817240),
                   true);
            }
            if (mobile != "")
            {
                // The SMS text again carries only the client name between fixed pieces.
                await Utils.SendSMS(mobile, global::A.OTWB.B(3817268) + strClient + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
    }
}
