using System;

namespace belsaRix.Integration.Utilities
{
    // hands the StructureMap container to Caliburn, which registers its services in it
    public class StructureMapAdapter : Caliburn.Core.IoC.IContainer
    {
        private readonly StructureMap.IContainer _container;

        public StructureMapAdapter(StructureMap.IContainer container)
        {
            _container = container;
        }

        public void Register(Type serviceType, object instance)
        {
            _container.Configure(x => x.For(serviceType).Use(instance));
        }
    }
}
