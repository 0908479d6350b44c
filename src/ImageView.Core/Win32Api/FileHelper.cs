/*
 * Deletes a file or directory, either to the Recycle Bin through the shell's SHFileOperation or
 * permanently through System.IO, and reports the outcome as an integer code. Both public methods
 * first classify the path with GetPathType. They return -2 when the path is neither an existing
 * file nor a directory, 1 on success and 0 on failure.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace JalteTro.ImageView
{
    class FileHelper
    {
        /// <summary>
        /// This is the Unicode shell file operation. It returns zero on success and a nonzero error
        /// code otherwise, and the class argument is marshaled as a pointer.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern Int32 SHFileOperation([In, Out] _SHFILEOPSTRUCT str);

        //删除回收站
        public static int DeleteRecycle(string path)
        {
            PathType pathType = GetPathType(path);
            switch (pathType)
            {
                //0 不存在
                case PathType.UnKown:
                    {
                        return -2;
                    }
                case PathType.File:
                case PathType.Directory:
                    {
                        _SHFILEOPSTRUCT str = new _SHFILEOPSTRUCT();
                        str.wFunc = _SHFILEOPSTRUCT.FO_DELETE;
                        // pFrom accepts a list of null-separated paths and must end in two null
                        // characters. The appended '\0' and the terminator added by the marshaler
                        // supply them.
                        str.pFrom = path + '\0';
                        str.pTo = null;
                        // FOF_ALLOWUNDO sends the item to the Recycle Bin instead of erasing it,
                        // and FOF_NOCONFIRMATION suppresses the shell's confirmation dialog.
                        str.fFlags = _SHFILEOPSTRUCT.FOF_ALLOWUNDO | _SHFILEOPSTRUCT.FOF_NOCONFIRMATION;

                        // Any nonzero shell result maps to 0.
                        if (0 == SHFileOperation(str))
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                default:
                    return -1;
            }
        }

        //删除
        //删除成功 return 1
        //删除失败 return 0
        //不存在   return -2
        public static int Delete(string path)
        {
            PathType pathType = GetPathType(path);
            switch (pathType)
            {
                //0 不存在
                case PathType.UnKown:
                    {
                        return -2;
                    }
                //1(文件)
                case PathType.File:
                    {
                        int result;
                        try
                        {
                            // Exceptions from the delete, such as those for a locked or read-only
                            // file, are swallowed and reported as 0.
                            File.Delete(path);
                            result = 1;
                        }
                        catch
                        {
                            result = 0;
                        }
                        return result;
                    }
                //2(目录)
                case PathType.Directory:
                    {
                        int result;
                        try
                        {
                            // This delete is not recursive. A directory that still has entries
                            // throws, so it is reported as 0 and left in place.
                            Directory.Delete(path);
                            result = 1;
                        }
                        catch
                        {
                            result = 0;
                        }
                        return result;
                    }
                default:
                    return -1;
            }
        }

        #region CommonMethod
        /// <summary>
        /// UnKown covers missing paths as well as any path that File.Exists and Directory.Exists
        /// both report as absent, including ones they cannot access.
        /// </summary>
        private enum PathType
        {
            UnKown = 0,
            File = 1,
            Directory = 2
        }
        /// <summary>
        /// 判断文件或者文件夹是否存在
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static PathType GetPathType(string path)
        {
            // Files are checked before directories, so each path gets exactly one classification.
            if (File.Exists(path))
            {
                return PathType.File;
            }
            else if (Directory.Exists(path))
            {
                return PathType.Directory;
            }
            else
            {
                return PathType.UnKown;
            }
        }

        /// <summary>
        /// The fields follow the Unicode shell SHFILEOPSTRUCT layout in order. It is declared as a
        /// class so the marshaler passes a pointer to it, and hwnd and hNameMappings stay zero
        /// here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        class _SHFILEOPSTRUCT
        {
            /// <summary>
            /// These are the values of the shell's FO_DELETE operation code and its FOF_ flag bits,
            /// which are combined with a bitwise OR in fFlags.
            /// </summary>
            public const UInt32 FO_DELETE = 3;
            public const UInt16 FOF_NOCONFIRMATION = 0x10;
            public const UInt16 FOF_ALLOWUNDO = 0x40;

            public IntPtr hwnd;
            public UInt32 wFunc;
            public string pFrom;
            public string pTo;
            public UInt16 fFlags;
            public Int32 fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }

        #endregion
    }
}
