// Stand-in for the network PIN system's channel DLL, outside code these machines lack.
// PinDatabase only loads it.
namespace CART_Channel
{
    public class CartChannel
    {
    }
}
