/*
 * Carries one flag saying whether the data includes minimum and maximum values.
 */
namespace JalvoFen.ServerSchema
{
    public class DataDescriptor
    {
        public bool HasMinMaxValues { get; set; }
    }
}
