/*
 * Keeps a point expressed in two coordinate spaces, base and derived, in step by scaling each axis
 * by derived size over base size. Setting a coordinate on either side recomputes the other.
 * Changing a size recomputes that axis's factor and then the coordinate on the side opposite the
 * size, so the value just edited stays put. Every change is announced through PropertyChanged for
 * bindings.
 */
using System.ComponentModel;

namespace com.dorrolix.framework {
	public class CoordinateTransformSet: INotifyPropertyChanged {

		private double baseX;
		private double baseY;
		private double derivedX;
		private double derivedY;

		private double baseHeight, baseWidth;
		private double derivedHeight, derivedWidth;

		/// <summary>
		/// Base fields are assigned first because the derived-size setters divide by them; those
		/// setters then compute the factors and the derived X and Y.
		/// </summary>
		public CoordinateTransformSet(double baseX, double baseY, double baseWidth, double baseHeight
			, double derivedWidth, double derivedHeight) {
			this.baseX = baseX;
			this.baseY = baseY;
			this.baseWidth = baseWidth;
			this.baseHeight = baseHeight;
			this.DerivedWidth = derivedWidth;
			this.DerivedHeight = derivedHeight;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public double BaseX {
			get {
				return baseX;
			}
			set {
				if(baseX == value) {
					return;
				}
				baseX = value;
				OnPropertyChanged(PropertyChangedArgs.BaseX);
				// Example: base width 100 and derived width 200 give a width factor of 2, so BaseX
				// 10 makes DerivedX 20; the inverse, DerivedX 50, sets BaseX to 25.
				RecalculateDerivedX();
			}
		}
		public double BaseY {
			get {
				return baseY;
			}
			set {
				if(baseY == value) {
					return;
				}
				baseY = value;
				OnPropertyChanged(PropertyChangedArgs.BaseY);
				RecalculateDerivedY();
			}
		}
		public double DerivedX {
			get {
				return derivedX;
			}
			set {
				if(derivedX == value) {
					return;
				}
				derivedX = value;
				OnPropertyChanged(PropertyChangedArgs.DerivedX);
				RecalculateBaseX();
			}
		}
		public double DerivedY {
			get {
				return derivedY;
			}
			set {
				if(derivedY == value) {
					return;
				}
				derivedY = value;
				OnPropertyChanged(PropertyChangedArgs.DerivedY);
				RecalculateBaseY();
			}
		}
		public double BaseHeight {
			get {
				return baseHeight;
			}
			set {
				if (baseHeight == value) {
					return;
				}
				baseHeight = value;
				OnPropertyChanged(PropertyChangedArgs.BaseHeight);
				// The factor must change before the recompute; derived Y is held and base Y
				// follows the new scale.
				HeightFactor = DerivedHeight / BaseHeight;
				RecalculateBaseY();
			}
		}
		public double BaseWidth {
			get {
				return baseWidth;
			}
			set {
				if (baseWidth == value) {
					return;
				}
				baseWidth = value;
				OnPropertyChanged(PropertyChangedArgs.BaseWidth);
				WidthFactor = DerivedWidth / BaseWidth;
				RecalculateBaseX();
			}
		}
		public double DerivedHeight {
			get {
				return derivedHeight;
			}
			set {
				if (derivedHeight == value) {
					return;
				}
				derivedHeight = value;
				OnPropertyChanged(PropertyChangedArgs.DerivedHeight);
				HeightFactor = DerivedHeight / BaseHeight;
				RecalculateDerivedY();
			}
		}
		public double DerivedWidth {
			get {
				return derivedWidth;
			}
			set {
				if (derivedWidth == value) {
					return;
				}
				derivedWidth = value;
				OnPropertyChanged(PropertyChangedArgs.DerivedWidth);
				WidthFactor = DerivedWidth / BaseWidth;
				RecalculateDerivedX();
			}
		}

		/// <summary>
		/// Scale per axis, derived over base; 1.0 makes both spaces match until sizes are set.
		/// </summary>
		protected double HeightFactor = 1.0d;
		protected double WidthFactor = 1.0d;

		/// <summary>
		/// Writes the backing field rather than the property so the recompute does not re-enter a
		/// setter and bounce back; it raises the change notification itself.
		/// </summary>
		protected void RecalculateBaseX() {
			baseX = DerivedX/WidthFactor;
			OnPropertyChanged(PropertyChangedArgs.BaseX);
		}

		protected void RecalculateBaseY() {
			baseY = DerivedY / HeightFactor;
			OnPropertyChanged(PropertyChangedArgs.BaseY);
		}

		protected void RecalculateDerivedX() {
			derivedX = BaseX * WidthFactor;
			OnPropertyChanged(PropertyChangedArgs.DerivedX);
		}

		protected void RecalculateDerivedY() {
			derivedY = BaseY * HeightFactor;
			OnPropertyChanged(PropertyChangedArgs.DerivedY);
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if(handler != null) {
				handler.Invoke(this, eventArgs);
			}
		}
	}
}
