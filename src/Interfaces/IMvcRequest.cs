/*
 * Carries per-call overrides: a model, categories and strategies that replace MvcFactory's
 * defaults when set. Each With method returns a request so calls chain.
 */
namespace CYDAVIK.SpruceMVC.Interfaces
{
    public interface IMvcRequest
    {
        object Model { get; set; }
        object ControllerCategory { get; set; }
        object ViewCategory { get; set; }
        IViewStrategy ViewStrategy { get; set; }
        IControllerStrategy ControllerStrategy { get; set; }
        
        IMvcRequest WithModel(object model);
        IMvcRequest WithStrategy(IViewStrategy viewStrategy);
        IMvcRequest WithStrategy(IControllerStrategy controllerStrategy);
        IMvcRequest WithControllerCategory(object category);
        IMvcRequest WithViewCategory(object category);
    }
}
