/*
 * Checks that the header follows the active units, that Recalculate stores the range, and that
 * adding a point raises CollectionChanged.
 */
using System;
using Xunit;

namespace com.dorrolix.framework {
	public class DataSeriesTests {
		[Fact]
		public void HeaderFollowsUnitsAndCollectionReportsAdds() {
			DataSeries series = new DataSeries("Voltage", "volt", "V");
			Assert.Equal("Voltage (V)", series.HeaderName);
			series.ActiveUnits = new Units("millivolt", "mV");
			Assert.Equal("Voltage (mV)", series.HeaderName);
			// The two arguments become Minimum and Maximum as passed.
			series.Recalculate(-1, 3);
			Assert.Equal(-1, series.Minimum);
			Assert.Equal(3, series.Maximum);
			int changes = 0;
			series.DataCollection.CollectionChanged += (s, e) => changes++;
			series.DataCollection.Add(new DataPoint(0, 1, DateTime.Today, 2));
			Assert.Equal(1, changes);
			// The text shows the name, the new unit symbol and the point count.
			Assert.Equal("Voltage mV - 1 pts", series.ToString());
		}
	}
}
