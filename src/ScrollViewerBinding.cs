/*
 * Attached properties that expose a ScrollViewer's vertical and horizontal offsets and its extent
 * size to two-way bindings. For the offsets the link runs both ways: a value arriving from the
 * binding scrolls the viewer, and each ScrollChanged writes the viewer's current offset back. The
 * extent properties only report outward, refreshed after every layout pass. Each property hooks
 * its event the first time its attached value changes, guarded by a private flag so handlers are
 * added once.
 */
using System.Windows;
using System.Windows.Controls;

namespace com.dorrolix.framework {
	public static class ScrollViewerBinding {

		public static readonly DependencyProperty VerticalOffsetProperty =
			DependencyProperty.RegisterAttached(
				"VerticalOffset",
				typeof(double), typeof(ScrollViewerBinding),
				new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				  OnVerticalOffsetPropertyChanged));

		public static double GetVerticalOffset(DependencyObject depObj) {
			return (double)depObj.GetValue(VerticalOffsetProperty);
		}

		public static void SetVerticalOffset(DependencyObject depObj, double value) {
			depObj.SetValue(VerticalOffsetProperty, value);
		}

		private static void OnVerticalOffsetPropertyChanged(
		  DependencyObject d,
		  DependencyPropertyChangedEventArgs e) {
			ScrollViewer scrollViewer = d as ScrollViewer;

			// On other element types the value is stored and ignored.
			if (scrollViewer == null) return;

			BindVerticalOffset(scrollViewer);
			// Runs after the hookup, so the first bound value both engages the ScrollChanged
			// handler and scrolls there. When the handler itself writes a new offset, this scrolls
			// to where the viewer already is.
			scrollViewer.ScrollToVerticalOffset((double)e.NewValue);
		}

		private static readonly DependencyProperty VerticalOffsetBindingProperty =
		  DependencyProperty.RegisterAttached(
			"VerticalOffsetBinding",
			typeof(bool?), typeof(ScrollViewerBinding));

		public static void BindVerticalOffset(ScrollViewer scrollViewer) {
			var IsBindingEngaged = scrollViewer.GetValue(VerticalOffsetBindingProperty);

			// Null means not yet hooked; the true stored below makes repeat calls return at once.
			if (IsBindingEngaged != null) return;

			scrollViewer.SetValue(VerticalOffsetBindingProperty, true);

			// Fires for scrolling on either axis and for extent or viewport changes; writing an
			// unchanged offset raises no property change, so no scroll call follows.
			scrollViewer.ScrollChanged += (s, se) => {
					SetVerticalOffset(scrollViewer, scrollViewer.VerticalOffset);
			};
		}

