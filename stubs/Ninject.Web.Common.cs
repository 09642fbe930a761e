// Stand-in for Ninject.Web.Common (not served by NuGet here): only what App_Start/NinjectWebCommon.cs calls.
// NinjectHttpModule starts the IHttpModule bound in the kernel, whose Init lets MVC build controllers through the kernel.
using System;
using System.Web;
using System.Web.Mvc;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        public void Initialize(Func<IKernel> createKernel)
        {
            kernel = createKernel();
        }

        public void ShutDown()
        {
            kernel = null;
        }
    }

    // nothing is bound per request, so this module has nothing to release at a request's end
    public class OnePerRequestHttpModule : IHttpModule
    {
        public virtual void Init(HttpApplication context)
        {
        }

        public void Dispose()
        {
        }
    }

    public class NinjectHttpModule : OnePerRequestHttpModule
    {
        public override void Init(HttpApplication context)
        {
            ((IHttpModule)new Bootstrapper().Kernel.Get(typeof(IHttpModule))).Init(context);
        }
    }

    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule
    {
        private IKernel kernel;

        public HttpApplicationInitializationHttpModule(Func<IKernel> kernel)
        {
            this.kernel = kernel();
        }

        public override void Init(HttpApplication context)
        {
            DependencyResolver.SetResolver(kernel.Get, kernel.GetAll);
        }
    }
}
