using System;
using System.Collections.Generic;
using System.Reflection;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Class provides static conversion 'table' from internal object.
    /// </summary>
    internal static class ExternalObjectFactory
    {
        /// <summary>
        /// Entry table for internal object conversion.
        /// </summary>
        internal static readonly IDictionary<Type, Func<object, object>> Table
            = new System.Collections.Concurrent.ConcurrentDictionary<Type, Func<object, object>>();

        internal static readonly IDictionary<Type, Func<object, object>> XFTable
            = new System.Collections.Concurrent.ConcurrentDictionary<Type, Func<object, object>>();

        internal static readonly IDictionary<Type, Func<object, object>> NativeToXfTable
            = new System.Collections.Concurrent.ConcurrentDictionary<Type, Func<object, object>>();

        internal static readonly IDictionary<Type, Func<object, object>> XFToNativeTable
            = new System.Collections.Concurrent.ConcurrentDictionary<Type, Func<object, object>>();

        internal static readonly IDictionary<Type, Func<object, IXFMediator>> XfMediatorTable
            = new System.Collections.Concurrent.ConcurrentDictionary<Type, Func<object, IXFMediator>>();


        //The order in which this is being set could be either down the properties first or the collection
        //could actually be changed first without getting the property first so we need to check that it is the 
        //same collection as being mapped to our XF collection.
        //If the source collection was changed we should have gone down a path that cleared the old collection so just 
        //recreate the collection from the new XF collection.
        internal static object OnXfCollectionPropertyChanged<TMediator, TXfItem, TNativeItem>(
            ref TMediator mediator,
            System.Collections.Generic.IList<TXfItem> xfItems,
            System.Collections.Generic.IList<TNativeItem> nativeItems,
            bool updateFromXf,
            Func<System.Collections.Generic.IList<TXfItem>, System.Collections.Generic.IList<TNativeItem>, TMediator> createMediator,
            object context)
            where TMediator : class, ICollectionMediator
        {

            // The mediator is reused only when it is still bound to exactly these two list
            // instances. If either side was replaced, the old pairing is stale and would keep
            // syncing the wrong collections.
            if (mediator != null)
            {
                if (mediator.Source == xfItems && mediator.Target == nativeItems)
                {
                    // Both lists are already paired, so no copy is made. The caller gets whichever
                    // side it asked for: the native list when updating from XF, otherwise the XF
                    // list.
                    return updateFromXf ? (object)nativeItems : xfItems;
                }

                //otherwise shutdown the mediator and recreate it with the correct items
                mediator.Dispose();
                // The mediator is cleared through the ref parameter so the caller's field does not
                // keep a disposed mediator if no new one is created below.
                mediator = default(TMediator);
            }

            //See which direction we're going, if external, create an new collection on the internal side
            //If internal, create new collection on the external side
            if (updateFromXf)
                nativeItems = xfItems == null ? null : (System.Collections.Generic.IList<TNativeItem>)NativeFromXf(xfItems, context);
            else
                xfItems = nativeItems == null ? null : (System.Collections.Generic.IList<TXfItem>)XfFromNative(nativeItems, context);


            //if we got both new source and target collections create the mediator
            if (xfItems != null && nativeItems != null)
            {
                // A mediator is created only when both sides are non-null. A null on either side
                // leaves the caller's mediator null.
                mediator = createMediator(xfItems, nativeItems);

                // createMediator may return null. In that case the two lists are returned unpaired
                // and no initial sync happens.
                if (mediator != null)
                {
                    //Synchronize both sides
                    if (updateFromXf)
                        mediator.UpdateFromSource();
                    else
                        mediator.UpdateFromTarget();
                }
            }

            // The return value follows the direction flag. It may be null when the input side was
            // null or when no converter is registered for its type.
            return updateFromXf ? (object)nativeItems : xfItems;
        }


        #region public static object NativeFromInternal(object internalObject)
        /// <summary>
        /// Returns an external object given the specified internal object.
        /// </summary>
        public static object NativeFromInternal(object internalObject)
        {
            Func<object, object> func;
            if (internalObject != null && Table.TryGetValue(internalObject.GetType(), out func))
                return func(internalObject);

            return null;
        }
        #endregion NativeFromInternal

        #region public static object NativeFromXf(object xfObject, object context)
        /// <summary>
        /// Returns a native object for the specified XF object.
        /// </summary>
        public static object NativeFromXf(object xfObject, object context)
        {
            if (xfObject != null)
            { 
                // The lookup walks up the base type chain, so a converter registered for a base XF
                // type also covers its subclasses. The nearest registered type wins.
                for (Type type = xfObject.GetType(); type != null; type = type.GetTypeInfo().BaseType)
                {
                    Func<object, object> func;
                    // The factory receives only the context, not the XF object. It builds a fresh
                    // native object, and its contents are filled in separately, for example by a
                    // mediator.
                    if (XFToNativeTable.TryGetValue(type, out func))
                        return func(context);
                }
            }

            return null;
        }
        #endregion NativeFromXf

        #region public static object XfFromInternal(object internalObject)
        /// <summary>
        /// Returns an XF object given the specified internal object.
        /// </summary>
        public static object XfFromInternal(object internalObject)
        {
            Func<object, object> func;
            if (internalObject != null && XFTable.TryGetValue(internalObject.GetType(), out func))
                return func(internalObject);

            return null;
        }
        #endregion XfFromInternal

        #region public static object XfFromNative(object nativeObject, object context)
        /// <summary>
        /// Returns an XF object for the specified native object.
        /// </summary>
        public static object XfFromNative(object nativeObject, object context)
        {
            Func<object, object> func;
            // This is an exact type match with no base type walk, unlike NativeFromXf. A subclass
            // of a registered native type gets null.
            if (nativeObject != null && NativeToXfTable.TryGetValue(nativeObject.GetType(), out func))
                return func(context);

            return null;
        }
        #endregion XfFromNative


        public static object GetOrCreateXf(object nativeObject, object context = null)
        {
            // An existing XF wrapper reached through the internal object is reused first. A new XF
            // object is built only when none exists.
            var xfObject = WidgetUtilities.FromNativeToXfObject(nativeObject);
            if (xfObject == null)
            {
                xfObject = XfFromNative(nativeObject, context);


                if (xfObject != null)
                {
                    //Some XF collections need a mediator to remain connected to the originating collection
                    var xfMediator = CreateXfMediator(nativeObject);
                    if (xfMediator != null)
                    {
                        // The mediator attaches the new XF object to the native one. Without it,
                        // later native changes would not reach the XF side.
                        xfMediator.SetSource(xfObject);
                    }
                }
            }
            return xfObject;
        }

        public static IXFMediator CreateXfMediator(object o)
        {
            IXFMediator mediator = null;
            if (o != null)
            {
                // The first match walking up from the runtime type wins, so a registration on a
                // subclass overrides one on its base.
                for (var type = o.GetType(); type != null; type = type.GetTypeInfo().BaseType)
                {
                    Func<object, IXFMediator> func;
                    if (XfMediatorTable.TryGetValue(type, out func))
                    {
                        mediator = func(o);
                        break;
                    }
                }
            }
            return mediator;
        }
    }


    internal static class ConversionUtilities<TInternal, TPublic>
    {
        private static System.Runtime.CompilerServices.ConditionalWeakTable<System.Collections.Generic.IList<TInternal>, Infragistics.Collections.ObservableCollectionWrapper<TPublic>> _nativeReference = new System.Runtime.CompilerServices.ConditionalWeakTable<System.Collections.Generic.IList<TInternal>, Infragistics.Collections.ObservableCollectionWrapper<TPublic>>();
        /// <summary>
        /// When the internal list already exposes an external object, that object is reused instead
        /// of a second wrapper being built. The cast fails if that object is not an
        /// ObservableCollectionWrapper of TPublic.
        /// </summary>
        private static System.Runtime.CompilerServices.ConditionalWeakTable<System.Collections.Generic.IList<TInternal>, Infragistics.Collections.ObservableCollectionWrapper<TPublic>>.CreateValueCallback _createNativeCallback = (internalList) =>
        {
            if (internalList is IWidgetInternalObject)
                return (Infragistics.Collections.ObservableCollectionWrapper<TPublic>)((IWidgetInternalObject)internalList).ExternalObject;

            return new Infragistics.Collections.ObservableCollectionWrapper<TPublic>(
                new Infragistics.Collections.AdapterNotifyCollection<TPublic, TInternal>(
                    internalList,
                    i => (TPublic)WidgetUtilities.ToExternalObject(i),
                    i => (TInternal)WidgetUtilities.FromExternalObject(i)));
        };

        internal static Infragistics.Collections.ObservableCollectionWrapper<TPublic> GetPublicCollection(System.Collections.Generic.IList<TInternal> internalList)
        {
            // ConditionalWeakTable returns the same wrapper for the same internal list instance
            // for as long as that list is alive. The wrapper does not keep the list from being
            // collected.
            return
                internalList == null ? null :
                _nativeReference.GetValue(internalList, _createNativeCallback);
        }

        internal static System.Collections.Generic.IList<TInternal> GetInternalCollection(System.Collections.Generic.IList<TPublic> publicList)
        {
            // The external object interface is checked before the wrapper interface. A list that
            // implements neither, or whose inner items are not IList of TInternal, yields null.
            return 
                publicList is IWidgetExternalObject ? ((IWidgetExternalObject)publicList).InternalObject as IList<TInternal> :
                publicList is ICollectionWrapper ? ((ICollectionWrapper)publicList).InnerItems as IList<TInternal> :
                (IList<TInternal>)null;
        }
    }
}
