/*
 * Attached ActualHeight and ActualWidth properties that mirror an element's rendered size into a
 * two-way binding, since the element's own ActualHeight and ActualWidth are read-only. When the
 * attached value first changes, the change callback hooks the element's Loaded and SizeChanged
 * events. From then on those handlers write the real size back, and the binding carries it to its
 * source. A private flag property makes the hookup happen once per element.
 */
using System.Windows;
using System.Windows.Controls;

namespace com.dorrolix.framework {
	public static class FrameworkElementBinding {
		public static readonly DependencyProperty ActualHeightProperty =
			DependencyProperty.RegisterAttached(
				"ActualHeight",
				typeof(double), typeof(FrameworkElementBinding),
				new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				  OnActualHeightPropertyChanged));

		public static double GetActualHeight(DependencyObject depObj) {
			return (double)depObj.GetValue(ActualHeightProperty);
		}

		public static void SetActualHeight(DependencyObject depObj, double value) {
			depObj.SetValue(ActualHeightProperty, value);
		}

		private static void OnActualHeightPropertyChanged(
		  DependencyObject d,
		  DependencyPropertyChangedEventArgs e) {
			FrameworkElement frameworkElement = d as FrameworkElement;

			// Set on anything that is not a FrameworkElement, the value is stored but never
			// updated.
			if (frameworkElement == null) return;

			BindActualHeight(frameworkElement);
		}

		private static readonly DependencyProperty ActualHeightBindingProperty =
		  DependencyProperty.RegisterAttached(
			"ActualHeightBinding",
			typeof(bool?), typeof(FrameworkElementBinding));

		public static void BindActualHeight(FrameworkElement frameworkElement) {
			var IsBindingEngaged = frameworkElement.GetValue(ActualHeightBindingProperty);

			// Null means not yet hooked; any stored value, including the true set below, makes
			// later calls no-ops so handlers are not added twice.
			if (IsBindingEngaged != null) return;

			frameworkElement.SetValue(ActualHeightBindingProperty, true);

			frameworkElement.SizeChanged += (s, se) => {
				if (se.HeightChanged) {
					SetActualHeight(frameworkElement, frameworkElement.ActualHeight);
				}

			};


			// Loaded writes the size unconditionally, covering the moment the element enters the
			// tree whether or not a height change is reported.
			frameworkElement.Loaded += (s, se) => {
				SetActualHeight(frameworkElement, frameworkElement.ActualHeight);
			};
		}

		public static readonly DependencyProperty ActualWidthProperty =
			DependencyProperty.RegisterAttached(
				"ActualWidth",
				typeof(double), typeof(FrameworkElementBinding),
				new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				  OnActualWidthPropertyChanged));

		public static double GetActualWidth(DependencyObject depObj) {
			return (double)depObj.GetValue(ActualWidthProperty);
		}

		public static void SetActualWidth(DependencyObject depObj, double value) {
			depObj.SetValue(ActualWidthProperty, value);
		}

		private static void OnActualWidthPropertyChanged(
		  DependencyObject d,
		  DependencyPropertyChangedEventArgs e) {
			FrameworkElement frameworkElement = d as FrameworkElement;

			if (frameworkElement == null) return;

			BindActualWidth(frameworkElement);
		}

		private static readonly DependencyProperty ActualWidthBindingProperty =
		  DependencyProperty.RegisterAttached(
			"ActualWidthBinding",
			typeof(bool?), typeof(FrameworkElementBinding));

		public static void BindActualWidth(FrameworkElement frameworkElement) {
			var IsBindingEngaged = frameworkElement.GetValue(ActualWidthBindingProperty);

			if (IsBindingEngaged != null) return;

			frameworkElement.SetValue(ActualWidthBindingProperty, true);

			frameworkElement.SizeChanged += (s, se) => {
				if (se.WidthChanged) {
					SetActualWidth(frameworkElement, frameworkElement.ActualWidth);
				}

			};


			frameworkElement.Loaded += (s, se) => {
				SetActualWidth(frameworkElement, frameworkElement.ActualWidth);
			};
		}
	}
}
