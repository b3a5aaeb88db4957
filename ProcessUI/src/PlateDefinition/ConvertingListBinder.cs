/*
 * Keeps two lists of different element types in step, rebuilding one from the other through an
 * IValueConverter: A is converted into B with Convert and B into A with ConvertBack. Assigning
 * either list subscribes to its collection-change notifications if it has them, then rebuilds the
 * other list from it, so the list assigned last wins. Any change to an observable list triggers a
 * full clear-and-refill of the other list. The two lock flags stop that refill from echoing back
 * into the source list.
 */
using Welrevia.Infrastructure;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;
using System.Collections.Specialized;
using System;

namespace Welrevia.ProcessUI.PlateDefinition
{
    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix",
        MessageId = "T", Justification = "T is already in use.")]
    public class ConvertingListBinder<T, U>: INotifyPropertyChanged
    {
        #region Constructor

        /// <summary>
        /// ConvertingListBinder constructor
        /// </summary>
        public ConvertingListBinder(CultureInfo cultureInfo)
        {
            LicenseManager.Validate(typeof(ConvertingListBinder<T, U>));
            this.LicenseTrap();
            // This culture is passed to every Convert and ConvertBack call made by the copy
            // methods.
            cultureInfo_ = cultureInfo;
        }

        /// <summary>
        /// ConvertingListBinder constructor
        /// </summary>
        public ConvertingListBinder()
        {
            LicenseManager.Validate(typeof(ConvertingListBinder<T, U>));
            this.LicenseTrap();
            // The current UI culture is read once here, so later changes to it do not affect this
            // instance.
            cultureInfo_ = CultureInfo.CurrentUICulture;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets listA
        /// </summary>
        [SuppressMessage("Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "JD: It is the intended design to set the lists from outside.")]
        public IList<T> ListA
        {
            get { return listA_; }
            set
            {
                // The comparison is by reference, so assigning the same list again neither
                // re-subscribes nor recopies.
                if (listA_ != value)
                {
                    // The handler is detached from the old list so that its later changes stop
                    // rewriting ListB.
                    if (listA_ != null && listA_ is INotifyCollectionChanged)
                        ((INotifyCollectionChanged)listA_).CollectionChanged -= ListA_CollectionChanged;

                    if ((value != null) && (value is INotifyCollectionChanged))
                        ((INotifyCollectionChanged)value).CollectionChanged += ListA_CollectionChanged;

                    listA_ = value;

                    // B is cleared and refilled from the new A; assigning null here leaves ListB
                    // empty.
                    CopyAToB();

                    OnPropertyChanged("ListA");
                }
            }
        }

        /// <summary>
        /// Gets or sets listB
        /// </summary>
        [SuppressMessage("Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "JD: It is the intended design to set the lists from outside.")]
        public IList<U> ListB
        {
            get { return listB_; }
            set
            {
                if (listB_ != value)
                {
                    if (listB_ != null && listB_ is INotifyCollectionChanged)
                        ((INotifyCollectionChanged)listB_).CollectionChanged -= ListB_CollectionChanged;

                    if ((value != null) && (value is INotifyCollectionChanged))
                        ((INotifyCollectionChanged)value).CollectionChanged += ListB_CollectionChanged;

                    listB_ = value;

                    // This is the reverse of ListA: A is rebuilt from the new B with ConvertBack.
                    CopyBToA();

                    OnPropertyChanged("ListB");
                }
            }
        }

        /// <summary>
        /// Gets or sets converter
        /// </summary>
        public IValueConverter Converter
        {
            get { return converter_; }
            set
            {
                if (converter_ != value)
                {
                    // Changing the converter does not reconvert either list; the new converter
                    // takes effect on the next copy.
                    converter_ = value;

                    OnPropertyChanged("Converter");
                }
            }
        }

        #endregion

        #region Private data
        private IList<T> listA_;
        private IList<U> listB_;
        private IValueConverter converter_;
        /// <summary>
        /// Each flag is true while the named list is the source of a copy in progress, so a copy
        /// back into it is skipped.
        /// </summary>
        private bool lockListA_;
        private bool lockListB_;

        private CultureInfo cultureInfo_;
        #endregion

        #region Private methods
        // methods handling add/remove of elements in lists
        private void ListA_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CopyAToB();
        }

        private void ListB_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CopyBToA();
        }

        private void CopyAToB()
        {
            if (DesignMode.IsInDesignMode) return;

            if (listB_ == null) return;
            // While B is being refilled by this method, its change events call CopyBToA, which
            // sees lockListA_ set and returns instead of clearing A.
            if (!lockListB_)
            {
                lockListA_ = true;
                // The whole list is rebuilt on every change, so B's previous items are discarded
                // even if only one A item changed.
                listB_.Clear();
                if (listA_ != null)
                {
                    foreach (T a in listA_)
                    {
                        object item = a;
                        // Converter must be set before any copy that has items to convert, because
                        // converter_ is dereferenced per item. With A = [1, 2], B becomes
                        // [Convert(1), Convert(2)], in the same order.
                        U u = (U)converter_.Convert(item, typeof(T), null, cultureInfo_);
                        listB_.Add(u);
                    }
                }
                lockListA_ = false;
            }
        }

        private void CopyBToA()
        {
            if (DesignMode.IsInDesignMode) return;

            // If A has not been assigned yet, there is nowhere to copy to; A is filled later when
            // it is set, through CopyAToB.
            if (listA_ == null) return;
            if (!lockListA_)
            {
                // This mirrors the lock in CopyAToB: the A events raised below find lockListB_ set
                // and do not rebuild B.
                lockListB_ = true;
                listA_.Clear();
                if (listB_ != null)
                {
                    foreach (U u in listB_)
                    {
                        object item = u;
                        // The result is cast to T, so the converter's ConvertBack must return a T
                        // (or null when T is a reference type).
                        T t = (T)converter_.ConvertBack(item, typeof(U), null, cultureInfo_);
                        listA_.Add(t);
                    }
                }
                lockListB_ = false;
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// the PropertyChanged event of INotifyPropertyChanged interface
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// a convenience method for raising the PropertyChanged event
        /// </summary>
        /// <param name="propertyName">the name of the property that has changed</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
