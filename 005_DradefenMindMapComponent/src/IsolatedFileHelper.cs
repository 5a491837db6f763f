/*
 * Static helpers that store, list, read, copy and delete files in the user-and-assembly scoped
 * isolated store, addressed by up to three directory levels plus a file name. No state is kept
 * between calls: each method opens its own store with GetStore and disposes it before returning.
 * Writing creates any missing directory levels top down and then copies the caller's stream into a
 * new file, while reading copies a stored file into a caller-supplied stream. Methods that return
 * a string use "" for success and an exception message for failure, and the bool methods return
 * false when a named directory level is missing.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// Every member is static and the class holds no fields, so an instance created with the public
    /// constructor has nothing to work on.
    /// </summary>
    public class IsolatedFileHelper
    {
        #region 方法

        public IsolatedFileHelper()
        {
            }

        /// <summary>
        /// 检测是否有权限访问IsolatedStorageFile
        /// </summary>
        public static bool IsHasRightToAccessIsolatedStorageFile()
        {
            // Opening and at once disposing the store is the whole test: any exception, security
            // or otherwise, yields false, and reaching the end yields true.
            try
            {
                using (IsolatedStorageFile f = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null)) { }
            }
            catch (SecurityException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将指定的文件保存到固定的IsolatedStorageFile中去，注意级联目录问题
        /// </summary>
        public static string WriteFileToIsolatedStorage(Stream inputStream, string directoryName, string subDirectoryName, string fileName)
        {
            // Passes an empty third level, so the five-argument overload creates no third
            // directory and builds a path at most two levels deep.
            return WriteFileToIsolatedStorage(inputStream, directoryName, subDirectoryName, "", fileName);
        }

        /// <summary>
        /// 将指定的文件保存到固定的IsolatedStorageFile中去，注意级联目录问题
        /// </summary>
        public static string WriteFileToIsolatedStorage(Stream inputStream, string directoryName, string subDirectoryName, string subSubDirectoryName, string fileName)
        {
            // Starts as the success value; the catch below replaces it with the exception message,
            // so callers compare the result with "" instead of catching.
            string ret = "";
            try
            {
                using (IsolatedStorageFile isolateStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null))
                {
                    // Directories are created only when the level above is named, so with
                    // directoryName empty no directory is created even if the sub names are given.
                    if (!string.IsNullOrEmpty(directoryName))
                    {
                        if (!isolateStore.DirectoryExists(directoryName))
                        {
                            isolateStore.CreateDirectory(directoryName);
                        }

                        if (!string.IsNullOrEmpty(subDirectoryName))
                        {
                            if (!isolateStore.DirectoryExists(directoryName + "/" + subDirectoryName))
                            {
                                isolateStore.CreateDirectory(directoryName + "\\" + subDirectoryName);
                            }
                            if (!string.IsNullOrEmpty(subSubDirectoryName))
                            {
                                if (!isolateStore.DirectoryExists(directoryName + "\\" + subDirectoryName + "\\" + subSubDirectoryName))
                                {
                                    isolateStore.CreateDirectory(directoryName + "\\" + subDirectoryName + "\\" + subSubDirectoryName);
                                }
                            }

                        }
                    }
                    // Example: ("Maps","A","","m.xml") gives Maps/A/m.xml, adding "B" as the third
                    // level gives Maps\A\B\m.xml, and with subDirectoryName empty the third level
                    // is ignored and the file lands in Maps\m.xml.
                    string isolatedStorageRelativeFilePath;
                    if (!string.IsNullOrEmpty(subDirectoryName))
                    {
                        if (!string.IsNullOrEmpty(subSubDirectoryName))
                        {
                            isolatedStorageRelativeFilePath = directoryName + "\\" + subDirectoryName + "\\" + subSubDirectoryName + "\\" + fileName;
                        }
                        else
                        {
                            isolatedStorageRelativeFilePath = directoryName + "/" + subDirectoryName + "/" + fileName;
                        }
                    }
                    else
                    {
                        isolatedStorageRelativeFilePath = directoryName + "\\" + fileName;
                    }

                    // CreateFile creates the file or truncates an existing one, so a repeated
                    // write to the same name replaces the earlier contents.
                    using (IsolatedStorageFileStream isolateFileStream = isolateStore.CreateFile(isolatedStorageRelativeFilePath))
                    {
                        StreamWriter isolateStoreWriter = new StreamWriter(isolateFileStream);
                        // Copies in 102400-byte chunks from the input stream's current position
                        // until Read returns 0; the input stream is not rewound or closed here.
                        long bufferSize = 100 * 1024;
                        byte[] buffer = new byte[bufferSize];
                        int readCount = 0;

                        while ((readCount = inputStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            isolateFileStream.Write(buffer, 0, readCount);
                        }

                        isolateStoreWriter.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ret = ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// 从IsolatedStorageFile中获得文件列表
        /// </summary>
        public static string[] GetFilesFromIsolatedStorage(string directoryName, string subDirectoryName)
        {
            // Forwards with an empty third level, so only directoryName and subDirectoryName shape
            // the listing path.
            return GetFilesFromIsolatedStorage(directoryName, subDirectoryName, "");
        }

        /// <summary>
        /// 从IsolatedStorageFile中获得文件列表
        /// </summary>
        public static string[] GetFilesFromIsolatedStorage(string directoryName, string subDirectoryName, string subSubDirectoryName)
        {
            // An empty array is the result both when a named directory level is missing and when
            // any exception occurs.
            string[] files = new string[] { };
            try
            {
                using (IsolatedStorageFile isolateStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null))
                {
                    if ((!string.IsNullOrEmpty(directoryName)) && (!isolateStore.DirectoryExists(directoryName)))
                    {
                        return files;
                    }
                    if ((!string.IsNullOrEmpty(subDirectoryName)) && (!isolateStore.DirectoryExists(directoryName + "\\" + subDirectoryName)))
                    {
                        return files;
                    }
                    if (!string.IsNullOrEmpty(subSubDirectoryName))
                    {
                        if (!isolateStore.DirectoryExists(directoryName + "/" + subDirectoryName + "/" + subSubDirectoryName))
                        {
                            return files;
                        }
                    }
                    // The pattern ends in a \* wildcard, and GetFileNames returns bare names of
                    // the files directly in that one folder, with no folder prefix and no
                    // subfolders.
                    string isolatedStorageRelativeFilePath;

                    if (!string.IsNullOrEmpty(subDirectoryName))
                    {
                        if (!string.IsNullOrEmpty(subSubDirectoryName))
                        {
                            isolatedStorageRelativeFilePath = directoryName + "\\" + subDirectoryName + "\\" + subSubDirectoryName + "\\*";
                        }
                        else
                        {
                            isolatedStorageRelativeFilePath = directoryName + "\\" + subDirectoryName + "\\*";
                        }
                    }
                    else
                    {
                        isolatedStorageRelativeFilePath = directoryName + "\\*";
                    }
                    files = isolateStore.GetFileNames(isolatedStorageRelativeFilePath);
                }
            }
            catch
            {
                files = new string[] { };
            }
            return files;
        }

        /// <summary>
        /// 读取指定的IsolatedStorageFile中的文件，如果成功返回true
        /// </summary>
        public static bool ReadFileFromIsolatedStorage(string directoryName, string subDirectoryName, string fileName, Stream memoryStream)
        {
            // Forwards with an empty third level; the result and the stream handling come from the
            // five-argument overload.
            return ReadFileFromIsolatedStorage(directoryName, subDirectoryName, "", fileName, memoryStream);
        }

        /// <summary>
        /// 删除指定的IsolatedStorageFile中的指定目录下的全部文件，如果isIncludeDirectory为true，同时删除该目录
        /// </summary>
        public static bool DeleteDirectoryFromIsolatedStorage(string directoryName, string subDirectoryName, string subSubDirectoryName, bool isIncludeDirectory)
        {
            // No try block surrounds this method, so store errors and a failing DeleteDirectory
            // propagate to the caller; only single-file deletions are guarded.
            using (IsolatedStorageFile isolateStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null))
            {
                // Returns false before deleting anything when any named level is missing.
                if ((!string.IsNullOrEmpty(directoryName)) && (!isolateStore.DirectoryExists(directoryName)))
                {
                    return false;
                }
                if ((!string.IsNullOrEmpty(subDirectoryName)) && (!isolateStore.DirectoryExists(directoryName + "/" + subDirectoryName)))
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(subSubDirectoryName))
                {
                    if (!isolateStore.DirectoryExists(directoryName + "\\" + subDirectoryName + "\\" + subSubDirectoryName))
                    {
                        return false;
                    }
                }
                string isolatedStorageRelativeFilePath;
                string tempPath;
                if (!string.IsNullOrEmpty(subDirectoryName))
                {
                    if (!string.IsNullOrEmpty(subSubDirectoryName))
                    {
                        tempPath = directoryName + "\\" + subDirectoryName + "\\" + subSubDirectoryName;
                    }
                    else
                    {
                        tempPath = directoryName + "/" + subDirectoryName;
                    }
                }
                else
                {
                    tempPath = directoryName;
                }
                // tempPath is kept without the wildcard so each bare name from GetFileNames can be
                // prefixed back into a full path for FileExists and DeleteFile.
                isolatedStorageRelativeFilePath = tempPath + "\\*";

                string[] files = isolateStore.GetFileNames(isolatedStorageRelativeFilePath);

                foreach (string file in files)
                {
                    // A failure on one file is swallowed so the remaining files are still
                    // attempted.
                    try
                    {
                        if (isolateStore.FileExists(tempPath + "\\" + file))
                        {
                            isolateStore.DeleteFile(tempPath + "\\" + file);
                        }
                    }
                    catch { }
                }

                // DeleteDirectory removes only an empty directory, so this step comes after the
                // file loop; a subfolder or an undeleted file left inside makes it throw.
                if (isIncludeDirectory)
                {
                    if (isolateStore.DirectoryExists(tempPath))
                    {
                        isolateStore.DeleteDirectory(tempPath + "/");
                    }
                }
            }
            // true is returned even when some files could not be deleted, since those failures are
            // swallowed above.
            return true;
        }

        /// <summary>
        /// 删除指定的IsolatedStorageFile中的指定目录下由fileName指定的文件
        /// </summary>
        public static bool DeleteFileFromIsolatedStorage(string directoryName, string subDirectoryName, string subSubDirectoryName, string fileName)
        {
            // Returns false only when a named directory level is missing; a missing file is not an
            // error and still yields true.
            using (IsolatedStorageFile isolateStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null))
            {
                if ((!string.IsNullOrEmpty(directoryName)) && (!isolateStore.DirectoryExists(directoryName)))
                {
                    return false;
                }
                if ((!string.IsNullOrEmpty(subDirectoryName)) && (!isolateStore.DirectoryExists(directoryName + "\\" + subDirectoryName)))
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(subSubDirectoryName))
                {
                    if (!isolateStore.DirectoryExists(directoryName + "\\" + subDirectoryName + "\\" + subSubDirectoryName))
                    {
                        return false;
                    }
                }
                string isolatedStorageRelativeFilePath;
                string tempPath;

                if (!string.IsNullOrEmpty(subDirectoryName))
                {
                    if (!string.IsNullOrEmpty(subSubDirectoryName))
                    {
                        tempPath = directoryName + "/" + subDirectoryName + "/" + subSubDirectoryName;
                    }
                    else
                    {
                        tempPath = directoryName + "\\" + subDirectoryName;
                    }
                }
                else
                {
                    tempPath = directoryName;
                }
                // Example: ("Maps","A","","m.xml") gives Maps\A/m.xml, and with directoryName
                // empty as well the path becomes /m.xml at the store root.
                isolatedStorageRelativeFilePath = tempPath + "/" + fileName;

                if (isolateStore.FileExists(isolatedStorageRelativeFilePath))
                {
                    isolateStore.DeleteFile(isolatedStorageRelativeFilePath);
                }
            }
            return true;
        }


        /// <summary>
        /// 读取指定的IsolatedStorageFile中的文件，如果成功返回true
        /// </summary>
        public static bool ReadFileFromIsolatedStorage(string directoryName, string subDirectoryName, string subSubDirectoryName, string fileName, Stream memoryStream)
        {
            // Returns false when a directory level or the file itself is missing; otherwise the
            // file's contents go to memoryStream, which is neither rewound nor closed here.
            using (IsolatedStorageFile isolateStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null))
            {
                if ((!string.IsNullOrEmpty(directoryName)) && (!isolateStore.DirectoryExists(directoryName)))
                {
                    return false;
                }
                if ((!string.IsNullOrEmpty(subDirectoryName)) && (!isolateStore.DirectoryExists(directoryName + "/" + subDirectoryName)))
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(subSubDirectoryName))
                {
                    if (!isolateStore.DirectoryExists(directoryName + "\\" + subDirectoryName + "\\" + subSubDirectoryName))
                    {
                        return false;
                    }
                }
                string isolatedStorageRelativeFilePath;
                if (!string.IsNullOrEmpty(subDirectoryName))
                {
                    if (!string.IsNullOrEmpty(subSubDirectoryName))
                    {
                        isolatedStorageRelativeFilePath = directoryName + "/" + subDirectoryName + "/" + subSubDirectoryName + "/" + fileName;
                    }
                    else
                    {
                        isolatedStorageRelativeFilePath = directoryName + "\\" + subDirectoryName + "\\" + fileName;
                    }
                }
                else
                {
                    isolatedStorageRelativeFilePath = directoryName + "/" + fileName;
                }
                if (!isolateStore.FileExists(isolatedStorageRelativeFilePath)) { return false; }
                // Opened read-only, and the using block closes the file before the store is
                // disposed.
                using (IsolatedStorageFileStream isolateFileStream = isolateStore.OpenFile(isolatedStorageRelativeFilePath, FileMode.Open, FileAccess.Read))
                {
                    // The file stream is the source and the caller's stream the target of the
                    // copy.
                    BinaryCopier.CopyStream(isolateFileStream, memoryStream);
                }
            }
            return true;
        }

        /// <summary>
        /// 不再扩大IsolatedStorageFile的大小，始终返回""
        /// </summary>
        public static string IncreaseIsolatedStorage(long totalB)
        {
            // totalB is not used; the result is always empty, the same value the other methods use
            // for success.
            string ret = string.Empty;
            return ret;
        }

        /// <summary>
        /// 不再设定IsolatedStorage最大空间，始终返回""
        /// </summary>
        public static string SetIsolatedStorageSize(long totalB)
        {
            // totalB is not used and nothing is changed; the empty result matches the success
            // value.
            string ret = string.Empty;
            return ret;
        }

        /// <summary>
        /// 删除整个IsolatedStorageFile空间，成功返回""，否则返回错误信息
        /// </summary>
        public static string DeleteIsolatedStorage()
        {
            // Remove deletes the whole store for this user and assembly, including every folder
            // the other methods created; GetStore sits outside the try, so a failure to open the
            // store propagates instead of being returned as a message.
            string ret = string.Empty;
            using (IsolatedStorageFile ifs_temp = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null))
            {
                try
                {
                    ifs_temp.Remove();
                }
                catch (Exception ex)
                {
                    ret = ex.Message;
                    return ret;
                }
            }
            return ret;
        }

        /// <summary> 
        /// 在隔离存储中复制附件文件到新的目录 
        /// </summary> 
        public static void CopyAttachementFilesInIso(string MapPropertyOld, string MapPropertyNewID)
        {
            // Returns without action when both IDs are equal or the old ID is empty; every
            // exception is swallowed, so a failed copy leaves no trace for the caller.
            try
            {
                if (MapPropertyNewID == MapPropertyOld)
                {
                    return;
                }
                if (string.IsNullOrEmpty(MapPropertyOld))
                {
                    return;
                }
                using (IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null))
                {
                    // Nothing is copied unless the source folder AttachedFiles/<old ID> exists.
                    if (store.DirectoryExists("AttachedFiles/" + MapPropertyOld))
                    {
                        if (!store.DirectoryExists("AttachedFiles"))
                            store.CreateDirectory("\\AttachedFiles");

                        //根据参数创建文件夹 
                        if ((!string.IsNullOrEmpty(MapPropertyNewID)) && (!store.DirectoryExists("AttachedFiles/" + MapPropertyNewID)))
                            store.CreateDirectory("AttachedFiles/" + MapPropertyNewID);


                        //复制文件

                        string[] fileNames = store.GetFileNames("AttachedFiles/" + MapPropertyOld + "/*");

                        // GetFileNames returned only files directly in the old folder, so
                        // subfolders of the old ID are not copied.
                        foreach (string tempfilename in fileNames)
                        {
                            // The overwrite flag is true, so a file of the same name already under
                            // the new ID is replaced.
                            store.CopyFile("/AttachedFiles/" + MapPropertyOld + "/" + tempfilename, "/AttachedFiles/" + MapPropertyNewID + "/" + tempfilename, true);
                        }
                    }

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 清空Temp目录
        /// </summary>
        public static string ClearIsolatedTempFiles()
        {
            // Deletes only the files directly in Temp; the Temp folder itself remains, and an
            // absent Temp folder returns "".
            string ret = "";
            try
            {
                using (IsolatedStorageFile ifs_temp = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null))
                {
                    if (ifs_temp.DirectoryExists("Temp"))
                    {
                        string[] files = ifs_temp.GetFileNames("Temp/*");
                        foreach (string file in files)
                        {
                            // The first deletion that throws ends the loop, leaving later files in
                            // place, and its message becomes the result.
                            ifs_temp.DeleteFile("/Temp/" + file);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ret = ex.Message;

            }
            return ret;
        }


        #endregion
    }
}
