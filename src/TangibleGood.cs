/*
 * Pairs a good type, given by ID and name, with a quantity, for sending under a data contract.
 */
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    /// <summary>
    /// used to specify the quantity of a particular tangible good
    /// </summary>
    [DataContract]
    public class TangibleGood
    {
        private int goodTypeID = -1;
        private string goodType = "";
        private int quantity;

        /// <summary>
        /// This is the only constructor, so code can only build an instance by supplying all three
        /// values, which replace the -1 and empty field defaults.
        /// </summary>
        public TangibleGood(string goodType, int goodTypeID, int quantity)
        {
            this.goodType = goodType;
            this.goodTypeID = goodTypeID;
            this.quantity = quantity;
        }

        [DataMember]
        public int GoodTypeID { get { return goodTypeID; } set { goodTypeID = value; } }
        [DataMember]
        public string GoodType { get { return goodType; } set { goodType = value; } }
        [DataMember]
        public int Quantity { get { return quantity; } set { quantity = value; } }
    }
}
