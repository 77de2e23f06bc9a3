/*
 * Builds an in-memory model of an OData metadata schema from XML elements that have already been
 * selected. Schema turns each entity type element into an Entity and each entity set element into
 * an EntitySet, and keys both by their Name attribute. Each Entity reads its Property children
 * into EntityProperty objects, and reads the PropertyRef children of its Key element into an
 * ordered primary key list. EntityProperty maps Edm type names to CLR types, and EntitySet splits
 * its qualified entity type into a namespace and a name. All of these collections are filled
 * during construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Infragistics.Core.Controls.DataSource
{
	internal class Schema
    {
        /// <summary>
        /// Created on first access; filled only during construction.
        /// </summary>
        private Dictionary<string, Entity> _entities;
        private Dictionary<string, EntitySet> _entitySets;

		internal Schema(string @namespace, IEnumerable<XElement> entityTypeElements, IEnumerable<XElement> entitySetElements)
		{
			this.Namespace = @namespace;
            // Entities and entity sets are loaded independently; a set keeps its entity type only
            // as text and is not linked to an Entity object here.
            this.LoadEntities(entityTypeElements);
            this.LoadEntitySets(entitySetElements);
        }

        /// <summary>
        /// Gets the entities in the schema, keyed by name.
        /// </summary>
        internal Dictionary<string, Entity> Entities
        {
            get
            {
                if (_entities == null)
                {
                    _entities = new Dictionary<string, Entity>();
                }
                return _entities;
            }
        }

        /// <summary>
		/// Gets the entity sets in the schema, keyed by name.
		/// </summary>
        internal Dictionary<string, EntitySet> EntitySets
        {
            get
            {
                if (_entitySets == null)
                {
                    _entitySets = new Dictionary<string, EntitySet>();
                }
                return _entitySets;
            }
        }

        internal string Namespace { get; private set; }

        private void LoadEntities(IEnumerable<XElement> entityTypeElements)
        {
            // The sequence is materialized once, so a lazily evaluated query over the document
            // runs only one time.
            List<XElement> entityTypes = entityTypeElements.ToList();
            int entityTypesCount = entityTypes.Count;
            XName nameAttributeName = "Name";

            for (int i = 0; i < entityTypesCount; i++)
            {
                XElement entityType = entityTypes[i];

                Entity entity = new Entity(entityType.Attribute(nameAttributeName).Value, entityType);

                // Dictionary.Add throws ArgumentException on a duplicate key, so two entity types
                // with the same Name stop construction.
                this.Entities.Add(entity.Name, entity);
            }
        }

		private void LoadEntitySets(IEnumerable<XElement> entitySetElements)
		{
			List<XElement> entitySets = entitySetElements.ToList();
			int entitySetsCount = entitySets.Count;
			XName nameAttributeName = "Name";
			XName typeAttributeName = "EntityType";

			for (int i = 0; i < entitySetsCount; i++)
			{
				XElement entitySet = entitySets[i];
				// Each set needs both a Name and an EntityType attribute.
				EntitySet es = new EntitySet(entitySet.Attribute(nameAttributeName).Value, entitySet.Attribute(typeAttributeName).Value);

				this.EntitySets.Add(es.Name, es);
			}
		}

    }

    internal class Entity
    {
        private Dictionary<string, EntityProperty> _properties;
        private List<string> _primaryKey;

        /// <summary>
        /// Constructor for a new Entity with the name and a reference to the entityNode from which it was created.
        /// </summary>
        internal Entity(string name, XElement entityNode)
        {
            this.Name = name;
            // Properties and the primary key are read in two separate passes over the entity's
            // direct children.
            this.LoadProperties(entityNode);
            this.LoadPrimaryKey(entityNode);
        }

        internal string Name { get; private set; }

        /// <summary>
        /// Gets the properties of the entity, keyed by name.
        /// </summary>
        internal Dictionary<string, EntityProperty> Properties
        {
            get
            {
                if (_properties == null)
                {
                    _properties = new Dictionary<string, EntityProperty>();
                }
                return _properties;
            }
        }

		internal List<string> PrimaryKey
		{
			get
			{
				if (_primaryKey == null)
				{
					_primaryKey = new List<string>();
				}
				return _primaryKey;
			}
		}

		/// <summary>
		/// Loads the properties of an entity.
		/// </summary>
		private void LoadProperties(XElement entityNode)
		{
			List<XElement> elements = entityNode.Elements().ToList();
			int elementsCount = elements.Count;
			XName nameAttributeName = "Name";
			XName typeAttributeName = "Type";

			for (int i = 0; i < elementsCount; i++)
			{
				XElement elem = elements[i];

				// Only direct children named Property are read, compared by local name so that any
				// XML namespace matches; other children, such as Key, are skipped. A duplicate
				// property name throws from Dictionary.Add.
				if (elem.Name.LocalName == "Property")
				{
					var propName = elem.Attribute(nameAttributeName).Value;
					var propType = elem.Attribute(typeAttributeName).Value;
					this.Properties.Add(propName, new EntityProperty(propName, propType));
				}
			}
		}

		private void LoadPrimaryKey(XElement entityNode)
		{
			List<XElement> elements = entityNode.Elements().ToList();
			int elementsCount = elements.Count;
			XName nameAttributeName = "Name";

			for (int i = 0; i < elementsCount; i++)
			{
				XElement elem = elements[i];

				// Each Key child contributes its PropertyRef names in document order, so a
				// composite key lists its parts in the order declared.
				if (elem.Name.LocalName == "Key")
				{
					var refElements = elem.Elements().ToList();
					for (int j = refElements.Count, k = 0; k < j; k++)
					{
						var refElem = refElements[k];
						if (refElem.Name.LocalName == "PropertyRef")
						{
							this.PrimaryKey.Add(refElem.Attribute(nameAttributeName).Value);
						}
					}
				}
			}
		}
	}

    internal class EntityProperty
    {
        /// <summary>
        /// Constructor for a new EntityProperty with a specified name and type.
        /// </summary>
        internal EntityProperty(string name, string schemaType)
        {
            this.Name = name;
            this.Type = this.GetTypeFromSchemaType(schemaType);
        }

        internal string Name { get; private set; }
        internal bool IsNullable { get; private set; }
        internal Type Type { get; private set; }


        /// <summary>
        /// Determines the type of the property by the type attribute defined in the schema.
        /// </summary>
        private Type GetTypeFromSchemaType(string schemaType)
        {
            // The match is exact and case-sensitive. Edm.Binary maps to object and Edm.Time to
            // DateTime. Any other name, including null, falls back to string.
            switch (schemaType)
            {
                 case "Edm.Binary":
                    return typeof(object);
                case "Edm.Boolean":
                    return typeof(bool);
                case "Edm.Byte":
                    return typeof(byte);
                case "Edm.DateTime":
                    return typeof(DateTime);
                case "Edm.DateTimeOffset":
                    return typeof(DateTimeOffset);
                case "Edm.Decimal":
                    return typeof(decimal);
                case "Edm.Double":
                    return typeof(double);
                case "Edm.Float":
                    return typeof(float);
                case "Edm.Guid":
                    return typeof(Guid);
                case "Edm.Int16":
                    return typeof(short);
                case "Edm.Int32":
                    return typeof(int);
                case "Edm.Int64":
                    return typeof(long);
                case "Edm.SByte":
                    return typeof(sbyte);
                case "Edm.String":
                    return typeof(string);
                case "Edm.Time":
                    return typeof(DateTime);

            }

            return typeof(string);
        }
    }

    internal class EntitySet
    {
        internal EntitySet(string name, string entityType)
        {
            this.Name = name;
            this.EntityType = entityType;

            // A name with no dot is used as both the namespace and the entity name.
            if (entityType.Contains("."))
            {
                string[] tokens = entityType.Split('.');

                // Both branches split at the last dot: NS.Product gives NS and Product, and
                // NS.Sub.Product gives NS.Sub and Product.
                if (tokens.Length == 2)
                {
                    this.EntityNamespace = tokens[0];
                    this.EntityName = tokens[1];
                }
                else
                {
                    int pos = entityType.LastIndexOf(".");

                    this.EntityNamespace = entityType.Substring(0, pos);
                    this.EntityName = entityType.Substring(pos + 1);
                }
            }
            else
            {
                this.EntityNamespace = entityType;
                this.EntityName = entityType;
            }
        }

        internal string EntityName { get; private set; }

        internal string EntityNamespace { get; private set; }

        internal string EntityType { get; private set; }

        internal string Name { get; private set; }
    }
}
