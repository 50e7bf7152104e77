/*
 * Handler signatures for notifications about a changed station list, a coordinator endpoint with
 * its flag, a received text message, and a new next endpoint in the ring.
 */
using System.Collections.Generic;
using System.Net;

namespace lab4
{
    public delegate void OnStationsListChangedHandler(object sender, List<StationEndPoint> stationList);
    public delegate void OnCoordinatorChangedHandler(object sender, IPEndPoint coordEndPoint, bool isCoordinator);
    public delegate void OnMessageReceivedHandler(object sender, string message);
    public delegate void OnNextPointChangedHandler(object sender, IPEndPoint nextPoint);
    public delegate void OnForwardingHandler(object sender, IPEndPoint nextPoint);
}
