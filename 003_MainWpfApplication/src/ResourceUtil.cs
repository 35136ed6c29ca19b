/*
 * Finds plug-in assemblies in folders named in app settings and records each assembly-level
 * IResourceAttribute with its assembly in one of three static dictionaries. From the matching
 * entry it builds a ResourceDictionary by calling the parameterless constructor of the type that
 * attribute names. Style lookup matches the CurrentTheme setting by name and also sets BaseColor.
 * Language lookup matches the current thread culture. Object loading takes the first entry.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Collections.Generic;
using ResourceBase;
using System.IO;
using System.Linq;
using System.Configuration;
using System.Threading;
using System.Globalization;
using System.Windows.Media;

namespace MainWpfApplication
{
    /// <summary>
    /// Утилита для обработки подключаемых словрей
    /// </summary>
    public static class ResourceUtil
    {
        /// <summary>
        /// Базовый цвет
        /// </summary>
        public static Color BaseColor { get; set; }
        /// <summary>
        /// список доступных стилей
        /// </summary>
        public static Dictionary<IResourceAttribute, Assembly> AvailableStyles = new Dictionary<IResourceAttribute, Assembly>();
        /// <summary>
        /// список доступных словарей
        /// </summary>
        public static Dictionary<IResourceAttribute, Assembly> AvailableDictionaries = new Dictionary<IResourceAttribute, Assembly>();
        /// <summary>
        /// список доступных классов
        /// </summary>
        public static Dictionary<IResourceAttribute, Assembly> AvailableTypes = new Dictionary<IResourceAttribute, Assembly>();
        /// <summary>
        /// получить подходящий для установки словарь
        /// </summary>
        public static ResourceDictionary GetAppropriateStyle()
        {
            //получить директорию со стилями
            string folder = ConfigurationSettings.AppSettings["stylefolderpath"];
            string currentTheme = ConfigurationSettings.AppSettings["CurrentTheme"];
            //Загрузить все сборки из папки
            LoadAssemblies(AvailableStyles, folder);
            // Name.Equals is an ordinal, case-sensitive comparison. A missing CurrentTheme setting
            // gives null, which matches nothing, so the method returns null. If several styles
            // share a name, the first key enumerated wins.
            IResourceAttribute attribute = AvailableStyles.Keys.FirstOrDefault(item => item.Name.Equals(currentTheme));
            StyleResourceAttribute styleAttribute = attribute as StyleResourceAttribute;
            // Only a StyleResourceAttribute carries a base color; for other attribute kinds
            // BaseColor keeps its previous value.
            if (styleAttribute != null) BaseColor = styleAttribute.BaseColor;
            if (attribute != null)
            {
                Assembly assembly = AvailableStyles[attribute];
                // ResourceClassPath must be a full type name inside that assembly with a public
                // parameterless constructor. The result passes through "as", so a type not derived
                // from ResourceDictionary yields null.
                Type type = assembly.GetType(attribute.ResourceClassPath);
                ConstructorInfo constructor = type.GetConstructor(Type.EmptyTypes);
                return constructor.Invoke(new object[0]) as ResourceDictionary;
            }
            else return null;
        }
        /// <summary>
        /// получить подходящий для установки язык
        /// </summary>
        public static ResourceDictionary GetAppropriateLanguage()
        {
            //получить директорию с языками
            string folder = ConfigurationSettings.AppSettings["languagefolderpath"];
            // CultureInfo.Equals compares the exact culture, so a dictionary declared for "ru"
            // does not match a thread culture of "ru-RU".
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            //Загрузить все сборки из папки
            LoadAssemblies(AvailableDictionaries, folder);
            IResourceAttribute attribute =
                AvailableDictionaries.Keys.FirstOrDefault(
                    item =>
                        item is LocalizationResourceAttribute localization &&
                        localization.Culture.Equals(currentCulture));
            if (attribute != null)
            {
                Assembly assembly = AvailableDictionaries[attribute];
                Type type = assembly.GetType(attribute.ResourceClassPath);
                ConstructorInfo constructor = type.GetConstructor(Type.EmptyTypes);
                return constructor.Invoke(new object[0]) as ResourceDictionary;
            }
            else return null;
        }
        /// <summary>
        /// подгрузить объекты
        /// </summary>
        public static ResourceDictionary LoadObjects()
        {
            //получить директорию с объектами
            string folder = ConfigurationSettings.AppSettings["objectsfolderpath"];
            //Загрузить все сборки из папки
            LoadAssemblies(AvailableTypes, folder);
            // Takes whichever key is enumerated first, with no filtering by attribute kind, so
            // when several object assemblies are present only one is used.
            IResourceAttribute attribute = AvailableTypes.Keys.FirstOrDefault();
            if (attribute != null)
            {
                Assembly assembly = AvailableTypes[attribute];
                Type type = assembly.GetType(attribute.ResourceClassPath);
                ConstructorInfo constructor = type.GetConstructor(Type.EmptyTypes);
                return constructor.Invoke(new object[0]) as ResourceDictionary;
            }
            else return null;
        }

        /// <summary>
        /// Загрузка сборок
        /// </summary>
        private static void LoadAssemblies(Dictionary<IResourceAttribute, Assembly> resource, string path)
        {
            // The setting is resolved relative to the folder of the executing assembly, and
            // Path.Combine returns it unchanged when it is absolute. A missing folder makes
            // GetFiles throw outside the try block.
            DirectoryInfo folder = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), path));
            // Every file in the folder is tried, not only .dll files.
            foreach (FileInfo dll in folder.GetFiles())
            {
                // The empty catch skips files that fail to load. An Add that meets an existing key
                // also stops the remaining attributes of that assembly, while those added earlier
                // stay.
                try
                {
                    Assembly assembly = Assembly.LoadFile(dll.FullName);
                    object[] attributes = assembly.GetCustomAttributes(true);
                    // An assembly may declare several resource attributes, and each one becomes
                    // its own key mapped to the same assembly.
                    var suitableAttributes = attributes.Where(item => item is IResourceAttribute);
                    foreach (IResourceAttribute resourceAttribute in suitableAttributes)
                        resource.Add(resourceAttribute, assembly);
                }
                catch { }
            }
        }
    }
}
