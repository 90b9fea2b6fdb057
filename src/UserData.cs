/*
 * Maps one row of tbUserData for Entity Framework and adds three kinds of helpers: text renderings
 * of the row's values, loaders for rows in other tables that point at this user, and builders of
 * exec commands for a shared data procedure. Every rendering starts from ToStringUrlParameters and
 * differs only in which characters it replaces afterwards. Each loader opens its own CBA context,
 * filters one set on EntryID plus an optional caller filter, and returns what was loaded.
 * TitleTitleFK reads the title once through DTO and keeps it in a private field, which the
 * rendering uses when parents are wanted. The static SysDataSP must be set before ALL or the Row
 * builders are called.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbUserData", Schema = "dbo")]
    public partial class UserData
    {
        /// <summary>
        /// Fixed lowercase model key, returned the same for every instance.
        /// </summary>
        public string _ModelName { get { return "userdata"; } }
        /// <summary>
        /// Same table name as the Table attribute on the class, exposed as an instance value.
        /// </summary>
        public string _TableName { get { return "tbUserData"; } }
        /// <summary>Which user data a read returns (CRUD.ApprovalType-Approvals.cs).</summary>
        public enum ReadFilter { PermitsOnly }
        /// <summary>The permission asked for in a read of user data (CRUD.ApprovalType-Approvals.cs).</summary>
        public enum PermissionCodes { W }
        /// <summary>How a user is tied to a related user (CRUD.MaintenanceType-ParkingZoneCoverage.cs).</summary>
        public enum enumUserDataAssocType { eAlias, eManagerApprover }
        /// <summary>The kind of tie between a user and a related user (CRUD.MaintenanceType-ParkingZoneCoverage.cs).</summary>
        public enum enumUserDataAssocCategory { eConnection }
        // the callers add their WHERE on alias T (Title.cs: " WHERE T.titleENT = ")
        public static string SelectSQL { get; set; } = "SELECT * FROM tbUserData T";
        /// <summary>
        /// Instance view of the static SelectSQL, so assigning SelectSQL changes what every
        /// instance returns here.
        /// </summary>
        public string _SelectSQL { get { return SelectSQL; } }

        public override string ToString()
        {
            // Takes the url-style text without parents, turns the braces into parentheses and
            // removes every "&", so fields run together. For example, "{EntryID=5&Email=a@b&...}"
            // becomes "(EntryID=5Email=a@b...)".
            return ToStringUrlParameters().Replace("{", "(").Replace("}", ")").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Keeps the "&" separators and defaults withParents to true, so a set TitleFK is
            // written as the title's own nested text. The braces become parentheses and any
            // "LookupItem" followed by "(", a space or ":" is renamed to "ddVal". Only that text
            // is changed; the rest of the string is not touched.
            return ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")")
                .Replace("LookupItem(", "ddVal(").Replace("LookupItem ", "ddVal ").Replace("LookupItem:", "ddVal:");
        }

        /// <summary>
        /// Cache behind TitleTitleFK. It stays null until the getter finds a title row, and after
        /// that the same object is returned on every read.
        /// </summary>
        private Title titleTitleFK;

        /// <summary>
        /// Builds "{name=value&amp;...}" with a trailing "&amp;" before the closing brace. These
        /// are left out when empty: strings, nullable values without a value, and EntryID below 1,
        /// so an unsaved row with EntryID 0 has no EntryID. Booleans, BirthDate and SysRowVersion
        /// are always written. The three password fields are written only as "******", never with
        /// their value. With withParents true and TitleFK set, the title's own text is nested in
        /// braces in place of the key.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(Email) ? "" : "Email=" + Email + "&") +
                (string.IsNullOrEmpty(FirstName) ? "" : "FirstName=" + FirstName + "&") +
                (string.IsNullOrEmpty(MiddleName) ? "" : "MiddleName=" + MiddleName + "&") +
                (string.IsNullOrEmpty(LastName) ? "" : "LastName=" + LastName + "&") +
                (string.IsNullOrEmpty(DisplayName) ? "" : "DisplayName=" + DisplayName + "&") +
                (!TitleFK.HasValue ? "" : withParents ? "TitleFK={" + TitleTitleFK.ToStringUrlParameters(withParents) + "}&" : "TitleFK=" + TitleFK.ToString() + "&") +
                "BirthDate=" +
                BirthDate.ToString() +
                "&" +
                (string.IsNullOrEmpty(CompanyName) ? "" : "CompanyName=" + CompanyName + "&") +
                "IsAdmin=" +
                IsAdmin.ToString() +
                "&" +
                "IsActive=" +
                IsActive.ToString() +
                "&" +
                "IsEmailVerified=" +
                IsEmailVerified.ToString() +
                "&" +
                "IsSuspended=" +
                IsSuspended.ToString() +
                "&" +
                "IsAgreeWithTermsAndConditions=" +
                IsAgreeWithTermsAndConditions.ToString() +
                "&" +
                "IsSubscribeToNewsLetter=" +
                IsSubscribeToNewsLetter.ToString() +
                "&" +
                (string.IsNullOrEmpty(EmailGuid) ? "" : "EmailGuid=" + EmailGuid + "&") +
                (string.IsNullOrEmpty(Password) ? "" : "Password=******&") +
                (string.IsNullOrEmpty(ReadOnlyPassword) ? "" : "ReadOnlyPassword=******&") +
                (string.IsNullOrEmpty(SmsPassword) ? "" : "SmsPassword=******&") +
                (string.IsNullOrEmpty(ipAddress) ? "" : "ipAddress=" + ipAddress + "&") +
                "IsEmployee=" +
                IsEmployee.ToString() +
                "&" +
                "IsCustomer=" +
                IsCustomer.ToString() +
                "&" +
                (string.IsNullOrEmpty(DeviceToken) ? "" : "DeviceToken=" + DeviceToken + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" +
                IsDeleted.ToString() +
                "&" +
                "SysRowVersion=" +
                SysRowVersion.ToString() +
                "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "}";
        }

        /// <summary>
        /// Strips the braces, including those around a nested title (which only appears if
        /// withParents were passed), and all "&amp;". For example,
        /// "{EntryID=5&amp;IsAdmin=False&amp;}" becomes "EntryID=5IsAdmin=False".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

        /// <summary>
        /// Returns the AddressBookUser rows whose UserDataFK equals this user's EntryID. Any
        /// sqlFilter is appended after a space, so it must continue the Dynamic LINQ expression.
        /// For example, with EntryID 42 and a filter of "and IsDeleted = false", the predicate
        /// becomes "UserDataFK = 42 and IsDeleted = false".
        /// </summary>
        public async virtual Task<ICollection<AddressBookUser>> AddressBookUserUserDataFKs(string sqlFilter = "")
        {
            // Runs the load on the thread pool and awaits it, so the caller gets the list only
            // after the context is disposed.
            return await Task.Run(async () =>
            {
                // A fresh context per call means Local holds only the rows this one query loaded;
                // nothing tracked by other calls is mixed in.
                using (CBA cba = new CBA())
                {
                    // LoadAsync brings the matching rows into the context's change tracker instead
                    // of returning them, which is why the next step reads Local.
                    await cba.AddressBookUser.LoadAsync(cba.AddressBookUser.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    // Copies the tracked rows into a plain list before the using block disposes
                    // the context. Returns an empty list when no row matches.
                    return cba.AddressBookUser.Local.ToList();
                }
            });
        }

        /// <summary>
        /// Same pattern as the loader above, but filters AddressGroup on a column named UserData
        /// rather than UserDataFK.
        /// </summary>
        public async virtual Task<ICollection<AddressGroup>> AddressGroupUserdataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.AddressGroup.LoadAsync(cba.AddressGroup.Where("UserData = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.AddressGroup.Local.ToList();
                }
            });
        }

        /// <summary>
        /// Rows of Approvals where this user is RequestedBy; ApprovalsApprovedBys below reads the
        /// same set on ApprovedBy.
        /// </summary>
        public async virtual Task<ICollection<Approvals>> ApprovalsRequestedBys(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.Approvals.LoadAsync(cba.Approvals.Where("RequestedBy = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.Approvals.Local.ToList();
                }
            });
        }

        /// <summary>
        /// Uses its own context, so calling both Approvals loaders never merges their results.
        /// </summary>
        public async virtual Task<ICollection<Approvals>> ApprovalsApprovedBys(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.Approvals.LoadAsync(cba.Approvals.Where("ApprovedBy = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.Approvals.Local.ToList();
                }
            });
        }

        /// <summary>
        /// BillMeterReadings rows whose ReadingBy holds this user's EntryID.
        /// </summary>
        public async virtual Task<ICollection<BillMeterReadings>> BillMeterReadingsReadingBys(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.BillMeterReadings.LoadAsync(cba.BillMeterReadings.Where("ReadingBy = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.BillMeterReadings.Local.ToList();
                }
            });
        }

        /// <summary>
        /// BillProcessDetails rows whose ReviewedBy holds this user's EntryID.
        /// </summary>
        public async virtual Task<ICollection<BillProcessDetails>> BillProcessDetailsReviewedBys(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.BillProcessDetails.LoadAsync(cba.BillProcessDetails.Where("ReviewedBy = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.BillProcessDetails.Local.ToList();
                }
            });
        }

        /// <summary>
        /// Despite the FK suffix in its name, this filters ClientServiceManager on the column
        /// Manager.
        /// </summary>
        public async virtual Task<ICollection<ClientServiceManager>> ClientServiceManagerManagerFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.ClientServiceManager.LoadAsync(cba.ClientServiceManager.Where("Manager = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.ClientServiceManager.Local.ToList();
                }
            });
        }

        /// <summary>
        /// Customer rows linked through UserDataFK; the shape of the query matches the loaders
        /// above.
        /// </summary>
        public async virtual Task<ICollection<Customer>> CustomerUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.Customer.LoadAsync(cba.Customer.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.Customer.Local.ToList();
                }
            });
        }

        /// <summary>
        /// Employee rows linked through UserDataFK.
        /// </summary>
        public async virtual Task<ICollection<Employee>> EmployeeUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.Employee.LoadAsync(cba.Employee.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.Employee.Local.ToList();
                }
            });
        }

        /// <summary>
        /// EmployeeGroup is filtered on the column UserData, like AddressGroup.
        /// </summary>
        public async virtual Task<ICollection<EmployeeGroup>> EmployeeGroupUserdataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.EmployeeGroup.LoadAsync(cba.EmployeeGroup.Where("UserData = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.EmployeeGroup.Local.ToList();
                }
            });
        }

        /// <summary>
        /// The filter writes the column as "UserDataFk", with a lowercase k, exactly as spelled in
        /// the query string.
        /// </summary>
        public async virtual Task<ICollection<GroupMembers>> GroupMembersUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.GroupMembers.LoadAsync(cba.GroupMembers.Where("UserDataFk = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.GroupMembers.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<LinkBook>> LinkBookUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.LinkBook.LoadAsync(cba.LinkBook.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.LinkBook.Local.ToList();
                }
            });
        }

        /// <summary>
        /// Login2Fa rows are matched on "UserDataFk" with the same lowercase k.
        /// </summary>
        public async virtual Task<ICollection<Login2Fa>> Login2FaUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.Login2Fa.LoadAsync(cba.Login2Fa.Where("UserDataFk = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.Login2Fa.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<Mru>> MruUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.Mru.LoadAsync(cba.Mru.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.Mru.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<NewsComment>> NewsCommentUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.NewsComment.LoadAsync(cba.NewsComment.Where("UserDataFk = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.NewsComment.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<Noncorporate>> NoncorporateUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.Noncorporate.LoadAsync(cba.Noncorporate.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.Noncorporate.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<Notification>> NotificationUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.Notification.LoadAsync(cba.Notification.Where("UserDataFk = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.Notification.Local.ToList();
                }
            });
        }

        /// <summary>
        /// Filters ParkingAttendant on the column Attendant.
        /// </summary>
        public async virtual Task<ICollection<ParkingAttendant>> ParkingAttendantAttendantFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.ParkingAttendant.LoadAsync(cba.ParkingAttendant.Where("Attendant = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.ParkingAttendant.Local.ToList();
                }
            });
        }

        /// <summary>
        /// PayGrade and PayGroup below both filter on a column named UserData.
        /// </summary>
        public async virtual Task<ICollection<PayGrade>> PayGradeUserdataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.PayGrade.LoadAsync(cba.PayGrade.Where("UserData = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.PayGrade.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<PayGroup>> PayGroupUserdataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.PayGroup.LoadAsync(cba.PayGroup.Where("UserData = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.PayGroup.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<PaymentCheckout>> PaymentCheckoutUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.PaymentCheckout.LoadAsync(cba.PaymentCheckout.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.PaymentCheckout.Local.ToList();
                }
            });
        }

        /// <summary>
        /// PayRollProcessDetails rows where this user is ReviewedBy, the same column name as in
        /// BillProcessDetails.
        /// </summary>
        public async virtual Task<ICollection<PayRollProcessDetails>> PayRollProcessDetailsReviewedBys(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.PayRollProcessDetails.LoadAsync(cba.PayRollProcessDetails.Where("ReviewedBy = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.PayRollProcessDetails.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<RestrictedIp>> RestrictedIpUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.RestrictedIp.LoadAsync(cba.RestrictedIp.Where("UserDataFk = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.RestrictedIp.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<SavedSearch>> SavedSearchUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.SavedSearch.LoadAsync(cba.SavedSearch.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.SavedSearch.Local.ToList();
                }
            });
        }

        /// <summary>
        /// Three loaders read SelectionRows, on SelectedBy, ConfirmedBy and ProcessedBy in turn.
        /// Each uses its own context, so a row that matches two of them comes back as two separate
        /// objects.
        /// </summary>
        public async virtual Task<ICollection<SelectionRows>> SelectionRowsSelectedBys(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.SelectionRows.LoadAsync(cba.SelectionRows.Where("SelectedBy = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.SelectionRows.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<SelectionRows>> SelectionRowsConfirmedBys(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.SelectionRows.LoadAsync(cba.SelectionRows.Where("ConfirmedBy = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.SelectionRows.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<SelectionRows>> SelectionRowsProcessedBys(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.SelectionRows.LoadAsync(cba.SelectionRows.Where("ProcessedBy = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.SelectionRows.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<SkypeUser>> SkypeUserUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.SkypeUser.LoadAsync(cba.SkypeUser.Where("UserDataFk = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.SkypeUser.Local.ToList();
                }
            });
        }

        /// <summary>
        /// Three loaders read Support, on UserDataFK, AssignedTo and ReviewedBy; they differ only
        /// in the column in the predicate.
        /// </summary>
        public async virtual Task<ICollection<Support>> SupportUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.Support.LoadAsync(cba.Support.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.Support.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<Support>> SupportAssignedToFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.Support.LoadAsync(cba.Support.Where("AssignedTo = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.Support.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<Support>> SupportReviewedByFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.Support.LoadAsync(cba.Support.Where("ReviewedBy = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.Support.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<UserDataAttachment>> UserDataAttachmentUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.UserDataAttachment.LoadAsync(cba.UserDataAttachment.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.UserDataAttachment.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<UserDataDesktop>> UserDataDesktopUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.UserDataDesktop.LoadAsync(cba.UserDataDesktop.Where("UserDataFk = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.UserDataDesktop.Local.ToList();
                }
            });
        }

        /// <summary>
        /// UserRole is filtered on the column UserData, not UserDataFK.
        /// </summary>
        public async virtual Task<ICollection<UserRole>> UserRoleUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.UserRole.LoadAsync(cba.UserRole.Where("UserData = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.UserRole.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<UserSession>> UserSessionUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.UserSession.LoadAsync(cba.UserSession.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.UserSession.Local.ToList();
                }
            });
        }

        public async virtual Task<ICollection<UserTaxAuthority>> UserTaxAuthorityUserDataFKs(string sqlFilter = "")
        {
            return await Task.Run(async () =>
            {
                using (CBA cba = new CBA())
                {
                    await cba.UserTaxAuthority.LoadAsync(cba.UserTaxAuthority.Where("UserDataFK = " + EntryID.ToString() + " " + sqlFilter));
                    return cba.UserTaxAuthority.Local.ToList();
                }
            });
        }

        /// <summary>
        /// The two attributes map TitleTitleFK to the TitleFK column and pair it with the
        /// UserDataTitleFKs collection on Title. The property has only a getter.
        /// </summary>
        [ForeignKey("TitleFK")]
        [InverseProperty("UserDataTitleFKs")]
        public virtual Title TitleTitleFK
        {
            get
            {
                // With no TitleFK it returns null without a query. Otherwise it fills the cache
                // from the first row DTO.Title_X returns for that EntryID. If no row exists,
                // FirstOrDefault gives null, the cache stays empty, and the next read queries
                // again.
                return TitleFK.HasValue ? titleTitleFK ?? (titleTitleFK = DTO.Title_X("SELECT * FROM tbTitle WHERE EntryID = " + TitleFK.ToString()).FirstOrDefault()) : (Title)null;
            }
        }

        static string sysDataProcedure = "spSysData";
        /// <summary>
        /// Builds, but does not run, an exec of SysDataSP in mode 'all' for the UserData model. It
        /// passes a JSON object with the session's user and session IDs, each read through
        /// GetSessionValue with "1" as its second argument. Then come the search text as valNull
        /// renders it, the page number and the page size. With pageNo 2 and pageSize 25, the
        /// command ends ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 'all' , 'UserData' , '{\"UserEntryID\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", \"SessionID\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "}', " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same command shape in mode 'first', with the record id in place of the paging arguments.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'first' , 'UserData' , '{\"UserEntryID\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", \"SessionID\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "}', " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Mode 'last'; the other arguments are built exactly as in RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'last' , 'UserData' , '{\"UserEntryID\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", \"SessionID\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "}', " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Mode 'previous', passing the current id as the last argument, for example ", 17" when id
        /// is 17.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'previous' , 'UserData' , '{\"UserEntryID\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", \"SessionID\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "}', " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Mode 'next', otherwise identical to RowPrevious.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'next' , 'UserData' , '{\"UserEntryID\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", \"SessionID\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "}', " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// The key that every loader compares against, and that the rendering leaves out when below
        /// 1.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Written into the rendering on every call, including when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime BirthDate { get; set; }
        public string CompanyName { get; set; }
        public string DeviceToken { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public string EmailGuid { get; set; }
        public string FirstName { get; set; }
        /// <summary>
        /// Each boolean flag is rendered as True or False on every call, whatever its value.
        /// </summary>
        public bool IsActive { get; set; }
        public bool IsAdmin { get; set; }
        /// <summary>The names of the columns EntryID and IsAdmin, as CRUD.HotelExpense-HotelStays.cs writes them into its conditions.</summary>
        public const string s_EntryID = "EntryID";
        public const string s_Admin = "IsAdmin";
        public bool IsAgreeWithTermsAndConditions { get; set; }
        public bool IsCustomer { get; set; }
        public bool IsEmailVerified { get; set; }
        public bool IsEmployee { get; set; }
        public bool IsSubscribeToNewsLetter { get; set; }
        public bool IsSuspended { get; set; }
        public string LastName { get; set; }
        /// <summary>The user's name, which BusinessLogic.BoreHoleUsageType-Meeting.cs writes into its mail.</summary>
        public string UserName { get; set; }
        public string MiddleName { get; set; }
        /// <summary>
        /// The rendering masks this and the two password fields below, showing only that a value is
        /// present.
        /// </summary>
        public string Password { get; set; }
        public string ReadOnlyPassword { get; set; }
        public string SmsPassword { get; set; }
        /// <summary>
        /// Static and shared by all instances. If it is null when ALL or a Row builder runs, string
        /// concatenation treats it as empty and the command starts "exec  'all'".
        /// </summary>
        public static string SysDataSP { get; set; }
        /// <summary>
        /// When set, TitleTitleFK loads the title with this key; when null, that getter returns
        /// null and the rendering leaves the key out.
        /// </summary>
        public int? TitleFK { get; set; }
        /// <summary>
        /// Rendered as plain text when it is not empty.
        /// </summary>
        public string ipAddress { get; set; }
    }
}
