using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Collections.Specialized;
using System.ComponentModel;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Resources;

namespace Welrevia.Utility.Helpers
{
    /// <summary>
    /// Allows to monitor an instance and all his childs (where the field are instances
    /// which implement INotifyPropertyChanged) for property changed or collection changed.
    /// </summary>
    public class ChangeObserver
    {
        #region Class ObservedInstance

        /// <summary>
        /// Class which holds the observed instance and the corresponding property name
        /// </summary>
        private class ObservedInstance
        {
            private INotifyPropertyChanged _observedInstance = null;
            private string _propertyName = string.Empty;
            private string _fullPath = string.Empty;
            private List<string> _subscribedPaths = null;

            public ObservedInstance()
            {
                SubscribedPaths = new List<string>();
            }

            public INotifyPropertyChanged InstanceObserved
            {
                get { return _observedInstance; }
                set { _observedInstance = value; }
            }

            public string PropertyName
            {
                get { return _propertyName; }
                set { _propertyName = value; }
            }

            public string FullPath
            {
                get { return _fullPath; }
                set { _fullPath = value; }
            }

            public List<string> SubscribedPaths
            {
                get { return _subscribedPaths; }
                set { _subscribedPaths = value; }
            }
        }

        #endregion

        #region Class ObservedInstanceCollection

        /// <summary>
        /// Class which allows fast access to the observed instances
        /// </summary>
        private class ObservedInstanceCollection
        {
            #region Members

            private Dictionary<string, ObservedInstance> _observedInstances = null;
            private Dictionary<object, List<string>> _observedInstancesBySender = null;

            #endregion

            #region Public methods

            /// <summary>
            /// Gets the instance observed by the given object
            /// </summary>
            /// <param name="sender">Object which raised the event</param>
            /// <returns>The instance</returns>
            public ObservedInstance GetObservedInstanceBySender(object sender)
            {
                ObservedInstance observedInstance = null;
                if (_observedInstancesBySender.ContainsKey(sender))
                {
                    List<string> executeKeys = _observedInstancesBySender[sender];
                    foreach (string executeKey in executeKeys)
                    {
                        if (object.ReferenceEquals(_observedInstances[executeKey].InstanceObserved, sender))
                        {
                            observedInstance = _observedInstances[executeKey];
                            break;
                        }
                    }
                }
                
                return observedInstance;
            }

            /// <summary>
            /// Gets the observed instance by the corresponding key.
            /// </summary>
            /// <param name="key">The key used to store the observed instance</param>
            /// <returns>The observed instance, null otherwise</returns>
            public ObservedInstance GetObservedInstanceByKey(string key)
            {
                if (_observedInstances.ContainsKey(key))
                {
                    return _observedInstances[key];
                }

                return null;
            }

            /// <summary>
            /// Wrapper for internal dictionary collection
            /// </summary>
            /// <param name="key">Key</param>
            /// <returns>True if the collection contains the given key</returns>
            public bool ContainsKey(string key)
            {
                return _observedInstances.ContainsKey(key);
            }

            /// <summary>
            ///  Wrapper for internal dictionary collection
            /// </summary>
            /// <param name="key">Key</param>
            /// <param name="instance">Object instance</param>
            public void AddObservedInstance(string key, ObservedInstance instance)
            {
                _observedInstances.Add(key, instance);
                if (instance.InstanceObserved != null)
                {
                    if (_observedInstancesBySender.ContainsKey(instance.InstanceObserved))
                    {
                        bool found = false;
                        List<string> existing = _observedInstancesBySender[instance.InstanceObserved];
                        foreach (string ex in existing)
                        {
                            if (ex == key)
                            {
                                found = true;
                                break;
                            }
                        }
                        if(found)
                        {
                            return ;
                        }

                        existing.Add(key);
                    }
                    else
                    {
                        List<string> addInstance = new List<string>();
                        addInstance.Add(key);
                         _observedInstancesBySender.Add(instance.InstanceObserved, addInstance);
                    }
                }
            }

            /// <summary>
            /// Wrapper for internal dictionary collection
            /// </summary>
            /// <param name="key">Key</param>
            public void RemoveObservedInstance(string key)
            {
                ObservedInstance instance = _observedInstances[key];
                _observedInstances.Remove(key);
                if (instance.InstanceObserved == null)
                {
                    return;
                }

                List<string> existing = null;
                if (_observedInstancesBySender.TryGetValue(instance.InstanceObserved, out existing))
                {
                    if (existing.Count == 1 && existing[0] == key)
                    {
                        _observedInstancesBySender.Remove(instance.InstanceObserved);
                        return;
                    }

                    int index = existing.IndexOf(key);
                    if (index >= 0)
                    {
                        existing.RemoveAt(index);
                    }
                }
            }

            #endregion

            #region Constructor

            /// <summary>
            /// Standard constructor
            /// </summary>
            public ObservedInstanceCollection()
            {
                _observedInstances = new Dictionary<string, ObservedInstance>();
                _observedInstancesBySender = new Dictionary<object, List<string>>();
            }

            #endregion
        }

        #endregion

        #region Members

        private ObservedInstanceCollection _observedInstances = null;

