using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Renlaza.DRAMEVAN.Console.Entities
{
    public class ApplicationInfo
    {
        public string Company { get; set; }
        public string Copyright { get; set; }
        public string Description { get; set; }
        public string Product { get; set; }
        public string Title { get; set; }
        public string Version { get; set; }

        public ApplicationInfo()
        {
            var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(false);
            if (attributes != null)
            {
                var title = attributes.OfType<AssemblyTitleAttribute>().FirstOrDefault().Title;
                // An empty title falls back to the assembly's file name without extension, taken
                // from CodeBase.
                Title = string.IsNullOrEmpty(title) ? Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase) : title;
                Company = attributes.OfType<AssemblyCompanyAttribute>().FirstOrDefault().Company;
                Copyright = attributes.OfType<AssemblyCopyrightAttribute>().FirstOrDefault().Copyright;
                Product = attributes.OfType<AssemblyProductAttribute>().FirstOrDefault().Product;
                Description = attributes.OfType<AssemblyDescriptionAttribute>().FirstOrDefault().Description;
                // Version comes from the assembly name in four-part form, not from a version
                // attribute.
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
    }
}
