/*
 * Checks that the resolver registers an implementation for every manager interface and that each
 * registered implementation can be created. The test class passes itself as the registrar, so
 * SetUp fills the dictionary that the assertions then read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Resolver;
using Xunit;

namespace BusinessManager.Tests
{
    public class DependencyResolverTests : TestDatabase, IRegisterComponent
    {
        readonly Dictionary<Type, Type> _registered = new Dictionary<Type, Type>();

        void IRegisterComponent.RegisterType<TFrom, TTo>()
        {
            // Indexer assignment means that registering one interface twice keeps only the last
            // implementation.
            _registered[typeof(TFrom)] = typeof(TTo);
        }

        [Fact]
        public void EveryManagerInterfaceIsRegisteredWithAnImplementationThatCanBeCreated()
        {
            new DependencyResolver().SetUp(this);

            Type[] managerInterfaces = typeof(DependencyResolver).Assembly.GetTypes()
                .Where(t => t.IsInterface && t.Namespace == "BusinessManager.Interface" && t.Name.EndsWith("Manager"))
                .ToArray();
            // Selecting names makes a failure show which interfaces lack a registration, not just
            // how many.
            Assert.Empty(managerInterfaces.Where(t => !_registered.ContainsKey(t)).Select(t => t.Name));
            foreach (KeyValuePair<Type, Type> registration in _registered)
            {
                Assert.IsAssignableFrom(registration.Key, Activator.CreateInstance(registration.Value));
            }
        }
    }
}
