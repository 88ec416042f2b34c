using Ninject;
using Ninject.Modules;
using Plugin.EvbeNor.App.DependencyInjection.Controllers;
using Xunit;

public class NinjectControllerTests
{
    private class ValueModule : NinjectModule
    {
        private readonly string _value;

        public ValueModule(string value)
        {
            _value = value;
        }

        public override void Load()
        {
            Bind<string>().ToConstant(_value);
        }
    }

    [Fact]
    public void KernelResolvesFromOwnModuleThenSetModuleThenOwnAgain()
    {
        var controller = new NinjectController(new ValueModule("own"));
        Assert.Equal("own", controller.Kernel.Get<string>());

        controller.SetModule(new ValueModule("other"));
        Assert.Equal("other", controller.Kernel.Get<string>());

        controller.ResetModule();
        Assert.Equal("own", controller.Kernel.Get<string>());
    }

    [Fact]
    public void DisposeDisposesOwnModule()
    {
        var module = new ValueModule("own");

        new NinjectController(module).Dispose();

        Assert.True(module.IsDisposed);
    }
}
