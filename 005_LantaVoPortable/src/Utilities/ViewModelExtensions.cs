using System;
using System.Linq.Expressions;
using System.ComponentModel;

namespace LantaVo.Portable.Utilities
{
    /// <summary>
    /// Extension helpers for watching a single property of an INotifyPropertyChanged view model.
    /// </summary>
    public static class ViewModelExtensions
    {
        /// <summary>
        /// Subscribe to a property change on the viewmodel.
        /// Supposed to be used from a Page.
        /// Subscription will be disposed with Set the BindingContext to null.
        /// </summary>
        /// <returns>A disposable for stopping the binding.</returns>
        /// <param name="viewModel">View model.</param>
        /// <param name="property">Property to attach to.</param>
        /// <param name="handler">Code to execute when property changed.</param>
        /// <typeparam name="TViewModel">The 1st type parameter.</typeparam>
        /// <typeparam name="TProperty">The 2nd type parameter.</typeparam>
        public static IDisposable Subscribe<TViewModel, TProperty>(this TViewModel viewModel, Expression<Func<TViewModel, TProperty>> property, Action handler)
            where TViewModel : INotifyPropertyChanged
        {
            if (handler == null) throw new NullReferenceException(nameof(handler));

            // The expression must be a direct property access such as vm => vm.Name. Any other
            // body shape makes one of the casts yield null, and this line then throws.
            var propertyName = ((property.Body as MemberExpression).Member as System.Reflection.PropertyInfo).Name;

            return Subscribe(viewModel, propertyName, handler);
        }

        /// <summary>
        /// Subscribe to a property change on the viewmodel.
        /// Supposed to be used from a Page.
        /// Subscription will be disposed with Set the BindingContext to null.
        /// </summary>
        /// <returns>A disposable for stopping the binding.</returns>
        /// <param name="viewModel">View model.</param>
        /// <param name="propertyName">Property name to attach to.</param>
        /// <param name="handler">Code to execute when property changed.</param>
        static IDisposable Subscribe(this INotifyPropertyChanged viewModel, string propertyName, Action handler)
        {
            var pageHandler = (Action)delegate {
                if(handler==null) throw new NullReferenceException(nameof(handler));
                handler();
            };

            if (handler == null) throw new NullReferenceException(nameof(handler));

            // Fires only on an exact name match. An event raised with a null or empty name,
            // meaning all properties changed, does not run the handler.
            PropertyChangedEventHandler innerHandler = (sender, e) =>
            {
                if (e.PropertyName == propertyName)
                    pageHandler();
            };

            // The view model keeps this handler, and everything it captures, alive until the
            // returned disposable is disposed.
            viewModel.PropertyChanged += innerHandler;

            // Return a disposable that stops the notificaiton watch
            return new Disposable((Action)delegate { viewModel.PropertyChanged -= innerHandler; });
        }
    }
}
