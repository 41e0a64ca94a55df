/*
 * Pairs a TER name string with a ZON name string.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IMovementTerminalsZonesGridDTO

    {

		string TER_Name { get; set; }

		string ZON_Name { get; set; }

    }

}
