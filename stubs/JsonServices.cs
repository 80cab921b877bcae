// Stand-in for the JSON services package, which no registry serves: only the members this library uses.
using System;

namespace CYDAVIK.JsonServices.V1.Interfaces
{
    public interface IJsonService
    {
        T Deserialize<T>(string json);
    }

    /// <summary>
    /// A JSON value kept raw until it is read as a given type.
    /// </summary>
    public interface IDynamicObject
    {
        object ToObject(Type type);
    }
}
