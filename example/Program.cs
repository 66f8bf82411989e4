using System;

namespace com.dorrolix.framework.example {
	public static class Program {
		public static void Main() {
			// A plotted series, as a chart's column header would show it.
			DataSeries series = new DataSeries("Voltage", "volt", "V");
			DateTime start = new DateTime(2026, 12, 14, 9, 0, 0);
			for(int i = 0; i < 3; i++) {
				series.DataCollection.Add(new DataPoint(i, i * 10, start.AddSeconds(i), i * 1.5));
			}
			series.Recalculate(0, 3);
			Console.WriteLine($"{series.HeaderName}: {series} from {series.Minimum} to {series.Maximum}");
			series.ActiveUnits = new Units("millivolt", "mV");
			Console.WriteLine($"after the unit change: {series.HeaderName}");

			// A point's view model tells a bound view which values changed.
			DataPointViewModel point = new DataPointViewModel("Probe", series.ActiveUnits);
			point.PropertyChanged += (s, e) => Console.WriteLine($"changed: {e.PropertyName}");
			point.UpdatePointData(1, 20, start, 250);
			point.UpdatePointData(1, 30, start, 375);
			Console.WriteLine($"point: {point}");

			// A point on a 200x150 plot mapped onto an 800x600 canvas and back.
			CoordinateTransformSet transform = new CoordinateTransformSet(50, 30, 200, 150, 800, 600);
			Console.WriteLine($"base ({transform.BaseX},{transform.BaseY}) -> derived ({transform.DerivedX},{transform.DerivedY})");
			transform.DerivedX = 400;
			transform.DerivedY = 300;
			Console.WriteLine($"derived ({transform.DerivedX},{transform.DerivedY}) -> base ({transform.BaseX},{transform.BaseY})");

			// A command as a button would run it.
			RelayCommand clear = new RelayCommand(p => series.DataCollection.Clear(), p => series.DataCollection.Count > 0);
			Console.WriteLine($"can clear: {clear.CanExecute(null)}");
			clear.Execute(null);
			Console.WriteLine($"after clear: {series}, can clear: {clear.CanExecute(null)}");
		}
	}
}
