using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Xunit;

namespace MainWpfApplication.Tests
{
    /// <summary>
    /// Reads the built program as ResourceUtil does at start: the folders that App.config names
    /// under the exe's directory, and the ResourceBase attributes of the assemblies in them.
    /// </summary>
    public class StartupTests
    {
        private static readonly string AppFolder = typeof(StartupTests).Assembly
            .GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "AppFolder").Value;

        private static string Setting(string key)
        {
            return XDocument.Load(Path.Combine(AppFolder, "MainWpfApplication.exe.config"))
                .Descendants("add").Single(item => (string)item.Attribute("key") == key).Attribute("value").Value;
        }

        /// <summary>
        /// The first constructor argument of each attribute of that name in the folder's
        /// assemblies, and whether its ResourceClassPath names a type of that assembly.
        /// </summary>
        private static List<(string, bool)> Attributes(string folderSetting, string attributeName)
        {
            string[] dlls = Directory.GetFiles(Path.Combine(AppFolder, Setting(folderSetting)));
            // ResourceBase.dll stays beside the exe alone, so the attributes load as one type.
            Assert.DoesNotContain(dlls, dll => Path.GetFileName(dll) == "ResourceBase.dll");
            var paths = Directory.GetFiles(RuntimeEnvironment.GetRuntimeDirectory(), "*.dll")
                .Append(Path.Combine(AppFolder, "ResourceBase.dll")).Concat(dlls);
            using (var context = new MetadataLoadContext(new PathAssemblyResolver(paths)))
                return dlls.Select(context.LoadFromAssemblyPath).SelectMany(assembly => assembly.GetCustomAttributesData()
                    .Where(data => data.AttributeType.FullName == "ResourceBase." + attributeName)
                    .Select(data => ((string)data.ConstructorArguments[0].Value,
                        assembly.GetType((string)data.NamedArguments.Single(n => n.MemberName == "ResourceClassPath").TypedValue.Value) != null)))
                    .ToList();
        }

        [Fact]
        public void StyleFolderHoldsTheCurrentTheme()
        {
            Assert.Contains((Setting("CurrentTheme"), true), Attributes("stylefolderpath", "StyleResourceAttribute"));
        }

        [Fact]
        public void LanguageFolderHoldsEnglishAndFrench()
        {
            var languages = Attributes("languagefolderpath", "LocalizationResourceAttribute");
            Assert.Contains(("en-US", true), languages);
            Assert.Contains(("fr-FR", true), languages);
        }

        [Fact]
        public void ObjectsFolderExists()
        {
            Assert.True(Directory.Exists(Path.Combine(AppFolder, Setting("objectsfolderpath"))));
        }
    }
}
