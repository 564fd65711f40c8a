/*
 * Saves and loads a MemorySetting as a SOAP-formatted file. SaveSetting creates the file or
 * overwrites it. ReadSetting fails when the file is missing, and otherwise deserializes through
 * SettingBinder. SettingBinder maps each type name in the file only onto MemorySetting,
 * IconSetting, NoCleanProcessCollection or Color, and throws for any other type. Both methods
 * catch every exception, write its message to the console, and report failure as null or false.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;

namespace Com.TalreFen.ImMemory
{
    [Serializable]
    public class MemorySettingManager
    {
        /// <summary>
        /// 从指定文件中读取设置信息
        /// </summary>
        public static MemorySetting ReadSetting(String settingFile)
        {
            try
            {
                if (!File.Exists(settingFile))
                {
                    // Thrown only to reach the catch below, so a missing file also ends as null
                    // with its message logged.
                    throw (new Exception("未找到文件：" + settingFile));
                }
                using (FileStream fs = new FileStream(settingFile, FileMode.Open, FileAccess.Read))
                {
                    SoapFormatter sFormatter = new SoapFormatter();
                    sFormatter.Binder = new SettingBinder();
                    // The 'as' cast gives null when the file's root object is another allowed
                    // type, such as an IconSetting.
                    return sFormatter.Deserialize(fs) as MemorySetting;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
        public static Boolean SaveSetting(MemorySetting setting, String filePath)
        {
            try
            {
                // FileMode.Create truncates an existing file first, so if serialization fails
                // partway the file is left partial.
                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    SoapFormatter sFormatter = new SoapFormatter();
                    sFormatter.Serialize(fs, setting);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 读取设置文件时只允许设置本身所含的类型
        /// </summary>
        private class SettingBinder : SerializationBinder
        {
            public override Type BindToType(String assemblyName, String typeName)
            {
                // A match needs both the full type name and the assembly's simple name; the
                // version and culture in the file are ignored.
                foreach (Type type in new Type[] { typeof(MemorySetting), typeof(IconSetting), typeof(NoCleanProcessCollection), typeof(Color) })
                {
                    if (type.FullName == typeName && type.Assembly.GetName().Name == new AssemblyName(assemblyName).Name)
                    {
                        return type;
                    }
                }
                // Any other type name ends the read with this exception, which ReadSetting turns
                // into null.
                throw new SerializationException("设置文件中含有不允许的类型：" + typeName);
            }
        }
    }
}
