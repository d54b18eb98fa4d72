namespace SharedLogic.Core
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Holds the game's logic modules, one of each type, and hands one out with Get; a module is made on
    /// its first request.
    /// </summary>
    public class SharedLogic
    {
        private readonly Dictionary<Type, object> _modules = new Dictionary<Type, object>();

        //------------------------------------------------------------------
        public T Get<T>() where T : class, new()
        {
            object module;
            if(!_modules.TryGetValue(typeof(T), out module))
            {
                module = new T();
                _modules[typeof(T)] = module;
            }
            return (T)module;
        }
    }
}
