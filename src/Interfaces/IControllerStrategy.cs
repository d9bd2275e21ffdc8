/*
 * Builds controllers for MvcFactory from the request, which may be null; the view and model are
 * attached afterward.
 */
namespace CYDAVIK.SpruceMVC.Interfaces
{
    public interface IControllerStrategy
    {
        TController Create<TController, TView>(IMvcRequest spruceRequest) where TController : IController<TView> where TView : IView;

        TController Create<TController, TModel, TView>(IMvcRequest spruceRequest) where TController : IController<TModel, TView> where TView : IView<TModel>;
    }
}
