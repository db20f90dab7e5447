/*
 * Keeps one provider object per Type in a dictionary and exposes it through IServiceProvider.
 * Registering a second provider for the same type throws, and looking up an unregistered type
 * throws instead of returning null. GetServices returns the live dictionary, so changes made
 * through it change the container.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
namespace ValdaLor
{
	/// <summary>
	/// This class stores the object instance in association
	/// with a particular type descriptor.
	/// </summary>
	public class YServiceContainer : System.IServiceProvider, System.IDisposable
	{
        //making a dictionary because we need a key, value pair
		private System.Collections.Generic.Dictionary<Type, Object> services = new System.Collections.Generic.Dictionary<Type, Object>();

        public YServiceContainer()
        {
        }

		public void AddService(Type Service, Object Provider)
		{
			if (services.ContainsKey(Service)) throw new System.Exception("The service container already has aservice provider of type"
			+ Service.Name);

			services.Add(Service, Provider);
		}

		/// <summary>
		/// Keys are scanned one by one with exact type equality, so a provider registered under an
		/// interface is found only when requested by that same interface.
		/// </summary>
		public Object GetService(Type Service)
		{
			//iterating the key and not value
			foreach (Type type in services.Keys)
				if (type == Service)
					return services[type]; 
			
			throw new System.Exception("The service container does not containservice provider of type "+Service.Name);
		}
        public T GetService<T>()
        {
            // GetService throws for a missing type, so default(T) comes back only when the stored
            // provider itself is null.
            object temp = GetService(typeof(T));
            if(temp !=null)
                return (T)temp;
            return default(T);
        }

		public void RemoveService(Type Service)
		{
			if (services.ContainsKey(Service)) services.Remove(Service);
		}

		public bool ContainsService(Type Service)
		{
			return services.ContainsKey(Service);
		}

		public System.Collections.Generic.Dictionary<Type, Object> GetServices()
		{
			return services;
		}
        #region Disposing
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (disposing)
                {
                }
            }
        }
        #endregion
	} ///////// End class			
} /////// End namespace
