/*
 * Builds a controller and its view, taking each strategy from the request when set, otherwise from
 * the constructor's defaults. The controller is created, then its view is created and attached,
 * and the view's OnReady runs before the controller's, so the controller sees its view in place.
 */
using CYDAVIK.SpruceMVC.Interfaces;

namespace CYDAVIK.SpruceMVC.Core
{
    public class MvcFactory : IMvcFactory
    {
        private readonly IControllerStrategy _defaultControllerStrategy;
        private readonly IViewStrategy _defaultViewStrategy;

        public MvcFactory(IControllerStrategy defaultControllerStrategy, IViewStrategy defaultViewStrategy)
        {
            _defaultControllerStrategy = defaultControllerStrategy;
            _defaultViewStrategy = defaultViewStrategy;
        }

        public TController Create<TController, TView>(IMvcRequest spruceRequest = null)
            where TController : IController<TView>
            where TView : IView
        {
            // A null request or unset strategy falls back to the default; the request, even null,
            // still goes to both strategies.
            var controllerBuildStrategy = spruceRequest?.ControllerStrategy ?? _defaultControllerStrategy;
            var viewBuildStrategy = spruceRequest?.ViewStrategy ?? _defaultViewStrategy;

            var controller = controllerBuildStrategy.Create<TController, TView>(spruceRequest);

            controller.View = viewBuildStrategy.Create<TView>(spruceRequest);
            controller.View?.OnReady();
            controller?.OnReady();
            return controller;
        }

        public TController Create<TController, TModel, TView>(IMvcRequest spruceRequest = null)
            where TController : IController<TModel, TView>
            where TView : IView<TModel>
        {
            var controllerBuildStrategy = spruceRequest?.ControllerStrategy ?? _defaultControllerStrategy;
            var viewBuildStrategy = spruceRequest?.ViewStrategy ?? _defaultViewStrategy;

            var controller = controllerBuildStrategy.Create<TController, TModel, TView>(spruceRequest);

            // With no request or a null Model, default(TModel) is used; a Model of another type
            // makes the cast throw InvalidCastException.
            controller.Model = (TModel) (spruceRequest?.Model ?? default(TModel));
            controller.View = viewBuildStrategy.Create<TView, TModel>(spruceRequest);
            // Set after the view strategy returns, so any model it assigned is replaced.
            controller.View.Model = (TModel) (spruceRequest?.Model ?? default(TModel));
            controller.View?.OnReady();
            controller?.OnReady();

            return controller;
        }
    }
}
