// Stand-in for the Caliburn 1.x framework (not served by any registry). It holds only the types and
// members the belsaRix WPF program uses: start-up, the presenter lifecycle (a presenter made current
// is initialized once and activated), the view for a view model (its View attribute, or the
// ...ViewModels.XViewModel -> ...Views.XView name) with the view model as DataContext, and named
// buttons that call the view-model method of the same name, and Execute.OnUIThread for the view
// models' background threads. Nothing more.
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Caliburn.Core.IoC;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.ApplicationModel;
using Caliburn.PresentationFramework.Triggers;

namespace Caliburn.Core.IoC
{
    public interface IContainer
    {
        void Register(Type serviceType, object instance);
    }
}

namespace Caliburn.Core
{
    public class CaliburnFramework
    {
        private readonly IContainer _container;

        private CaliburnFramework(IContainer container)
        {
            _container = container;
        }

        public static CaliburnFramework ConfigureCore(IContainer container)
        {
            return new CaliburnFramework(container);
        }

        public CaliburnFramework WithPresentationFramework()
        {
            // Returns the same object and sets nothing up; in Caliburn this step configures the
            // presentation framework.
            return this;
        }

        public void Start()
        {
            Caliburn.PresentationFramework.Invocation.Execute.UIDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            _container.Register(typeof(IBinder), View.Binder);
            _container.Register(typeof(IWindowManager), new WindowManager());
        }
    }
}

namespace Caliburn.PresentationFramework
{
    public class PropertyChangedBase : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void NotifyOfPropertyChange(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public interface IBinder
    {
        void Bind(FrameworkElement view, object model);
    }

    public class DefaultBinder : IBinder
    {
        private bool _bindingConventions;
        private bool _messageConventions;

        public void EnableBindingConventions()
        {
            _bindingConventions = true;
        }

        public void EnableMessageConventions()
        {
            _messageConventions = true;
        }

        // named text boxes bind to the property of that name, named buttons call the method of that name
        public void Bind(FrameworkElement view, object model)
        {
            view.DataContext = model;
            foreach (FrameworkElement element in Descendants(view))
            {
                if (string.IsNullOrEmpty(element.Name))
                {
                    continue;
                }
                if (_messageConventions && element is ButtonBase)
                {
                    EventMessageTrigger.Attach((ButtonBase)element, model);
                }
                else if (_bindingConventions && element is TextBox && model.GetType().GetProperty(element.Name) != null)
                {
                    element.SetBinding(TextBox.TextProperty, new Binding(element.Name) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                }
            }
        }

        private static System.Collections.Generic.IEnumerable<FrameworkElement> Descendants(DependencyObject parent)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                var element = child as FrameworkElement;
                if (element == null)
                {
                    continue;
                }
                yield return element;
                foreach (FrameworkElement descendant in Descendants(element))
                {
                    yield return descendant;
                }
            }
        }
    }
}

namespace Caliburn.PresentationFramework.Invocation
{
    // runs an action on the thread the framework was started on, or at once before it is started
    public static class Execute
    {
        internal static System.Windows.Threading.Dispatcher UIDispatcher;

        public static void OnUIThread(Action action)
        {
            if (UIDispatcher == null || UIDispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                UIDispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, action);
            }
        }
    }
}

namespace Caliburn.PresentationFramework.Triggers
{
    public static class EventMessageTrigger
    {
        public static void Attach(ButtonBase button, object model)
        {
            MethodInfo method = model.GetType().GetMethod(button.Name, Type.EmptyTypes);
            if (method != null)
            {
                button.Click += (sender, e) => method.Invoke(model, null);
            }
        }
    }
}

namespace Caliburn.PresentationFramework.Actions
{
    /// <summary>
    /// Nothing here reads this attribute, so a marked method runs synchronously on the UI thread
    /// when its button is clicked; Caliburn runs such actions in the background.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class AsyncActionAttribute : Attribute
    {
        public bool BlockInteraction { get; set; }
    }
}

namespace Caliburn.PresentationFramework.Filters
{
    /// <summary>
    /// Nothing here reads this attribute; in Caliburn it re-checks whether an action is available
    /// when the listed properties change.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class DependenciesAttribute : Attribute
    {
        public DependenciesAttribute(params string[] propertyNames)
        {
            PropertyNames = propertyNames;
        }

        public string[] PropertyNames { get; private set; }
    }
}

namespace Caliburn.PresentationFramework.ApplicationModel
{
    public interface IPresenter
    {
        void Initialize();

        void Activate();
    }

    public class Presenter : PropertyChangedBase, IPresenter
    {
        public bool IsInitialized { get; private set; }

        public virtual void Initialize()
        {
            if (!IsInitialized)
            {
                OnInitialize();
                IsInitialized = true;
            }
        }

        protected virtual void OnInitialize()
        {
        }

        public virtual void Activate()
        {
        }
    }

    public class PresenterManager : Presenter
    {
        private IPresenter _currentPresenter;

        public IPresenter CurrentPresenter
        {
            get { return _currentPresenter; }
            set
            {
                _currentPresenter = value;
                if (value != null)
                {
                    value.Initialize();
                    value.Activate();
                }
                NotifyOfPropertyChange("CurrentPresenter");
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ViewAttribute : Attribute
    {
        public ViewAttribute(Type viewType)
        {
            ViewType = viewType;
        }

        public Type ViewType { get; private set; }
    }

    public interface IWindowManager
    {
        void Show(object rootModel);
    }

    public class WindowManager : IWindowManager
    {
        public void Show(object rootModel)
        {
            FrameworkElement view = View.Locate(rootModel);
            Window window = view as Window ?? new Window { Content = view };
            window.Show();
        }
    }

    // View.Model on a content control shows the view of the model it is bound to
    public static class View
    {
        public static readonly DefaultBinder Binder = new DefaultBinder();

        public static readonly DependencyProperty ModelProperty = DependencyProperty.RegisterAttached(
            "Model", typeof(object), typeof(View), new PropertyMetadata(null, (d, e) => ((ContentControl)d).Content = Locate(e.NewValue)));

        public static object GetModel(DependencyObject d)
        {
            return d.GetValue(ModelProperty);
        }

        public static void SetModel(DependencyObject d, object value)
        {
            d.SetValue(ModelProperty, value);
        }

        public static FrameworkElement Locate(object model)
        {
            if (model == null)
            {
                return null;
            }
            Type modelType = model.GetType();
            var attribute = (ViewAttribute)modelType.GetCustomAttributes(typeof(ViewAttribute), true).FirstOrDefault();
            Type viewType = attribute != null
                ? attribute.ViewType
                : modelType.Assembly.GetType(modelType.FullName.Replace(".ViewModels.", ".Views.").Replace("ViewModel", "View"));
            var view = (FrameworkElement)Activator.CreateInstance(viewType);
            Binder.Bind(view, model);
            return view;
        }
    }
}
