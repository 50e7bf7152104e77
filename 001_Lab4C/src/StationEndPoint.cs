/*
 * Pairs a station endpoint with a coordinator flag. Equality and hashing use the endpoint alone,
 * so lookups and comparisons ignore the flag.
 */
using System;
using System.Net;

namespace lab4
{
    public class StationEndPoint
    {
        public IPEndPoint endPoint { get; set; }
        public bool isCoordinator { get; set; }
        public StationEndPoint(IPEndPoint endPoint, bool isCoordinator = false) {
            this.endPoint = endPoint;
            this.isCoordinator = isCoordinator;
        }

        public StationEndPoint() {
            // The default instance uses address 0 and port 0 rather than a null endpoint, so
            // Equals and GetHashCode can run on it.
            this.endPoint = new IPEndPoint(new IPAddress(0), 0);
            this.isCoordinator = false;
        }

        public override int GetHashCode() { 
            return this.endPoint.GetHashCode();
        }

        public override bool Equals(object obj) {
            StationEndPoint other = obj as StationEndPoint;
            if (other == null)
                return false;
            return this.endPoint.Equals(other.endPoint);
        }
    }
}
