/*
 * Keeps a bounded last-in-first-out stack in a list whose index 0 is the top, so enumeration runs
 * newest to oldest and pushing onto a full stack drops its oldest item.
 */
using System.ComponentModel;

namespace Welrevia.Utility.Collections
{
  [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
    public class WelreviaLimitedStackCollection<T> : System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable
    {
	private System.Collections.Generic.List<T> _items;
	private int _capacity;

	public WelreviaLimitedStackCollection(int capacity)
		{
            LicenseManager.Validate(typeof(WelreviaLimitedStackCollection<T>));
		this._items = new System.Collections.Generic.List<T>();
		this._capacity = capacity;
		}

	public bool Push (T item)
		{

		// A capacity of zero or less rejects every push and returns false.
		if (this._capacity > 0 ) {
		if (this._items.Count == (this._capacity)) {
			// The last index holds the oldest item; with capacity 3 holding C,B,A, pushing D drops
			// A.
			int queueIndex = this._items.Count - 1;

			this._items.RemoveAt(queueIndex);
		}
		this._items.Insert(0, item);

		return true;
		}

		return false;
		}

	public T Pop ()
		{

		// First throws InvalidOperationException on an empty stack, before anything is removed.
		T lastItem = System.Linq.Enumerable.First( _items );
		this._items.RemoveAt(0);
		return lastItem;
		}

	public T Peek ()
		{

		return System.Linq.Enumerable.First( _items );
		}

	public void Clear ()
		{

		this._items.Clear();
		}

        public int Count => _items.Count;
		public System.Collections.Generic.IEnumerator<T> GetEnumerator() => _items.GetEnumerator();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => _items.GetEnumerator();

    }
}
