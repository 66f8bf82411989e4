/*
 * Holds one sample as raw X and Y numbers plus calibrated values, the calibrated X being a
 * timestamp; ToString shows only its time of day and calibrated Y.
 */
using System;

namespace com.dorrolix.framework {
	public class DataPoint {
		public DataPoint(double xRawValue, double yRawValue, DateTime xCalibratedValue, double yCalibratedValue) {
			this.XRawValue = xRawValue;
			this.YRawValue = yRawValue;
			this.XCalibratedValue = xCalibratedValue;
			this.YCalibratedValue = yCalibratedValue;
		}
		public double XRawValue { get; set; }
		public double YRawValue { get; set; }
		public DateTime XCalibratedValue { get; set; }
		public double YCalibratedValue { get; set; }

		public override string ToString() {
			return $"({XCalibratedValue.TimeOfDay},{YCalibratedValue})";
		}
	}
}
