using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using StructureMap.Pipeline;

namespace belsaRix.Integration.Utilities
{
    public static class Extensions
    {
        // a list that tells the views when albums are added or removed
        public static IList<T> ToBindable<T>(this IEnumerable<T> items)
        {
            return new ObservableCollection<T>(items);
        }

        // the constructor argument takes the app setting of that key, or the default when it is not set
        public static TInstance EqualToAppSetting<TInstance, TArgument>(this DependencyExpression<TInstance, TArgument> expression, string appSettingKey, string defaultValue)
            where TInstance : IConfiguredInstance
        {
            string value = ConfigurationManager.AppSettings[appSettingKey] ?? defaultValue;
            return expression.Is((TArgument)TypeDescriptor.GetConverter(typeof(TArgument)).ConvertFromInvariantString(value));
        }
    }
}
