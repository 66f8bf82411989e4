/*
 * Fourteen shared PropertyChangedEventArgs instances, one per property name raised by the
 * coordinate transform and the data-point view model, so raising an event passes a ready-made
 * argument instead of allocating a new one. Each name comes from nameof on the owning property, so
 * renaming that property changes the string at compile time, and removing the property stops the
 * build. An argument carries only the name string, so it fits any sender that has a property of
 * that name.
 */
using System.ComponentModel;

namespace com.dorrolix.framework {
	/// <summary>
	/// One shared event argument per notifying property, each carrying that property's name.
	/// </summary>
	public static class PropertyChangedArgs {
		/// <summary>
		/// Each instance is built once, when the class is first used, and every raise shares it; no
		/// listener gets a fresh object.
		/// </summary>
		public static readonly PropertyChangedEventArgs BaseX = new PropertyChangedEventArgs(nameof(CoordinateTransformSet.BaseX));
		public static readonly PropertyChangedEventArgs BaseY = new PropertyChangedEventArgs(nameof(CoordinateTransformSet.BaseY));
		public static readonly PropertyChangedEventArgs DerivedX = new PropertyChangedEventArgs(nameof(CoordinateTransformSet.DerivedX));
		public static readonly PropertyChangedEventArgs DerivedY = new PropertyChangedEventArgs(nameof(CoordinateTransformSet.DerivedY));
		public static readonly PropertyChangedEventArgs BaseHeight = new PropertyChangedEventArgs(nameof(CoordinateTransformSet.BaseHeight));
		public static readonly PropertyChangedEventArgs BaseWidth = new PropertyChangedEventArgs(nameof(CoordinateTransformSet.BaseWidth));
		public static readonly PropertyChangedEventArgs DerivedHeight = new PropertyChangedEventArgs(nameof(CoordinateTransformSet.DerivedHeight));
		public static readonly PropertyChangedEventArgs DerivedWidth = new PropertyChangedEventArgs(nameof(CoordinateTransformSet.DerivedWidth));
		/// <summary>
		/// Name and ActiveUnits take their text from DataPointViewModel, and listeners compare only
		/// PropertyName.
		/// </summary>
		public static readonly PropertyChangedEventArgs Name = new PropertyChangedEventArgs(nameof(DataPointViewModel.Name));
		public static readonly PropertyChangedEventArgs ActiveUnits = new PropertyChangedEventArgs(nameof(DataPointViewModel.ActiveUnits));
		public static readonly PropertyChangedEventArgs XRawValue = new PropertyChangedEventArgs(nameof(DataPointViewModel.XRawValue));
		public static readonly PropertyChangedEventArgs YRawValue = new PropertyChangedEventArgs(nameof(DataPointViewModel.YRawValue));
		public static readonly PropertyChangedEventArgs XCalibratedValue = new PropertyChangedEventArgs(nameof(DataPointViewModel.XCalibratedValue));
		public static readonly PropertyChangedEventArgs YCalibratedValue = new PropertyChangedEventArgs(nameof(DataPointViewModel.YCalibratedValue));
	}
}
