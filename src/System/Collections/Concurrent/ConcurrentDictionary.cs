using System.Threading;
using System;
using System.Collections.Generic;

namespace System.Collections.Concurrent
{

	// Thread safe dictionary for C# 5 support
	class ConcurrentDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
	{
		/// <summary>
		/// Every access goes through this instance's rwl, which lets the thread that holds it take it
		/// again, e.g. TryGetValue inside a foreach.
		/// </summary>
		Dictionary<TKey, TValue> internalDict = new Dictionary<TKey, TValue>();



		public ConcurrentDictionary(){}


		//-----------------
		public bool TryGetValue(TKey key, out TValue value){

			// An ApplicationException from locking is reported as a miss: false with a default
			// value.
			try {
				rwl.EnterReadLock ();
				try {
					return internalDict.TryGetValue (key, out value);
				} finally {
					rwl.ExitReadLock ();
				}
			} catch (ApplicationException) {
				value = default(TValue);
				return false;
			}


		}

		//-----------------
		public bool TryAdd(TKey key, TValue value){

			// A key that is already present is left unchanged and gives false. An
			// ApplicationException from locking also gives false.
			try {
				rwl.EnterWriteLock ();
				try {
					if (internalDict.ContainsKey (key)) {
						return false;
					}
					internalDict.Add (key, value);
					return true;
				} finally {
					rwl.ExitWriteLock ();
				}

			} catch (ApplicationException) {


				return false;
			}


		}


		//-----------------
		private ReaderWriterLockSlim rwl = new ReaderWriterLockSlim (LockRecursionPolicy.SupportsRecursion);
		/// <summary>
		/// Holds the write lock until the enumeration ends or is disposed, which blocks TryGetValue
		/// and TryAdd from other threads meanwhile.
		/// </summary>
		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{

			try{
				rwl.EnterWriteLock();
				foreach(TKey key in internalDict.Keys) {
					yield return new KeyValuePair<TKey, TValue>(key,internalDict[key]);
				}
			}finally{
				rwl.ExitWriteLock();
			}


		}


		/// <summary>
		/// Unlike the generic enumerator, this one takes no lock.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator ()
		{
			return (System.Collections.IEnumerator)internalDict.GetEnumerator ();
		}
	}
}
