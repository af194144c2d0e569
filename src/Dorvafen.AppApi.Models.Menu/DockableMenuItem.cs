using System;
using System.Drawing;

namespace Dorvafen.AppApi.Models.Menu
{
    /// <summary>
    /// Represents a dockable menu item with proper serialization support
    /// </summary>
    [Serializable]
    public class DockableMenuItem
    {
        /// <summary>
        /// Internal name of the menu item
        /// </summary>
        public string Name;

        /// <summary>
        /// Display text of the menu item
        /// </summary>
        public string Text;

        /// <summary>
        /// Path to the assembly containing the command
        /// </summary>
        public string AssemblyPath;

        /// <summary>
        /// Class name of the command to execute
        /// </summary>
        public string ClassName;

        /// <summary>
        /// Small icon as serializable Bitmap
        /// </summary>
        public Bitmap SmallImage;

        /// <summary>
        /// Large icon as serializable Bitmap
        /// </summary>
        public Bitmap LargeImage;

        /// <summary>
        /// Tooltip text
        /// </summary>
        public string ToolTip;

        /// <summary>
        /// Long description for tooltip
        /// </summary>
        public string LongDescription;

        /// <summary>
        /// Tooltip image as serializable Bitmap
        /// </summary>
        public Bitmap ToolTipImage;

        /// <summary>
        /// Whether the menu item is enabled
        /// </summary>
        public bool Enabled = true;

        /// <summary>
        /// Default constructor for serialization
        /// </summary>
        public DockableMenuItem() { }

        /// <summary>
        /// Creates a new dockable menu item
        /// </summary>
        /// <param name="name">Internal name</param>
        /// <param name="text">Display text</param>
        /// <param name="assemblyPath">Path to assembly</param>
        /// <param name="className">Command class name</param>
        public DockableMenuItem(string name, string text, string assemblyPath, string className)
        {
            // No argument is checked, so null or empty values are stored as given. Enabled stays
            // true from its field initializer, which runs before this body, while the images,
            // ToolTip and LongDescription stay null.
            Name = name;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
        }

        /// <summary>
        /// Creates a new dockable menu item with images
        /// </summary>
        /// <param name="name">Internal name</param>
        /// <param name="text">Display text</param>
        /// <param name="assemblyPath">Path to assembly</param>
        /// <param name="className">Command class name</param>
        /// <param name="largeImage">Large icon bitmap</param>
        public DockableMenuItem(string name, string text, string assemblyPath, string className, Bitmap largeImage)
        {
            // These are the same assignments as the four-argument constructor, and Enabled is
            // again true from its initializer.
            Name = name;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
            // Only the large icon is set here, so SmallImage and ToolTipImage stay null. The
            // caller's Bitmap is stored by reference, so disposing it elsewhere also affects this
            // item.
            LargeImage = largeImage;
        }
    }
}
