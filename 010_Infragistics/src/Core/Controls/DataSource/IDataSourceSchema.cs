using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents an interface that allows custom datasource schema systems describing
    /// the underlying property paths of data items to be implemented.
    /// </summary>
    [DontHide, TSWidget]
    public interface IDataSourceSchema
    {
        /// <summary>
        /// Gets the primary key described by the schema.
        /// </summary>
        string[] PrimaryKey { get; }

        /// <summary>
        /// Gets the property names described by the schema.
        /// </summary>
        string[] PropertyNames { get; }

        /// <summary>
        /// Gets the property types described by the schema.
        /// </summary>
        DataSourceSchemaPropertyType[] PropertyTypes { get; }

        /// <summary>
        /// Gets the data intents of the properties described by the schema.
        /// </summary>
        string[][] PropertyDataIntents { get; }
    }
}
