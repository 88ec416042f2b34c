/*
 * Holds a Ninject kernel built from a module and lets callers rebuild it, either from the
 * constructor's module or from another one, disposing the previous kernel each time.
 */
using System;
using Ninject;
using Ninject.Modules;

namespace Plugin.EvbeNor.App.DependencyInjection.Controllers
{
    public class NinjectController : IDisposable
    {
        private readonly NinjectModule Module;

        public IKernel Kernel { get; private set; }

        public NinjectController(NinjectModule module)
        {
            Module = module;
            // Kernel is still null here, so ResetModule skips disposal on this first build.
            ResetModule();
        }

        public void ResetModule()
        {
            Kernel?.Dispose();
            Kernel = new StandardKernel(Module);
        }
        
        /// <summary>
        /// The given module is not stored, so a later ResetModule rebuilds from the constructor's
        /// module, and Dispose does not dispose this one.
        /// </summary>
        public void SetModule(NinjectModule ninjectModule)
        {
            Kernel?.Dispose();
            Kernel = new StandardKernel(ninjectModule);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The current kernel and the constructor's module are disposed only from Dispose(),
                // never from the finalizer.
                Kernel?.Dispose();
                Module?.Dispose();
            }
        }

        ~NinjectController()
        {
            Dispose(false);
        }
    }
}
