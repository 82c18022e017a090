/*
 * An empty class that has only a parameterless constructor and holds no state.
 */
namespace HexSightNet
{
    public class HSExceptionStackNET
    {
        public HSExceptionStackNET()
        {
        }
    }
}
