/*
 * Base views with an overridable OnReady hook, plus a generic one holding a model.
 */
using CYDAVIK.SpruceMVC.Interfaces;

namespace CYDAVIK.SpruceMVC.Core
{
    public class View : IView
    {
        public virtual void OnReady() {}
    }

    public class View<TModel> : View, IView<TModel>
    {
        public TModel Model { get; set; }
    }
}
