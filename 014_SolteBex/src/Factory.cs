/*
 * Creates optional customization objects from a CustomLib.dll in the working directory. Each
 * getter loads that assembly, looks up a fixed type name and instantiates it through its
 * parameterless constructor. It returns null when the file does not exist, so callers must treat
 * null as "no customization".
 */
using System;
using System.Reflection;
using System.IO;

namespace SolteBex
{
    public class Factory
    {
        /// <summary>
        /// Built from Environment.CurrentDirectory once, when the class is initialized; a later
        /// change of working directory does not move it.
        /// </summary>
        private static string m_customLibName = Path.Combine(Environment.CurrentDirectory,"CustomLib.dll");

        public static IToolbarCustom GetToolbarCustom()
        {
            IToolbarCustom customHandle = null;

            if (File.Exists(m_customLibName))
            {
                Assembly assembly = Assembly.LoadFrom(m_customLibName);
                Type customType = assembly.GetType("CustomLib.ToolbarCustom");
                // Every call creates a new instance; nothing is cached between calls.
                customHandle = (IToolbarCustom)Activator.CreateInstance(customType);
            }

            return customHandle;
        }

        public static IMiscCustom GetMiscCustom()
        {
            IMiscCustom customHandle = null;

            if (File.Exists(m_customLibName))
            {
                Assembly assembly = Assembly.LoadFrom(m_customLibName);
                Type customType = assembly.GetType("CustomLib.MiscCustom");
                customHandle = (IMiscCustom)Activator.CreateInstance(customType);
            }
            return customHandle;
        }
    }
}
