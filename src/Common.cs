using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Web.Mvc;
using System.Data;
using System.Reflection;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public static partial class Common
    {

#if REPEAT // built in ErpWeb/Services/Models/GenericCompareOperator.cs
        public enum GenericCompareOperator
        {
            GreaterThan,
            GreaterThanOrEqual,
            LessThan,
            LessThanOrEqual
        }
#endif

        private static string key => Utils.GetConfigValue("EncryptionKey");

        public static int level = 0;

        public static decimal GetMin(decimal val1, decimal val2)
        {
            return Math.Min(val1, val2);
        }
        public static SelectList MonthSelectList()
        {
            List<SelectListItem> listItems = new List<SelectListItem>();
            for (int i = 1; i <= 12; i++)
            {
                listItems.Add(new SelectListItem
                {
                    Text = System.Enum.GetName(typeof(Months), i),
                    Value = Convert.ToString(i),
                });
            }
            listItems.Insert(0, new SelectListItem() { Text = "Select", Value = "" });
            return new SelectList(listItems, "Value", "Text");
        }

        public static SelectList YearSelectList()
        {
            List<SelectListItem> listItems = new List<SelectListItem>();
            int year = DateTime.Now.Year;
            if (DateTime.Now.Month == 12)
            {
                year = (year + 1);
            }
            for (int i = 0; i <= 4; i++)
            {
                listItems.Add(new SelectListItem
                {
                    Text = Convert.ToString(year - i),
                    Value = Convert.ToString(year - i)
                });
            }
            listItems.Insert(0, new SelectListItem() { Text = "Select", Value = "" });
            return new SelectList(listItems, "Value", "Text");
        }

        public static string ReturnExtension(string mimeType)
        {
            string strExtension;
            string mType = mimeType.ToLower();
            strExtension = mType;
            switch (strExtension)
            {
                case "image/jpg":
                    return ".jpg";
                case "image/jpeg":
                    return ".jpg";
                case "image/bmp":
                    return ".bmp";
                case "image/png":
                    return ".png";
                case "image/gif":
                    return ".gif";
                case "image/tiff":
                    return ".tiff";
                case "application/pdf":
                    return ".pdf";
                case "application/msword":
                    return ".doc";
                case "application/vnd.openxmlformats-officedocument.wordprocessingml.document":
                    return ".docx";
                case "video/x-msvideo":
                    return ".avi";
                case "video/3gpp":
                    return ".3gp";
                case "video/mp4":
                    return ".mp4";
                case "video/mpeg":
                    return ".mpg";
                case "video/ogg":
                    return ".ogv";
                case "video/webm":
                    return ".webm";
                case "video/x-ms-wmv":
                    return ".wmv";
                case "video/quicktime":
                    return ".mov";
                case "video/vnd.rn-realvideo":
                    return ".r{vd";
                case "application/vnd.ms-excel":
                    return ".xls";
                case "vnd.ms-excel.sheet.macroenabled.12":
                    return ".xlsm";
                case "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet":
                    return ".xlsx";
                case "application/cdr":
                    return ".cdr";
                case "application/vnd.oasis.opendocument.formula-template":
                    return ".odft";
            }
            return ".unknown";
        }

        public static string ReturnIcons(string extension)
        {
            string strExtension;
            string Ext = extension.ToLower();
            strExtension = Ext;
            switch (strExtension)
            {
                case "jpg":
                    return "images/icons/jpg.png";
                case "jpeg":
                    return "images/icons/jpg.png";
                case "bmp":
                    return "images/icons/jpg.png";
                case "png":
                    return "images/icons/jpg.png";
                case "pdf":
                    return "images/icons/pdf.png";
                case "doc":
                    return "images/icons/doc.png";
                case "docx":
                    return "images/icons/doc.png";
                case "mp4":
                    return "images/icons/avi.png";
                case "avi":
                    return "images/icons/avi.png";
                case "wmv":
                    return "images/icons/avi.png";
                case "xls":
                    return "images/icons/excel.png";
                case "xlsx":
                    return "images/icons/excel.png";
                case "mp3":
                    return "images/icons/mp3.png";
                case "txt":
                    return "images/icons/txt.png";
            }
            return "images/icons/unknown.png";
        }

        public static void ImageUpload_Old(string Attachment, string path, string fName, out string AllFileName)
        {
            AllFileName = string.Empty;
            string filename = string.Empty;
            try
            {
                string strAttachment = string.Empty;
                string mypath = string.Empty;
                string mime = string.Empty;
                string extension = string.Empty;
                string mimetype = string.Empty;
                string filepath = string.Empty;
                Byte[] bytes = null;

                if (!string.IsNullOrEmpty(Attachment))
                {
                    if (Attachment.EndsWith("|"))
                        Attachment = Attachment.Remove(Attachment.LastIndexOf('|'));

                    string[] attachlist = Attachment.Split('|');
                    foreach (var attach in attachlist)
                    {
                        mime = attach.Split(',')[0];
                        mimetype = mime.Split(';')[0].Substring(5);
                        extension = ReturnExtension(mimetype);
                        filename = (fName == "") ? (Guid.NewGuid().ToString() + extension) : fName;
                        AllFileName = filename + "|" + AllFileName;
                        bytes = Convert.FromBase64String(attach.Split(',')[1]);

                        if (!Directory.Exists(path))
                        {
                            DirectoryInfo _directory = Directory.CreateDirectory(path);
                        }
                        mypath = path;
                        filepath = Path.Combine(mypath, filename);
                        using (var imageFile = new FileStream(filepath, FileMode.Create))
                        {
                            imageFile.Write(bytes, 0, bytes.Length);
                            imageFile.Flush();
                        }
                    }
                    AllFileName = AllFileName.Remove(AllFileName.LastIndexOf('|'));
                }
            }
            catch
            {

            }
        }

        public static void ImageUpload(string Attachment, string path, string fName, out string AllFileName)
        {
            AllFileName = string.Empty;
            string filename = string.Empty;
            try
            {
                string strAttachment = string.Empty;
                string mypath = string.Empty;
                string mime = string.Empty;
                string extension = string.Empty;
                string mimetype = string.Empty;
                string filepath = string.Empty;
                Byte[] bytes = null;

                if (!string.IsNullOrEmpty(Attachment))
                {
                    if (Attachment.EndsWith("|"))
                        Attachment = Attachment.Remove(Attachment.LastIndexOf('|'));

                    string[] attachlist = Attachment.Split('|');
                    foreach (var attach in attachlist)
                    {
                        mime = attach.Split(',')[0];
                        mimetype = mime.Split(';')[0].Substring(5);
                        extension = ReturnExtension(mimetype);
                        filename = (fName == "") ? (Guid.NewGuid().ToString() + extension) : fName;
                        AllFileName = filename + "|" + AllFileName;
                        bytes = Convert.FromBase64String(attach.Split(',')[1]);

                        if (!Directory.Exists(path))
                        {
                            DirectoryInfo _directory = Directory.CreateDirectory(path);
                        }
                        mypath = path;
                        filepath = Path.Combine(mypath, filename);
                        if (extension.ToLower().IndexOf(".jpg") > -1 || extension.ToLower().IndexOf(".png") > -1 ||
                            extension.ToLower().IndexOf(".jpeg") > -1 || extension.ToLower().IndexOf(".bmp") > -1 ||
                            extension.ToLower().IndexOf("png") > -1)
                        {
                            Stream stream = new MemoryStream(bytes);

                            double scale = 0.5;

                            using (var imgSource = Image.FromStream(stream))
                            {
                                int srcWidth = imgSource.Width;
                                int srcHeight = imgSource.Height;

                                int dstWidth = (int)(srcWidth * scale);
                                int dstHeight = (int)(srcHeight * scale);

                                var imgDest = new Bitmap(dstWidth, dstHeight);
                                Graphics gDest = Graphics.FromImage(imgDest);
                                gDest.CompositingQuality = CompositingQuality.HighQuality;
                                gDest.SmoothingMode = SmoothingMode.HighQuality;
                                gDest.InterpolationMode = InterpolationMode.HighQualityBicubic;

                                Rectangle rectDest = new Rectangle(0, 0, dstWidth, dstHeight);
                                gDest.DrawImage(imgSource, rectDest);

                                imgDest.Save(filepath, imgSource.RawFormat);
                            }
                        }
                        else
                        {

                            using (var imageFile = new FileStream(filepath, FileMode.Create))
                            {
                                imageFile.Write(bytes, 0, bytes.Length);
                                imageFile.Flush();
                            }
                        }
                    }
                    AllFileName = AllFileName.Remove(AllFileName.LastIndexOf('|'));
                    AllFileName = AllFileName.Trim().TrimEnd('|');
                }
            }
            catch
            {

            }
            finally
            {
                AllFileName = AllFileName.Trim().TrimEnd('|');
            }
        }

        public static DataTable GetDataTableFromCsv(string strFilePath, bool isFirstRowHeader)
        {
            using (StreamReader sr = new StreamReader(strFilePath))
            {
                string[] headers = sr.ReadLine().Split(',');
                DataTable dt = new DataTable();
                foreach (string header in headers)
                {
                    dt.Columns.Add(Convert.ToString(header).Replace("\"", "").Trim());
                }

                while (!sr.EndOfStream)
                {
                    string[] rows = sr.ReadLine().Split(',');
                    DataRow dr = dt.NewRow();
                    for (int i = 0; i < headers.Length; i++)
                    {
                        dr[i] = Convert.ToString(rows[i]).Replace("\"", "").Trim();
                    }
                    dt.Rows.Add(dr);
                }
                return dt;
            }
        }

        public static string AddtoLogFile(string Message, string logFilePath,string ErrorPage)
        {
            string path = logFilePath;
            string filename = "LogFile" + DateTime.Now.ToString("ddMMyyyy") + ".txt";
            string finalPath = path + filename;
            if (File.Exists(finalPath))
            {
                using (StreamWriter sw = new StreamWriter(finalPath, true))
                {
                    sw.WriteLine("-------------------" + DateTime.Now.ToString());
                    sw.WriteLine("ErrorPage : " + ErrorPage);
                    sw.WriteLine("Message : " + Message);
                    sw.WriteLine("-------------------" + DateTime.Now.ToString());
                }
            }
            else
            {
                StreamWriter sw = File.CreateText(finalPath);
                sw.WriteLine("-------------------" + DateTime.Now.ToString());
                sw.WriteLine("--------------------------------------Log Started---------------------------------------" + DateTime.Now.ToString());
                sw.WriteLine("ErrorPage : " + ErrorPage);
                sw.WriteLine("Message : " + Message);
                sw.WriteLine("-------------------" + DateTime.Now.ToString());
                sw.Close();
            }
            return finalPath;
        }

        public static void CreateCSVFile(DataTable dt, string strFilePath)
        {
            try
            {
                StreamWriter sw = new StreamWriter(strFilePath, false);
                //headers
                int iColCount = dt.Columns.Count;
                for (int i = 0; i < iColCount; i++)
                {
                    sw.Write(dt.Columns[i]);
                    if (i < iColCount - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write(sw.NewLine);

                // rows
                foreach (DataRow dr in dt.Rows)
                {
                    for (int i = 0; i < iColCount; i++)
                    {
                        if (!Convert.IsDBNull(dr[i]))
                        {
                            sw.Write(dr[i].ToString().Replace(",", " ").Replace("\n", " ").Replace("\r", " "));
                        }
                        if (i < iColCount - 1)
                        {
                            sw.Write(",");
                        }
                    }
                    sw.Write(sw.NewLine);
                }
                sw.Close();
            }
            catch (Exception ex)
            {
            }
        }

        public static string EncryptData(string password)
        {
            byte[] results;
            UTF8Encoding utf8 = new UTF8Encoding();
            MD5CryptoServiceProvider hashProvider = new MD5CryptoServiceProvider();
            byte[] hashkey = hashProvider.ComputeHash(utf8.GetBytes(key));
            TripleDESCryptoServiceProvider tDESAlgorithm = new TripleDESCryptoServiceProvider();
            tDESAlgorithm.Key = hashkey;
            tDESAlgorithm.Mode = CipherMode.ECB;
            tDESAlgorithm.Padding = PaddingMode.PKCS7;
            byte[] dataToEncrypt = utf8.GetBytes(password);
            try
            {
                ICryptoTransform encryptor = tDESAlgorithm.CreateEncryptor();
                results = encryptor.TransformFinalBlock(dataToEncrypt, 0, dataToEncrypt.Length);
            }
            finally
            {
                tDESAlgorithm.Clear();
                hashProvider.Clear();
            }
            return Convert.ToBase64String(results);
        }

        public static string DecryptString(string password)
        {
            byte[] results;
            UTF8Encoding utf8 = new UTF8Encoding();
            MD5CryptoServiceProvider hashProvider = new MD5CryptoServiceProvider();
            byte[] hashkey = hashProvider.ComputeHash(utf8.GetBytes(key));
            TripleDESCryptoServiceProvider tDESAlgorithm = new TripleDESCryptoServiceProvider();
            tDESAlgorithm.Key = hashkey;
            tDESAlgorithm.Mode = CipherMode.ECB;
            tDESAlgorithm.Padding = PaddingMode.PKCS7;
            byte[] dataToDecrypt = Convert.FromBase64String(password);
            try
            {
                ICryptoTransform decryptor = tDESAlgorithm.CreateDecryptor();
                results = decryptor.TransformFinalBlock(dataToDecrypt, 0, dataToDecrypt.Length);
            }
            finally
            {
                tDESAlgorithm.Clear();
                hashProvider.Clear();
            }
            return utf8.GetString(results);
        }

        public static string GeneratePwd(string randomPwd)
        {
            Random random = new CryptoRandom();
            int min = random.Next(3, 5);
            int maxn = random.Next(1, 3);
            int maxx1 = random.Next(1, 3);
            int maxc = random.Next(1, 3);
            string notUsed = "1111111111";
            int used = 0;
            used = 0;
            int tryy = 0;
            while (used < maxc)
            {
                tryy++;
                int pos = random.Next(10);
                while (notUsed[pos] != '1' && pos < notUsed.Length - 1) pos++;
                if (notUsed[pos] == '1')
                {
                    string picked = "#@%&!?+=\'^~`".ToCharArray()[random.Next("#@%&!?+=\'^~`".Length)].ToString();
                    while (notUsed.Contains(picked))
                    {
                        picked = "#@%&!?+=\'^~`".ToCharArray()[random.Next("#@%&!?+=\'^~`".Length)].ToString();
                        if (tryy > notUsed.Length)
                        {
                            break;
                        }

                    }

                    used++;
                    string right = "";
                    if (pos < notUsed.Length - 1) right = notUsed.Substring(pos + 1);
                    notUsed = notUsed.Substring(0, pos) + picked + right;
                }
                if (tryy > notUsed.Length)
                {
                    break;
                }
            }

            used = 0;
            tryy = 0;
            while (used < maxx1)
            {
                tryy++;
                int pos = random.Next(10);
                while (notUsed[pos] != '1' && pos < notUsed.Length - 1) pos++;
                if (notUsed[pos] == '1')
                {
                    string picked = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray()[random.Next("ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length)].ToString();
                    while (notUsed.Contains(picked))
                    {
                        picked = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray()[random.Next("ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length)].ToString();
                        if (tryy > notUsed.Length)
                        {
                            break;
                        }
                    }

                    used++;
                    string right = "";
                    if (pos < notUsed.Length - 1) right = notUsed.Substring(pos + 1);
                    notUsed = notUsed.Substring(0, pos) + picked + right;
                }
                if (tryy > notUsed.Length)
                {
                    break;
                }
            }

            used = 0;
            tryy = 0;
            while (used < min)
            {
                tryy++;
                int pos = random.Next(10);
                while (notUsed[pos] != '1' && pos < notUsed.Length - 1) pos++;
                if (notUsed[pos] == '1')
                {
                    string picked = "abcdefghijklmnopqrstuvwxyz".ToCharArray()[random.Next("abcdefghijklmnopqrstuvwxyz".Length)].ToString();
                    while (notUsed.Contains(picked))
                    {
                        picked = "abcdefghijklmnopqrstuvwxyz".ToCharArray()[random.Next("abcdefghijklmnopqrstuvwxyz".Length)].ToString();
                        if (tryy > notUsed.Length)
                        {
                            break;
                        }
                    }

                    used++;
                    string right = "";
                    if (pos < notUsed.Length - 1) right = notUsed.Substring(pos + 1);
                    notUsed = notUsed.Substring(0, pos) + picked + right;
                }
                if (tryy > notUsed.Length)
                {
                    break;
                }
            }

            while (notUsed.Contains("1"))
            {
                notUsed = notUsed.Trim();
                if (notUsed.Length < 10) notUsed = (notUsed + "1111111111").Substring(0, 10);
                int pos = notUsed.IndexOf("1");
                string picked = "0123456789"[random.Next("0123456789".Length)].ToString();
                string right = "";
                if (pos < notUsed.Length - 1) right = notUsed.Substring(pos + 1);
                notUsed = notUsed.Substring(0, pos) + picked + right;
            }
            return notUsed;
        }

        public static string DetailTabHeader(string HeaderString)
        {
            return HeaderString.ToString().Trim().
              PadRight(15).Substring(0, 15).Trim().Replace("<", "&lt;").
              Replace("&lt;td&gt;", "").Replace("<td>", "_").Replace("</td>", "").Replace("&lt;/td&gt;", "_").
              Replace("&lt;/tr&gt;", "_").Replace(" ", "").Replace("'", "").Replace("\"", "").
              Replace("&gt;", "").Replace("'", "").Replace("&lt;/th&gt;", "_").Replace("&amp;", "_").
              Replace("&lt;tr&gt;", "_").Replace("&lt;/table&gt;", "_").Replace("&apos;", "_").
              Replace("&lt;table&gt;", "_").Replace("&gt", "_").Replace("&lt", "_").
              Replace(Environment.NewLine, "").Replace("&lt;br /&gt;", "&lt;");
        }

        public static double ConvertBytesToMegabytes(long bytes)
        {
            return (bytes);
        }

        public static List<T> DataTableToList<T>(this DataTable table) where T : class, new()
        {
            try
            {
                List<T> list = new List<T>();

                foreach (var row in table.AsEnumerable())
                {
                    T obj = new T();

                    foreach (var prop in obj.GetType().GetProperties())
                    {
                        try
                        {
                            PropertyInfo propertyInfo = obj.GetType().GetProperty(prop.Name);
                            propertyInfo.SetValue(obj, Convert.ChangeType(row[prop.Name], propertyInfo.PropertyType), null);
                        }
                        catch
                        {
                            continue;
                        }
                    }

                    list.Add(obj);
                }

                return list;
            }
            catch
            {
                return null;
            }
        }

        public static List<TreeViewTreeNodes> AddChildNodes(DataTable crNodeDT, string objName, string href)
        {
            List<TreeViewTreeNodes> MMchildNode = new List<TreeViewTreeNodes>();
            foreach (DataRow crDTRow in crNodeDT.Rows)
            {
                TreeViewTreeNodes crChildNode = new TreeViewTreeNodes();

                string Name = crDTRow[objName].ToString();
                bool IsFolder = false;

                if ((Convert.ToString(crDTRow["ObjectType"]) == "O"))
                {
                    IsFolder = true;
                }

                if ((Convert.ToString(crDTRow[objName])).Count() > 15)
                {
                    Name = crDTRow[objName].ToString().Trim().PadRight(15).Substring(0, 15) + "...";
                }

                Dictionary<string, string> datakeys = new Dictionary<string, string>();
                datakeys.Add("link", "javascript:OpenWindow(\"" + href + Convert.ToString(crDTRow["Id"]) + "\",\"" + DetailTabHeader(Convert.ToString(crDTRow["Name"])) + "\")");
                datakeys.Add("title", Name);
                foreach (DataColumn col in crNodeDT.Columns)
                    datakeys.Add(col.ColumnName, Convert.ToString(crDTRow[col]));

                crChildNode.data = datakeys;
                crChildNode.key = Convert.ToString((crDTRow["Id"]));
                crChildNode.tooltip = (Convert.ToString((crDTRow[objName])));
                crChildNode.title = Name;
                crChildNode.lazy = true;
                crChildNode.folder = IsFolder;
                MMchildNode.Add(crChildNode);
            }
            return MMchildNode;
        }

        public static async Task<List<int>> GetAllChildIDS(int id, string Model)
        {
            List<int> alChIDs = new List<int>();
            try
            {
                if (!Regex.IsMatch(Model ?? string.Empty, @"^[A-Za-z0-9_\.\[\]]+$"))
                {
                    return alChIDs;
                }
                DataTable objDT = await Utils.GetDTAsync("select * from " + Model + " where Isdeleted=0 and  Companyfk=" + Convert.ToInt64(Utils.GetSessionValue(Sessions.UserEntryID)) + " and SessionId=" + Convert.ToInt64(Utils.GetSessionValue(Sessions.SessionID)) + " and  Parentid=" + id.ToString(), false);
                DataView dv = new DataView(objDT);
                dv.RowFilter = "Isdeleted=0";
                objDT = dv.ToTable();
                if (objDT != null && objDT.Rows.Count > 0)
                {
                    foreach (DataRow _row in objDT.Rows)
                    {
                        alChIDs.Add(Convert.ToInt32(_row["Id"]));
                    }
                }
                objDT = null;
                dv = null;
            }
            catch (Exception ex)
            {
            }
            return alChIDs;
        }

        public static async Task GetChildIDsRec(List<int> alChIDs, List<int> alChildIDs, string Model)
        {
            if (alChildIDs.Count() > 0)
            {
                foreach (int currChild in alChildIDs)
                {
                    alChIDs.Add(currChild);
                    List<int> aldynamic = new List<int>();
                    aldynamic = await GetAllChildIDS(currChild, Model);
                    await GetChildIDsRec(alChIDs, aldynamic, Model);
                }
            }
        }

        public static async Task<int> GetSubmenuCount(int CategoryFk)
        {
            DataTable objCategoryType = await Utils.GetDTAsync(ObjectMenu.ALL() + " where ParentId =" + (CategoryFk), false);
            if ((objCategoryType != null))
            {
                return objCategoryType.Rows.Count;
            }
            else
            {
                return 0;
            }
        }

        public static async Task PostError(string errorList, string menuName)
        {
            ErrorLogging error = new ErrorLogging();
            error.Errordate = System.DateTime.Now;
            error.MenuName = menuName; error.ErrorMessage = errorList;
            await CRUD.Create(error);
        }

        public static DataTable GetDataTableFromCsvNew(string strFilePath, bool isFirstRowHeader)
        {
            using (StreamReader sr = new StreamReader(strFilePath))
            {
                string[] headers = sr.ReadLine().Split(',');
                DataTable dt = new DataTable();
                foreach (string header in headers)
                {
                    DataColumn dataColumn = dt.Columns.Add(Convert.ToString(header).Replace("\"", "").Trim());
                }

                while (!sr.EndOfStream)
                {
                    string strLine = sr.ReadLine();
                    string[] rows = ("," + strLine + ",").Split(new char[] { '\"' });
                    for (int i = 0; i < rows.Length; i++)
                    {
                        string value = rows[i];
                        if (!value.StartsWith(",") && !value.EndsWith(","))
                            rows[i] = value.Replace(",", string.Empty);
                        else
                            rows[i] = value;
                    }
                    string valee = string.Concat(rows);
                    valee = valee.Substring(1, valee.Length - 2);
                    string valeee = valee.Replace("\"", "CommaIN");

                    string[] valueStrings = valeee.Split(',');

                    DataRow dr = dt.NewRow();

                    for (int i = 0; i < headers.Length; i++)
                    {
                        dr[i] = Convert.ToString(valueStrings[i]).Replace("\"", "").Trim();
                    }
                    dt.Rows.Add(dr);
                }
                return dt;
            }
        }

        private sealed class CryptoRandom : Random
        {
            private readonly RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

            protected override double Sample()
            {
                byte[] buffer = new byte[4];
                rng.GetBytes(buffer);
                return BitConverter.ToUInt32(buffer, 0) / (uint.MaxValue + 1.0);
            }
        }
    }
}
