using System;
using System.IO;
using System.Reflection;

namespace eX_Mars_Cube
{
    internal class About
    {
        #region ReadOnly properties

        /// <summary>
        /// Get the AssemblyTitle
        /// </summary>
        public static string AssemblyTitle
        {
            get
            {
                object[] attributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length <= 0)
                    return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
                var titleAttribute = (AssemblyTitleAttribute) attributes[0];
                // An attribute whose Title is empty gets the same file-name fallback, so an empty
                // title is replaced as well.
                return titleAttribute.Title != "" ? titleAttribute.Title : Path.GetFileNameWithoutExtension
                    (Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Get the AssemblyVersion
        /// </summary>
        public static string AssemblyVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Get the AssemblyDescription
        /// </summary>
        public static string AssemblyDescription
        {
            get
            {
                object[] attributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // Only the first attribute is read, and a missing attribute yields an empty string
                // rather than null, so callers can assign the result straight to control text.
                return attributes.Length == 0 ? "" : ((AssemblyDescriptionAttribute) attributes[0]).Description;
            }
        }

        /// <summary>
        /// Get the AssemblyProduct
        /// </summary>
        public static string AssemblyProduct
        {
            get
            {
                object[] attributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // Uses the same pattern as the description: the first attribute's value if one is
                // present, else an empty string.
                return attributes.Length == 0 ? "" : ((AssemblyProductAttribute) attributes[0]).Product;
            }
        }

        /// <summary>
        /// Get the AssemblyCopyright
        /// </summary>
        public static string AssemblyCopyright
        {
            get
            {
                object[] attributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                return attributes.Length == 0 ? "" : ((AssemblyCopyrightAttribute) attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// Get the AssemblyCompany
        /// </summary>
        public static string AssemblyCompany
        {
            get
            {
                object[] attributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                return attributes.Length == 0 ? "" : ((AssemblyCompanyAttribute) attributes[0]).Company;
            }
        }
        #endregion
    }
}
