using System;
using System.ComponentModel;

namespace Nordazo.Mvvm
{
	/// <summary>
	/// This class provides an implementation of INotifyPropertyChanged supporting property changed
	/// notification and support for INotifyPropertyChanged(String.Empty) to indicate that all
	/// properties on the object changed.  This class can be used as is or extended to create a 
	/// custom implementation.
	/// </summary>
	/// <remarks>
	/// BindableBase provides a simple starting point for eased implementation as it performs the 
	/// standard dirty-checking and property setting infrastructure required. 
	/// </remarks>
	/// <example>
	/// This example provided is a simple BindableBase implementation of a user object.The User class 
	/// should implement the following properties: ID, FriendlyName, and IsDisabled.
	/// This small example demonstrates some of the property changed notification, as well as how to have 
	/// a dependent property raise property changes as well. (In this example, the FullName could be changed
	/// by changing the correct settable properties or when the FriendlyName changes, it will raise a property
	/// change for FullName as well as FriendlyName.)
	/// 
	/// public class User : BindableBase
	/// {
	///     private Int32 _id;
	/// 	private String _friendlyName;
	/// 	private Boolean _isDisabled;
	/// 	
	///     public Int32 ID
	///     {
	///         get { return _id; }
	///         set { SetProperty(ref _id, value, "ID"); }
	///     }
	/// 
	/// 	public String FriendlyName
	/// 	{
	/// 		get { return _friendlyName; }
	/// 		set { SetProperty(ref _friendlyName, value, () => NotifyPropertyChanged("FullName"), "FriendlyName"); }
	/// 	}
	///  
	///     public Boolean IsDisabled
	/// 	{
	/// 		get { return _isDisabled; }
	/// 		set { SetProperty(ref _isDisabled, value, "IsDisabled"); }
	/// 	}
	/// 
	///     public String FullName
	/// 	{
	/// 		get 
	/// 		{ 
	/// 			return _friendlyName + " (" + _id + ")"; 
	/// 		}
	/// 	}
	/// }
	/// </example>
	public abstract class BindableBase : INotifyPropertyChanged
	{
		/// <summary>
		/// Multicast event for property change notifications.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged = delegate { };
		
		/// <summary>
		/// Checks if a property already matches a desired value.  Sets the property and
		/// notifies listeners only when necessary.
		/// </summary>
		/// <typeparam name="T">Type of the property.</typeparam>
		/// <param name="member">Reference to a property with both getter and setter.</param>
		/// <param name="value">Desired value for the property.</param>
		/// <param name="propertyName">Name of the property used to notify listeners.</param>
		/// <returns>True if the value was changed, false if the existing value matched the
		/// desired value.</returns>
		protected virtual Boolean SetProperty<T>(ref T member, T value, String propertyName)
		{
			if(Object.Equals(member, value))
			{
				return false;
			}
			
			member = value;
			// The event starts with an empty delegate and this class never clears it, so it can be
			// invoked without a null check. Handlers run synchronously here; if one throws, the
			// field already holds the new value.
			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			
			return true;
		}

		/// <summary>
		/// Checks if a property already matches a desired value.  Sets the property and
		/// notifies listeners only when necessary.
		/// </summary>
		/// <typeparam name="T">Type of the property.</typeparam>
		/// <param name="member">Reference to a property with both getter and setter.</param>
		/// <param name="value">Desired value for the property.</param>
		/// <param name="onChanged">Action that is called after the property value has been changed.</param>
		/// <param name="propertyName">Name of the property used to notify listeners.</param>
		/// <returns>True if the value was changed, false if the existing value matched the
		/// desired value.</returns>
		protected virtual Boolean SetProperty<T>(ref T member, T value, Action onChanged, String propertyName)
		{
			// Object.Equals also covers null on either side, so going from null to null counts as
			// unchanged. Equality uses the type's Equals override, so a different instance that
			// compares equal raises no notification.
			if(Object.Equals(member, value))
			{
				return false;
			}
			
			// The field is set before onChanged runs and before listeners are told, so both read
			// the new value through the getter.
			member = value;
			
			if(onChanged != null)
			{
				// This runs before this property's own notification, so any dependent notification
				// it raises reaches listeners first. If it throws, the field keeps the new value
				// and no notification for this property is sent.
				onChanged();
			}
			
			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			
			return true;
		}
		
		/// <summary>
		/// Notifies listeners that a field changed.
		/// </summary>
		/// <param name="propertyName">Name of the property used to notify listeners.</param>
		protected virtual void NotifyPropertyChanged(String propertyName)
		{
			this.NotifyPropertyChanged(this, propertyName);
		}
		
		/// <summary>
		/// Notifies listeners that a field changed.
		/// </summary>
		/// <param name="sender">The raising object.</param>
		/// <param name="propertyName">Name of the property used to notify listeners.</param>
		protected virtual void NotifyPropertyChanged(Object sender, String propertyName)
		{
			// The sender may be another object, so a notification can be raised on behalf of a
			// wrapped or child object.
			this.PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
		}
	}
}
