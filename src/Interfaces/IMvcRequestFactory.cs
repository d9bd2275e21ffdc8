/*
 * Creates new, empty requests to be filled through the With methods.
 */
namespace CYDAVIK.SpruceMVC.Interfaces
{
    public interface IMvcRequestFactory
    {
        IMvcRequest Create();
    }
}
