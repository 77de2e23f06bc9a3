using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
	/// <summary>
	/// Holds the name of the property to sort by and <see cref="ListSortDirection"/>.
	/// </summary>
    [DontHide]
    [TSIgnore]
    [DontObfuscate]
    public class SortDescription
    {
        /// <summary>
        /// Set once the description is added to a SortDescriptionCollection. After that, both
        /// setters throw InvalidOperationException.
        /// </summary>
        private bool _sealed = false;
		private string _propertyName;
		private ListSortDirection _direction;

		/// <summary>
		/// Creates a new instance of the <see cref="SortDescription"/> class.
		/// </summary>
		public SortDescription()
		{
		}

		/// <summary>
		/// Gets or sets the property name that will be sorted.
		/// </summary>
		public string PropertyName
		{
			get
			{
				return _propertyName;
			}

			set
			{
                if (this._sealed)
                {
					throw new InvalidOperationException(new SRProvider().Object_Sealed);

                }
				_propertyName = value;
			}
		}
		/// <summary>
		/// Gets or sets the direction to sort the property.
		/// </summary>
		public ListSortDirection Direction
		{
			get
			{
				return _direction;
			}

			set
			{
                if (this._sealed)
                {
					throw new InvalidOperationException(new SRProvider().Object_Sealed);

                }
				_direction = value;
			}
		}	

		/// <summary>
		/// Returns if the property name and direction values are equal for the other <see cref="SortDescription"/> instance.
		/// </summary>
		public override bool Equals(object other)
		{
			SortDescription otherDescription = other as SortDescription;
			if (otherDescription == null)
			{
				// Any argument that is not a SortDescription, including null, falls back to object
				// equality.
				return base.Equals(other);
			}

			return otherDescription.PropertyName == this.PropertyName && otherDescription.Direction == this.Direction;
		}

		/// <summary>
		/// Returns the Hash Code for the current sort description.
		/// </summary>
		public override int GetHashCode()
		{
			// Consistent with Equals: the same name and direction give the same hash. Sealing
			// keeps these inputs fixed while the instance sits in a collection.
			return (this.PropertyName != null ? this.PropertyName.GetHashCode() : 0) * 17 + (int)Direction;
		}

        internal void Seal()
        {
            this._sealed = true;
        }

        /// <summary>
        /// Creates a new <see cref="SortDescription"/> instance with the given property name and direction.
        /// </summary>
        public static SortDescription Create(string propertyName, ListSortDirection direction)
		{
			// The initializer runs before any sealing, so the setters do not throw here.
			return new SortDescription() { PropertyName = propertyName, Direction = direction };
		}
	}
}
