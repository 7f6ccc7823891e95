/*
 * Declares a byte-array serialization interface, two structs each holding a pair of floats, and a
 * two-member enum.
 */
namespace FactoryWrite
{
    internal interface IAmplitude
    {
        byte[] GetBytes();
    }

    internal struct VDData
    {
        public float D;
        public float V;
    }

    internal struct VVData
    {
        public float NewV;
        public float OldV;
    }

    internal enum AmplitudeDispatchType
    {
        HeadParameter,
        Voltage
    }
}
