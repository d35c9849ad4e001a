/*
 * Adds RequestedInterface registrations to an existing Autofac container for components that
 * implement the interface but are not yet resolved as it. For each such component, it resolves the
 * first of its services that can be resolved and registers that same instance as
 * RequestedInterface. It then builds the collected registrations into the given container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Autofac.Builder;

namespace Ixrazo.Utils.Silverlight
{
    public static class AutofacUtility
    {
        public static void AppendRegistration<RequestedInterface>(IContainer extIoCContainer)
        {
            var insntances = extIoCContainer.Resolve<IEnumerable<RequestedInterface>>();
            var builder = new ContainerBuilder();
            foreach (IComponentRegistration compReg in extIoCContainer.ComponentRegistrations)
            {
                if (typeof(RequestedInterface).IsAssignableFrom(compReg.Descriptor.BestKnownImplementationType))
                {
                    // Compares by exact runtime type, so a component whose type already appears
                    // among the resolved instances is skipped.
                    if (insntances.Where(t => t.GetType() == compReg.Descriptor.BestKnownImplementationType).Count() == 0)
                    {
                        foreach (var serv in compReg.Descriptor.Services)
                        {
                            object alreadyRegisteredInstance;
                            if (extIoCContainer.TryResolve(serv, out alreadyRegisteredInstance))
                            {
                                // The lambda captures the variable declared inside this loop body,
                                // so each registration returns its own resolved instance.
                                builder.Register(c => alreadyRegisteredInstance).As<RequestedInterface>();
                                break;
                            }
                        }
                    }
                }
            }
            // Building into the existing container updates it in place rather than creating a new
            // container.
            builder.Build(extIoCContainer);
        }
    }
}
