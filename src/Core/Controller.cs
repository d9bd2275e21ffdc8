/*
 * Base controllers: one holds only its view, the other adds a model; MvcFactory assigns both and
 * then calls OnReady.
 */
using CYDAVIK.SpruceMVC.Interfaces;

namespace CYDAVIK.SpruceMVC.Core
{
    public class Controller<TView> : IController<TView> where TView : IView
    {
        public TView View { get; set; }

        public virtual void OnReady() {}
    }

    public class Controller<TModel, TView> : Controller<TView>, IController<TModel, TView> where TView : IView<TModel>
    {
        public TModel Model { get; set; }
    }
}
