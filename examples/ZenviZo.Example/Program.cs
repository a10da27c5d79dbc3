/*
 * Registers the business managers in a small type registry and runs one country example against
 * it. Main sets the connection string first. It then has every IComponent exported from the
 * DependencyResolver assembly register its types into one Registrar. Only after that does it
 * resolve ICountryManager, insert two rows, test a name and print the active list. The Registrar
 * stays usable after the container is disposed because it keeps only Type pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using BusinessManager;
using BusinessManager.Interface;
using BusinessObject;
using DataAccess;
using Resolver;

namespace ZenviZo.Example
{
    public class Registrar : IRegisterComponent
    {
        /// <summary>
        /// Maps each requested abstraction to the concrete type to build. Registering the same
        /// TFrom twice keeps only the last TTo.
        /// </summary>
        readonly Dictionary<Type, Type> _types = new Dictionary<Type, Type>();

        public void RegisterType<TFrom, TTo>() where TTo : TFrom
        {
            _types[typeof(TFrom)] = typeof(TTo);
        }

        public T Resolve<T>()
        {
            // Builds a new instance on every call through the type's public parameterless
            // constructor, so nothing is cached. An unregistered T throws KeyNotFoundException
            // from the dictionary indexer.
            return (T)Activator.CreateInstance(_types[typeof(T)]);
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            ZenviZoContext.ConnectionString = "Data Source=" + (args.Length > 0 ? args[0] : "ZenviZo.db");

            Registrar registrar = new Registrar();
            using (CompositionContainer container = new CompositionContainer(new AssemblyCatalog(typeof(DependencyResolver).Assembly)))
            {
                foreach (IComponent component in container.GetExportedValues<IComponent>())
                {
                    component.SetUp(registrar);
                }
            }

            ICountryManager countryManager = registrar.Resolve<ICountryManager>();
            countryManager.Insert(new CountryMaster { COUNTRYNAME = "India", STATUS = "A" });
            countryManager.Insert(new CountryMaster { COUNTRYNAME = "Nepal", STATUS = "A" });
            if (!countryManager.IsCountryNameAllow("India", 0))
            {
                Console.WriteLine("Refused: a country named India already exists.");
            }
            foreach (CountryMaster country in countryManager.GetAllCountryByStatus("A"))
            {
                Console.WriteLine(country.COUNTRY_ID + " " + country.COUNTRYNAME);
            }
            Log.Info("Example run on " + ZenviZoContext.ConnectionString);
        }
    }
}
