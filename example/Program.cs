/*
 * Builds two controller and view pairs through MvcFactory and prints a line as each object becomes
 * ready. Both pairs come from the strategies given to the factory, which make every object with
 * its parameterless constructor. The second pair also gets the string model carried by a request.
 */
using System;
using CYDAVIK.SpruceMVC.Core;
using CYDAVIK.SpruceMVC.Interfaces;

// The caller writes the strategies and hands them to the factory as its defaults.
var factory = new MvcFactory(new NewControllerStrategy(), new NewViewStrategy());

// No request is passed, so the factory's default strategies build both objects. The tests expect
// the view's OnReady to run before the controller's, so GreetingView's line prints first.
factory.Create<GreetingController, GreetingView>();

// Each With call returns the same request, so this chain yields one request whose model is "Ada".
var request = new MvcRequestFactory().Create().WithModel("Ada");
// The request's model must be assignable to string, the middle type argument. The tests show that
// an int model throws InvalidCastException.
factory.Create<NameController, string, NameView>(request);

/// <summary>
/// Creates each requested controller with its parameterless constructor.
/// </summary>
class NewControllerStrategy : IControllerStrategy
{
    public TController Create<TController, TView>(IMvcRequest spruceRequest) where TController : IController<TView> where TView : IView
    {
        // The request is ignored. Activator.CreateInstance throws MissingMethodException if the
        // type lacks a public parameterless constructor.
        return Activator.CreateInstance<TController>();
    }

    public TController Create<TController, TModel, TView>(IMvcRequest spruceRequest) where TController : IController<TModel, TView> where TView : IView<TModel>
    {
        return Activator.CreateInstance<TController>();
    }
}

/// <summary>
/// Creates each requested view with its parameterless constructor.
/// </summary>
class NewViewStrategy : IViewStrategy
{
    public TView Create<TView>(IMvcRequest spruceRequest) where TView : IView
    {
        return Activator.CreateInstance<TView>();
    }

    public TView Create<TView, TModel>(IMvcRequest spruceRequest) where TView : IView<TModel>
    {
        // The model is not set here; as the tests show, the factory assigns the request's model to
        // the view itself.
        return Activator.CreateInstance<TView>();
    }
}

class GreetingView : View
{
    public override void OnReady()
    {
        Console.WriteLine("GreetingView ready");
    }
}

class GreetingController : Controller<GreetingView>
{
    public override void OnReady()
    {
        // View is already set here, because the factory attaches the view before the controller's
        // OnReady runs.
        Console.WriteLine($"GreetingController ready with its {View.GetType().Name}");
    }
}

class NameView : View<string>
{
    public override void OnReady()
    {
        Console.WriteLine($"NameView ready with model {Model}");
    }
}

class NameController : Controller<string, NameView>
{
    public override void OnReady()
    {
        Console.WriteLine($"NameController ready with model {Model} and its {View.GetType().Name}");
    }
}
