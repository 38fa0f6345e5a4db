/*
 * Serves items from any IList<T> to a list-style BaseAdapter and builds each row view through the
 * caller's GetViewDelegate. When the assigned list also raises collection-change events, the
 * adapter subscribes to them and refreshes on every change. It unsubscribes from the previous list
 * whenever a new one is assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using LantaVo.Portable.Utilities;
using Android.Widget;
using Android.Views;

namespace LantaVo.Droid.Adapter
{
    public class DynamicAdapter<T>: BaseAdapter<T>
    {
        #region Private Fields

        private IList<T> _itemsSource;
        private INotifyCollectionChanged _notifier;

        #endregion

        #region Public Properties

        /// <summary>
        /// A null list counts as zero rows, so the view shows nothing rather than failing.
        /// </summary>
        public override int Count => _itemsSource?.Count ?? 0;

        public IList<T> ItemsSource
        {
            get => _itemsSource;
            set
            {
                // Reassigning the same instance returns early, which keeps the handler from being
                // subscribed twice.
                if (Equals(_itemsSource, value))
                {
                    return;
                }

                // The old list is unhooked first, so changes to a replaced collection no longer
                // refresh this adapter.
                if (_notifier != null)
                {
                    _notifier.CollectionChanged -= NotifierCollectionChanged;
                }

                _itemsSource = value;

                _notifier = _itemsSource as INotifyCollectionChanged;
                if (_notifier != null)
                {
                    _notifier.CollectionChanged += NotifierCollectionChanged;
                }
            }
        }

        public Func<int, T, View, View> GetViewDelegate { get; set; }

        /// <summary>
        /// With no list set, any index yields default(T) instead of throwing.
        /// </summary>
        public override T this[int index] => _itemsSource != null ? _itemsSource[index] : default(T);

        #endregion

        #region Overrides

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Without a delegate the recycled convertView is passed back unchanged, which may be null.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (GetViewDelegate == null)
            {
                return convertView;
            }

            var item = _itemsSource[position];
            return GetViewDelegate.Invoke(position, item, convertView);
        }

        #endregion

        #region Handlers

        void NotifierCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Every kind of change, whether add, remove, move or reset, triggers a full refresh.
            NotifyDataSetChanged();
        }

        #endregion
    }
}
