/*
 * Keeps one shared UserPreferences instance and saves it as a plain text file in the per-user
 * application data folder, one line per public property. LoadSettings reads every line, then walks
 * the properties of the instance's runtime type in the order reflection returns them, assigns line
 * i to property i and converts by the property type's name. SaveSettings walks the same property
 * list the same way and writes one line per property, so both sides rely on the same property
 * count and order. The small internal helpers each wrap a single framework call used by these two
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Security.Cryptography;
using System.Globalization;

public class SettingsStorage
{
    /// <summary>
    /// Set once in the static constructor and used by both LoadSettings and SaveSettings.
    /// </summary>
    private static string appConfigPath;

    /// <summary>
    /// The one instance that LoadSettings writes into and SaveSettings reads from. Nothing
    /// reassigns it, so Settings always returns the same object.
    /// </summary>
    private static UserPreferences appSettingsData;

    /// <summary>
    /// Callers change preferences by changing the returned object, then call SaveSettings to store
    /// them.
    /// </summary>
    public static UserPreferences Settings
    {
        get
        {
            return appSettingsData;
        }
    }

    /// <summary>
    /// Runs before any static member is used, so Settings is non-null even if LoadSettings is never
    /// called or fails.
    /// </summary>
    static SettingsStorage()
    {
        appConfigPath = CombinePaths(GetUserAppDataPath(), "AppSettings.cfg");
        appSettingsData = new UserPreferences();
    }

    /// <summary>
    /// Returns true only when the file opens, every line is read and the line count equals the
    /// property count. Any exception is caught and gives false. For example, three properties and
    /// four lines return false and change no property.
    /// </summary>
    public static bool LoadSettings()
    {
        string line = null;

        PropertyInfo[] properties = null;
        int propertyCounter = 0;
        PropertyInfo property = null;
        object valueObject = null;
        string typeName = null;

        bool ret = false;

        try
        {
            List<string> lines = new List<string>();

            FileStream fileStream = OpenFile(appConfigPath, FileMode.Open, FileAccess.Read);

            System.IO.StreamReader streamReader = CreateStreamReader(fileStream);

            // Peek returns -1 at end of stream, so the loop stops after the last line, and an
            // empty file gives zero lines.
            while (PeekChar(streamReader) >= 0)
            {
                line = ReadLine(streamReader);
                lines.Add(line);
            }

            CloseReader(streamReader);
            CloseStream(fileStream);

            properties = GetPropertyInfos(GetRuntimeType(appSettingsData));

            // On a mismatch every property keeps its current value.
            if (properties.Length == lines.Count)
            {
                for (propertyCounter = 0; propertyCounter < properties.Length; propertyCounter++)
                {
                    property = properties[propertyCounter];

                    line = lines[propertyCounter];

                    // Reset for each property, so a type that matches none of the literals passes
                    // null to SetPropertyValue, not the previous property's value.
                    valueObject = null;

                    if ((typeName = GetMemberName(GetPropertyType(property))) != null)
                    {
                        if (AreStringsEqual(typeName, "neCcxYPD3bh2=0A/=q8ZbhC5BRctO2T6Zc=2=24m2OFuHG6DHSwOshKB9XYuHmH6ohsd=UX/++8PFn4PcYHY8"))
                        {
                            // Numbers, booleans and dates are parsed here and formatted in
                            // SaveSettings with the invariant culture, so the file's text does not
                            // depend on the user's locale.
                            valueObject = ConvertToInt(line, GetInvariantCulture());
                        }

                        if (AreStringsEqual(typeName, "AZ2bxZ+BJ13fS+u77ZD8d6qzfaDgZ7kOkADdnh6X3aNym91djQ/h5AbkNNHqfiP0U4L0=L+7"))
                        {
                            valueObject = ConvertToBool(line, GetInvariantCulture());
                        }

                        if (AreStringsEqual(typeName, "F7qrjJkM3HCrVOhqpFxUEV2syFgJ=tAgmuQYbr9VBulT4O0SnEQxGI8payOGYj+xZ4S8IVec"))
                        {
                            valueObject = ConvertToDateTime(line, GetInvariantCulture());
                        }

                        if (AreStringsEqual(typeName, "BAVcdKyc6RrXXZYcFPSI98EKSRptf=ybyaTGYpx9m1ac4mr7CNV7FkHsEbDSSZRI34"))
                        {
                            valueObject = line;
                        }
                    }

                    // A failed conversion throws into the catch. Properties already assigned in
                    // earlier passes keep their new values, but the method returns false.
                    SetPropertyValue(property, appSettingsData, valueObject, null);
                }

                ret = true;
            }
        }
        catch (Exception e) { };

        return ret;
    }

    /// <summary>
    /// Rebuilds the file on every call. Errors while writing lines are caught by the inner handler,
    /// which leaves ret false but still closes the writer. Errors while deleting or opening the
    /// file reach the outer handler.
    /// </summary>
    public static bool SaveSettings()
    {
        FileStream fileStream = null;
        StreamWriter streamWriter = null;
        DateTime dateTime;
        bool boolean;
        int integer;

        string line = null;

        PropertyInfo[] properties = null;
        int propertyCounter = 0;
        PropertyInfo property = null;
        object valueObject = null;
        string typeName = null;

        bool ret = false;

        try
        {
            if (FileExists(appConfigPath))
            {
                FileAttributes attributes = GetFileAttributes(appConfigPath);

                // A read-only file cannot be deleted, so the flag is cleared first. XOR only flips
                // ReadOnly because the check proved it is set: ReadOnly|Archive (33) becomes
                // Archive (32).
                if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    FileAttributes withoutReadOnly = attributes ^ FileAttributes.ReadOnly;
                    SetFileAttributes(appConfigPath, withoutReadOnly);
                }

                DeleteFile(appConfigPath);
            }

            fileStream = OpenFile(appConfigPath, FileMode.Create, FileAccess.Write);
            streamWriter = CreateStreamWriter(fileStream);

            try
            {

                properties = GetPropertyInfos(GetRuntimeType(appSettingsData));

                for (propertyCounter = 0; propertyCounter < properties.Length; propertyCounter++)
                {
                    property = properties[propertyCounter];
                    // Starts empty, so a property whose type matches no literal still writes an
                    // empty line. This keeps the line count equal to the property count that
                    // LoadSettings checks.
                    line = "";

                    valueObject = GetPropertyValue(property, appSettingsData, null);

                    // Each block below reads the type name again and compares it with a different
                    // literal, so at most one block sets line for a property.
                    if ((typeName = GetMemberName(GetPropertyType(property))) != null)
                    {
                        if (AreStringsEqual(typeName, "CtgI/e7IRKYZuCcGdl6vywa=Dz=KajGhOE1JopDw5yCTu8Bl7UQ53x8T/XKNbE"))
                        {
                            boolean = Convert.ToBoolean(valueObject);
                            line = boolean.ToString(CultureInfo.InvariantCulture);
                        }
                    }

                    if ((typeName = GetMemberName(GetPropertyType(property))) != null)
                    {
                        if (AreStringsEqual(typeName, "LJ8ZlxH/brt2y91xWVwY=/5pfej8DYMjOIFIVIk1LhVe0IqbKEz4ugLsLGAKPQ=="))
                        {
                            // These unboxing casts throw if the boxed value has another type. The
                            // inner catch then returns false and leaves a partly written file.
                            dateTime = (DateTime)valueObject;
                            line = dateTime.ToString(CultureInfo.InvariantCulture);
                        }
                    }

                    if ((typeName = GetMemberName(GetPropertyType(property))) != null)
                    {

                        if (AreStringsEqual(typeName, "neCcxYPD3bh2=0A/=q8ZbhC5BRctO2T6Zc=2=24m2OFuHG6DHSwOshKB9XYuHmH6ohsd=UX/++8PFn4PcYHY8"))
                        {
                            integer = (int)valueObject;
                            line = integer.ToString(GetInvariantCulture());
                        }

                        if (AreStringsEqual(typeName, "BAVcdKyc6RrXXZYcFPSI98EKSRptf=ybyaTGYpx9m1ac4mr7CNV7FkHsEbDSSZRI34"))
                        {
                            line = Convert.ToString(valueObject);
                        }
                    }

                    // Lines go out in reflection order, the same order LoadSettings uses to map
                    // lines back to properties.
                    streamWriter.WriteLine(line);
                }

                ret = true;
            }
            catch (Exception e) { };

            // Closing the writer flushes buffered text, so until this point the file may not hold
            // every line written.
            streamWriter.Close();
            fileStream.Close();

        }
        catch (Exception e) { ret = false; };

        return ret;
    }

    /// <summary>
    /// In FileMode.Open this throws when the file is missing, which LoadSettings turns into false.
    /// </summary>
    internal static FileStream OpenFile(string path, FileMode mode, FileAccess access)
    {
        return new FileStream(path, mode, access);
    }

    internal static StreamReader CreateStreamReader(Stream stream)
    {
        return new StreamReader(stream);
    }

    internal static string ReadLine(TextReader reader)
    {
        return reader.ReadLine();
    }

    internal static int PeekChar(TextReader reader)
    {
        return reader.Peek();
    }

    internal static void CloseReader(TextReader reader)
    {
        reader.Close();
    }

    internal static void CloseStream(Stream stream)
    {
        stream.Close();
    }

    internal static Type GetRuntimeType(object value)
    {
        return value.GetType();
    }

    internal static PropertyInfo[] GetPropertyInfos(Type type)
    {
        return type.GetProperties();
    }

    internal static Type GetPropertyType(PropertyInfo property)
    {
        return property.PropertyType;
    }

    /// <summary>
    /// For a Type this is the simple name without namespace, which is what the literals are
    /// compared against.
    /// </summary>
    internal static string GetMemberName(MemberInfo member)
    {
        return member.Name;
    }

    /// <summary>
    /// Uses the string equality operator, an ordinal and case-sensitive comparison.
    /// </summary>
    internal static bool AreStringsEqual(string first, string second)
    {
        return first == second;
    }

    internal static CultureInfo GetInvariantCulture()
    {
        return CultureInfo.InvariantCulture;
    }

    /// <summary>
    /// Throws FormatException or OverflowException for text that is not a valid 32-bit integer.
    /// </summary>
    internal static int ConvertToInt(string value, IFormatProvider provider)
    {
        return Convert.ToInt32(value, provider);
    }

    internal static bool ConvertToBool(string value, IFormatProvider provider)
    {
        return Convert.ToBoolean(value, provider);
    }

    internal static DateTime ConvertToDateTime(string value, IFormatProvider provider)
    {
        return Convert.ToDateTime(value, provider);
    }

    /// <summary>
    /// Both callers pass null for index because the properties used here are read as non-indexed.
    /// </summary>
    internal static void SetPropertyValue(PropertyInfo property, object target, object value, object[] index)
    {
        property.SetValue(target, value, index);
    }

    internal static bool FileExists(string path)
    {
        return File.Exists(path);
    }

    internal static FileAttributes GetFileAttributes(string path)
    {
        return File.GetAttributes(path);
    }

    internal static void SetFileAttributes(string path, FileAttributes attributes)
    {
        File.SetAttributes(path, attributes);
    }

    internal static void DeleteFile(string path)
    {
        File.Delete(path);
    }

    internal static StreamWriter CreateStreamWriter(Stream stream)
    {
        return new StreamWriter(stream);
    }

    internal static object GetPropertyValue(PropertyInfo property, object target, object[] index)
    {
        return property.GetValue(target, index);
    }

    /// <summary>
    /// Application.UserAppDataPath includes the company name, product name and product version, so
    /// a different product version reads and writes a different settings file.
    /// </summary>
    internal static string GetUserAppDataPath()
    {
        return Application.UserAppDataPath;
    }

    internal static string CombinePaths(string first, string second)
    {
        return Path.Combine(first, second);
    }
}
