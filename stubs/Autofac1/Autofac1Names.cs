// Stand-in for the Autofac 1.x API that the client calls (Register<T>(), SingletonScoped(),
// FactoryScoped(), OnActivated(ActivatedHandler.InjectUnsetProperties), Build(IContainer),
// ImplicitCollectionSupportModule, IContainer.ComponentRegistrations, Descriptor, ...):
// the 1.x names as extension members and tiny types over the served Autofac 4.9.4, which does the work.
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac.Builder;
using Autofac.Core;

namespace Autofac
{
    /// <summary>1.x registration builder names.</summary>
    public static class Autofac1RegistrationExtensions
    {
        /// <summary>1.x <c>Register&lt;T&gt;()</c>: registers the type T, built through its constructor.</summary>
        public static IRegistrationBuilder<T, ConcreteReflectionActivatorData, SingleRegistrationStyle> Register<T>(this ContainerBuilder builder)
        {
            return builder.RegisterType<T>();
        }

        /// <summary>1.x <c>SingletonScoped()</c>: one shared instance.</summary>
        public static IRegistrationBuilder<TLimit, TActivatorData, TStyle> SingletonScoped<TLimit, TActivatorData, TStyle>(
            this IRegistrationBuilder<TLimit, TActivatorData, TStyle> registration)
        {
            return registration.SingleInstance();
        }

        /// <summary>1.x <c>FactoryScoped()</c>: a new instance on each resolve.</summary>
        public static IRegistrationBuilder<TLimit, TActivatorData, TStyle> FactoryScoped<TLimit, TActivatorData, TStyle>(
            this IRegistrationBuilder<TLimit, TActivatorData, TStyle> registration)
        {
            return registration.InstancePerDependency();
        }

        /// <summary>1.x <c>Build(IContainer)</c>: adds this builder's registrations to an existing container.</summary>
        public static void Build(this ContainerBuilder builder, IContainer container)
        {
            if (builder == null) throw new ArgumentNullException("builder");
            if (container == null) throw new ArgumentNullException("container");
            // A 1.x container could be resolved as IContainer; a 4.x one cannot by itself.
            if (!container.IsRegistered<IContainer>())
                builder.RegisterInstance(container).As<IContainer>().ExternallyOwned();
            builder.Update(container);
        }

        /// <summary>1.x <c>TryResolve(Service, out object)</c>.</summary>
        public static bool TryResolve(this IComponentContext context, Service service, out object instance)
        {
            return context.TryResolveService(service, out instance);
        }
    }

    /// <summary>1.x <c>ActivatedHandler.InjectUnsetProperties</c>, for <c>OnActivated(...)</c>.</summary>
    public static class ActivatedHandler
    {
        public static void InjectUnsetProperties<T>(IActivatedEventArgs<T> e)
        {
            e.Context.InjectUnsetProperties(e.Instance);
        }
    }

    /// <summary>1.x <c>ActivatingHandler.InjectUnsetProperties</c>, for <c>OnActivating(...)</c>.</summary>
    public static class ActivatingHandler
    {
        public static void InjectUnsetProperties<T>(IActivatingEventArgs<T> e)
        {
            e.Context.InjectUnsetProperties(e.Instance);
        }
    }

    /// <summary>1.x view of a registration, as <c>IContainer.ComponentRegistrations</c> lists it.</summary>
    public interface IComponentRegistration
    {
        ComponentDescriptor Descriptor { get; }
    }

    /// <summary>1.x <c>IComponentRegistration.Descriptor</c>.</summary>
    public sealed class ComponentDescriptor
    {
        private readonly Autofac.Core.IComponentRegistration registration;

        internal ComponentDescriptor(Autofac.Core.IComponentRegistration registration)
        {
            this.registration = registration;
        }

        public Type BestKnownImplementationType { get { return registration.Activator.LimitType; } }

        public IEnumerable<Service> Services { get { return registration.Services; } }
    }

    /// <summary>1.x <c>IContainer.ComponentRegistrations</c>.</summary>
    public static class Autofac1ContainerExtensions
    {
        extension(IContainer container)
        {
            public IEnumerable<IComponentRegistration> ComponentRegistrations
            {
                get { return container.ComponentRegistry.Registrations.Select(r => (IComponentRegistration)new Registration(r)).ToList(); }
            }
        }

        private sealed class Registration : IComponentRegistration
        {
            public Registration(Autofac.Core.IComponentRegistration inner) { Descriptor = new ComponentDescriptor(inner); }
            public ComponentDescriptor Descriptor { get; private set; }
        }
    }
}

namespace Autofac.Modules
{
    /// <summary>
    /// 1.x <c>ImplicitCollectionSupportModule</c> (resolving IEnumerable&lt;T&gt; of all T's
    /// registrations). Autofac 4.x does that by itself, so the module adds nothing.
    /// </summary>
    public class ImplicitCollectionSupportModule : Module
    {
    }
}
