/*
 * Pass-through mediator for area fragments: each override calls the fragment base mediator
 * unchanged, so no area-specific property is mapped at this level.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class AreaFragmentMediator<TElement, TNative> : 
        FragmentBaseMediator<TElement, TNative> 
        where TElement : AreaFragment 
        where TNative : Infragistics.Controls.Charts.AreaFragment 
    {
        internal AreaFragmentMediator(TNative native)
            : base(native)
        {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        /// <summary>
        /// Every element property name, including any area-specific one, is left to the base.
        /// </summary>
        internal override void OnElementPropertyChanged(string propertyName)
        {
            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
