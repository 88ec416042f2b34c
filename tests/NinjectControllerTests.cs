/*
 * Checks that a NinjectController kernel resolves from the constructor's module, then from a
 * module set later, then from the constructor's module again, disposing each kernel it replaces,
 * and that Dispose releases the kernel and that module.
 */
using Ninject;
using Ninject.Modules;
using Plugin.EvbeNor.App.DependencyInjection.Controllers;
using Xunit;

public class NinjectControllerTests
{
    /// <summary>
    /// Binds string to a fixed value so each resolve shows which module built the current kernel.
    /// </summary>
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
        // Keep the reference, since SetModule swaps in a new kernel object.
        var ownKernel = controller.Kernel;

        controller.SetModule(new ValueModule("other"));
        Assert.Equal("other", controller.Kernel.Get<string>());
        Assert.True(ownKernel.IsDisposed);
        var otherKernel = controller.Kernel;

        controller.ResetModule();
        Assert.Equal("own", controller.Kernel.Get<string>());
        Assert.True(otherKernel.IsDisposed);
    }

    [Fact]
    public void DisposeDisposesKernelAndOwnModule()
    {
        var module = new ValueModule("own");
        var controller = new NinjectController(module);

        controller.Dispose();

        Assert.True(controller.Kernel.IsDisposed);
        Assert.True(module.IsDisposed);
    }
}
