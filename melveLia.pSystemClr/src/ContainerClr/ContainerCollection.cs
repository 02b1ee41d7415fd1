/*
 * A list that raises events for its changes and can group them. Single changes go through Insert
 * and RemoveAt, which raise the item events. Clear, AddRange, RemoveRange, ClearAddRange, Exchange
 * and ExchangeItem wrap their steps in BeginBatch and EndBatch, so OnModifiled only records the
 * change and the outermost EndBatch raises Modifiled.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace melveLia.pSystemClr.ContainerClr
{
	/// <summary>
	/// Carries the item that an insert or removal event is about.
	/// </summary>
	public class ContainerCollectionItemEventArgs<T> : EventArgs
	{
		private T mItem;

		public T Item
		{
			get { return mItem; }
		}

		public ContainerCollectionItemEventArgs(T item)
		{
			mItem = item;
		}
	}

	public delegate void ContainerCollectionItemHandler<T>(object sender, ContainerCollectionItemEventArgs<T> e);

	/// <summary>
	/// A list that reports its changes. It is also a non-generic IList, so the typed members are declared again here:
	/// a caller that sees both interfaces binds to these.
	/// </summary>
	public interface IContainerCollection<T> : IList<T>, IList
	{
		event EventHandler Modifiled;
		event ContainerCollectionItemHandler<T> ItemInserted;
		event ContainerCollectionItemHandler<T> ItemRemoving;
		event ContainerCollectionItemHandler<T> ItemRemoved;
		event EventHandler Reordered;

		new int Count { get; }
		new T this[int index] { get; set; }
		new void Clear();
		new void Add(T item);
		new bool Remove(T item);
		new void Insert(int index, T item);
		new void RemoveAt(int index);
		new int IndexOf(T item);
		new bool Contains(T item);

		void OnModifiled(EventArgs e);
		T Find(Predicate<T> match);
		bool RemoveIfExists(T item);
		void AddRange(IEnumerable<T> items);
		void RemoveRange(IEnumerable<T> items);
		void ClearAddRange(IEnumerable<T> items);
		void Exchange(IEnumerable<T> items);
		void OrderedExchange(IEnumerable<T> items);
		void ExchangeItem(T oldItem, T newItem);
		void ForEach(Action<T> action);
		T[] ToArray();
	}

	/// <summary>
	/// List with change events: ItemInserted after an insert, ItemRemoving and ItemRemoved around a removal,
	/// Reordered when only the order changed, and Modifiled once after every change (once per batch operation).
	/// </summary>
	[Serializable]
	public class ContainerCollection<T> : IContainerCollection<T>
	{
		private readonly List<T> mItems = new List<T>();

		/// <summary>
		/// Nesting depth of open batches. ClearAddRange nests Clear and AddRange inside its own
		/// batch and reaches depth 2.
		/// </summary>
		private int mBatch;

		/// <summary>
		/// Records that a change happened while a batch was open, so EndBatch raises Modifiled only
		/// if something changed.
		/// </summary>
		private bool mBatchModified;

		public event EventHandler Modifiled;

		public event ContainerCollectionItemHandler<T> ItemInserted;

		public event ContainerCollectionItemHandler<T> ItemRemoving;

		public event ContainerCollectionItemHandler<T> ItemRemoved;

		public event EventHandler Reordered;

		public int Count
		{
			get { return mItems.Count; }
		}

		public T this[int index]
		{
			get { return mItems[index]; }
			// Setting an index removes the old item and inserts the new one at the same place.
			// Handlers see ItemRemoving, ItemRemoved and ItemInserted, and Modifiled once.
			set { ExchangeItem(mItems[index], value); }
		}

		public virtual void OnModifiled(EventArgs e)
		{
			if (mBatch > 0)
			{
				mBatchModified = true;
				return;
			}
			Modifiled?.Invoke(this, e);
		}

		private void BeginBatch()
		{
			mBatch++;
		}

		private void EndBatch()
		{
			// Only the outermost end raises the event, so an empty AddRange raises nothing.
			if (--mBatch == 0 && mBatchModified)
			{
				mBatchModified = false;
				OnModifiled(EventArgs.Empty);
			}
		}

		public void Insert(int index, T item)
		{
			// List.Insert throws for an index outside 0..Count before any event is raised.
			mItems.Insert(index, item);
			ItemInserted?.Invoke(this, new ContainerCollectionItemEventArgs<T>(item));
			OnModifiled(EventArgs.Empty);
		}

		public void Add(T item)
		{
			Insert(mItems.Count, item);
		}

		public void RemoveAt(int index)
		{
			T item = mItems[index];
			ItemRemoving?.Invoke(this, new ContainerCollectionItemEventArgs<T>(item));
			mItems.RemoveAt(mItems.IndexOf(item));
			ItemRemoved?.Invoke(this, new ContainerCollectionItemEventArgs<T>(item));
			OnModifiled(EventArgs.Empty);
		}

		public bool Remove(T item)
		{
			int index = mItems.IndexOf(item);
			if (index < 0)
			{
				return false;
			}
			RemoveAt(index);
			return true;
		}

		public bool RemoveIfExists(T item)
		{
			return Remove(item);
		}

		public void Clear()
		{
			BeginBatch();
			while (mItems.Count > 0)
			{
				// Removes from the end, so each item gets its own removal events while the
				// remaining items keep their indexes.
				RemoveAt(mItems.Count - 1);
			}
			EndBatch();
		}

		public void AddRange(IEnumerable<T> items)
		{
			BeginBatch();
			// The input is copied first, so a caller can pass this collection itself without it
			// changing during enumeration.
			foreach (T item in new List<T>(items))
			{
				Add(item);
			}
			EndBatch();
		}

		public void RemoveRange(IEnumerable<T> items)
		{
			BeginBatch();
			foreach (T item in new List<T>(items))
			{
				Remove(item);
			}
			EndBatch();
		}

		public void ClearAddRange(IEnumerable<T> items)
		{
			// The items are copied before Clear, so a sequence that reads from this collection
			// still yields its old items.
			List<T> list = new List<T>(items);
			BeginBatch();
			Clear();
			AddRange(list);
			EndBatch();
		}

		/// <summary>Makes the collection hold the given items in the given order: removes the others, adds the new ones.</summary>
		public void Exchange(IEnumerable<T> items)
		{
			List<T> list = new List<T>(items);
			BeginBatch();
			// Iterates over a snapshot because Remove changes mItems.
			foreach (T item in mItems.ToArray())
			{
				if (!list.Contains(item))
				{
					Remove(item);
				}
			}
			foreach (T item in list)
			{
				if (!mItems.Contains(item))
				{
					Add(item);
				}
			}
			// After the removals and additions the held items are the wanted ones, and this call
			// fixes their order. For example, held [A,B] and wanted [C,B]: A is removed, C is
			// added to give [B,C], then the list is reordered to [C,B].
			OrderedExchange(list);
			EndBatch();
		}

		/// <summary>Reorders the held items to the order of the given ones (items not held are ignored).</summary>
		public void OrderedExchange(IEnumerable<T> items)
		{
			// Given items that are not held are skipped, and held items that are not given keep
			// their order at the end. For example, held [A,B,C] and given [C,X] gives [C,A,B].
			List<T> order = new List<T>();
			List<T> rest = new List<T>(mItems);
			foreach (T item in items)
			{
				if (rest.Remove(item))
				{
					order.Add(item);
				}
			}
			foreach (T item in rest)
			{
				order.Add(item);
			}
			bool changed = false;
			for (int i = 0; i < order.Count; i++)
			{
				// Compares position by position. Only a real difference clears and refills the
				// list and raises Reordered and Modifiled.
				changed |= !EqualityComparer<T>.Default.Equals(order[i], mItems[i]);
			}
			if (changed)
			{
				mItems.Clear();
				mItems.AddRange(order);
				Reordered?.Invoke(this, EventArgs.Empty);
				OnModifiled(EventArgs.Empty);
			}
		}

		/// <summary>Puts newItem at the place of oldItem.</summary>
		public void ExchangeItem(T oldItem, T newItem)
		{
			int index = mItems.IndexOf(oldItem);
			// An oldItem that is not held leaves the collection unchanged and raises nothing.
			if (index < 0)
			{
				return;
			}
			BeginBatch();
			RemoveAt(index);
			Insert(index, newItem);
			EndBatch();
		}

		public int IndexOf(T item)
		{
			return mItems.IndexOf(item);
		}

		public bool Contains(T item)
		{
			return mItems.Contains(item);
		}

		public T Find(Predicate<T> match)
		{
			return mItems.Find(match);
		}

		public void ForEach(Action<T> action)
		{
			// Runs the action over a snapshot, so the action may change the collection.
			Array.ForEach(mItems.ToArray(), action);
		}

		public T[] ToArray()
		{
			return mItems.ToArray();
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			mItems.CopyTo(array, arrayIndex);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return mItems.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return mItems.GetEnumerator();
		}

		bool ICollection<T>.IsReadOnly => false;

		bool IList.IsReadOnly => false;

		bool IList.IsFixedSize => false;

		bool ICollection.IsSynchronized => false;

		object ICollection.SyncRoot => ((ICollection)mItems).SyncRoot;

		object IList.this[int index]
		{
			get { return this[index]; }
			set { this[index] = (T)value; }
		}

		int IList.Add(object value)
		{
			Add((T)value);
			// Reports the last position as the new item's index.
			return mItems.Count - 1;
		}

		/// <summary>
		/// A value of another type is reported as absent rather than cast.
		/// </summary>
		bool IList.Contains(object value) => value is T && Contains((T)value);

		int IList.IndexOf(object value) => value is T ? IndexOf((T)value) : -1;

		void IList.Insert(int index, object value) => Insert(index, (T)value);

		void IList.Remove(object value)
		{
			if (value is T)
			{
				Remove((T)value);
			}
		}

		void ICollection.CopyTo(Array array, int index) => ((ICollection)mItems).CopyTo(array, index);
	}
}
