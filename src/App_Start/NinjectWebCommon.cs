/*
 * Sets up Ninject dependency injection. WebActivator calls Start before the application starts and
 * Stop at shutdown. Start registers two HTTP modules and then gives CreateKernel to the shared
 * bootstrapper, whose kernel supplies the data services that controller constructors receive.
 */
using Microsoft.Web.Infrastructure.DynamicModuleHelper;
using MvcApplication1.Models;

using Ninject;
using Ninject.Web.Common;
using Ninject.Modules;

using System;
using System.Web;

[assembly: WebActivator.PreApplicationStartMethod(typeof(MvcApplication1.App_Start.NinjectWebCommon), "Start")]
[assembly: WebActivator.ApplicationShutdownMethodAttribute(typeof(MvcApplication1.App_Start.NinjectWebCommon), "Stop")]

namespace MvcApplication1.App_Start
{
    public static class NinjectWebCommon
    {
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();
        public static void Start()
        {
             DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
             DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            // This runs after the module registrations; the bootstrapper keeps the kernel that
            // CreateKernel returns.
            bootstrapper.Initialize(CreateKernel);
        }

        public static void Stop()
        {
           
            bootstrapper.ShutDown();
        }

        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();
            kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
            kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();

            RegisterServices(kernel);
            return kernel;
        }
        private static void RegisterServices(IKernel kernel)
        {
            // Each interface maps to one data class: AccountController and HomeController get
            // UserData, EventController gets EventData, and PlaceController gets placeData.
            kernel.Bind<IUserData>().To<UserData>();
            kernel.Bind<IPlace>().To<placeData>();
            kernel.Bind<IEvent>().To<EventData>();
        }
    }
}
