namespace Mimeno.Product.Mobile.Models.Annotations
{
    using System;

    /// <summary>
    /// Names a namespace that Razor views import.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class RazorImportNamespaceAttribute : Attribute
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        [NotNull]
        public string Name { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Mimeno.Product.Mobile.Models.Annotations.RazorImportNamespaceAttribute" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public RazorImportNamespaceAttribute([NotNull] string name)
        {
            // Stores the name exactly as given, with no check; callers are expected to pass a
            // non-null namespace name, as the NotNull mark states. The attribute may appear many
            // times on one assembly.
            Name = name;
        }
    }
}
