/*
 * A process-wide registry that maps an interface type's simple name to a factory delegate. Code
 * registers a factory once and later creates instances by type, and gets an exception with a
 * caller-built message when no factory is registered.
 */
namespace Infragistics.Portable.Controls
{
    using Infragistics.Portable.Runtime;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    [TSImportModule("igniteui-core/type", "TypeRegistrar"), DontObfuscate]
    internal class DVContainer
    {
        private static DVContainer _instance;

        private Dictionary<string, Func<object>> _factories = new Dictionary<string, Func<object>>();

        private DVContainer()
        {
        }

        /// <summary>
        /// The factory runs inside the lock; the message delegate runs only on a miss, after the
        /// lock is released.
        /// </summary>
        [Throws]
        public object CreateInstance(Type interfaceType, Func<string> errorMessage)
        {
            lock (this._factories)
            {
                if (this._factories.ContainsKey(interfaceType.Name))
                {
                    return this._factories[interfaceType.Name]();
                }
            }
            throw new Exception(errorMessage());
        }

        /// <summary>
        /// Dictionary.Add throws on a second registration under the same Type.Name, including two
        /// types that share a simple name.
        /// </summary>
        public void RegisterFactory(Type interfaceType, Func<object> createInstance)
        {
            lock (this._factories)
            {
                this._factories.Add(interfaceType.Name, createInstance);
            }
        }

        public static DVContainer Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DVContainer();
                }
                return _instance;
            }
        }
    }
}
