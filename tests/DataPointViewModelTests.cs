/*
 * Checks that UpdatePointData raises a notification only for values that changed, raw values
 * before calibrated ones.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace com.dorrolix.framework {
	public class DataPointViewModelTests {
		[Fact]
		public void UpdatePointDataRaisesOnlyChangedValuesInOrder() {
			DataPointViewModel vm = new DataPointViewModel("Probe", new Units("millivolt", "mV"));
			List<string> names = new List<string>();
			vm.PropertyChanged += (s, e) => names.Add(e.PropertyName);
			DateTime time = new DateTime(2026, 1, 2, 12, 30, 0);
			// All four values differ from their starting values, so all four are raised.
			vm.UpdatePointData(1, 2, time, 5);
			Assert.Equal(new[] { "XRawValue", "YRawValue", "XCalibratedValue", "YCalibratedValue" }, names);
			names.Clear();
			// Only the Y pair changes.
			vm.UpdatePointData(1, 3, time, 6);
			Assert.Equal(new[] { "YRawValue", "YCalibratedValue" }, names);
			Assert.Equal("VM(12:30:00,6 mV)", vm.ToString());
		}
	}
}
