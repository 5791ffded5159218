/*
 * Holds the name, position (Top, Left) and size (Height, Width) of one control as a plain
 * XML-serializable record. There is no behaviour beyond the property accessors, so a serializer
 * can read and write an instance as a flat set of child elements.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using Microsoft.Win32;
using System.Xml.Schema;

using SOFT_DAL;
using SOFT_UTILS;

namespace SOFT_BUSINESS.Classes
{
    /// <summary>
    /// Serializable allows binary or remoting serialization, and XmlRoot lets the class act as the
    /// root element of an XML document.
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class DesignChannelControl
    {

        #region proprietes
        /// <summary>
        /// Fields are protected rather than private so derived classes can use them directly; all
        /// start empty or zero until set.
        /// </summary>
        protected string controlname = "";
        protected int top = 0;
        protected int left = 0;
        protected int height = 0;
        protected int width = 0;
        #endregion

        #region accesseurs

        /// <summary>
        /// Each XmlElement property becomes a child element named after the property, and the
        /// serializer needs both its getter and setter.
        /// </summary>
        [XmlElement]
        public string ControlName
        {
            get
            {
                return controlname;
            }
            set
            {
                controlname = value;
            }
        }

        [XmlElement]
        public int Top
        {
            get
            {
                return top;
            }
            set
            {
                top = value;
            }
        }

        [XmlElement]
        public int Left
        {
            get
            {
                return left;
            }
            set
            {
                left = value;
            }
        }

        [XmlElement]
        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }

        [XmlElement]
        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        #endregion

        /// <summary>
        /// constructeur
        /// </summary>
        public DesignChannelControl()
            : base()
        {

        }

    }
}
