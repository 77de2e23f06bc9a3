/*
 * Wraps a portable CustomContentUpdateInfo so Xamarin.Forms code can get and set its keyed items,
 * and forwards each call to the wrapped object. The static constructor runs the wrapper
 * registration before the type is first used.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// Gives custom content callbacks information about states changing.
    /// </summary>
    public class CustomContentUpdateInfo : IXFWidgetExternalObject
    {
        internal readonly Portable.CustomContentUpdateInfo _implementation;

        public CustomContentUpdateInfo() : this( new Portable.CustomContentUpdateInfo() )
        {
        }

        internal CustomContentUpdateInfo( Portable.CustomContentUpdateInfo impl )
        {
            this._implementation = impl;
            // Links the portable object back to this wrapper, so each side can reach the other.
            this._implementation.XfExternalObject = this;
        }

        static CustomContentUpdateInfo()
        {
            DVXFExternalObjectRegistration.Init();
        }

        internal Portable.CustomContentUpdateInfo Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }

        public object GetItem( string key )
        {
            return this.Implementation.GetItem( key );
        }

        public void SetItem( string key, object item )
        {
            this.Implementation.SetItem( key, item );
        }
    }
}
