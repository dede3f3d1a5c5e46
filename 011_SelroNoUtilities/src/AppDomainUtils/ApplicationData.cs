/*
 * Builds file and folder paths under the user's roaming application-data folder and, for one
 * method, under the local one. Most paths are made from a product folder and a sub-product folder.
 * These are read from ConfigAppDomain, with resource strings as defaults, so anything stored in
 * the AppDomain before a call changes the path. The path methods create missing directories and
 * then apply a FileExistsAction to a file that already exists: keep it, delete it, or pick a free
 * numbered name. The serialization, rename, copy and permission helpers all build on those paths.
 * The last methods add, replace or remove Revit library-path entries.
 */
using SelroNo.Utilities.FileUtils;
using SelroNo.Utilities.SerializationUtils;
using SelroNo.Utilities.WebUtils;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SelroNo.Utilities.AppDomainUtils
{
    /// <summary>
    /// All members are static, and the class keeps no state of its own: every call reads the
    /// environment folder and the AppDomain values again.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what a path method does when the file at the computed path already exists.
        /// </summary>
        public enum FileExistsAction
        {
            /// <summary>
            /// The existing path is returned and the file is left in place.
            /// </summary>
            None,
            /// <summary>
            /// The existing file is deleted and the same path is returned, so the caller writes to
            /// a fresh file.
            /// </summary>
            Delete,
            /// <summary>
            /// A delete is tried first; if File.Delete throws, for example because the file is
            /// open, a numbered free name is returned instead.
            /// </summary>
            DeleteOrAddIndex,
            /// <summary>
            /// The existing file is never touched; the first numbered name that does not exist is
            /// returned.
            /// </summary>
            AddIndex
        }

        /// <summary>
        /// za take neshta v app data bez vsiakakvi dopalnitelni folderi
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DeleteIfExist"></param>
        /// <returns></returns>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            // The flag maps to Delete or None, so passing false returns the path of an existing
            // file unchanged.
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// za take za addin-i za slagane v papka tools ili v papkata specificno za addin-a razshtavame dopalnitelno
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DeleteIfExist"></param>
        /// <returns></returns>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            // Same mapping as the GetFileName overload above, but the path goes only to the
            // product folder level.
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Gets the path of the ApplicationData
        /// </summary>
        /// <returns>The Path to the AppData</returns>
        public static string GetApplicationDataAndToolFolder()
        {
            // No directory is created here; callers that need the folder must create it or use the
            // overload that does.
            var sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var defaultProductFolder = Properties.Resources.ApplicationData_ProductF50;
            var defaultSubProductFolder = Properties.Resources.ApplicationData_SubProductF50;

            // se vzemat stoinostite so default-ni stoinosti, ako ne sa setnati ot 
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF50", defaultProductFolder);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF50", defaultSubProductFolder);
            // This runs after the normal sub-product lookup, so a value stored under the _HACK key
            // wins over both the stored and the default sub-product folder.
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF50_HACK", subProductFolder);

            // With product folder A and sub-product folder B, the result is the application-data
            // folder followed by A\B.
            var subPath = Path.Combine(productFolder, subProductFolder);
            var fullUserDataPath = Path.Combine(sApplicationData, subPath);
            return fullUserDataPath;
        }

        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            var fullUserDataPath = GetApplicationDataAndToolFolder();
            // folderName may hold several backslash-separated levels; the directory-creation call
            // gets the whole combined path at once.
            fullUserDataPath = Path.Combine(fullUserDataPath, folderName);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(fullUserDataPath))
            {
                InputOutputUtilities.CreateDirectory(fullUserDataPath);
            }

            return fullUserDataPath;
        }

        /// <summary>
        /// toolName takes the place of the sub-product folder, so neither the sub-product key nor
        /// the _HACK override is read. Unlike the folderName method above, createIfNotExist
        /// defaults to false here.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            var sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var defaultProductFolder = Properties.Resources.ApplicationData_ProductF50;
            // se vzemat stoinostite so default-ni stoinosti, ako ne sa setnati ot 
            var productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF50", defaultProductFolder);
            var subProductFolder = toolName;

            var subPath = Path.Combine(productFolder, subProductFolder);
            var fullUserDataPath = Path.Combine(sApplicationData, subPath);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(fullUserDataPath))
            {
                InputOutputUtilities.CreateDirectory(fullUserDataPath);
            }

            return fullUserDataPath;
        }

        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            // Neither config value is read: both levels come from the caller, and nothing is
            // created.
            var fullUserDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);

            return fullUserDataPath;
        }

        public static string GetApplicationData()
        {
            var sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var defaultProductFolder = Properties.Resources.ApplicationData_ProductF50;
            // se vzemat stoinostite so default-ni stoinosti, ako ne sa setnati ot 
            var productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF50", defaultProductFolder);
            // Only the product level is returned, without any sub-product folder.
            return Path.Combine(sApplicationData, productFolder);
        }

        /// <summary>
        /// metoda za vzimane na directan put do fail
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns></returns>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // The name is passed through StringUtils.PrepareFileName before it is used. FileName
            // may still contain backslash-separated subfolders, which end up in the directory part
            // below.
            FileName = StringUtils.PrepareFileName(FileName);
            var sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var defaultProductFolder = Properties.Resources.ApplicationData_ProductF50;
            var defaultSubProductFolder = Properties.Resources.ApplicationData_SubProductF50;
            // se vzemat stoinostite so default-ni stoinosti, ako ne sa setnati ot 
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF50", defaultProductFolder);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF50", defaultSubProductFolder);

            // For the wood-framing, CLT and documentation sub-products, the sub-product folder
            // comes from the StaticFolder key instead, and falls back to the resource default
            // rather than to the value just read.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
                // zaradi smart dock ima loshotii
            {
                subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF50StaticFolder", defaultSubProductFolder);
            }

            // The _HACK key overrides the result of both branches above.
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF50_HACK", subProductFolder);
            string subPath = Path.Combine(productFolder, subProductFolder);

            string sFileName = Path.Combine(subPath, FileName);
            // Splitting the combined path again moves any subfolders given in FileName into
            // subPath. For example, product A, sub-product B and FileName "cfg\x.xml" give the
            // name "x.xml" and the directory A\B\cfg.
            var name = Path.GetFileName(sFileName);
            subPath = Path.GetDirectoryName(sFileName);
            var fullUserDataPath1 = Path.Combine(sApplicationData, subPath);

            // Each backslash-separated level is created in turn, starting from the
            // application-data folder, but only when the full directory is missing.
            if (!Directory.Exists(fullUserDataPath1))
            {
                string[] words = subPath.Split('\\');
                string bpath = sApplicationData;

                foreach (string p in words)
                {
                    bpath = Path.Combine(bpath, p);
                    if (!Directory.Exists(bpath))
                    {
                        Directory.CreateDirectory(bpath);
                    }
                }
            }

            // The check for an existing file is made against this joined path, so a missing file
            // always returns it unchanged, whatever the action.
            var result = fullUserDataPath1 + "\\" + name;
            if (File.Exists(result))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        // se taquba vseki pyt zashtoto taka moze da se mine na users-a
                        InputOutputUtilities.DeleteFile(result);
                        break;

                    // The numbered name is built from FileName and not from the prepared name.
                    // Starting from "data.xml", the loop tries data1.xml, data2.xml and so on in
                    // the same directory until one does not exist. The count starts at 1 again on
                    // every call.
                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(result);
                            }
                            catch (Exception)
                            {
                                int i = 1;
                                do
                                {
                                    string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    result = Path.Combine(fullUserDataPath1, newFileName);
                                    i++;
                                } while (File.Exists(result));
                            }

                            break;
                        }

                    // Unlike DeleteOrAddIndex, the existing file is never deleted here; a numbered
                    // name is always returned when the plain one is taken.
                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                result = Path.Combine(fullUserDataPath1, newFileName);
                                i++;
                            } while (File.Exists(result));

                            break;
                        }

                    default:
                        break;
                }
            }

            return result;
        }

        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            // Roots the path in the local, non-roaming application-data folder, and no config
            // value is read.
            var sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            string fullUserDataPath = Path.Combine(sApplicationData, Folder);

            if (!Directory.Exists(fullUserDataPath))
            {
                // Folder may name several levels; each one is created from the local
                // application-data root when the full folder is missing.
                string[] words = Folder.Split('\\');
                string bpath = sApplicationData;
                for (int i = 0; i < words.Length; i++)
                {
                    bpath = bpath + "\\" + words[i];
                    if (!Directory.Exists(bpath))
                    {
                        Directory.CreateDirectory(bpath);
                    }
                }
            }

            string result = Path.Combine(fullUserDataPath, FileName);
            if (File.Exists(result))
            {
                // Only Delete has an effect here; any other action returns the existing file's
                // path unchanged.
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(result);
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// metoda za vzimane na directan put do fail
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns></returns>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            // Folder is used as given, not combined with any application-data path.
            string fullUserDataPath = Folder;
            // A subfolder named in FileName may be missing even when Folder exists.
            if (!Directory.Exists(fullUserDataPath) || FileName.IndexOf('\\') >= 0)
            {
                // The loop stops before the last segment, so only the directories named in
                // FileName are created. For example, FileName "sub\x.txt" creates Folder and then
                // Folder\sub.
                string[] words = FileName.Split('\\');
                string bpath = Folder;
                if (!string.IsNullOrEmpty(bpath))
                {
                    // Folder itself is created first, as long as it is not null or empty.
                    Directory.CreateDirectory(bpath);
                }

                for (int i = 0; i < words.Length - 1; i++)
                {
                    bpath = bpath + "\\" + words[i];
                    if (!Directory.Exists(bpath))
                    {
                        Directory.CreateDirectory(bpath);
                    }
                }
            }

            string result = fullUserDataPath + "\\" + FileName;
            if (File.Exists(result))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(result);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(result);
                            }
                            catch (Exception)
                            {
                                int i = 1;
                                do
                                {
                                    string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    // When FileName has no directory part, Path.GetDirectoryName
                                    // returns an empty string and Path.Combine skips it, so
                                    // "x.txt" gives Folder\x1.txt. "sub\x.txt" gives
                                    // Folder\sub\x1.txt.
                                    result = Path.Combine(Folder, Path.GetDirectoryName(FileName), newFileName);
                                    i++;
                                } while (File.Exists(result));
                            }

                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                result = Path.Combine(fullUserDataPath, Path.GetDirectoryName(FileName), newFileName);
                                i++;
                            } while (File.Exists(result));

                            break;
                        }

                    default:
                        break;
                }
            }

            return result;
        }

        public static string GetToolNameFolderName()
        {
            var defaultProductFolder = Properties.Resources.ApplicationData_ProductF50;
            // Returns only the product folder name, stored or default, with no application-data
            // prefix.
            return ConfigAppDomain.GetValue("ApplicationData_ProductF50", defaultProductFolder);
        }

        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            // The fileExistsAction argument is not consulted; the method only makes sure the
            // nested folder exists and returns its path.
            var result = Path.Combine(Folder, FolderName);
            if (!Directory.Exists(result))
            {
                string[] words = FolderName.Split('\\');
                string bpath = Folder;
                for (int i = 0; i < words.Length; i++)
                {
                    bpath = bpath + "\\" + words[i];
                    if (!Directory.Exists(bpath))
                    {
                        Directory.CreateDirectory(bpath);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// metoda za vzimane na directan put do fail
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns></returns>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            // The path stops at the product folder level, with no sub-product folder, and FileName
            // is used without PrepareFileName.
            var sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var defaultProductFolder = Properties.Resources.ApplicationData_ProductF50;
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF50", defaultProductFolder);

            string fullUserDataPath = Path.Combine(sApplicationData, productFolder);
            if (!Directory.Exists(fullUserDataPath))
            {
                // Only the product folder levels are created; the result is joined directly below
                // them.
                string[] words = productFolder.Split('\\');
                string bpath = sApplicationData;
                for (int i = 0; i < words.Length; i++)
                {
                    bpath = bpath + "\\" + words[i];
                    if (!Directory.Exists(bpath))
                    {
                        Directory.CreateDirectory(bpath);
                    }
                }
            }

            string result = fullUserDataPath + "\\" + FileName;
            if (File.Exists(result))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(result);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(result);
                            }
                            catch (Exception)
                            {
                                int i = 1;
                                do
                                {
                                    string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    // As in the other numbering loops, the directory part of
                                    // FileName is kept and only the file name gets the index, for
                                    // example "a.txt" becomes a1.txt.
                                    result = Path.Combine(fullUserDataPath, Path.GetDirectoryName(FileName), newFileName);
                                    i++;
                                } while (File.Exists(result));
                            }

                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                result = Path.Combine(fullUserDataPath, Path.GetDirectoryName(FileName), newFileName);
                                i++;
                            } while (File.Exists(result));

                            break;
                        }

                    default:
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// metoda za serialization polzvajki directan put
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="oSerializationObject"></param>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // The path is resolved with delete-if-exist, so any earlier file is removed before
            // Serializer writes. The path follows GetFileName's folder rules, including the _HACK
            // override and any subfolders in sFileName.
            var fullUserDataPath = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, fullUserDataPath);
        }

        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            // Both folder levels come from the caller, so none of the stored product or
            // sub-product values apply.
            var subUserDataPath = Path.Combine(productFolder, subProductFolder);
            var sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var fullUserDataPath = Path.Combine(sApplicationData, subUserDataPath);

            if (!Directory.Exists(fullUserDataPath))
            {
                string[] words = subUserDataPath.Split('\\');
                string bpath = sApplicationData;
                for (int i = 0; i < words.Length; i++)
                {
                    bpath = bpath + "\\" + words[i];
                    if (!Directory.Exists(bpath))
                    {
                        Directory.CreateDirectory(bpath);
                    }
                }
            }

            // GetFullPath does not create directories, which is why the loop above must create the
            // folder first.
            var finalPath = GetFullPath(fullUserDataPath, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, finalPath);
        }

        /// <summary>
        /// za da mojat vyntreshno s4-kata
        /// </summary>
        /// <param name="sFileName"></param>

        public static void DeleteFile(string sFileName)
        {
            // Resolving with DeleteIfExist true already deletes an existing file and creates the
            // folders on the way. DeleteFile is then called on the resolved path.
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// //metoda za deserialization polzvajki directan put
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="oSerializationClass"></param>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // The path is resolved with None, so an existing file is kept. Resolving still creates
            // the folders, even though this method only reads. A missing file gives null.
            var fullUserDataPath = GetFileName(sFileName, false);
            if (File.Exists(fullUserDataPath))
            {
                object returnObject = Serializer.DeserializeXml(oSerializationClass, fullUserDataPath);
                return returnObject;
            }
            else
                return null;
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            var subUserDataPath = Path.Combine(productFolder, subProductFolder);
            var sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var fullUserDataPath = Path.Combine(sApplicationData, subUserDataPath);
            // Unlike the matching SerializeXml overload, no directories are created here. A
            // missing folder simply leads to a missing file and null.
            var finalPath = GetFullPath(fullUserDataPath, sFileName, FileExistsAction.None);

            if (File.Exists(finalPath))
            {
                object returnObject = Serializer.DeserializeXml(oSerializationClass, finalPath);
                return returnObject;
            }
            else
                return null;
        }

        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            var subUserDataPath = Path.Combine(productFolder, subProductFolder);
            var sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            var fullUserDataPath = Path.Combine(sApplicationData, subUserDataPath);
            // Only builds the path: nothing is created or deleted, because the action is None.
            var finalPath = GetFullPath(fullUserDataPath, sFileName, FileExistsAction.None);
            return finalPath;
        }

        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            // The folder and file are joined with a plain backslash, and no directory is created.
            // The switch matches GetFileName's handling, with numbered names placed in folder plus
            // FileName's own directory part.
            var result = folder + "\\" + FileName;
            if (File.Exists(result))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(result);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(result);
                            }
                            catch (Exception)
                            {
                                int i = 1;
                                do
                                {
                                    string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                    result = Path.Combine(folder, Path.GetDirectoryName(FileName), newFileName);
                                    i++;
                                } while (File.Exists(result));
                            }

                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                result = Path.Combine(folder, Path.GetDirectoryName(FileName), newFileName);
                                i++;
                            } while (File.Exists(result));

                            break;
                        }

                    default:
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// method to check write permissions in "Application Data"
        /// </summary>
        /// <returns>true - read/write allowed; false - read only</returns>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            var sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The probe goes into the sub-product tool folder when it exists. Otherwise it falls
            // back to the application-data root itself.
            string fullUserDataPath = GetApplicationDataAndToolFolder();

            // FileMode.Create overwrites a file of this name if one exists. The probe file is
            // deleted right after it is written.
            string path = fullUserDataPath + "\\test_Permissions.txt";
            if (Directory.Exists(fullUserDataPath))
            {
                try
                {
                    // Create a file to write to.
                    using (FileStream fs = new FileStream(path, FileMode.Create))
                    using (TextWriter tr = new StreamWriter(fs))
                    {
                        tr.WriteLine("some text");
                    }
                    File.Delete(path);
                }
                catch (UnauthorizedAccessException eInput1)
                {
                    // Any failure to create, write or delete the probe counts as no write
                    // permission.
                    return false;
                }
                catch (Exception eInput)
                {
                    return false;
                }
            }
            else
            {
                path = sApplicationData + "\\test_Permissions.txt";
                try
                {
                    // Create a file to write to.
                    using (FileStream fs = new FileStream(path, FileMode.Create))
                    using (TextWriter tr = new StreamWriter(fs))
                    {
                        tr.WriteLine("sometext");
                    }
                    File.Delete(path);
                }
                catch (UnauthorizedAccessException eInput1)
                {
                    return false;
                }
                catch (Exception eInput)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string path = folder + "\\test_Permissions.txt";
            if (Directory.Exists(folder))
            {
                try
                {
                    // Create a file to write to.
                    using (FileStream fs = new FileStream(path, FileMode.Create))
                    using (TextWriter tr = new StreamWriter(fs))
                    {
                        tr.WriteLine("some text");
                    }
                    File.Delete(path);
                }
                catch (UnauthorizedAccessException eInput1)
                {
                    return false;
                }
                catch (Exception eInput)
                {
                    return false;
                }
            }

            return true;
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                // Any exception, from resolving the path or from deserializing, is caught, so null
                // means either a missing file or one that failed to load.
                var fullUserDataPath = GetFileName(sFileName, false);
                if (File.Exists(fullUserDataPath))
                {
                    object returnObject = Serializer.DeserializeXml(oSerializationClass, fullUserDataPath);
                    return returnObject;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            // The path is used exactly as given, without the application-data folder rules.
            // useCanDeserializeToCheck is passed straight to Serializer.
            if (File.Exists(fullPath))
            {
                object returnObject = Serializer.DeserializeXml(oSerializationClass, fullPath, useCanDeserializeToCheck: useCanDeserializeToCheck);
                return returnObject;
            }
            else
                return null;
        }

        public static string GetFilePath(string sFileName)
        {
            // Resolves with None: the folders are created, but an existing file is kept and its
            // path returned.
            return GetFileName(sFileName, false);
        }

        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // Both names are resolved through GetFileName with None, so they live under the
                // same data folder, and neither existing file is removed while resolving.
                var fullPathOld = GetFileName(pathOld, false);
                // The copy overwrites the new name, so a failed copy leaves the file there as it
                // was. Any failure is swallowed, so the caller is not told.
                var fullPathNew = GetFileName(pathNew, false);

                // The old file is deleted only after the copy succeeds. A failed delete still
                // leaves a copy under both names.
                File.Copy(fullPathOld, fullPathNew, true);
                File.Delete(fullPathOld);
            }
            catch (Exception eInput)
            {
            }
        }

        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    // The new content goes first to a temporary file, which gets the original's
                    // creation and last-write times. That file is then copied over the original
                    // and removed.
                    var fTempName = FileNameUtils.GetFileTempName(fullPath);
                    var date1 = FileInfoUtils.GetLastWriteTime(fullPath);
                    var date2 = FileInfoUtils.GetCreationTime(fullPath);

                    Serializer.SerializeXml(oSerializationObject, fTempName);
                    FileInfoUtils.SetCreationTime(fTempName, date2);
                    FileInfoUtils.SetLastWriteTime(fTempName, date1);

                    InputOutputUtilities.CopyFile(fTempName, fullPath);
                    InputOutputUtilities.DeleteFile(fTempName);
                }
                catch
                {
                    // fail
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            var subUserDataPath = Path.Combine(productFolder, subProductFolder);
            var sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Only builds the path; nothing is created or checked.
            var fullUserDataPath = Path.Combine(sApplicationData, subUserDataPath);

            return fullUserDataPath;
        }

        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                // Any failure, such as a locked file or a missing folder, is ignored and not
                // reported.
                File.Delete(fullPath);
            }
            catch (Exception eInput)
            {
            }
        }

        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // Resolving with delete-if-exist removes any earlier copy, so File.Copy, which is
            // called without overwrite, can create the file again.
            var destinationFullFileName = GetFileName(destinationFileName, true);
            try
            {
                File.Copy(sourceFullFileName, destinationFullFileName);
                return destinationFullFileName;
            }
            catch
            {
            }

            // An empty string tells the caller the copy failed; the exception itself is discarded.
            return string.Empty;
        }

        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            // Entries under the bare name, the "T4B " name and the "T4R " name are removed and
            // saved first. The dictionary is then read again, so it reflects that removal.
            RemoveFromLibraryPath(application, displayName);

            IDictionary<string, string> dict = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;
            foreach (var keyValuePair in dict)
            {
                // After a match the method returns at once, either after replacing the value or
                // when it already holds libraryPath. This also means the loop never continues over
                // the dictionary after it has been changed.
                if (keyValuePair.Key.Equals(displayName))
                {
                    if (!keyValuePair.Value.Equals(libraryPath))
                    {
                        dict.Remove(keyValuePair);
                        dict.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(dict);
                    }
                    return;
                }
            }

            // Reached when no entry carries the prefixed name: the entry is added and the whole
            // dictionary is written back.
            dict.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(dict);
        }

        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> dict = application.ControlledApplication.GetLibraryPaths();

                string sampleName = "T4B " + displayName;

                bool exists = false;

                // Up to three keys are removed: the bare display name, its "T4B " form and its
                // "T4R " form.
                if (dict.ContainsKey(displayName))
                {
                    dict.Remove(displayName);
                    exists = true;
                }

                if (dict.ContainsKey(sampleName))
                {
                    dict.Remove(sampleName);
                    exists = true;
                }

                sampleName = "T4R " + displayName;

                if (dict.ContainsKey(sampleName))
                {
                    dict.Remove(sampleName);
                    exists = true;
                }

                // The dictionary is written back only when at least one key was removed. Any
                // exception from reading or writing the paths is swallowed.
                if (exists == true)
                {
                    application.ControlledApplication.SetLibraryPaths(dict);
                }
            }
            catch
            {
            }
        }
    }
}
