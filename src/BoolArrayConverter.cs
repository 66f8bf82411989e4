/*
 * Binding converter that picks one of two items from an array passed as the converter parameter:
 * index 0 for false, index 1 for true. Any other value or parameter type throws, and converting
 * back is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace com.dorrolix.framework {
	public class BoolArrayConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			bool? boolval = value as bool?;
			if(boolval.HasValue) {
				if(parameter is Array) {
					Array a = parameter as Array;
					// Needs at least two entries; extra entries are ignored, so {"Off","On","x"}
					// with true still yields "On".
					if(a.Length > 1) {
						if(boolval.Value) {
							return a.GetValue(1);
						} else {
							return a.GetValue(0);
						}
					} else {
						throw new IndexOutOfRangeException($"Value {value} was out of range of the list: {a}");
					}
				} else {
					throw new NotImplementedException($"Parameter type {parameter.GetType()} not implemented");
				}
			} else {
				throw new NotImplementedException($"Value type {value.GetType()} not implemented");
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
