/*
 * Contract for binding writer types to options types and then loading a log configuration from
 * JSON.
 */
using System;
using CYDAVIK.LogServices.V1.Interfaces;


namespace CYDAVIK.LogServices.Configuration.Json.V1.Interfaces
{
    public interface ILogConfigFactory
    {
        void BindLogWriter(Type writerType, Type optionsType);

        ILogConfig LoadConfig(string json);
    }
}
