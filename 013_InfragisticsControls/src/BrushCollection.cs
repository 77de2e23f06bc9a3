/*
 * Exposes a portable brush collection as an observable collection of public Brush objects. The
 * base wrapper gets an adapter that converts each item with APIConverter.Convert in both
 * directions, while the indexer, InterpolationMode and SelectRandom work on the same underlying
 * collection directly, so both routes see the same contents.
 */
using System;
using System.Text;
using Infragistics.Collections;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls
{
    public class BrushCollection : ObservableCollectionWrapper<Brush>, IWidgetExternalObject
    {
        internal readonly Infragistics.Portable.BrushCollection _implementation;

        public BrushCollection() : this(new Infragistics.Portable.BrushCollection()) { }

        internal BrushCollection(Infragistics.Portable.BrushCollection impl)
            : base(new AdapterNotifyCollection<Brush, Portable.Graphics.Media.Brush>(impl,
                zz => APIConverter.Convert(zz),
                zz => APIConverter.Convert(zz)))
        {
            _implementation = impl;
            // Links the portable collection back to this wrapper through its ExternalObject.
            _implementation.ExternalObject = this;
        }

        static BrushCollection()
        {
            // Runs once before the first instance or static member is used, so the registration is
            // in place before any wrapper is built.
            DVExternalObjectRegistration.Init();
        }

        internal Infragistics.Portable.BrushCollection Implementation
        {
            get { return _implementation; }
        }

        public InterpolationMode InterpolationMode
        {
            // The cast maps between the two InterpolationMode enums by numeric value.
            get { return (InterpolationMode)Implementation.InterpolationMode; }
            set { Implementation.InterpolationMode = (Infragistics.Portable.InterpolationMode)value; }
        }

        public Brush this[int index]
        {
            get { return APIConverter.Convert(Implementation[index]); }
            set { Implementation[index] = APIConverter.Convert(value); }
        }

        object IWidgetExternalObject.InternalObject
        {
            get { return Implementation; }
        }

        public override bool Equals(object obj)
        {
            // Two wrappers are equal when their portable collections are equal, whichever wrapper
            // instances hold them.
            return obj is BrushCollection && ((BrushCollection)obj).Implementation.Equals(this.Implementation);
        }

        public Brush SelectRandom()
        {
            return APIConverter.Convert(Implementation.SelectRandom());
        }
    }
}
