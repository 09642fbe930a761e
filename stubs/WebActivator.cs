// Stand-in for WebActivator (not served by NuGet here): runs each start method of this assembly before the
// application starts, through ASP.NET's own attribute, and each shutdown method when the application is unloaded.
using System;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivator.PreApplicationStartMethodAttribute), "run")]

namespace WebActivator
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class PreApplicationStartMethodAttribute : Attribute
    {
        private Type type;
        private String method;

        public PreApplicationStartMethodAttribute(Type type, String method)
        {
            this.type = type;
            this.method = method;
        }

        public static void run()
        {
            foreach (PreApplicationStartMethodAttribute a in typeof(PreApplicationStartMethodAttribute).Assembly.GetCustomAttributes(typeof(PreApplicationStartMethodAttribute), false))
            {
                if (a is ApplicationShutdownMethodAttribute)
                    AppDomain.CurrentDomain.DomainUnload += (sender, e) => a.invoke();
                else
                    a.invoke();
            }
        }

        private void invoke()
        {
            type.GetMethod(method).Invoke(null, null);
        }
    }

    public class ApplicationShutdownMethodAttribute : PreApplicationStartMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, String method)
            : base(type, method)
        {
        }
    }
}
