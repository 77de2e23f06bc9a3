using System;

namespace Infragistics
{
    /// <summary>
    /// Marker attribute to know where your resources are 
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    internal class StringResourceLocationAttribute : Attribute
    {
        /// <summary>
        /// Set only through the constructor, since the setter is private. The attribute can only be
        /// placed on an assembly.
        /// </summary>
        private string _Location;
      
        /// <summary>
        /// Returns the location of your string resources
        /// </summary>
        public virtual string Location
        {
            get
            {
                return _Location;
            }
            private set
            {

                _Location = value;

            }
        }

        /// <summary>
        /// Initializes a new <see cref="StringResourceLocationAttribute"/>
        /// </summary>
        /// <param name="location">The location of your resources</param>
        public StringResourceLocationAttribute(string location)
        {

            this.Location = location;

        }

      
    }
}
