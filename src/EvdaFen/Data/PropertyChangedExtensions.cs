using System.ComponentModel;

namespace EvdaFen.Data
{
	public static class PropertyChangedExtensions
	{
		/// <summary>
		/// Raises the handler, when there is one, with the sender and the property's name.
		/// </summary>
		public static void RaisePropertyChanged(this INotifyPropertyChanged sender, string propertyName, PropertyChangedEventHandler handler)
		{
			if (handler != null)
				handler(sender, new PropertyChangedEventArgs(propertyName));
		}
	}
}
