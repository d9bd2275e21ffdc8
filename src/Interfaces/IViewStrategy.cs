/*
 * Builds views for MvcFactory from the request, which may be null, before OnReady runs.
 */
namespace CYDAVIK.SpruceMVC.Interfaces
{
    public interface IViewStrategy
    {
        TView Create<TView>(IMvcRequest spruceRequest) where TView : IView;

        TView Create<TView, TModel>(IMvcRequest spruceRequest) where TView : IView<TModel>;
    }
}
