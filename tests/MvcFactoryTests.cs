/*
 * Checks how MvcFactory builds controllers and views. Each test hands it counting strategies as
 * defaults, then inspects how often each strategy ran, which request category reached it and what
 * the built objects hold. ReadyView records that its OnReady ran, and both controllers copy that
 * flag in their own OnReady. A true flag shows that the view was attached and readied before the
 * controller.
 */
using System;
using CYDAVIK.SpruceMVC.Core;
using CYDAVIK.SpruceMVC.Interfaces;
using Xunit;

namespace CYDAVIK.SpruceMVC.Tests
{
    public class MvcFactoryTests
    {
        /// <summary>
        /// These instances are shared with the factory. xUnit builds a new test-class instance for
        /// each test, so every test starts with Calls at zero.
        /// </summary>
        private readonly CountingControllerStrategy _controllerStrategy = new CountingControllerStrategy();
        private readonly CountingViewStrategy _viewStrategy = new CountingViewStrategy();
        private readonly MvcFactory _factory;

        public MvcFactoryTests()
        {
            _factory = new MvcFactory(_controllerStrategy, _viewStrategy);
        }

        [Fact]
        public void CreateBuildsWithDefaultsWiresViewAndReadiesViewBeforeController()
        {
            var controller = _factory.Create<PlainController, ReadyView>();

            Assert.Equal(1, _controllerStrategy.Calls);
            Assert.Equal(1, _viewStrategy.Calls);
            Assert.NotNull(controller.View);
            // This holds only if View was set and ReadyView.OnReady had run when the controller's
            // OnReady read View.Ready.
            Assert.True(controller.ViewWasReady);
        }

        [Fact]
        public void CreateWithModelGivesControllerAndViewTheRequestModel()
        {
            var model = "m";
            var request = new MvcRequestFactory().Create().WithModel(model);

            var controller = _factory.Create<ModelController, string, ReadyView>(request);

            // Assert.Same checks reference identity, so the factory must pass on the request's own
            // object to both sides.
            Assert.Same(model, controller.Model);
            Assert.Same(model, controller.View.Model);
            Assert.True(controller.ViewWasReady);
        }

        [Fact]
        public void CreateWithModelAndNoRequestUsesDefaultsAndDefaultModel()
        {
            var controller = _factory.Create<ModelController, string, ReadyView>();
            // Without a request the model stays default(TModel): null for string and 0 for int.
            // Two builds make two view-strategy calls.
            var valueController = _factory.Create<Controller<int, View<int>>, int, View<int>>();

            Assert.Equal(2, _viewStrategy.Calls);
            Assert.Null(controller.Model);
            Assert.Null(controller.View.Model);
            Assert.True(controller.ViewWasReady);
            Assert.Equal(0, valueController.View.Model);
        }

        [Fact]
        public void ModelNotAssignableToTModelThrowsInvalidCast()
        {
            var request = new MvcRequestFactory().Create().WithModel(42);

            // The boxed int 42 is not a string, so the factory's cast to TModel fails.
            Assert.Throws<InvalidCastException>(() => _factory.Create<ModelController, string, ReadyView>(request));
        }

        [Fact]
        public void StrategySetOnRequestReplacesOnlyThatSidesDefault()
        {
            var requestViewStrategy = new CountingViewStrategy();
            var requestControllerStrategy = new CountingControllerStrategy();
            var requests = new MvcRequestFactory();

            // The first request carries only a view strategy, so its controller still comes from
            // the default. The second request carries only a controller strategy, so its view
            // comes from the default. That leaves each of the four strategies with one call.
            _factory.Create<PlainController, ReadyView>(requests.Create().WithStrategy(requestViewStrategy));
            _factory.Create<ModelController, string, ReadyView>(requests.Create().WithStrategy(requestControllerStrategy));

            Assert.Equal(1, requestViewStrategy.Calls);
            Assert.Equal(1, _viewStrategy.Calls);
            Assert.Equal(1, requestControllerStrategy.Calls);
            Assert.Equal(1, _controllerStrategy.Calls);
        }

        [Fact]
        public void RequestFactoryGivesFreshRequestsWhoseCategoriesReachStrategies()
        {
            var requests = new MvcRequestFactory();
            var request = requests.Create();
            var controllerCategory = new object();
            var viewCategory = new object();

            Assert.NotSame(request, requests.Create());
            // Each With call returns the request itself, which lets the whole chain run on one
            // object; a null model is accepted.
            Assert.Same(request, request.WithModel(null).WithStrategy(_controllerStrategy).WithStrategy(_viewStrategy)
                .WithControllerCategory(controllerCategory).WithViewCategory(viewCategory));
            _factory.Create<PlainController, ReadyView>(request);

            // The strategies copy these objects from the request's ControllerCategory and
            // ViewCategory, which shows the factory hands the request through to them.
            Assert.Same(controllerCategory, _controllerStrategy.Category);
            Assert.Same(viewCategory, _viewStrategy.Category);
        }
    }

    /// <summary>
    /// The string model lets this one view serve both PlainController and ModelController.
    /// </summary>
    public class ReadyView : View<string>
    {
        public bool Ready { get; private set; }

        public override void OnReady()
        {
            Ready = true;
        }
    }

    public class PlainController : Controller<ReadyView>
    {
        public bool ViewWasReady { get; private set; }

        public override void OnReady()
        {
            ViewWasReady = View.Ready;
        }
    }

    public class ModelController : Controller<string, ReadyView>
    {
        public bool ViewWasReady { get; private set; }

        public override void OnReady()
        {
            ViewWasReady = View.Ready;
        }
    }

    public class CountingControllerStrategy : IControllerStrategy
    {
        public int Calls { get; private set; }
        public object Category { get; private set; }

        public TController Create<TController, TView>(IMvcRequest spruceRequest) where TController : IController<TView> where TView : IView
        {
            return Count<TController>(spruceRequest);
        }

        public TController Create<TController, TModel, TView>(IMvcRequest spruceRequest) where TController : IController<TModel, TView> where TView : IView<TModel>
        {
            return Count<TController>(spruceRequest);
        }

        /// <summary>
        /// Shared by both Create overloads, so each call counts once whichever overload the factory
        /// picks.
        /// </summary>
        private T Count<T>(IMvcRequest spruceRequest)
        {
            Calls++;
            // Each call overwrites Category with the latest request's value. If the request is
            // null, ?. gives null here instead of throwing.
            Category = spruceRequest?.ControllerCategory;
            return Activator.CreateInstance<T>();
        }
    }

    public class CountingViewStrategy : IViewStrategy
    {
        public int Calls { get; private set; }
        public object Category { get; private set; }

        public TView Create<TView>(IMvcRequest spruceRequest) where TView : IView
        {
            return Count<TView>(spruceRequest);
        }

        public TView Create<TView, TModel>(IMvcRequest spruceRequest) where TView : IView<TModel>
        {
            return Count<TView>(spruceRequest);
        }

        private T Count<T>(IMvcRequest spruceRequest)
        {
            Calls++;
            // Same rule as the controller side, but reading the view category.
            Category = spruceRequest?.ViewCategory;
            return Activator.CreateInstance<T>();
        }
    }
}
