/*
 * Mirrors a list control's current selection into an IList supplied through the attached Items
 * property. When Items is set on a ListBox or MultiSelector, ItemsPropertyChanged obtains a
 * per-control behavior object, creating it on first use and caching it in a private attached
 * property. That behavior subscribes to SelectionChanged and on every change clears the bound list
 * and refills it from the control's SelectedItems. Data flows only from control to list; editing
 * the list does not change the selection.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Welrevia.Utility.Collections;

namespace Welrevia.Utility
{
    /// <summary>
    /// Itemsプロパティのアタッチドプロパティを定義し、
    /// リストコントロールの選択アイテムを他のコントロールにバインドする機能を提供する。
    /// </summary>
    public static class SelectedItems
    {
        /// <summary>
        /// Itemsプロパティの依存関係を表します。
        /// </summary>
        public static readonly DependencyProperty ItemsProperty;

        /// <summary>
        /// ItemsBehaviorListBoxオブジェクトを特定する一意値の依存関係を表すフィールド。
        /// </summary>
        private static readonly DependencyProperty _itemsBehaviorListBoxProperty;

        /// <summary>
        /// ItemsBehaviorMultiSelectorオブジェクトを特定する一意値の依存関係を表すフィールド。
        /// </summary>
        private static readonly DependencyProperty _itemsBehaviorMultiSelectorProperty;

        /// <summary>
        /// SelectedItemsクラスのstaticメソッドを初期化する。
        /// </summary>
        static SelectedItems()
        {
            // Private attached slots that cache one behavior instance per control, so repeated
            // Items assignments reuse the same SelectionChanged subscription.
            _itemsBehaviorListBoxProperty = DependencyProperty.RegisterAttached("_itemsBehaviorListBox",
                typeof(SelectedItemsBehaviorListBox), typeof(SelectedItems), null);

            _itemsBehaviorMultiSelectorProperty = DependencyProperty.RegisterAttached("_itemsBehaviorMultiSelector",
                typeof(SelectedItemsBehaviorMultiSelector), typeof(SelectedItems), null);

            // Only Items has a change callback; the two behavior slots are internal storage with
            // no metadata.
            ItemsProperty = DependencyProperty.RegisterAttached("Items",
                typeof(IList), typeof(SelectedItems), new PropertyMetadata(null, ItemsPropertyChanged));
        }

        /// <summary>
        /// アタッチドプロパティのSet処理。
        /// </summary>
        /// <param name="itemsControl">DependencyObjectオブジェクト</param>
        /// <param name="list">IListオブジェクト</param>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "OL: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static void SetItems(ItemsControl itemsControl, IList list)
        {
            // The parameter is typed ItemsControl, but the change callback acts only when the
            // control is a ListBox or MultiSelector.
            itemsControl.SetValue(ItemsProperty, list);
        }

        /// <summary>
        /// アタッチドプロパティのGet処理。
        /// </summary>
        /// <param name="itemsControl">DependencyObjectオブジェクト</param>
        /// <returns>IListオブジェクト。</returns>
        [SuppressMessage("Microsoft.Design", "CA1011", Justification = "OL: In this case it is necessary to require the more derived type to avoid accidental usage of this attached behavior on another class.")]
        public static IList GetItems(ItemsControl itemsControl)
        {
            return itemsControl.GetValue(ItemsProperty) as IList;
        }

        /// <summary>
        /// アタッチドプロパティ値変更時処理
        /// </summary>
        /// <param name="d">DependencyObjectオブジェクト</param>
        /// <param name="e">DependencyPropertyChangedEventArgsオブジェクト。</param>
        private static void ItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // ListBox is tested first; for an ItemsControl that is neither type, the value is
            // stored but no behavior is attached and nothing is synchronized.
            var listBox = d as ListBox;
            if (listBox != null)
            {
                // The new value is passed along but only matters the first time; after that the
                // cached behavior re-reads Items on each event.
                GetBehaviorListBox(listBox, e.NewValue as IList);
                return;
            }
            // Same path as above for MultiSelector-derived controls, using the separate behavior
            // slot.
            var multiSelector = d as MultiSelector;
            if (multiSelector != null)
            {
                GetBehaviorMultiSelector(multiSelector, e.NewValue as IList);
                return;
            }
        }

        /// <summary>
        /// ListBoxオブジェクトの選択アイテム変更を検知するBehaviorを定義したクラス
        /// </summary>
        private class SelectedItemsBehaviorListBox
        {
            /// <summary>
            /// ListBoxオブジェクトを特定する一意値の依存関係を表すフィールド。
            /// </summary>            
            private readonly ListBox _listBox;

            /// <summary>
            /// バインドされるオブジェクトを特定する一意値の依存関係を表すフィールド。
            /// </summary>            
            private IList _boundList;

            /// <summary>
            /// SelectedItemsBehaviorListBoxのコンストラクタ
            /// ListboxのSelectionChangedイベントを登録する。
            /// </summary>
            /// <param name="listBox">ListBoxオブジェクト</param>
            /// <param name="boundList">IListオブジェクト</param>
            public SelectedItemsBehaviorListBox(ListBox listBox, IList boundList)
            {
                // This initial list is replaced on the first SelectionChanged, which reads the
                // current attached value instead.
                _boundList = boundList;
                _listBox = listBox;
                // Subscribing here is what makes the synchronization live, since the behavior has
                // no other link to the control.
                _listBox.SelectionChanged += OnSelectionChanged;
            }

            /// <summary>
            /// SelectionChangedイベントハンドラ。
            /// バインドされるListに選択されたアイテムを格納する。
            /// </summary>
            /// <param name="sender">SelectionChangedイベントの送信オブジェクト。</param>
            /// <param name="e">イベント引数。</param>
            private void OnSelectionChanged(object sender,
                SelectionChangedEventArgs e)
            {
                // Reading Items at event time lets a later SetItems with a different list take
                // effect without creating a new behavior.
                _boundList = GetItems(_listBox);
                if (_boundList == null)
                {
                    return;
                }
                // The list is fully rebuilt rather than patched from e.AddedItems/RemovedItems, so
                // its order follows SelectedItems. For example, with A and B selected and C then
                // added, the list becomes A, B, C.
                _boundList.Clear();

                // A list implementing IWelreviaObservableCollection receives the whole selection
                // in one AddRange call instead of one Add per item.
                if (_boundList is IWelreviaObservableCollection)
                {
                    ((IWelreviaObservableCollection)_boundList).AddRange(_listBox.SelectedItems);
                }
                else
                {
                    // A plain IList gets one Add per selected item; an empty selection leaves the
                    // list empty after the Clear above.
                    foreach (var item in _listBox.SelectedItems)
                    {
                        _boundList.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// MultiSelectorの選択アイテム変更を検知するBehaviorを定義したクラス
        /// </summary>
        private class SelectedItemsBehaviorMultiSelector
        {
            /// <summary>
            /// MultiSelectorオブジェクトを特定する一意値の依存関係を表すフィールド。
            /// </summary>            
            private readonly MultiSelector _multiSelector;

            /// <summary>
            /// バインドされるオブジェクトを特定する一意値の依存関係を表すフィールド。
            /// </summary>            
            private IList _boundList;

            /// <summary>
            /// SelectedItemsBehaviorMultiSelectorのコンストラクタ
            /// MultiSelectorのSelectionChangedイベントを登録する。
            /// </summary>
            /// <param name="multiSelector">MultiSelectorオブジェクト</param>
            /// <param name="boundList">IListオブジェクト</param>
            public SelectedItemsBehaviorMultiSelector(MultiSelector multiSelector, IList boundList)
            {
                // As with the ListBox behavior, this list is overwritten by the attached value on
                // the first event.
                _boundList = boundList;
                _multiSelector = multiSelector;
                _multiSelector.SelectionChanged += OnSelectionChanged;
            }

            /// <summary>
            /// SelectionChangedイベントハンドラ
            /// バインドされるListに選択されたアイテムを格納する。
            /// </summary>
            /// <param name="sender">SelectionChangedイベントの送信オブジェクト。</param>
            /// <param name="e">イベント引数。</param>
            private void OnSelectionChanged(object sender,
                SelectionChangedEventArgs e)
            {
                // If Items has been set to null, the event is ignored and the previously bound
                // list keeps its last contents.
                _boundList = GetItems(_multiSelector);
                if (_boundList == null)
                {
                    return;
                }
                // There is no AddRange branch here; every bound list is refilled item by item,
                // whatever its type.
                _boundList.Clear();
                foreach (var item in _multiSelector.SelectedItems)
                {
                    _boundList.Add(item);
                }
            }
        }

        /// <summary>
        /// ListBox用Behaviorのカプセル化メソッド
        /// </summary>
        /// <param name="target">ListBox</param>
        /// <param name="list">IList</param>
        /// <returns>SelectedItemsBehaviorListBoxオブジェクト</returns>
        private static SelectedItemsBehaviorListBox GetBehaviorListBox
            (ListBox target, IList list)
        {
            // Looks up the behavior cached on this control; a null result means Items has not been
            // set on this ListBox before.
            var behavior = target.GetValue(_itemsBehaviorListBoxProperty)
                as SelectedItemsBehaviorListBox;
            if (behavior == null)
            {
                // The behavior is created even when the incoming list is null, so the
                // SelectionChanged subscription is in place before a list is ever assigned.
                behavior = new SelectedItemsBehaviorListBox(target, list);
                // Caching the instance is what stops a second Items change from adding a second
                // SelectionChanged handler.
                target.SetValue(_itemsBehaviorListBoxProperty, behavior);
            }
            return behavior;
        }

        /// <summary>
        /// MultiSelector用Behaviorのカプセル化メソッド
        /// </summary>
        /// <param name="target">MultiSelector</param>
        /// <param name="list">IList</param>
        /// <returns>SelectedItemsBehaviorMultiSelectorオブジェクト</returns>
        private static SelectedItemsBehaviorMultiSelector GetBehaviorMultiSelector
            (MultiSelector target, IList list)
        {
            // Same cache lookup, using the MultiSelector-specific slot.
            var behavior = target.GetValue(_itemsBehaviorMultiSelectorProperty)
                as SelectedItemsBehaviorMultiSelector;
            if (behavior == null)
            {
                // One behavior per MultiSelector; the control's SelectionChanged handler keeps it
                // alive for as long as the control exists.
                behavior = new SelectedItemsBehaviorMultiSelector(target, list);
                target.SetValue(_itemsBehaviorMultiSelectorProperty, behavior);
            }
            return behavior;
        }
    }
}
