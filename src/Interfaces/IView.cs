/*
 * View contracts: a readiness hook, plus a settable model for the generic form.
 */
namespace CYDAVIK.SpruceMVC.Interfaces
{
    public interface IView
    {
        void OnReady();
    }

    public interface IView<TModel> : IView
    {
        TModel Model { get; set; } 
    }
}
