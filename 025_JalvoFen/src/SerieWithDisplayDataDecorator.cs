namespace JalvoFen
{
    /// <summary>
    /// A serie with the vertical range its axis shows (for example a range shared by several
    /// column series so that their bars line up).
    /// </summary>
    public class SerieWithDisplayDataDecorator
    {
        public SerieWithDisplayDataDecorator(Serie decoratedSerie)
        {
            DecoratedSerie = decoratedSerie;
        }

        public Serie DecoratedSerie { get; private set; }

        public double MinYValueToDisplay { get; set; }

        public double MaxYValueToDisplay { get; set; }
    }
}
