namespace Infragistics.Portable
{
    /// <summary>
    /// Delegate invoked when a container has been invalidated.
    /// </summary>
    internal delegate void ContainerInvalidatedEventHandler(IRenderer renderContext);

    /// <summary>
    /// Delegate invoked when the size of a container has changed.
    /// </summary>
    internal delegate void ContainerSizeChangedEventHandler(double width, double height);

    /// <summary>
    /// Delegate that creates composite custom content.
    /// </summary>
    internal delegate CompositeCustomContent CreateCompositeContentHandler();

    /// <summary>
    /// Delegate that creates custom content.
    /// </summary>
    internal delegate CustomContent CreateCustomContentHandler();

    /// <summary>
    /// Delegate that creates a custom rendering container.
    /// </summary>
    internal delegate CustomRenderingContainer CreateCustomRenderingContainerHandler();
}