        private string _pathToObserve = null;
        private bool _observeChildInstances = false;

        #endregion

        #region Public events

        public event EventHandler<ObservedInstanceChangedEventArgs> ObservedInstanceChanged;

        #endregion 

        #region Public methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rootObjectToObserve">The root object to observe</param>
        public ChangeObserver(INotifyPropertyChanged rootObjectToObserve)
            : this(rootObjectToObserve, null, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rootObjectToObserve">The root object to observe</param>
        /// <param name="pathToObserve">
        /// The path for the field to observe, for instance "Path.ToMy.Field". If no
        /// path is given (only null or empty string is allowed) all changes of the given source object
        /// and all child instances (only fields which implement INotifyPropertyChanged are used) will raise
        /// a change event . If a path is set, the system will raise an event on all instances
        /// which contains the given path part (to gether with all child informations, if enabled).
        /// </param> 
        public ChangeObserver(INotifyPropertyChanged rootObjectToObserve, string pathToObserve)
            : this(rootObjectToObserve, pathToObserve, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rootObjectToObserve">The root object to observe</param>
        /// <param name="pathToObserve">
        /// The path for the field to observe, for instance "Path.ToMy.Field". If no
        /// path is given (only null or empty string is allowed) all changes of the given source object
        /// and all child instances (only fields which implement INotifyPropertyChanged) will raise
        /// a change event, if supported. If a path is set, the system will raise an event on all 
        /// instances which are inside the given path part (to gether with all child instances (see below), if enabled).
        /// </param>
        /// <param name="observeChildInstances">
        /// Must be true to observe child instances which belongs to the given path />.
        /// </param>
        public ChangeObserver(INotifyPropertyChanged rootObjectToObserve, string pathToObserve, bool observeChildInstances)
        {
            _observedInstances = new ObservedInstanceCollection();
            _pathToObserve = pathToObserve;
            _observeChildInstances = observeChildInstances;
            Subscribe(rootObjectToObserve, string.Empty, string.Empty);
        }

        /// <summary>
        /// Subscribes the observer, which allows to observe an instance and all public fields which are instances
        /// and which implement INotifyPropertyChanged. If the collection changes this is also be monitored.
        /// </summary>
        /// <param name="instanceToObserve">The instance to monitor</param>
        /// <param name="name">The name off the property, for example: MyInstance.MyField1.MyField2</param>
        /// <param name="path">The full path for the observed instances, for example (see above): mymodule</param>
        private void Subscribe(INotifyPropertyChanged instanceToObserve, string name, string path)
        {
            // Create observed instance
            ObservedInstance observedInstance = new ObservedInstance();
            observedInstance.InstanceObserved = instanceToObserve;
            observedInstance.PropertyName = name;
            observedInstance.FullPath = path;
            
            // For simplicity we use a full path as key. This whay that we can remove all events
            // without a search system
            _observedInstances.AddObservedInstance(path, observedInstance);

            // Check if instance is not null
            if (instanceToObserve != null)
            {
                // Observe the instance 
                instanceToObserve.PropertyChanged += new PropertyChangedEventHandler(Instance_PropertyChanged);

                // Subscribe collection changed
                if (instanceToObserve is INotifyCollectionChanged)
                {
                    INotifyCollectionChanged collection = (INotifyCollectionChanged)instanceToObserve;
                    collection.CollectionChanged += new NotifyCollectionChangedEventHandler(Instance_CollectionChanged);
                    SubscribeCollection(observedInstance);
                }

                // Observe all child properties
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(instanceToObserve);
                foreach (PropertyDescriptor property in properties)
                {
                    // Only classes are allowed
                    if (property.PropertyType.GetInterface("INotifyPropertyChanged") != null)
                    {
                        string fieldName = property.Name;
                        string fieldPath = BuildPath(path, fieldName);

                        if(_pathToObserve == null || _pathToObserve.StartsWith(fieldPath, StringComparison.Ordinal)
                            || (fieldPath.StartsWith(_pathToObserve, StringComparison.Ordinal) && _observeChildInstances ))
                        {
                            INotifyPropertyChanged nextInstancneToObserve =
                                instanceToObserve.GetType().InvokeMember(fieldName,
                                    BindingFlags.GetProperty,
                                    null, instanceToObserve, null, CultureInfo.InvariantCulture) as INotifyPropertyChanged;

                            Subscribe(nextInstancneToObserve, fieldName, fieldPath);
                            observedInstance.SubscribedPaths.Add(fieldPath); // Store all path beginning on this point
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Unsubsribe all instance for a given path, which means that we recursivly
        /// remover watchers.
        /// </summary>
        /// <param name="instanceToObservePath">Path to remove</param>
        private void Unsubscribe(string instanceToObservePath)
        {
            if (_observedInstances.ContainsKey(instanceToObservePath))
            {
                ObservedInstance observedInstance = _observedInstances.GetObservedInstanceByKey(instanceToObservePath);
                _observedInstances.RemoveObservedInstance(instanceToObservePath);

                if (observedInstance.InstanceObserved != null)
                {
                    observedInstance.InstanceObserved.PropertyChanged -= new PropertyChangedEventHandler(Instance_PropertyChanged);
                    if (observedInstance.InstanceObserved is INotifyCollectionChanged)
                    {
                        INotifyCollectionChanged collection = (INotifyCollectionChanged)observedInstance.InstanceObserved;
                        collection.CollectionChanged -= new NotifyCollectionChangedEventHandler(Instance_CollectionChanged);
                    }

                    foreach (string path in observedInstance.SubscribedPaths)
                    {                       
                        Unsubscribe(path);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribe collection monitor
        /// </summary>
        /// <param name="instanceToObserve">Instance to observe</param>
        private void SubscribeCollection(ObservedInstance instanceToObserve)
        {
            int index = 0;
            foreach (Object instance in instanceToObserve.InstanceObserved as IEnumerable)
            {
                if (instance is INotifyPropertyChanged)
                {
                    string instanceName = StringFormatter.Format(Assertion.ChangeObserver_Collection_InstanceName,
                        new object[2] { instanceToObserve.PropertyName, index });

                    string path = StringFormatter.Format(Assertion.ChangeObserver_Collection_Path,
                        new object[2] { instanceToObserve.FullPath, index });

                    Subscribe(instance as INotifyPropertyChanged, instanceName, path);
                    instanceToObserve.SubscribedPaths.Add(path); // Store all path beginning on this point

                    ++index;
                }
            }
        }

        /// <summary>
        /// UnSubscribe collection monitor
        /// </summary>
        /// <param name="instance">Instance to observe</param>
        private void UnSubscribeCollection(ObservedInstance instance)
        {
            List<string> propertyPaths = new List<string>();
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(instance.InstanceObserved))
            {
                propertyPaths.Add(BuildPath(instance.FullPath, property.Name));
            }
            foreach (string path in instance.SubscribedPaths)
            {
                if (!propertyPaths.Contains(path))
                {
                    Unsubscribe(path);
                }
            }
            instance.SubscribedPaths.RemoveAll(delegate(string path) { return !propertyPaths.Contains(path); });
        }

        /// <summary>
        /// Event from instance who has changed
        /// </summary>
        void Instance_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ObservedInstance observedInstance = _observedInstances.GetObservedInstanceBySender(sender);
            WelreviaAssertion.Assert(observedInstance != null, Assertion.ChangeObserver_UnknownInstance);
            WelreviaAssertion.Assert(observedInstance.InstanceObserved != null, Assertion.ChangeObserver_UnknownInstance);

            // First remove the existing observations
            UnSubscribeCollection(observedInstance);
            
            // Resubscribe observations
            SubscribeCollection(observedInstance);
    
        }

        /// <summary>
        /// Event from instance which changed.
        /// </summary>
        void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Find observed instance
            ObservedInstance observedInstance = _observedInstances.GetObservedInstanceBySender(sender);
            WelreviaAssertion.Assert(observedInstance != null, Assertion.ChangeObserver_UnknownInstance);

            // Test if we have this property
            string changePath = BuildPath(observedInstance.FullPath, e.PropertyName);
            if(!string.IsNullOrEmpty(e.PropertyName) && _observedInstances.ContainsKey(changePath))
            {
                INotifyPropertyChanged value =
                        observedInstance.InstanceObserved.GetType().InvokeMember(e.PropertyName,
                            BindingFlags.GetProperty,
                            null, observedInstance.InstanceObserved,
                            null, CultureInfo.InvariantCulture) as INotifyPropertyChanged;

                Unsubscribe(changePath);
                Subscribe(value, e.PropertyName, changePath);
            }
            if(_pathToObserve == null || _pathToObserve.StartsWith(changePath, StringComparison.Ordinal)
                || (changePath.StartsWith(_pathToObserve, StringComparison.Ordinal) && _observeChildInstances ))
            {
                OnObservedInstanceChanged(changePath);
            }

        }

        /// <summary>
        /// Raises the observed instance changed event
        /// </summary>
        /// <param name="changePath">Path which changed. It contains always the full path from the root
        /// instance</param>
        private void OnObservedInstanceChanged(string changePath)
        {
            if (ObservedInstanceChanged != null)
            {
                ObservedInstanceChanged(this, new ObservedInstanceChangedEventArgs(changePath));
            }
        }

        public void Unsubscribe()
        {
            Unsubscribe(string.Empty);
        }

        /// <summary>
        /// Tells whether the observer still observes its root instance (until <see cref="Unsubscribe()"/>).
        /// </summary>
        /// <returns>True while changes are reported.</returns>
        public bool IsEnabled()
        {
            return _observedInstances.ContainsKey(string.Empty);
        }

        /// <summary>
        /// Build or concat a full path
        /// </summary>
        /// <param name="basePath">Base path</param>
        /// <param name="extension">Extension which should be appended</param>
        /// <returns>Full path</returns>
        private string BuildPath(string basePath, string extension)
        {
            if (string.IsNullOrEmpty(basePath))
            {
                return extension;
            }

            return StringFormatter.Format(Assertion.ChangeObserver_FullPath, new object[2] { basePath, extension });
        }

        #endregion

      

    }
}
