using System.Collections.ObjectModel;

namespace com.dorrolix.framework {
	/// <summary>
	/// Plain holder with no change notification; only DataCollection reports changes, through its
	/// own collection events.
	/// </summary>
	public class DataSeries {
		public DataSeries(string name, string unitName, string unitAbbrev) {
			Name = name;
			ActiveUnits = new Units(unitName, unitAbbrev);
			DataCollection = new ObservableCollection<DataPoint>();
		}
		public string Name { get; set; }
		public ObservableCollection<DataPoint> DataCollection { get; set; }
		public double Maximum { get; set; }
		public double Minimum { get; set; }
		public Units ActiveUnits { get; set; }

		// Dirty hack to watch for changes to the ActiveUnits value and report it to the Column Header Template
		// Cannot set up a watch on ActiveUnits unless I want to replicate a ton of code from INotifyPropertyChanged
		// So: every time ActiveUnits changes, look at the current property set and use that
		public string HeaderName {
			get {
				return Name + " (" + ActiveUnits.Abbreviation + ")";
			}
			set { }
		}
		/// <summary>
		/// Only stores the bounds and does not scan DataCollection; both bounds stay 0 until this
		/// is called.
		/// </summary>
		public void Recalculate(double min, double max) {
			Minimum = min;
			Maximum = max;
		}

		public override string ToString() {
			return $"{Name} {ActiveUnits.Abbreviation} - {DataCollection.Count} pts";
		}
	}
}
