/*
 * Describes one trip (purpose, destination and its county, one-way flag, miles and an optional
 * vehicle) for transfer under a data contract, with no validation or change tracking.
 */
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class Trip
    {
        private int tripID;
        private int purposeID = 1;
        private string destination = "";
        private int destinationCountyID = 1;
        private bool oneWay;
        private double milesOneWay;
        private int? vehicleID;

        [DataMember]
        public int TripID { get { return tripID; } private set { tripID = value; } }
        [DataMember]
        public int PurposeID { get { return purposeID; } set { purposeID = value; } }
        [DataMember]
        public string Destination { get { return destination; } set { destination = value; } }
        [DataMember]
        public bool OneWay { get { return oneWay; } set { oneWay = value; } }
        [DataMember]
        public double MilesOneWay { get { return milesOneWay; } set { milesOneWay = value; } }
        [DataMember]
        public int DestinationCountyID { get{return destinationCountyID;} set{destinationCountyID= value;} }
        [DataMember]
        public int? VehicleID { get { return vehicleID;} set {vehicleID = value;} }

        /// <summary>
        /// TripID is set from the sessionID argument, so a trip carries the ID passed in here.
        /// </summary>
        public Trip(int sessionID) { tripID = sessionID; }
    }
}
