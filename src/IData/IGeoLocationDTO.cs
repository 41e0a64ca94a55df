/*
 * Declares an int id, a string transaction type and decimal latitude and longitude.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IGeoLocationDTO

    {

		int GEO_ID { get; set; }

		string GEO_TxnType { get; set; }

		decimal GEO_Latitude { get; set; }

		decimal GEO_Longitude { get; set; }

    }

}
