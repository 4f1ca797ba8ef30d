/*
 * Downloads a level pack from the update web service and unpacks it into the Levels folder beside
 * the program. UpdateData reads the local pack version from Levels/Version.txt and asks the
 * service for a pack for that version. It saves the bytes to pack.pk and hands that file to
 * ExtractPack, which checks each entry name with IsRelativeInside before writing. The returned
 * string is empty on success and holds a message otherwise.
 */
using System;
using System.Net;
using System.IO;

namespace PicrossMobile
{
    public class UpdateLevel
    {
        public static string UpdateData(WebProxy proxy)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                string exePath = Program.GetPath();
                // The version defaults to 1, and a missing Version.txt is created holding 1. The
                // file's first line must parse as an integer, or Convert throws and the catch
                // reports an error.
                int version = 1;
                if (File.Exists(Path.Combine(exePath, "Levels", "Version.txt")) == true)
                {
                    using (StreamReader sr = new StreamReader(Path.Combine(exePath, "Levels", "Version.txt")))
                    {
                        version = Convert.ToInt32(sr.ReadLine());
                    }
                }
                else
                    using (StreamWriter sw = new StreamWriter(Path.Combine(exePath, "Levels", "Version.txt"), false))
                    {
                        sw.WriteLine(1);
                    }


                PicrossNetServices.PicrossNetUpdate updater = new PicrossMobile.PicrossNetServices.PicrossNetUpdate();
                if (proxy != null)
                    updater.Proxy = proxy;
                
                byte[] data = updater.GetPack("YOUR_UPDATE_SERVICE_KEY", version);
                // A reply shorter than 10 bytes is taken to mean there is no pack for this
                // version.
                if (data.Length < 10)
                {
                    return "No Update Available";
                }
                // FileMode.Create overwrites any earlier pack.pk.
                using (FileStream write = new FileStream(Path.Combine(exePath, "pack.pk"), System.IO.FileMode.Create))
                {
                    write.Write(data, 0, data.Length);

                }

                ExtractPack(Path.Combine(exePath, "pack.pk"), Path.Combine(exePath, "Levels"));
                return "";

            }
            catch (Exception ex)
            {
                // Any failure, including a rejected entry name from ExtractPack or a missing
                // Levels folder, is shown in a message box and reported in the return value. The
                // finally block restores the cursor in every case.
                System.Windows.Forms.MessageBox.Show("Update Error " + ex.Message,
                    "Picross.Net",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return "There was an error during update";
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the zip one entry at a time. Slashes become the platform separator, empty names
        /// are skipped and directory entries are created. Each file is copied in 4096-byte chunks,
        /// overwriting any existing file. A rejected name throws partway through, so entries
        /// written before it stay on disk.
        /// </summary>
        private static void ExtractPack(string zipPath, string targetDir)
        {
            using (ICSharpCode.SharpZipLib.Zip.ZipInputStream zip = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(zipPath)))
            {
                ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
                byte[] buffer = new byte[4096];
                while ((entry = zip.GetNextEntry()) != null)
                {
                    string name = entry.Name.Replace('/', Path.DirectorySeparatorChar);
                    if (name.Length == 0)
                        continue;
                    if (!IsRelativeInside(name))
                        throw new IOException("Invalid entry name in pack: " + entry.Name);

                    string target = Path.Combine(targetDir, name);
                    if (entry.IsDirectory)
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }

                    string dir = Path.GetDirectoryName(target);
                    if (dir != null && dir.Length > 0 && !Directory.Exists(dir))
                        Directory.CreateDirectory(dir);

                    using (FileStream fs = new FileStream(target, FileMode.Create))
                    {
                        int n;
                        while ((n = zip.Read(buffer, 0, buffer.Length)) > 0)
                            fs.Write(buffer, 0, n);
                    }
                }
            }
        }

        /// <summary>
        /// Rejects rooted paths, any name containing a colon and any name with a .. segment,
        /// ignoring spaces around it. For example, sub\..\x (after the separator swap) splits into
        /// a .. part and fails, while sub\a.txt passes.
        /// </summary>
        private static bool IsRelativeInside(string name)
        {
            if (Path.IsPathRooted(name) || name.IndexOf(':') >= 0)
                return false;
            foreach (string part in name.Split(Path.DirectorySeparatorChar))
            {
                if (part.Trim() == "..")
                    return false;
            }
            return true;
        }
    }
}
