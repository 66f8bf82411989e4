/*
 * Binding-facing version of a data point that also carries a name and the active units. Every
 * setter returns early when the value is unchanged, so PropertyChanged fires only on real changes.
 * The constructor sets only name and units; UpdatePointData fills in the four readings afterwards.
 */
using System;
using System.ComponentModel;

namespace com.dorrolix.framework {
	public class DataPointViewModel : INotifyPropertyChanged {

		private string name;
		private Units activeUnits;
		private double xRawValue;
		private double yRawValue;
		private DateTime xCalibratedValue;
		private double yCalibratedValue;

		public DataPointViewModel(string name, Units activeUnits) {
			Name = name;
			ActiveUnits = activeUnits;
		}

		public string Name {
			get {
				return name;
			}
			set {
				// Ordinal comparison; two nulls count as equal, so assigning null to an unset name
				// raises nothing.
				if(String.Equals(name, value, StringComparison.Ordinal)) {
					return;
				}
				name = value;
				OnPropertyChanged(PropertyChangedArgs.Name);
			}
		}
		public Units ActiveUnits {
			get {
				return activeUnits;
			}
			set {
				// Units does not override Equals, so this is a reference check: a new Units with
				// the same name and abbreviation still counts as a change.
				if(object.Equals(activeUnits, value)) {
					return;
				}
				activeUnits = value;
				OnPropertyChanged(PropertyChangedArgs.ActiveUnits);
			}
		}
		public double XRawValue {
			get {
				return xRawValue;
			}
			set {
				if(xRawValue == value) {
					return;
				}
				xRawValue = value;
				OnPropertyChanged(PropertyChangedArgs.XRawValue);
			}
		}
		public double YRawValue {
			get {
				return yRawValue;
			}
			set {
				if(yRawValue == value) {
					return;
				}
				yRawValue = value;
				OnPropertyChanged(PropertyChangedArgs.YRawValue);
			}
		}
		public DateTime XCalibratedValue {
			get {
				return xCalibratedValue;
			}
			set {
				if(DateTime.Equals(xCalibratedValue, value)) {
					return;
				}
				xCalibratedValue = value;
				OnPropertyChanged(PropertyChangedArgs.XCalibratedValue);
			}
		}
		public double YCalibratedValue {
			get {
				return yCalibratedValue;
			}
			set {
				if(yCalibratedValue == value) {
					return;
				}
				yCalibratedValue = value;
				OnPropertyChanged(PropertyChangedArgs.YCalibratedValue);
			}
		}

		/// <summary>
		/// Each assignment goes through its setter, so only readings that differ raise
		/// notifications, in this order.
		/// </summary>
		public void UpdatePointData(double xRawValue, double yRawValue, DateTime xCalibratedValue, double yCalibratedValue) {
			this.XRawValue = xRawValue;
			this.YRawValue = yRawValue;
			this.XCalibratedValue = xCalibratedValue;
			this.YCalibratedValue = yCalibratedValue;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Copying the delegate first means an unsubscribe between the check and the call cannot
		/// leave a null to invoke.
		/// </summary>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if(handler != null) {
				handler.Invoke(this, eventArgs);
			}
		}

		public override string ToString() {
			return $"VM({XCalibratedValue.TimeOfDay},{YCalibratedValue} {ActiveUnits.Abbreviation})";
		}
	}
}
