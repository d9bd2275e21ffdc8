/*
 * Controller contracts; the generic forms expose settable View and Model so a factory can attach
 * them after construction.
 */
namespace CYDAVIK.SpruceMVC.Interfaces
{
    public interface IController
    {
        void OnReady();
    }

    public interface IController<TView> : IController
        where TView : IView
    {
        TView View { get; set; }
    }

    public interface IController<TModel, TView> : IController
        where TView : IView<TModel>
    {
        TView View { get; set; }
        TModel Model { get; set; }
    }
}
