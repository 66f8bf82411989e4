/*
 * Binding converter that maps an enum's numeric value to the array entry at that position, and
 * back from a string to the enum whose value is that string's position. It relies on array order
 * matching the enum's numbers.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace com.dorrolix.framework {
	public class EnumArrayConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// Example: parameter {"Low","High"} and a value whose number is 1 returns "High"; 2 or
			// -1 throws.
			int index = (int)value;
			if(parameter is Array) {
				Array a = parameter as Array;
				if(index < a.Length && index >= 0) {
					return a.GetValue(index);
				} else {
					throw new IndexOutOfRangeException($"Value {value} was out of range of the list: {a}");
				}
			} else {
				throw new NotImplementedException($"Parameter type {parameter.GetType()} not implemented");
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			string matchval = "";
			if(value is string) {
				matchval = (string)value;
			} else {
				throw new NotImplementedException($"Value type {value.GetType()} not implemented");
			}
			if(parameter is Array) {
				Array a = parameter as Array;
				int indexval = -1;
				for(int i = 0; i < a.Length; i++) {
					// Only the first equal entry is used; with no match the index stays -1 and
					// still goes on to the IsDefined check.
					if(a.GetValue(i).Equals(matchval)) {
						indexval = i;
						break;
					}
				}
				if (targetType.IsEnum) {
					if (Enum.IsDefined(targetType, indexval)) {
						return Enum.ToObject(targetType, indexval);
					} else {
						throw new IndexOutOfRangeException($"Index {indexval} of Value \"{value}\" out of range of TargetType {targetType}");
					}
				} else {
					throw new NotImplementedException($"TargetType type {targetType.GetType()} not implemented");
				}
			} else {
				throw new NotImplementedException($"Parameter type {parameter.GetType()} not implemented");
			}
		}

	}
}
