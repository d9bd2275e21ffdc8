/*
 * Entry point for building a controller with its view; the request is optional, and the
 * three-parameter form also supplies a model.
 */
namespace CYDAVIK.SpruceMVC.Interfaces
{
    public interface IMvcFactory
    {
        TController Create<TController, TView>(IMvcRequest spruceRequest = null)
            where TController : IController<TView>
            where TView : IView;

        TController Create<TController, TModel, TView>(IMvcRequest spruceRequest = null)
            where TController : IController<TModel, TView>
            where TView : IView<TModel>;
    }
}
