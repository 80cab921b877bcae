using System;
using CYDAVIK.LogServices.V1.Exceptions;
using CYDAVIK.LogServices.Configuration.Json.V1.Core;
using Xunit;

namespace Tests
{
    public class LogConfigFactoryTests
    {
        [Fact]
        public void BindingAWriterTypeTwiceThrows()
        {
            LogConfigFactory factory = new LogConfigFactory(null);
            factory.BindLogWriter(typeof(FileWriter), typeof(FileOptions));

            LogServiceException e = Assert.Throws<LogServiceException>(() => factory.BindLogWriter(typeof(FileWriter), typeof(FileOptions)));
            Assert.Equal("Writer type already bound: FileWriter", e.Message);
        }
    }

    public class FileWriter
    {
    }

    public class FileOptions
    {
    }
}
