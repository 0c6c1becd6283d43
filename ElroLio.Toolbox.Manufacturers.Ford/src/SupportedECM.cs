using System;
using System.Collections;

namespace ElroLio.Toolbox.Manufacturers.Ford
{
    /// <summary>
    /// Full list of supported extended modules for Ford 
    /// </summary>
    public class SupportedECM
    {
        private ArrayList m_AyList;

        /// <summary>
        /// Supported extended module list
        /// </summary>
        public SupportedECM ()
        {
            // The list is created here and the property has no setter, so FeatureType is never
            // null.
            m_AyList = new ArrayList();
            // Description starts empty, so an entry shows only its name until a description is
            // set.
            Description = String.Empty;
        }
        /// <summary>
        /// Gets the feature type.
        /// </summary>
        /// <value>The feature type.</value>
        public ArrayList FeatureType
        {
            get
            {
                return m_AyList;
            }
            
        }


        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// The name, followed by the description in parentheses when one is set.
        /// </returns>
        public override string ToString()
        {
            // With no name set, the label falls back to the base type name.
            if (String.IsNullOrEmpty(Name))
                return base.ToString();
            if (String.IsNullOrEmpty(Description))
                return Name;
                
            return Name + " (" + Description + ")";
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // The same instance is always equal to itself.
            if (Object.ReferenceEquals(this, obj))
                return true;
            // With no name set, nothing else is ever equal.
            if (String.IsNullOrEmpty(Name))
                return false;
            // Otherwise equality is true only when obj is a string equal to Name, so comparing one
            // SupportedECM with another SupportedECM instance always returns false.
            if (Name.Equals(obj))
                return true;
            return false;
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Equality goes by Name while the hash comes from the base object, so two entries that
            // compare equal will usually hash differently. Hashed collections can therefore miss
            // an equal entry.
            return base.GetHashCode();
        }
    }
}