		public static readonly DependencyProperty HorizontalOffsetProperty =
			DependencyProperty.RegisterAttached(
				"HorizontalOffset",
				typeof(double), typeof(ScrollViewerBinding),
				new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				  OnHorizontalOffsetPropertyChanged));

		public static double GetHorizontalOffset(DependencyObject depObj) {
			return (double)depObj.GetValue(HorizontalOffsetProperty);
		}

		public static void SetHorizontalOffset(DependencyObject depObj, double value) {
			depObj.SetValue(HorizontalOffsetProperty, value);
		}

		private static void OnHorizontalOffsetPropertyChanged(
		  DependencyObject d,
		  DependencyPropertyChangedEventArgs e) {
			ScrollViewer scrollViewer = d as ScrollViewer;

			if (scrollViewer == null) return;

			BindHorizontalOffset(scrollViewer);
			// Mirror of the vertical case: scrolls after making sure the handler that reports back
			// is attached.
			scrollViewer.ScrollToHorizontalOffset((double)e.NewValue);
		}

		private static readonly DependencyProperty HorizontalOffsetBindingProperty =
		  DependencyProperty.RegisterAttached(
			"HorizontalOffsetBinding",
			typeof(bool?), typeof(ScrollViewerBinding));

		public static void BindHorizontalOffset(ScrollViewer scrollViewer) {
			var IsBindingEngaged = scrollViewer.GetValue(HorizontalOffsetBindingProperty);

			if (IsBindingEngaged != null) return;

			scrollViewer.SetValue(HorizontalOffsetBindingProperty, true);

			scrollViewer.ScrollChanged += (s, se) => {
				SetHorizontalOffset(scrollViewer, scrollViewer.HorizontalOffset);
			};
		}

		public static readonly DependencyProperty ExtentWidthProperty =
			DependencyProperty.RegisterAttached(
				"ExtentWidth",
				typeof(double), typeof(ScrollViewerBinding),
				new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				  OnExtentWidthPropertyChanged));

		public static double GetExtentWidth(DependencyObject depObj) {
			return (double)depObj.GetValue(ExtentWidthProperty);
		}

		public static void SetExtentWidth(DependencyObject depObj, double value) {
			depObj.SetValue(ExtentWidthProperty, value);
		}

		private static void OnExtentWidthPropertyChanged(
		  DependencyObject d,
		  DependencyPropertyChangedEventArgs e) {
			ScrollViewer scrollViewer = d as ScrollViewer;

			if (scrollViewer == null) return;

			// Unlike the offsets, nothing is pushed into the viewer, whose extent comes from its
			// content; a value bound in only engages the hook and is replaced on the next layout
			// pass.
			BindExtentWidth(scrollViewer);
		}

		private static readonly DependencyProperty ExtentWidthBindingProperty =
		  DependencyProperty.RegisterAttached(
			"ExtentWidthBinding",
			typeof(bool?), typeof(ScrollViewerBinding));

		public static void BindExtentWidth(ScrollViewer scrollViewer) {
			var IsBindingEngaged = scrollViewer.GetValue(ExtentWidthBindingProperty);

			if (IsBindingEngaged != null) return;

			scrollViewer.SetValue(ExtentWidthBindingProperty, true);

			// LayoutUpdated is raised after any layout pass in the tree, not just this viewer's,
			// so the extent is rewritten often; unchanged values cause no change notification.
			scrollViewer.LayoutUpdated += (s, se) => {
				SetExtentWidth(scrollViewer, scrollViewer.ExtentWidth);
			};
		}

		public static readonly DependencyProperty ExtentHeightProperty =
			DependencyProperty.RegisterAttached(
				"ExtentHeight",
				typeof(double), typeof(ScrollViewerBinding),
				new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				  OnExtentHeightPropertyChanged));

		public static double GetExtentHeight(DependencyObject depObj) {
			return (double)depObj.GetValue(ExtentHeightProperty);
		}

		public static void SetExtentHeight(DependencyObject depObj, double value) {
			depObj.SetValue(ExtentHeightProperty, value);
		}

		private static void OnExtentHeightPropertyChanged(
		  DependencyObject d,
		  DependencyPropertyChangedEventArgs e) {
			ScrollViewer scrollViewer = d as ScrollViewer;

			if (scrollViewer == null) return;

			// Same as the width case: engages the LayoutUpdated hook and leaves the viewer
			// untouched.
			BindExtentHeight(scrollViewer);
		}

		private static readonly DependencyProperty ExtentHeightBindingProperty =
		  DependencyProperty.RegisterAttached(
			"ExtentHeightBinding",
			typeof(bool?), typeof(ScrollViewerBinding));

		public static void BindExtentHeight(ScrollViewer scrollViewer) {
			var IsBindingEngaged = scrollViewer.GetValue(ExtentHeightBindingProperty);

			if (IsBindingEngaged != null) return;

			scrollViewer.SetValue(ExtentHeightBindingProperty, true);

			scrollViewer.LayoutUpdated += (s, se) => {
				SetExtentHeight(scrollViewer, scrollViewer.ExtentHeight);
			};
		}
	}
}
