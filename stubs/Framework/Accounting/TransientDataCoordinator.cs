// Stand-in for the system manager's connection benchmark (Sage.Accounting.SystemManager): a
// package of the given number of rows is made, sent through a serializing round trip to the
// stand-in server side in this process, and the four times of the trip are recorded.
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Sage.Accounting.SystemManager
{
    public class TransientDataCoordinatorFactory
    {
        public static TransientDataCoordinatorFactory Factory { get; } = new TransientDataCoordinatorFactory();

        public TransientDataCoordinator CreateNew() => new TransientDataCoordinator();
    }

    public class TransientDataCoordinator
    {
        private string[] _package = new string[0];
        private long _bytes;

        public DateTime ClientSentDateTime { get; private set; }
        public DateTime ServerReceivedDateTime { get; private set; }
        public DateTime ServerSentDateTime { get; private set; }
        public DateTime ClientReceivedDateTime { get; private set; }

        public void CreateData(long rows)
        {
            _package = new string[rows];
            for (long i = 0; i < rows; i++)
            {
                _package[i] = "Row " + i + new string('x', 100);
            }
        }

        public void Benchmark()
        {
            ClientSentDateTime = DateTime.Now;
            byte[] request = Serialize(_package);
            ServerReceivedDateTime = DateTime.Now;
            string[] received = (string[])new BinaryFormatter().Deserialize(new MemoryStream(request));
            byte[] reply = Serialize(received);
            ServerSentDateTime = DateTime.Now;
            new BinaryFormatter().Deserialize(new MemoryStream(reply));
            ClientReceivedDateTime = DateTime.Now;
            _bytes = request.Length + reply.Length;
        }

        private static byte[] Serialize(string[] package)
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, package);
            return stream.ToArray();
        }

        public string[] CreateInitialFeedback() => new[]
        {
            "Benchmark of the connection to the application server (in-process stand-in).",
            "  Initial round trip: " + RoundTripMilliseconds + " ms"
        };

        public string CreatePackageFeedback() => "Package of " + _package.Length + " rows";

        public string[] CreateBenchmarkFeedback() => new[]
        {
            "  Bytes sent and received: " + _bytes,
            "  Round trip: " + RoundTripMilliseconds + " ms, on the server: " + (ServerSentDateTime - ServerReceivedDateTime).TotalMilliseconds + " ms"
        };

        private double RoundTripMilliseconds => (ClientReceivedDateTime - ClientSentDateTime).TotalMilliseconds;
    }
}
