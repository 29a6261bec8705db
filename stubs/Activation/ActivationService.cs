// Stand-in for the maker's activation service: activations are issued by the maker alone, and that
// service is not to be had here, so it always refuses.
namespace Activation
{
    public static class ActivationService
    {
        public static bool IsActivation(string productName, string machineId, string code)
        {
            return false;
        }
    }
}
