/*
 * After-save notification hooks for vehicle-parking records. Each active hook looks up email and
 * SMS recipients for the record's table and entry, builds an HTML summary of the record's fields,
 * and sends it by mail, plus a fixed SMS text. The parking-record hook also links any attachment
 * files found on disk in an upload folder keyed by client name and entry ID. The attachment hook
 * builds no mail of its own. When recipients have an email address and the attachment has a parent
 * parking record, it passes that parent record on to NotifyAfterPost. The fee hook sends its mail
 * with no recipient lookup, and the before-save hooks and the payments hook have empty bodies.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Threading.Tasks;

using System.IO;
using System.Collections.Concurrent;
using System.Data.Common;


namespace ErpWeb.Services.Models {
	public partial class BusinessLogic {
		#region VehicleParking

		/// <summary>
		/// Runs after a parking record is saved. crudAction decides which audit line appears, and
		/// Delete reads UpdatedBy just as Edit does.
		/// </summary>
		public async static Task NotifyAfterSave(VehicleParking v,MyCode.Utils.CrudAction crudAction)
		{

			string clientName = MyCode.Utils.GetClientName();
			// An empty string means "no recipient". The lookup below replaces both values through
			// its returned tuple, and the checks further down compare against "".
			string email = "";
			string sms = "";

			#region 获取需要通知的人员的邮箱和手机

			(email, sms) = await MyCode.Utils.GetEmailSmsAddress(v._TableName, v.EntryID, email, sms);

			#endregion

			// Email and SMS are independent of each other: a lookup that finds only a phone number
			// still sends the SMS below.
			if (email != "")
			{
				#region 拼接邮件内容
				string message = "";

				message = @"<p>你好，</p><br>";
				message += @"<p>Entry ID: " + v.EntryID.ToString() + @"</p>";

				// At most one of these three tests matches, so any other action adds no audit
				// line.
				if (crudAction == MyCode.Utils.CrudAction.Create)
					message += @"<p>Created By: " + System.Web.HttpUtility.HtmlEncode(v.CreatedBy.ToString()) + @"</p>";
				if (crudAction == MyCode.Utils.CrudAction.Edit)
					message += @"<p>Updated By: " + System.Web.HttpUtility.HtmlEncode(v.UpdatedBy.ToString()) + @"</p>";
				if (crudAction == MyCode.Utils.CrudAction.Delete)
					message += @"<p>Deleted By: " + System.Web.HttpUtility.HtmlEncode(v.UpdatedBy.ToString()) + @"</p>";

				message += @"<p>Vehicle FK: " + v.VehicleFK.ToString() + @"</p>";
				message += @"<p>Parking Location FK: " + v.ParkingLocationFK.ToString() + @"</p>";
				// The yyyy-MM-dd format drops the time of day from entry and exit times.
				message += @"<p>Entry Time: " + v.EntryTime.ToString("yyyy-MM-dd") + @"</p>";

				// Nullable fields are printed only when set. "N0" adds group separators, so under
				// a comma-grouping culture a key of 12345 shows as 12,345.
				if (v.ExitTime != null)
				{
					message += @"<p>Exit Time: " + v.ExitTime.Value.ToString("yyyy-MM-dd") + @"</p>";
				}
				if (v.ParkingAttendantFK != null)
				{
					message += @"<p>Parking Attendant FK: " + v.ParkingAttendantFK.Value.ToString("N0") + @"</p>";
				}
				if (v.ExpectedDurationFK != null)
				{
					message += @"<p>Expected Duration FK: " + v.ExpectedDurationFK.Value.ToString("N0") + @"</p>";
				}
				if (v.BillDetailsFK != null)
				{
					message += @"<p>Bill Details FK: " + v.BillDetailsFK.Value.ToString("N0") + @"</p>";
				}
				// SysRef is free text and is HTML-encoded. The numeric keys cannot carry markup
				// and are appended as they are.
				if (v.SysRef != null) message += @"<p>SYS No.: " + System.Web.HttpUtility.HtmlEncode(v.SysRef) + @"</p>";


				if (v.PrepaidParkingVehicleFK != null)
				{
					message += @"<p>Prepaid Parking VehicleFK: " + v.PrepaidParkingVehicleFK.Value.ToString("N0") + @"</p>";
				}

				// This first query only tests whether any attachment rows exist. The list is
				// dropped, and the rows are queried again for the loop.
				var vehicleParkingAttatchments = await v.VehicleParkingAttachmentVehicleParkingFKs("");
				if (vehicleParkingAttatchments.Any())
				{
					vehicleParkingAttatchments = null;  //后面会调用一次VehicleParkingAttachmentVehicleParkingFKs，所以这里可以关闭

					// Attachments are expected under /UploadedFiles/{client}/{EntryID} below the
					// site root, which requires a current HTTP request to resolve.
					string FileDirectory = System.Web.HttpContext.Current.Server.MapPath(@"/UploadedFiles/" + clientName + @"/" + v.EntryID.ToString());
					if (Directory.Exists(FileDirectory))
					{
						message += @"<p><br></p><p><b>Vehicle Parking Attachments</b></p>";
						string filespath_local = System.Web.HttpContext.Current.Server.MapPath(@"/");
						string filespath_url = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
						string filespath = FileDirectory.Replace(filespath_local, filespath_url).Replace(@"\", "/");

						foreach (var vehicleParkingAttatchment in await v.VehicleParkingAttachmentVehicleParkingFKs(""))
						{
							// Rows whose file is absent from the folder are skipped without
							// notice, so the mail lists only files present on disk.
							if (vehicleParkingAttatchment == null || !File.Exists(Path.Combine(FileDirectory, vehicleParkingAttatchment.Filename))) continue;

							// UrlEncode turns spaces into '+', which is literal in a path.
							// Replacing it keeps "my file.pdf" as my%20file.pdf.
							string filename = filespath + @"/" + System.Web.HttpUtility.UrlEncode(vehicleParkingAttatchment.Filename).Replace(@"+", @"%20");

							// The href is attribute-encoded and the visible text is HTML-encoded,
							// so quotes or angle brackets in a filename cannot break the markup.
							message += @"<a href='" + System.Web.HttpUtility.HtmlAttributeEncode(filename) + @"' target='_blank'>" + System.Web.HttpUtility.HtmlEncode(filename) + @"</a><br>";

							filename = null;
						}

						filespath_local = null;
						filespath_url = null;
						filespath = null;
					}

					FileDirectory = null;
				}

				string fromEmailAddress = email;
				// The value returned by GetUserEmail is passed as SendMail's second argument.
				string fromEmailPassword = await CommonBusinessLogic.GetUserEmail();

				await MyCode.Utils.SendMail(fromEmailAddress, fromEmailPassword, "", "", message, @"Notify From " + clientName.ToUpper() + @" ERP System", true);

				fromEmailAddress = null;
				fromEmailPassword = null;
				message = null;
			}

			#endregion

			#region 发送短信

			if (sms != "")
			{
				// The SMS carries only the subject line, none of the record's details.
				await MyCode.Utils.SendSMS(sms, @"Notify From " + clientName + @" ERP System", "", "zh-CN", "", "");  //必传参数为：手机号，短信内容

			}

			#endregion

		}

		#endregion


		#region VehicleParkingAttachment

		public async static Task NotifyBeforeSave(VehicleParkingAttachment v,MyCode.Utils.CrudAction crudAction)
		{

		}

		/// <summary>
		/// Mail content for an attachment comes from its parent parking record. This hook adds its
		/// own SMS only.
		/// </summary>
		public async static Task NotifyAfterSave(VehicleParkingAttachment v,MyCode.Utils.CrudAction crudAction,string oldValues,bool writeHistory)
		{

			string clientName = MyCode.Utils.GetClientName();
			string email = "";
			string sms = "";

			#region 获取需要通知的人员的邮箱和手机

			(email, sms) = await MyCode.Utils.GetEmailSmsAddress(v._TableName, v.EntryID, email, sms);

			#endregion

			if (email != "")
			{
				// A parent key of zero or less is treated as unset, and only a positive key leads
				// to the navigation property being followed.
				if (v.VehicleParkingFK > 0)
				{
					// The parent record is passed along with this save's action, oldValues and
					// writeHistory unchanged.
					await NotifyAfterPost(v.VehicleParkingVehicleParkingFK, crudAction, oldValues, writeHistory);
				}
			}

			#region 发送短信

			if (sms != "")
			{
				await MyCode.Utils.SendSMS(sms, @"Notify From " + clientName + @" ERP System", "", "zh-CN", "", "");  //必传参数为：手机号，短信内容

			}

			#endregion

		}

		#endregion


		#region VehicleParkingAttachmentType

		public async static Task NotifyBeforeSave(VehicleParkingAttachmentType v,MyCode.Utils.CrudAction crudAction)
		{

		}

		/// <summary>
		/// Same recipient lookup and send pattern as the parking-record hook, but with no
		/// attachment section.
		/// </summary>
		public async static Task NotifyAfterSave(VehicleParkingAttachmentType v,MyCode.Utils.CrudAction crudAction,string oldValues,bool writeHistory)
		{

			string clientName = MyCode.Utils.GetClientName();
			string email = "";
			string sms = "";

			#region 获取需要通知的人员的邮箱和手机

			(email, sms) = await MyCode.Utils.GetEmailSmsAddress(v._TableName, v.EntryID, email, sms);

			#endregion

			if (email != "")
			{
				#region 拼接邮件内容
				string message = "";

				message = @"<p>你好，</p><br>";
				message += @"<p>Entry ID: " + v.EntryID.ToString() + @"</p>";

				if (crudAction == MyCode.Utils.CrudAction.Create)
					message += @"<p>Created By: " + System.Web.HttpUtility.HtmlEncode(v.CreatedBy.ToString()) + @"</p>";
				if (crudAction == MyCode.Utils.CrudAction.Edit)
					message += @"<p>Updated By: " + System.Web.HttpUtility.HtmlEncode(v.UpdatedBy.ToString()) + @"</p>";
				if (crudAction == MyCode.Utils.CrudAction.Delete)
					message += @"<p>Deleted By: " + System.Web.HttpUtility.HtmlEncode(v.UpdatedBy.ToString()) + @"</p>";

				message += @"<p>Vehicle Parking Attachment Type Name: " + System.Web.HttpUtility.HtmlEncode(v.VehicleParkingAttachmentTypeName) + @"</p>";

				// A bool prints as True or False.
				message += @"<p>Is Required: " + v.IsRequired.ToString() + @"</p>";

				string fromEmailAddress = email;
				string fromEmailPassword = await CommonBusinessLogic.GetUserEmail();

				await MyCode.Utils.SendMail(fromEmailAddress, fromEmailPassword, "", "", message, @"Notify From " + clientName.ToUpper() + @" ERP System", true);

				fromEmailAddress = null;
				fromEmailPassword = null;
				message = null;
			}

			#endregion

			#region 发送短信

			if (sms != "")
			{
				await MyCode.Utils.SendSMS(sms, @"Notify From " + clientName + @" ERP System", "", "zh-CN", "", "");  //必传参数为：手机号，短信内容

			}


			#endregion

		}
		#endregion


		#region VehicleParkingFee

		public async static Task NotifyBeforeSave(VehicleParkingFee v,MyCode.Utils.CrudAction crudAction)
		{

		}

		/// <summary>
		/// Unlike the other hooks, this one does no recipient lookup and sends no SMS. A mail is
		/// sent on every call.
		/// </summary>
		public async static Task NotifyAfterSave(VehicleParkingFee v,MyCode.Utils.CrudAction crudAction,string oldValues,bool writeHistory)
		{

			string message = "";

			message = @"<p>You Are Notified.</p><br>";
			message += @"<p>Entry ID: " + v.EntryID.ToString() + @"</p>";

			if (crudAction == MyCode.Utils.CrudAction.Create) message += @"<p>Created By: " + System.Web.HttpUtility.HtmlEncode(v.CreatedBy.ToString()) + @"</p>";
			if (crudAction == MyCode.Utils.CrudAction.Edit) message += @"<p>Updated By: " + System.Web.HttpUtility.HtmlEncode(v.UpdatedBy.ToString()) + @"</p>";
			if (crudAction == MyCode.Utils.CrudAction.Delete) message += @"<p>Deleted By: " + System.Web.HttpUtility.HtmlEncode(v.UpdatedBy.ToString()) + @"</p>";

			message += @"<p>Vehicle Class FK: " + v.VehicleClassFK.ToString() + @"</p>";
			message += @"<p>Parking Location FK: " + v.ParkingLocationFK.ToString() + @"</p>";
			// "N0" shows the fee with no fractional digits, so 1234.40 appears as 1,234.
			message += @"<p>Parking Fee: " + v.ParkingFee.ToString("N0") + @"</p>";
			// CurrencyFK is concatenated without a format, so no group separators are added.
			if (v.CurrencyFK != null) message += @"<p>Currency FK: " + v.CurrencyFK + @"</p>";

			message += @"<p>Fee Frequency FK: " + v.FeeFrequencyFK.ToString() + @"</p>";
			if (v.EffectiveDate != null) message += @"<p>Effective Date: " + v.EffectiveDate.Value.ToString("yyyy-MM-dd") + @"</p>";
			if (v.SysRef != null) message += @"<p>SYS No.: " + System.Web.HttpUtility.HtmlEncode(v.SysRef) + @"</p>";

			string clientName = MyCode.Utils.GetClientName();
			// The sender is a fixed address rather than one returned by a lookup.
			string fromEmailAddress = "system@alrotec.com";
			string fromEmailPassword = await CommonBusinessLogic.GetUserEmail();

			await MyCode.Utils.SendMail(fromEmailAddress, fromEmailPassword, "Veldelix", "", message, @"Notify From " + clientName.ToUpper() + @" ERP System", true);

			fromEmailAddress = null;
			fromEmailPassword = null;
			message = null;
		}

		#endregion


		#region VehicleParkingPayments

		/// <summary>
		/// The empty body completes at once, so saving a payment sends nothing.
		/// </summary>
		public async static Task NotifyAfterSave(VehicleParkingPayments v,MyCode.Utils.CrudAction crudAction)
		{


		}
		#endregion

	}
}
