using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace InterviewUpdate
{
    /// <summary>
    /// What the updater needs to know about the program it updates.
    /// </summary>
    public interface IUpdate
    {
        string ApplicationName { get; }
        string ApplicationID { get; }
        /// <summary>
        /// Its version is the installed one.
        /// </summary>
        Assembly ApplicationAssembly { get; }
        Window Context { get; }
        /// <summary>
        /// Address of the update manifest (see Updater).
        /// </summary>
        Uri UpdateXmlLocation { get; }
        Image ApplicationIcon { get; set; }
    }
}
