using System;
using System.IO;
using System.Reflection;

namespace Branoria.RapidScope
{
    class RapidScopeAssemblyInfo
    {
        private static readonly string _exePath = Path.Combine(AppContext.BaseDirectory, "./RapidScope.exe");

        public static string Title
        {
            get
            {
                object[] attributes = Assembly.LoadFile(_exePath).GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (0 < attributes.Length)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return Path.GetFileNameWithoutExtension(Assembly.LoadFile(_exePath).CodeBase);
            }
        }

        public static string Version
        {
            get
            {
                return Assembly.LoadFile(_exePath).GetName().Version.ToString();
            }
        }

        public static string Description
        {
            get
            {
                object[] attributes = Assembly.LoadFile(_exePath).GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public static string Product
        {
            get
            {
                object[] attributes = Assembly.LoadFile(_exePath).GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public static string Copyright
        {
            get
            {
                object[] attributes = Assembly.LoadFile(_exePath).GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public static string Company
        {
            get
            {
                object[] attributes = Assembly.LoadFile(_exePath).GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
    }
}
