/*
 * Pairs a unit's full name with its abbreviation; ToString gives the name, or empty when null.
 */
namespace com.dorrolix.framework {
	public class Units {
		public Units(string unitName, string unitAbbrev) {
			UnitName = unitName;
			Abbreviation = unitAbbrev;
		}

		public string UnitName { get; set; }
		public string Abbreviation { get; set; }

		public override string ToString() {
			return UnitName ?? "";
		}
	}
}
