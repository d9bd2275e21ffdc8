/*
 * A mutable request whose With methods set one property and return the same instance, so calls
 * chain, e.g. WithModel(m).WithStrategy(s); the two WithStrategy overloads are chosen by the
 * argument's type.
 */
using CYDAVIK.SpruceMVC.Interfaces;

namespace CYDAVIK.SpruceMVC.Core
{
    public class MvcRequest : IMvcRequest
    {
        /// <summary>
        /// MvcFactory casts this to TModel, so it must be null or of that type.
        /// </summary>
        public object Model { get; set; }
        public IViewStrategy ViewStrategy { get; set; }
        public IControllerStrategy ControllerStrategy { get; set; }
        /// <summary>
        /// MvcFactory does not read the categories; they travel on the request that the strategies
        /// receive.
        /// </summary>
        public object ControllerCategory { get; set; }
        public object ViewCategory { get; set; }

        public IMvcRequest WithControllerCategory(object category)
        {
            ControllerCategory = category;
            return this;
        }

        public IMvcRequest WithModel(object model)
        {
            Model = model;
            return this;
        }

        public IMvcRequest WithStrategy(IViewStrategy viewStrategy)
        {
            ViewStrategy = viewStrategy;
            return this;
        }

        public IMvcRequest WithStrategy(IControllerStrategy controllerStrategy)
        {
            ControllerStrategy = controllerStrategy;
            return this;
        }

        public IMvcRequest WithViewCategory(object category)
        {
            ViewCategory = category;
            return this;
        }
    }
}
