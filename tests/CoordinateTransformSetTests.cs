/*
 * Checks the coordinate transform: points mapped from base space to derived space and back,
 * resizing one space moving only the other space's coordinate, and the notifications each setter
 * raises.
 */
using System.Collections.Generic;
using Xunit;

namespace com.dorrolix.framework {
	public class CoordinateTransformSetTests {
		private static CoordinateTransformSet Make() {
			// The scales are 800/200 = 4 across and 300/100 = 3 down, so base (50,10) shows at
			// derived (200,30).
			return new CoordinateTransformSet(50, 10, 200, 100, 800, 300);
		}

		[Fact]
		public void MapsBetweenSpacesBothWays() {
			CoordinateTransformSet t = Make();
			Assert.Equal(200, t.DerivedX);
			Assert.Equal(30, t.DerivedY);
			// Mapping back divides by the scales: 400/4 = 100 and 60/3 = 20.
			t.DerivedX = 400;
			t.DerivedY = 60;
			Assert.Equal(100, t.BaseX);
			Assert.Equal(20, t.BaseY);
			t.BaseX = 25;
			t.BaseY = 5;
			Assert.Equal(100, t.DerivedX);
			Assert.Equal(15, t.DerivedY);
		}

		[Fact]
		public void BaseSizeKeepsDerivedAndDerivedSizeKeepsBase() {
			CoordinateTransformSet t = Make();
			// Derived stays at (200,30) while base is recomputed: 200*400/800 = 100 and 30*50/300
			// = 5.
			t.BaseWidth = 400;
			t.BaseHeight = 50;
			Assert.Equal(200, t.DerivedX);
			Assert.Equal(30, t.DerivedY);
			Assert.Equal(100, t.BaseX);
			Assert.Equal(5, t.BaseY);
			// Base now stays at (100,5): 100*1600/400 = 400 and 5*600/50 = 60.
			t.DerivedWidth = 1600;
			t.DerivedHeight = 600;
			Assert.Equal(100, t.BaseX);
			Assert.Equal(5, t.BaseY);
			Assert.Equal(400, t.DerivedX);
			Assert.Equal(60, t.DerivedY);
		}

		[Fact]
		public void EachSetterRaisesItsNameAndItsCounterpartOnlyOnChange() {
			CoordinateTransformSet t = Make();
			List<string> names = new List<string>();
			t.PropertyChanged += (s, e) => names.Add(e.PropertyName);
			t.BaseX = 1;
			t.BaseY = 2;
			t.DerivedX = 3;
			t.DerivedY = 4;
			t.BaseHeight = 5;
			t.BaseWidth = 6;
			t.DerivedHeight = 7;
			t.DerivedWidth = 8;
			// Setting the current value raises nothing, so these four lines add no names.
			t.BaseX = t.BaseX;
			t.DerivedY = t.DerivedY;
			t.BaseHeight = 5;
			t.DerivedWidth = 8;
			// A bound view of the counterpart coordinate is told of its new value too.
			Assert.Equal(new[] { "BaseX", "DerivedX", "BaseY", "DerivedY", "DerivedX", "BaseX", "DerivedY", "BaseY"
				, "BaseHeight", "BaseY", "BaseWidth", "BaseX", "DerivedHeight", "DerivedY", "DerivedWidth", "DerivedX" }, names);
		}
	}
}
