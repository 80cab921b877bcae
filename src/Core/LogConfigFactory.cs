/*
 * Builds a checked log configuration from JSON text. BindLogWriter registers each writer type with
 * its options type. LoadConfig then deserializes the JSON, checks the version, resolves each
 * writer's type name and uses its binding to build typed options.
 */
using System;
using System.Collections.Generic;
using CYDAVIK.JsonServices.V1.Interfaces;
using CYDAVIK.LogServices.V1.Interfaces;
using CYDAVIK.LogServices.V1.Exceptions;
using CYDAVIK.LogServices.Configuration.Json.V1.Interfaces;


namespace CYDAVIK.LogServices.Configuration.Json.V1.Core
{
    public class LogConfigFactory : ILogConfigFactory
    {
        private IJsonService _jsonService;
        /// <summary>
        /// Maps each bound writer type to the type its raw options are converted into.
        /// </summary>
        private Dictionary<Type, Type> _boundWriters = new Dictionary<Type, Type>();

        public LogConfigFactory(IJsonService jsonService)
        {
            _jsonService = jsonService;
        }

        public void BindLogWriter(Type writerType, Type optionsType)
        {
            // Binding a type twice throws instead of replacing the first options type.
            if (_boundWriters.ContainsKey(writerType)) throw new LogServiceException("Writer type already bound: " + writerType.Name);
            _boundWriters.Add(writerType, optionsType);
        }

        public ILogConfig LoadConfig(string json)
        {
            LogConfig config = _jsonService.Deserialize<LogConfig>(json);

            //check version
            if (config.Version != "1.0") throw new LogServiceException("Unsupported log config version: " + config.Version);

            // A missing writers array is rejected, while an empty array passes and yields no
            // writers.
            if (config.Writers == null) throw new LogServiceException("Log config has no writers");

            //check writer binding
            foreach (LogWriterConfig writerConfig in config.Writers)
            {
                // Passing false makes an unresolvable name return null rather than throw, so the
                // next check reports it.
                Type writerType = Type.GetType(writerConfig.Type, false);
                if (writerType == null) throw new LogServiceException("Failed to load log writer: " + writerConfig.Type);
                writerConfig.WriterType = writerType;

                if (!_boundWriters.ContainsKey(writerType))
                    throw new LogServiceException("Log writer is not bound: " + writerConfig.Type);

                Type optionsType = _boundWriters[writerType];
                // The cast requires each bound options type to implement ILogWriterOptions.
                writerConfig.DeserializedOptions = (ILogWriterOptions)writerConfig.Options.ToObject(optionsType);
            }

            return config;
        }
    }
}
