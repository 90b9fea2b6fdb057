/*
 * Stores, finds, deletes and serves driving-licence attachment files for a lead. Files live on
 * disk under a per-customer, per-user Leads folder, and rows live in the
 * NoncorporateDrivingLicenseAttachment table. Each public method first gets naming and path values
 * from BusinessLogic.U, using the remote_address and tokenid headers. It then queries the highest
 * VehicleDrivingLicenseAttachmentID for the lead and attachment type. Upload builds a DLA_ file
 * name prefix from that ID, saves the file and inserts a record, while delete and download rebuild
 * a DLA_ search pattern to locate a file. Lead IDs always pass EnsureWithinFolder before the lead
 * folder is used, and exceptions become fixed return values.
 */
using ErpWeb.Services.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Result of the download methods: path holds a full file path or the lead folder, and name
    /// holds the file name. Both stay null when the lookup fails and the catch returns the fresh
    /// instance.
    /// </summary>
    public class FileDetails
    {
        public string path;
        public string name;
    }
    public class DrivingLicenseIDUploded
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Throws ArgumentException unless basePath + relativePath resolves to a path strictly
        /// longer than basePath and starting with it. Example: base .../Leads/ with 42 passes,
        /// while ../x resolves above Leads and throws. Callers rely on the throw reaching their own
        /// catch.
        /// </summary>
        private static void EnsureWithinFolder(string basePath, string relativePath)
        {
            string baseFull = Path.GetFullPath(basePath);
            string fullPath = Path.GetFullPath(basePath + relativePath);
            // The prefix test ignores case, and the length test rejects a relative part that adds
            // nothing beyond the base.
            if (fullPath.Length <= baseFull.Length || !fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Lead folder is outside the user's folder.");
            }
        }

        /// <summary>
        /// Saves the posted file in the lead's folder under a generated name, then inserts its
        /// record and returns CREATE's result as text. The lead and type come from the leadId and
        /// noncorporateDrivingLicenseAttachmentTypeID headers.
        /// </summary>
        public async Task<string> UploadDocument(HttpContext httpContext, HttpPostedFileBase httpPostedFileBase)
        {
            // Fallback return value: a lone double-quote character until an existing attachment ID
            // is found. After that point, a failure returns that ID instead.
            var DrivingLicenseID = "\"";
            try
            {

                // The returned object's path, customerName, userName and userCode shape the folder
                // and file names below.
                var UploadDetails = await BusinessLogic.U(httpContext.Request.Headers["remote_address"], httpContext.Request.Headers["tokenid"]);

                string appDataPath = UploadDetails.path;
                var CCode = httpContext.Request.Headers["ccode"];
                var PCode = httpContext.Request.Headers["pCode"];
                var leadId = httpContext.Request.Headers["leadId"];
                var noncorporateDrivingLicenseAttachmentTypeID = httpContext.Request.Headers["noncorporateDrivingLicenseAttachmentTypeID"];

                var userId = UploadDetails.userId;
                var fileRenameFormat = "DLA_";
                // Looks up the highest existing attachment ID for this lead and type. MAX returns
                // one row, whose value is DBNull when nothing matches.
                var query = $"SELECT Max(VehicleDrivingLicenseAttachmentID) FROM NoncorporateDrivingLicenseAttachment where LeadID = '{EscapeSql(leadId)}' and NoncorporateDrivingLicenseAttachmentTypeID = '{EscapeSql(noncorporateDrivingLicenseAttachmentTypeID)}'";
                DataTable leadLevelDocument = await Models.BL.ExecuteQuery(query);
                // DBNull converts to an empty string, so a first upload keeps the plain DLA_
                // prefix. Example: type 3, userCode U7 and max ID 15 give DLA_3U7_15_.
                if (leadLevelDocument.Rows.Count > 0 && leadLevelDocument.Rows[0][0].ToString() != "")
                {
                    DrivingLicenseID = leadLevelDocument.Rows[0][0].ToString();
                    fileRenameFormat = fileRenameFormat + noncorporateDrivingLicenseAttachmentTypeID + UploadDetails.userCode + "_" + DrivingLicenseID + "_";
                }


                var fileRealExtension = System.IO.Path.GetExtension(httpPostedFileBase.FileName);


                // The base folder is path + customerName/userName/Leads/. The trailing slash
                // matters because leadId is appended by plain concatenation.
                var path = string.Concat(appDataPath + UploadDetails.customerName + "/", UploadDetails.userName, "/Leads/");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Runs before the lead subfolder is created, so a leadId that resolves outside
                // Leads throws into the catch instead of creating a folder.
                EnsureWithinFolder(path, leadId);
                if (Directory.Exists(path + leadId + "/"))
                {
                }
                else
                {
                    Directory.CreateDirectory(path + leadId + "/"); //Create the directory.
                }
                // The GUID keeps names unique when several uploads share one prefix. Example:
                // DLA_3U7_15_, then a GUID, then .pdf.
                var newFileName = fileRenameFormat + Guid.NewGuid() + fileRealExtension;
                // From here on, path is the full file path: it is written to disk and stored as
                // OriginalFilePath.
                path = string.Concat(path + leadId + "/", newFileName);


                httpPostedFileBase.SaveAs(path);


                // Convert.ToInt32 turns a missing header into 0 and throws FormatException on
                // non-numeric text, which the catch handles. CreatedBy comes from the userId
                // header, not from the upload details.
                var Collection = new NoncorporateDrivingLicenseAttachment
                {
                    NoncorporateDrivingLicenseAttachmentTypeID = Convert.ToInt32(noncorporateDrivingLicenseAttachmentTypeID),
                    LeadID = Convert.ToInt32(leadId),
                    FileName = newFileName,
                    OriginalFilePath = path,
                    IsDeleted = false,
                    CreatedBy = Convert.ToInt32(httpContext.Request.Headers["userId"]),
                    CreatedOn = System.DateTime.Now,
                };

                var id = Collection.CREATE();

                return id.ToString();
            }

            catch (Exception e)
            {
                // Any failure, including a rejected lead folder, returns the fallback value rather
                // than throwing.
                return DrivingLicenseID;

            }

        }


        /// <summary>
        /// Deletes an attachment for the given lead and type. It finds the highest ID, rebuilds the
        /// DLA_ pattern, removes the first matching file from the lead folder and deletes the row
        /// with that ID.
        /// </summary>
        public static async Task<string> deleteDoc(string leadId, string noncorporateDrivingLicenseAttachmentTypeID, HttpContext httpContext)
        {
            try
            {
                var UploadDetails = await BusinessLogic.U(httpContext.Request.Headers["remote_address"], httpContext.Request.Headers["tokenid"]);

                string appDataPath = UploadDetails.path;
                var query = $"select max(VehicleDrivingLicenseAttachmentID) from NoncorporateDrivingLicenseAttachment where leadId = '{EscapeSql(leadId)}' and NoncorporateDrivingLicenseAttachmentTypeID = '{EscapeSql(noncorporateDrivingLicenseAttachmentTypeID)}'";
                DataTable idproofDocument = await Models.BL.ExecuteQuery(query);
                // MAX always yields one row. With no records the value is DBNull, which gives an
                // empty ID and a pattern ending in __.*.
                var noncorporateDrivingLicenseAttachmentID = idproofDocument.Rows[0][0].ToString();
                //File Delete
                var fileName = "DLA_" + noncorporateDrivingLicenseAttachmentTypeID + UploadDetails.userCode + "_" + noncorporateDrivingLicenseAttachmentID + "_.*";
                var path = string.Concat(appDataPath + UploadDetails.customerName + "/", UploadDetails.userName, "/Leads/");
                EnsureWithinFolder(path, leadId);
                DirectoryInfo d = new DirectoryInfo(path + leadId);
                // Lists files in the lead folder that fit the pattern. A missing folder throws
                // DirectoryNotFoundException, which is caught below.
                FileInfo[] Files = d.GetFiles(fileName);
                // Because of the return inside the loop, only the first matching file and its one
                // row are removed.
                foreach (FileInfo file in Files)
                {
                    file.Delete();
                    var queryForDltDoc = $"Delete from NoncorporateDrivingLicenseAttachment where VehicleDrivingLicenseAttachmentID = '{EscapeSql(noncorporateDrivingLicenseAttachmentID)}'";
                    await Models.BL.ExecuteQuery(queryForDltDoc);
                    return "File Deleted!";
                }
                // Reached when no file fits the pattern; the database row is left in place.
                return "File Not Found";

            }
            catch (Exception ex)
            {
                // Any exception, such as a rejected or missing lead folder, becomes this message.
                return "Something Went Wrong";
            }

        }


        /// <summary>
        /// Finds the first file fitting the DLA_ pattern for the given lead and type and returns
        /// its full path and name. actionDone is not read here.
        /// </summary>
        public static async Task<FileDetails> downloadDoc(string leadID, string noncorporateDrivingLicenseAttachmentTypeID, HttpContext httpContext, string actionDone)
        {
            FileDetails fileDetails = new FileDetails();
            try
            {
                var UploadDetails = await BusinessLogic.U(httpContext.Request.Headers["remote_address"], httpContext.Request.Headers["tokenid"]);

                string appDataPath = UploadDetails.path;
                var query = $"select max(VehicleDrivingLicenseAttachmentID) from NoncorporateDrivingLicenseAttachment where leadId = '{EscapeSql(leadID)}' and NoncorporateDrivingLicenseAttachmentTypeID = '{EscapeSql(noncorporateDrivingLicenseAttachmentTypeID)}'";
                DataTable idproofDocument = await Models.BL.ExecuteQuery(query);
                var noncorporateDrivingLicenseAttachmentID = idproofDocument.Rows[0][0].ToString();

                var fileName = "DLA_" + noncorporateDrivingLicenseAttachmentTypeID + UploadDetails.userCode + "_" + noncorporateDrivingLicenseAttachmentID + "_.*";
                var path = string.Concat(appDataPath + UploadDetails.customerName + "/", UploadDetails.userName, "/Leads/");
                EnsureWithinFolder(path, leadID);
                DirectoryInfo d = new DirectoryInfo(path + leadID);
                FileInfo[] Files = d.GetFiles(fileName);

                // With no match, Files[0] throws IndexOutOfRangeException, so the catch returns an
                // empty FileDetails.
                fileDetails.path = Files[0].FullName;
                fileDetails.name = Files[0].Name;
                return fileDetails;
            }
            catch (Exception ex)
            {
                return fileDetails;
            }

        }


        /// <summary>
        /// Same steps as the other deleteDoc overload, but the lead and type come from the leadId
        /// and noncorporateDrivingLicenseAttachmentTypeID headers.
        /// </summary>
        public static async Task<string> deleteDoc(HttpContext httpContext)
        {
            try
            {
                var UploadDetails = await BusinessLogic.U(httpContext.Request.Headers["remote_address"], httpContext.Request.Headers["tokenid"]);

                string appDataPath = UploadDetails.path;
                var CCode = httpContext.Request.Headers["cCode"];
                var PCode = httpContext.Request.Headers["pCode"];
                var leadId = httpContext.Request.Headers["leadId"];
                var noncorporateDrivingLicenseAttachmentTypeID = httpContext.Request.Headers["noncorporateDrivingLicenseAttachmentTypeID"];
                var query = $"select max(VehicleDrivingLicenseAttachmentID) from NoncorporateDrivingLicenseAttachment where leadId = '{EscapeSql(leadId)}' and NoncorporateDrivingLicenseAttachmentTypeID = '{EscapeSql(noncorporateDrivingLicenseAttachmentTypeID)}'";
                DataTable DrivingLicenseDocID = await Models.BL.ExecuteQuery(query);
                var noncorporateDrivingLicenseAttachmentID = DrivingLicenseDocID.Rows[0][0].ToString();

                //File Delete
                var fileName = "DLA_" + noncorporateDrivingLicenseAttachmentTypeID + UploadDetails.userCode + "_" + noncorporateDrivingLicenseAttachmentID + "_.*";
                var path = string.Concat(appDataPath + UploadDetails.customerName + "/", UploadDetails.userName, "/Leads/");
                EnsureWithinFolder(path, leadId);
                DirectoryInfo d = new DirectoryInfo(path + leadId);
                FileInfo[] Files = d.GetFiles(fileName);
                // Only the first match is deleted, together with its row, before the method
                // returns.
                foreach (FileInfo file in Files)
                {
                    file.Delete();
                    var queryForDltDoc = $"Delete from NoncorporateDrivingLicenseAttachment where VehicleDrivingLicenseAttachmentID = '{EscapeSql(noncorporateDrivingLicenseAttachmentID)}'";
                    await Models.BL.ExecuteQuery(queryForDltDoc);
                    return "File Deleted!";
                }
                return "File Not Found";

            }
            catch (Exception ex)
            {
                return "Something Went Wrong";
            }

        }


        /// <summary>
        /// Header-driven version of downloadDoc. With actionDone set to preview it returns the
        /// first matching file; otherwise it returns only the lead folder path.
        /// </summary>
        public static async Task<FileDetails> downloadDoc(HttpContext httpContext, string actionDone)
        {
            FileDetails fileDetails = new FileDetails();
            try
            {
                var UploadDetails = await BusinessLogic.U(httpContext.Request.Headers["remote_address"], httpContext.Request.Headers["tokenid"]);

                string appDataPath = UploadDetails.path;
                var cCode = httpContext.Request.Headers["cCode"];
                var pCode = httpContext.Request.Headers["pCode"];
                var leadID = httpContext.Request.Headers["leadId"];
                var noncorporateDrivingLicenseAttachmentTypeID = httpContext.Request.Headers["noncorporateDrivingLicenseAttachmentTypeID"];
                var query = $"select max(VehicleDrivingLicenseAttachmentID) from NoncorporateDrivingLicenseAttachment where leadId = '{EscapeSql(leadID)}' and NoncorporateDrivingLicenseAttachmentTypeID = '{EscapeSql(noncorporateDrivingLicenseAttachmentTypeID)}'";
                DataTable DrivingLicenseDocID = await Models.BL.ExecuteQuery(query);
                var noncorporateDrivingLicenseAttachmentID = DrivingLicenseDocID.Rows[0][0].ToString();

                var fileName = "DLA_" + noncorporateDrivingLicenseAttachmentTypeID + UploadDetails.userCode + "_" + noncorporateDrivingLicenseAttachmentID + "_.*";
                var path = string.Concat(appDataPath + UploadDetails.customerName + "/", UploadDetails.userName, "/Leads/");
                EnsureWithinFolder(path, leadID);
                DirectoryInfo d = new DirectoryInfo(path + leadID);
                FileInfo[] Files = d.GetFiles(fileName);

                // Exact, case-sensitive comparison: any other value, including null, takes the
                // folder branch.
                if (actionDone == "preview")
                {
                    fileDetails.path = Files[0].FullName;
                    fileDetails.name = Files[0].Name;
                }
                else
                {
                    // The folder path has no trailing slash, and name stays null in this branch.
                    fileDetails.path = path + leadID;
                }
                return fileDetails;
            }
            catch (Exception ex)
            {
                // On failure both fields are null, whichever branch actionDone asked for.
                return fileDetails;
            }

        }




    }
}
