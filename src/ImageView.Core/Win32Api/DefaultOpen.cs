/*
 * Associates a list of file extensions with this executable under HKEY_CLASSES_ROOT so the shell
 * opens them with it. For each extension, RegFileExt points the extension key's default value at
 * the program identifier PathTextConst.AppName. It fills in a short name and an open value only
 * where they are absent, and adds the identifier to the extension's open-with subkey. After all
 * extensions are handled, it writes the command line "exe" "%1" under the identifier's shell, open
 * and command keys. The caller gets back a success flag paired with a message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace JalteTro.ImageView
{
    /// <summary>
    /// 设为默认方案
    /// </summary>
    class DefaultOpen
    {
        /// <summary>
        /// ExtValuePrefix is joined to each extension, after any ExtSeparator text is removed from
        /// it, to form the data stored under the extension's open value name.
        /// </summary>
        private const string ExtValuePrefix = "ext_value_prefix";
        private const string ExtSeparator = "ext_separator";
        /// <summary>
        /// This is the relative path from the program identifier key to its command key. It is
        /// built from the same three names that the creation branch below chains through
        /// CreateSubKey.
        /// </summary>
        private const string CommandSubKey = PathTextConst.AppRegistryShellKey + @"\" + PathTextConst.AppRegistryOpenKey + @"\" + PathTextConst.AppRegistryCommandKey;

        /// <summary>
        /// 写入注册表
        /// </summary>
        /// <param name="exts">文件后缀 示例: .jpg .png</param>
        public static KeyValuePair<bool, string> RegFileExt(string[] exts)
        {
            // A null or empty array returns false at once, and the registry is not touched.
            if (exts == null || exts.Length == 0)
            {
                return new KeyValuePair<bool, string>(false, "文件关联后缀设置为空");
            }
            // Any exception from the registry calls, such as a denied write to the classes root,
            // is caught and returned as false with its message.
            try
            {
                //1.FileExt 主键 关联文件打开方式

                //应用程序(.exe) 路径
                var appPath = Application.ExecutablePath;
                // Nothing is written unless the running executable exists on disk. Otherwise the
                // method returns false with an application-missing message.
                if (File.Exists(appPath))
                {
                    //根据设置参数，设置文件类型
                    foreach (var extType in exts)
                    {
                        //信息: 打开方式
                        var extValue = ExtValuePrefix + extType.Replace(ExtSeparator, "");
                        // The key is opened writable so an existing extension key can be updated
                        // in place. A null result means the key is absent, and the else branch
                        // creates it.
                        RegistryKey keyFileExt = Registry.ClassesRoot.OpenSubKey(extType, true);
                        if (keyFileExt != null)
                        {
                            //修改FileExt
                            if (keyFileExt.GetValue("")?.ToString() != PathTextConst.AppName)
                            {
                                keyFileExt.SetValue("", PathTextConst.AppName);
                            }
                            //应用简称
                            if (keyFileExt.GetValue(PathTextConst.AppRegistryShortName) == null)
                            {
                                keyFileExt.SetValue(PathTextConst.AppRegistryShortName, "照片查看");
                            }
                            //打开方式
                            if (keyFileExt.GetValue(PathTextConst.AppRegistryOpenValue) == null)
                            {
                                keyFileExt.SetValue(PathTextConst.AppRegistryOpenValue, extValue);
                            }
                            keyFileExt.Close();
                        }
                        else
                        {
                            //FileExt不存在则新建
                            keyFileExt = Registry.ClassesRoot.CreateSubKey(extType);
                            keyFileExt.SetValue("", PathTextConst.AppName);
                            keyFileExt.SetValue(PathTextConst.AppRegistryShortName, "照片查看");
                            keyFileExt.SetValue(PathTextConst.AppRegistryOpenValue, extValue);
                            keyFileExt.Close();
                        }

                        //1.3 添加文件打开方式到列表
                        keyFileExt = Registry.ClassesRoot.OpenSubKey(extType + PathTextConst.AppRegistryOpenWith, true);
                        // The open-with subkey lists program identifiers as value names with empty
                        // data. The identifier is added only if it is not already present, and the
                        // subkey is created when it is missing.
                        if (keyFileExt != null)
                        {
                            if (keyFileExt.GetValue(PathTextConst.AppName) == null)
                            {
                                keyFileExt.SetValue(PathTextConst.AppName, "");
                            }
                            keyFileExt.Close();
                        }
                        else
                        {
                            keyFileExt = Registry.ClassesRoot.CreateSubKey(extType + PathTextConst.AppRegistryOpenWith);
                            keyFileExt.SetValue(PathTextConst.AppName, "");
                            keyFileExt.Close();
                        }
                    }

                    //2.1 设置AppName(上文设置主键与AppName关联 FileExt ->AppName)
                    string appNamePath = $"\"{appPath}\" \"%1\"";
                    // The command line quotes both the executable path and %1, so the shell's
                    // substitution of the opened file's path still works when either contains
                    // spaces.
                    RegistryKey mainKeyApp = Registry.ClassesRoot.OpenSubKey(PathTextConst.AppName);
                    if (mainKeyApp != null)
                    {
                        // When the identifier key exists, the command value is rewritten only if
                        // it is missing or different. When the command subkey itself is absent,
                        // nothing is written and the method still reports success.
                        RegistryKey childKeyApp = mainKeyApp.OpenSubKey(CommandSubKey, true);
                        if (childKeyApp != null)
                        {
                            if (childKeyApp.GetValue("") == null || childKeyApp.GetValue("").ToString() != appNamePath)
                            {
                                childKeyApp.SetValue("", appNamePath);
                                childKeyApp.Close();
                            }
                        }
                    }
                    else
                    {
                        //不存在APPName
                        RegistryKey mainKey = Registry.ClassesRoot.CreateSubKey(PathTextConst.AppName);
                        // A missing identifier key is created with its own name as its display
                        // value. Then the shell, open and command subkeys are created in that
                        // order to hold the command line.
                        mainKey.SetValue("", PathTextConst.AppName);
                        RegistryKey childKey = mainKey.CreateSubKey(PathTextConst.AppRegistryShellKey).CreateSubKey(PathTextConst.AppRegistryOpenKey).CreateSubKey(PathTextConst.AppRegistryCommandKey);
                        childKey.SetValue("", appNamePath);
                        childKey.Close();
                    }
                    return new KeyValuePair<bool, string>(true, "文件关联成功");
                }
                else
                {
                    return new KeyValuePair<bool, string>(false, "应用程序不存在");
                }
            }
            catch (Exception ex)
            {
                return new KeyValuePair<bool, string>(false, "注册文件异常:" + ex.Message);
            }
        }
    }
}
