// Stand-in for Ninject, which NuGet does not serve here: only what App_Start/NinjectWebCommon.cs calls.
// The bindings are handed on to Microsoft.Extensions.DependencyInjection.
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;

namespace Ninject
{
    public interface IKernel
    {
        Binding<T> Bind<T>();
        Object Get(Type type);
        IEnumerable<Object> GetAll(Type type);
    }

    public class StandardKernel : IKernel
    {
        private ServiceCollection services = new ServiceCollection();
        private IServiceProvider provider;

        public Binding<T> Bind<T>()
        {
            return new Binding<T> { services = services };
        }

        private IServiceProvider built()
        {
            return provider ?? (provider = services.BuildServiceProvider());
        }

        // like Ninject, a concrete class that is not bound (a controller) is built with its bound dependencies
        public Object Get(Type type)
        {
            return built().GetService(type) ?? (type.IsAbstract ? null : ActivatorUtilities.CreateInstance(built(), type));
        }

        public IEnumerable<Object> GetAll(Type type)
        {
            return built().GetServices(type);
        }
    }

    public class Binding<T>
    {
        internal ServiceCollection services;

        public void To<TImplementation>() where TImplementation : T
        {
            services.AddTransient(typeof(T), typeof(TImplementation));
        }

        public void ToMethod(Func<IServiceProvider, T> method)
        {
            services.AddTransient(typeof(T), p => method(p));
        }
    }
}

namespace Ninject.Modules
{
}
