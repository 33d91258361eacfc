using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxlaVik.Tests
{
    /// <summary>
    /// Starts the middleware stand-in in this process, on the port that the shipped INSUConfigure.ini names.
    /// </summary>
    public class IrisFixture : IDisposable
    {
        private readonly IrisServer.IrisServer server;

        public IrisFixture()
        {
            server = new IrisServer.IrisServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IrisData.json"));
            server.Start(IrisServer.IrisServer.DefaultPort);
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    [CollectionDefinition("iris")]
    public class IrisCollection : ICollectionFixture<IrisFixture>
    {
    }
}
