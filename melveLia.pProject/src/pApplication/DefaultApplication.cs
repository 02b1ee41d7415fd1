/*
 * Maps each registered type to one object and returns that object on lookup. Dispose releases
 * every disposable entry, and after it any add or lookup throws ObjectDisposedException.
 */
using System.Collections.Generic;

namespace melveLia.pApplication  {
	public class DefaultApplication: System.IDisposable, IApplication {
		private Dictionary<System.Type, object> Interfaces = null;
		public DefaultApplication() {
			Interfaces = new Dictionary<System.Type, object>();
		}

		#region IDisposable Members
		/// <summary>
		/// A second call does nothing, because Interfaces is already null.
		/// </summary>
		public void Dispose() {
			// Dispose of interfaces.
			if (Interfaces != null) {
				foreach (KeyValuePair<System.Type, object> pair in Interfaces) {
					// An object registered under two types is disposed once for each registration.
					if (pair.Value is System.IDisposable) {
						((System.IDisposable) pair.Value).Dispose();
					}
				}
				Interfaces.Clear();
				Interfaces = null;
			}
		}

		#endregion

		public void AddInterface(System.Type type, object ifc){
			if (Interfaces == null) {
				throw new System.ObjectDisposedException("DefaultApplication");
			}
			if (type==null) {
				throw new System.NullReferenceException("type");
			}
			if (ifc==null) {
				throw new System.NullReferenceException("ifc");
			}
			// A duplicate type is rejected, not overwritten, so the first registration stays.
			if (Interfaces.ContainsKey(type)) {
				throw new System.Exception("Interface already registered: "+type.ToString());
			}
			Interfaces.Add(type, ifc);
		}

		/// <summary>
		/// Returns the interface instance for the given type.
		/// </summary>
		/// <returns>Returns the interface instance</returns>
		public object GetObject(System.Type objectType) {
			if (Interfaces==null) {
				throw new System.ObjectDisposedException("DefaultApplication");
			}
			// An unregistered type yields null, not an exception.
			if (!Interfaces.ContainsKey(objectType)) {
				return null;
			}
			return Interfaces[objectType];
		}
	}
}
