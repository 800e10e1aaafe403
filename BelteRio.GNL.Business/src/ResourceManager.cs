/*
 * Looks up localized strings in ASP.NET global resources and turns enum members into display text
 * or lists. The GetString overloads build a resource class name from a base name plus the last two
 * characters of the current UI culture name. They fall back to the key itself when nothing is
 * found or the lookup fails. The GetEnum helpers read a Description, Category or AmbientValue
 * attribute and use the member name when there is none. They then pass the result through
 * GetString, so attribute values act as resource keys. EnumToList filters an enum's members by
 * Category.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Xml.Schema;
using System.ComponentModel;
using System.Reflection;
using System.Collections.Generic;
using System.Threading;

namespace BelteRio.GNL.Business
{
    public class ResourceManager
    {
        /// <summary>
        /// Base names of global resource classes: GetString(string) adds a culture suffix to
        /// CLASS_KEY, while GetDatabaseResource uses CLASS_KEY_RESOURCEDB without one.
        /// </summary>
        public const string CLASS_KEY = "Resource";
        public const string CLASS_KEY_MENU = "Menu";
        public const string CLASS_KEY_PRIMARYKEYS = "PrimaryKeys";
        public const string CLASS_KEY_UNIQUEKEYS = "UniqueKeys";
        public const string CLASS_KEY_FOREIGNKEYS_DELETE = "ForeignKeys_Delete";
        public const string CLASS_KEY_FOREIGNKEYS_INSERT = "ForeignKeys_Insert";
        public const string CLASS_KEY_FOREIGNKEYS_UPDATE = "ForeignKeys_Update";
        public const string CLASS_KEY_RESOURCEDB = "ResourceDB";

        public const string CULTURE_SESSION = "CultureUI";
        public const string CULTURE_NON_UI_SESSION = "Culture";


        public static string GetString(string resourceKey, string ResourceName)
        {
            // Empty and null keys come back unchanged before any culture work.
            if (resourceKey == string.Empty)
                return resourceKey;

            if (resourceKey == null)
                return resourceKey;

            string classKey = ResourceName;
            // With UI culture "tr-TR" the suffix is "TR", so a ResourceName of "Menu" gives the
            // class "Menu_TR".
            classKey += "_" + System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Substring(System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Length - 2);

            Object res = "";
            try
            {
                // A missing key yields null and the key is returned; any exception, including a
                // non-string resource failing the cast, also returns the key.
                res = HttpContext.GetGlobalResourceObject(classKey, resourceKey);
                if (res != null)
                    return (string)res;
                return resourceKey;
            }
            catch
            {
                return resourceKey;
            }
        }

        public static string GetString(string resourceKey)
        {
            if (resourceKey == string.Empty)
                return resourceKey;

            if (resourceKey == null)
                return resourceKey;

            string classKey = CLASS_KEY;
            // Same lookup as the overload above with the class fixed to CLASS_KEY, for example
            // "Resource_US" under "en-US".
            classKey += "_" + System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Substring(System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Length - 2);

            Object res = "";
            try
            {
                res = HttpContext.GetGlobalResourceObject(classKey, resourceKey);
                if (res != null)
                    return (string)res;
                return resourceKey;
            }
            catch
            {
                return resourceKey;
            }
        }

        public static string GetEnumDescription(Type enumType, Enum enumValue)
        {
            string str = string.Empty;
            Type type = enumType;
            try
            {
                // GetField finds only named members. For a value without its own member, such as a
                // combination of flags, fi is null, the exception is swallowed and the empty
                // string is returned.
                FieldInfo fi = type.GetField(enumValue.ToString());
                object[] attrs = fi.GetCustomAttributes(typeof(DescriptionAttribute), true);
                if (attrs != null && attrs.Length > 0)
                {
                    str = ((DescriptionAttribute)attrs[0]).Description;
                }
                else
                {
                    str = enumValue.ToString();
                }

                // The description is treated as a resource key: text that is found comes back
                // localized, and otherwise GetString returns the description itself.
                str = GetString(str);
            }
            catch
            {
            }

            return str;
        }

        public static string GetEnumCategory(Type enumType, Enum enumValue)
        {
            string str = string.Empty;
            Type type = enumType;
            try
            {
                FieldInfo fi = type.GetField(enumValue.ToString());
                // Same steps as GetEnumDescription, but reading CategoryAttribute.
                object[] attrs = fi.GetCustomAttributes(typeof(CategoryAttribute), true);
                if (attrs != null && attrs.Length > 0)
                {
                    str = ((CategoryAttribute)attrs[0]).Category;
                }
                else
                {
                    str = enumValue.ToString();
                }

                str = GetString(str);
            }
            catch
            {
            }

            return str;
        }

        public static List<T> EnumToList<T>(String enumCategory)
        {
            Type type = typeof(T);
            // Checked at run time because the generic parameter carries no enum constraint; a
            // non-enum T throws here.
            if (type.BaseType != typeof(System.Enum))
                throw new ArgumentException("T must be of type System.Enum");

            FieldInfo[] fieldInfoArray = type.GetFields();
            List<T> itemList = new List<T>();

            foreach (FieldInfo fieldInfo in fieldInfoArray)
            {
                // Skips the special value__ field that holds an enum's underlying value, leaving
                // only the named members.
                if (fieldInfo.IsSpecialName)
                    continue;

                object obj = fieldInfo.GetValue(null);
                // Unboxing to int succeeds only for enums whose underlying type is int; any other
                // underlying type throws InvalidCastException.
                int code = (int)obj;
                object[] attrs = fieldInfo.GetCustomAttributes(typeof(CategoryAttribute), true);
                if (attrs != null && attrs.Length > 0)
                {
                    String localEnumCategory = ((CategoryAttribute)attrs[0]).Category;
                    // Only members whose first Category attribute equals enumCategory exactly
                    // (ordinal, case-sensitive) are added; members without a Category are never
                    // included.
                    if (enumCategory == localEnumCategory)
                    {
                        // The member is rebuilt from its numeric value, so members that share a
                        // value come back as equal T values.
                        itemList.Add((T)System.Enum.Parse(type, code.ToString()));
                    }
                }
            } // foreach

            return itemList;
        }

        public static string GetEnumAmbient(Type enumType, Enum enumValue)
        {
            string str = string.Empty;
            Type type = enumType;
            try
            {
                FieldInfo fi = type.GetField(enumValue.ToString());
                object[] attrs = fi.GetCustomAttributes(typeof(AmbientValueAttribute), true);
                if (attrs != null && attrs.Length > 0)
                {
                    // The ambient value's ToString becomes the resource key; a null Value throws,
                    // the exception is swallowed and an empty string is returned.
                    str = ((AmbientValueAttribute)attrs[0]).Value.ToString();
                }
                else
                {
                    str = enumValue.ToString();
                }

                str = GetString(str);
            }
            catch
            {
            }

            return str;
        }

        public static string GetDatabaseResource(string resourceKey)
        {
            Object res = "";
            try
            {
                // Looks up resourceKey in ResourceDB with no culture suffix and returns the key
                // when nothing is found or the lookup throws.
                res = HttpContext.GetGlobalResourceObject(CLASS_KEY_RESOURCEDB, resourceKey);
                if (res != null)
                    return (string)res;
                return resourceKey;
            }
            catch
            {
                return resourceKey;
            }
        }
    }
}
